/*
 * Builds a set of yield tables for one tree species, one per site index. Hoofd runs five site
 * indices through Htopt, which gives the yearly dominant heights, and then through Perk, which
 * simulates the stand year by year. Perk calls Dunning each year to choose the relative spacing
 * and thinning grade. Hoofd then keeps every fifth year of Perk's output and rounds it into one
 * 3-D array. All three methods share the coefficient array c, read by fixed 1-based indices, and
 * the height array from Htopt.
 */
using System;


namespace FlexibleYieldTables
{
    /// <summary>
    /// Static helpers only, with no instance state; results are passed between the methods as
    /// tuples and arrays.
    /// </summary>
    public class YTJapanseLariksZuid
    {
        /// <summary>
        /// Returns allyields indexed as [table 1..5, row 1..20, field 0..29]. Index 0 on the first
        /// two dimensions is never written and stays zero.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Table number counter; it is incremented before each table is written, so the five
            // tables get 201..205 in field 0.
            double th = 200;

            // Htopt, Perk and Dunning read these by 1-based index. For example c[45] is the
            // planted stem number, c[46] the 7 m height threshold and c[15] the yearly spacing
            // increase after age 50.
            double[] c = new double[]{0, 0.8200155, 1381.38972, 34.2727404, 3.2313003, 0.3629991, 3.4875213, 141.7010225, 27.806156, 0.007581, 20.6402793, 0.0700139, 0.1073159, 1.1308913, 0.9563696, 0.0461667, 4.9178208, 1.4347862, 0.0748142, 0.0000008, 0.6350119, 0, -0.146858, -0.0028213, 0.0326878, 0.720371, 68.3164344, -0.5123593, 60, 1.5722891, 0.0830725, 1.3914409, 0.7306422, 0, 1.088735, 0, 0.9940038, 1.87077, 1.00616, -2.8941959, 0.5798621, 0.9805792, 0.9775645, -0.000913, 0.8, 5000, 7 };

            // Only entries 1..5 are read, one site index per table: 24.1, 21.1, 18.1, 15.1 and
            // 12.1.
            double[] spc = new double[] { 0, 24.1, 21.1, 18.1, 15.1, 12.1, 0, 0, 0 };

            int nt = 100;

            int totalplot = 5;// this contorls table number

            // nt / totalplot is integer division, 100 / 5 = 20. Perk returns one row per five
            // years, so this is also the number of rows per table.
            double step = nt / totalplot; // This value is use in array building only

            // Dimensions [6, 21, 30] so the 1-based ind and i loops fit; field indices 0..29 cover
            // the 30 output fields.
            double[,,] allyields = new double[totalplot + 1, (int)step + 1, 30];

            // The loop runs once, with spsi = 3. That value is passed to Perk as ktgr and sets its
            // thinning-grade constant and growth reductions.
            for (int spsi = 3; spsi <= 3; spsi++)
            {
                for (int ind = 1; ind <= totalplot; ind++)
                {
                    double s = spc[ind];
                    double spern = s;
                    // Item2 and Item4 of the tuple are the ages at 1.3 m and 7 m. Item4 is the
                    // site index passed back unchanged, and it becomes the h50 argument of Perk.
                    Tuple<double[], double, double, double> output = YTJapanseLariksZuid.Htopt(c, s, nt);
                    double[] ht = output.Item1;
                    double hopt = output.Item2;
                    double fnvopt = output.Item3;
                    spern = output.Item4;

                    // ht must hold heights up to index nt+2, because Perk and Dunning read ht[i+1]
                    // for i up to nt+1.
                    Tuple<double, double[,]> output1 = YTJapanseLariksZuid.Perk(c, spern, nt, spsi, ht, hopt, fnvopt);
                    double tgre = output1.Item1;
                    double[,] yldret = output1.Item2;

                    th = th + 1;

                    // Row i of yldret is year 5*i, so rows 1..20 cover ages 5..100. The local
                    // names are only labels; the values come from the column indices shown.
                    for (int i = 1; i <= step; i++) // Now clean up data and save to array
                    {
                        // Column 1 of Perk's output holds the age of the row (5, 10, ... 100), so
                        // field 3 receives that age.
                        double pta = yldret[i, 1];
                        double H100 = yldret[i, 2];
                        double D1 = yldret[i, 3];
                        double gv1opt = yldret[i, 4];
                        double j1 = yldret[i, 5];
                        double FNV1 = yldret[i, 6];
                        double N1 = yldret[i, 7];
                        double GW1 = yldret[i, 8];
                        double ogv1 = yldret[i, 9];
                        double ftomh = yldret[i, 10];
                        double fnnat = yldret[i, 11];
                        double gwn = yldret[i, 12];
                        double ogvn = yldret[i, 13];
                        double ftomn = yldret[i, 14];
                        double annMAI = yldret[i, 15];
                        double plantpss2 = yldret[i, 16];
                        double gv1WA = yldret[i, 17];
                        double gv1WAt = yldret[i, 18];
                        double gv2 = yldret[i, 19];
                        double trpIAh = yldret[i, 20];
                        double trpIAd = yldret[i, 21];
                        double trpIAvol = yldret[i, 22];
                        double trpIAg = yldret[i, 23];
                        double trpIAvold = yldret[i, 24];
                        double trpIAgd = yldret[i, 25];
                        double revenue = yldret[i, 26];
                        double h30year = yldret[i, 27];

                        allyields[ind, i, 0] = th;
                        allyields[ind, i, 1] = ind;
                        allyields[ind, i, 2] = spsi;       // Note Spsi and Spcon are the same values
                        allyields[ind, i, 3] = pta;
                        allyields[ind, i, 4] = Math.Round(H100, 1);
                        allyields[ind, i, 5] = Math.Round(D1, 1);
                        allyields[ind, i, 6] = Math.Round(gv1opt, 1);
                        allyields[ind, i, 7] = Math.Round(j1, 1);
                        allyields[ind, i, 8] = Math.Round(FNV1, 0);
                        allyields[ind, i, 9] = Math.Round(N1, 1);
                        allyields[ind, i, 10] = Math.Round(GW1, 1);
                        allyields[ind, i, 11] = Math.Round(ogv1, 1);
                        allyields[ind, i, 12] = Math.Round(ftomh, 0);
                        allyields[ind, i, 13] = Math.Round(fnnat, 0);
                        allyields[ind, i, 14] = Math.Round(gwn, 1);
                        allyields[ind, i, 15] = Math.Round(ogvn, 1);
                        allyields[ind, i, 16] = Math.Round(ftomn, 0);
                        allyields[ind, i, 17] = Math.Round(annMAI, 0);
                        allyields[ind, i, 18] = Math.Round(plantpss2, 1);
                        allyields[ind, i, 19] = Math.Round(gv1WA, 1);
                        allyields[ind, i, 20] = Math.Round(gv1WAt, 1);
                        // With no digits argument, Math.Round rounds to a whole number.
                        allyields[ind, i, 21] = Math.Round(gv2);
                        allyields[ind, i, 22] = Math.Round(trpIAh, 2);
                        allyields[ind, i, 23] = Math.Round(trpIAd, 2);
                        allyields[ind, i, 24] = Math.Round(trpIAvol, 1);
                        allyields[ind, i, 25] = Math.Round(trpIAg, 1);
                        allyields[ind, i, 26] = Math.Round(trpIAvold, 0);
                        allyields[ind, i, 27] = Math.Round(trpIAgd, 1);
                        allyields[ind, i, 28] = Math.Round(revenue, 0);
                        allyields[ind, i, 29] = Math.Round(h30year, 2);

                    }


                }
            }

            return allyields;
           
        }       

        /// <summary>
        /// Gives the dominant height for ages 1..nt+2, plus the ages at which the curve reaches 1.3
        /// m and 7 m. The curve is scaled so that its height at age 50 equals the site index s.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] c, double s, int nt)
        {
            // This function returns the dominant height for each year

            // nt..............Index Age of Table            
            // ht..............Varector with dominant heights
            // s...............Site index
            // c...............Coefficients

            double b = c[1];
            double a = c[2];
            double h50 = c[3];
            // th is 50^b. At age 50, fi^b equals th, so ht1 reduces to s·(m·th+a)/(m·th+a) = s,
            // which makes s the height at age 50.
            double th = System.Math.Pow(50, b);
            double d130 = s;
            // m is the positive root of a quadratic in m. It ties the curve's shape to the site
            // index, because s enters both the offset from h50 and the square root.
            double m = (d130 - h50) + System.Math.Sqrt(System.Math.Pow((d130 - h50), 2) + 2 * a * d130 / th);

            // age at 1.3 m
            double dens = 1.3;
            // This is the height formula solved for age. With ap = dens/s · th/(th·m+a), the
            // formula becomes t^b·(1 − m·ap) = ap·a, and the next line takes the 1/b root.
            double ap = (dens / d130) * (th / (th * m + a)); //93-8
            double bpen = System.Math.Pow((-ap * a) / (m * ap - 1), 1 / b);

            // age at 7 m
            dens = 7;
            ap = (dens / d130) * (th / (th * m + a)); //93-8
            // Same inversion with dens = 7, giving the age at which the stand reaches 7 m; Perk
            // receives it as t7.
            double p = System.Math.Pow((-ap * a) / (m * ap - 1), 1 / b);

            // Sized well above nt+2. Index 0 and entries beyond nt+2 stay zero.
            double[] ht = new double[252];

            int i;

            for (i = 1; i <= nt + 2; i++)
            {
                // 250 is some number grater than the length of the plan

                float fi = i;
                double ht1 = d130 * System.Math.Pow(fi, b) * (m * th + a) / (th * (m * System.Math.Pow(fi, b) + a));

                ht[i] = ht1;
            }
            
             // Returns the heights, the age at 1.3 m, the age at 7 m and the site index, in that
             // order.
             return new Tuple<double[], double, double, double>(ht, bpen, p, d130);

        }


        /// <summary>
        /// Simulates one stand from age 1 to nt+1. Each year it carries stem number, basal area,
        /// diameter, form height and volume before and after thinning. It then adds increments and
        /// returns pta together with every fifth year compressed into rows 1..nt/5. The argument
        /// h50 is the site index and ktgr the thinning grade.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h50,
            int nt, int ktgr,
            double[] ht, double t130, double t7)
        {
            double tgr, ered, gpow, incfac, fhmin;
            double gInc = 0;
            double spern = 0;
            double[,] r = new double[52, 28];

            double[,] Yld = new double[252, 28];

            double dtarget, weib;

            // ls scales every basal area increment. kwal and hf turn the grade into a spacing
            // percentage, e.g. ktgr 3 gives hf = 3·3+10 = 19, which Dunning receives as its start
            // spacing.
            double ls = c[13];
            double kwal = ktgr;
            double hf = 3 * kwal + 10;

            double Pi = 3.141592653589;
            double gw = c[45]; // stem number at planting
            // From grade 6 upward the stand is planted with 60% of c[45], e.g. 3000 instead of
            // 5000 stems.
            if (ktgr >= 6)
            {
                gw = 0.6 * c[45]; // adjust for Low SI
            }

            double gwh = gw;
            // Diameter reached at 7 m, falling with planting density. With 5000 stems it is 3.4875
            // + 141.70/70.71 ≈ 5.49.
            double DichteStandard = c[6] + c[7] / Math.Sqrt(gwh);
            // Basal area of gwh stems of diameter DichteStandard, using g = N·π·(d/200)². It seeds
            // the basal area in the year the stand first exceeds c[46].
            double gw1 = gwh * Pi * Math.Pow(DichteStandard / 200, 2);

            // gw is the stem number before the current year's thinning and gw5 the number after
            // it. gw is reset to gw5 at the start of each year, so removals carry forward.
            double gw5 = gw; // stem number after thinning
            double nThin = 0;
            double pta = 0;
            double sumVThin = 0;
            double sumGThin = 0;
            double dBefore = 0;
            double dAfter = 0;
            double dThin = 0;
            double gBefore = 0;
            double gAfter = 0;
            double gThin = 0;
            double fhBefore = 0;
            double fhAfter = 0;
            double vBefore = 0;
            double vAfter = 0;
            double vThin = 0;
            double spacing = 0;
            // The stem-number/spacing relation used throughout is spacing = 107.457/√N, and N =
            // (107.457/spacing)² is its inverse.
            double spacingOld = 107.457 / Math.Sqrt(gw);
            spacing = 107.457 / Math.Sqrt(gw5);

            double tgrold, tgrnew;
            int start;
            double age, h, hRed;

            for (int row = 1; row <= 251; row++)
            {
                for (int col = 1; col <= 27; col++)
                {
                    Yld[row, col] = 0;
                }
            }
            for (int row = 1; row <= 51; row++)
            {
                for (int col = 1; col <= 26; col++)
                {
                    r[row, col] = 0;
                }
            }

            // The thinning grade starts at ktgr; Dunning may replace it, and the value is carried
            // from year to year through tgrold.
            tgrold = kwal;
            tgrnew = kwal;
            start = 1;
            age = 1;
            h = ht[start];
            // Height after the reduction term c[24]·h^c[25], stored in column 3.
            hRed = h - c[24] * Math.Pow(h, c[25]);
            Yld[start, 1] = age;
            Yld[start, 2] = h;
            Yld[start, 3] = hRed;
            Yld[start, 5] = 100 * 107.457 / (h * Math.Sqrt(gw5));
            Yld[start, 6] = gw;
            Yld[start, 9] = h * c[44];
            Yld[start, 15] = gw5;
            Yld[start, 18] = h * c[44];
            Yld[start, 26] = age;

            // Runs to nt+1, one year past nt, so that the central differences after the loop can
            // read row nt+1.
            for (int i = 2; i <= nt + 1; i++)
            {
                h = ht[i];
                double hNow = h;
                double hNext = ht[i + 1];
                // i/5 is integer division, so rest is i mod 5 and thinning is scheduled at ages 5,
                // 10, 15 and so on.
                double rest = i - 5 * (i / 5);
                double kpr = 0;
                if (rest == 0)
                {
                    kpr = 1; // thinning year
                }

                tgrnew = tgrold;
                // Passes hf as Dunning's start spacing and gw as its stem number. spern is
                // threaded through every year, so the spacing chosen in one year is the input of
                // the next.
                Tuple<double, double> thinning = YTJapanseLariksZuid.Dunning(c, i, kpr, hf, spern, tgrnew, tgrold, ht, gw);
                spern = thinning.Item1;
                tgrnew = thinning.Item2;
                age = i;
                // Age above 1.3 m. It feeds the height exponent of the fallback volume model and
                // suppresses dtarget while it is not positive.
                double ageBh = age - t130;
                gw = gw5;
                gBefore = gAfter;

                // Blends linearly between full and no reduction. For example gw5 = 175 weights the
                // reduced and the raw height 0.5 each.
                if (gw5 <= 100)
                {
                    hRed = h;
                }
                else if (gw5 <= 250)
                {
                    hRed = (h - c[24] * Math.Pow(h, c[25])) * (gw5 - 100) / 150 + h * (250 - gw5) / 150;
                }
                else
                {
                    hRed = h - c[24] * Math.Pow(h, c[25]);
                }

                double stemfac, dRel, dgrow, dmax, dmin, h100, gTotal, vTotal;

                // Below 1.3 m only the height, stem and form columns are written, and no basal
                // area increment is carried forward.
                if (h <= 1.3)
                {
                    dAfter = 0;
                    dBefore = 0;
                    Yld[i, 1] = age;
                    Yld[i, 2] = h;
                    Yld[i, 3] = hRed;
                    Yld[i, 5] = 100 * 107.457 / (h * Math.Sqrt(gw5));
                    Yld[i, 6] = gw;
                    Yld[i, 9] = h * c[44];
                    Yld[i, 15] = gw5;
                    Yld[i, 18] = h * c[44];
                    Yld[i, 24] = age;
                    gInc = 0;
                }
                else if (h <= c[46])
                {
                    // Diameter grows on a Gompertz-like curve in height. It is divided by its own
                    // value at h − 1.3 = 5.7, so it equals DichteStandard exactly at 7 m.
                    dBefore = DichteStandard * Math.Exp(-c[4] * Math.Exp(-c[5] * (h - 1.3))) / Math.Exp(-c[4] * Math.Exp(-c[5] * 5.7));
                    gBefore = gw * Pi * Math.Pow(dBefore / 200, 2);
                    gAfter = gBefore;
                    dAfter = dBefore;
                    gInc = 0;
                    tgr = 3 * tgrnew + 10;
                    if (tgr <= c[10])
                    {
                        ered = 1;
                    }
                    else
                    {
                        ered = 1 - c[9] * Math.Sqrt(tgr - c[10]);
                    }
                    // Measured from 5.7 rather than from hNow. The increment stored here is the
                    // growth from 7 m to next year's height, which the crossing branch adds to
                    // gw1.
                    gpow = Math.Pow(hNext - 1.3, c[11]) - Math.Pow(5.7, c[11]);
                    incfac = c[12] + c[8] * gpow;
                    // tgr is the spacing percentage of the current grade. Above c[10] it cuts
                    // growth by c[9]·√(tgr − c[10]); ls and the square root of the site index
                    // scale the result.
                    gInc = ls * ered * incfac * Math.Sqrt(h50);
                    if (kpr == 1)
                    {
                        nThin = gw - gw5;
                        gThin = nThin * Pi * Math.Pow(dThin / 200, 2);
                        gAfter = gBefore - gThin;
                        if (gAfter <= 0)
                        {
                            gAfter = gBefore;
                        }
                        dAfter = 200 * Math.Sqrt(gAfter / gw5 / Pi);
                    }
                    // Form height as a power of h whose exponent varies with h. It is floored at
                    // c[44]·h, and before a thinning it is scaled by c[36] unless fewer than 0.001
                    // stems are removed.
                    fhAfter = (c[32] + c[33] * age) * Math.Pow(h, c[34] - c[35] * h);
                    fhmin = c[44] * h;
                    if (fhAfter <= fhmin)
                    {
                        fhAfter = fhmin;
                    }
                    fhBefore = fhAfter;
                    if (kpr == 1)
                    {
                        fhBefore = c[36] * fhAfter;
                    }
                    if (nThin < 0.001)
                    {
                        fhBefore = fhAfter;
                    }
                    // Stem volume from stem number, diameter and form height. If this gives a
                    // negative thinned volume, the basal-area and height model below replaces both
                    // volumes.
                    vBefore = gw * Math.Exp(c[39]) * Math.Pow(dBefore, c[37]) * Math.Pow(fhBefore, c[38]) / 1000;
                    vAfter = gw5 * Math.Exp(c[39]) * Math.Pow(dAfter, c[37]) * Math.Pow(fhAfter, c[38]) / 1000;
                    vThin = vBefore - vAfter;
                    if (vThin < 0)
                    {
                        vBefore = c[40] * Math.Pow(gBefore, c[41]) * Math.Pow(h, c[42] + c[43] * ageBh);
                        vAfter = c[40] * Math.Pow(gAfter, c[41]) * Math.Pow(h, c[42] + c[43] * ageBh);
                        vThin = vBefore - vAfter;
                    }
                }
                else if ((h > c[46]) && (ht[i - 1] < c[46]))
                {
                    // First year above c[46]. Basal area restarts from gw1 plus the increment
                    // computed in the last sub-threshold year, and diameter is derived back from
                    // it with d = 200·√(g/N/π).
                    gBefore = gw1 + gInc;
                    gAfter = gBefore;
                    dBefore = 200 * Math.Sqrt(gBefore / gw / Pi);
                    dAfter = dBefore;
                    gThin = 0;
                    dThin = 0;
                    vThin = 0;
                    gw5 = gw;
                    spacing = 107.457 / Math.Sqrt(gw5);
                    nThin = 0;
                    tgr = 3 * tgrnew + 10;
                    if (tgr <= c[10])
                    {
                        ered = 1;
                    }
                    else
                    {
                        ered = 1 - c[9] * Math.Sqrt(tgr - c[10]);
                    }
                    // From here on, the increment spans only this year's height gain, hNow to
                    // hNext.
                    gpow = Math.Pow(hNext - 1.3, c[11]) - Math.Pow(hNow - 1.3, c[11]);
                    incfac = c[12] + c[8] * gpow;
                    gInc = ls * ered * incfac * Math.Sqrt(h50);
                    if (kpr == 1)
                    {
                        nThin = gw - gw5;
                        gThin = nThin * Pi * Math.Pow(dThin / 200, 2);
                        gAfter = gBefore - gThin;
                        if (gAfter <= 0)
                        {
                            gAfter = gBefore;
                        }
                        dAfter = 200 * Math.Sqrt(gAfter / gw5 / Pi);
                    }
                    fhAfter = (c[32] + c[33] * age) * Math.Pow(h, c[34] - c[35] * h);
                    fhmin = c[44] * h;
                    if (fhAfter <= fhmin)
                    {
                        fhAfter = fhmin;
                    }
                    fhBefore = fhAfter;
                    if (kpr == 1)
                    {
                        fhBefore = c[36] * fhAfter;
                    }
                    if (nThin < 0.001)
                    {
                        fhBefore = fhAfter;
                    }
                    vBefore = gw * Math.Exp(c[39]) * Math.Pow(dBefore, c[37]) * Math.Pow(fhBefore, c[38]) / 1000;
                    vAfter = gw5 * Math.Exp(c[39]) * Math.Pow(dAfter, c[37]) * Math.Pow(fhAfter, c[38]) / 1000;
                    vThin = vBefore - vAfter;
                    if (vThin < 0)
                    {
                        vBefore = c[40] * Math.Pow(gBefore, c[41]) * Math.Pow(h, c[42] + c[43] * ageBh);
                        vAfter = c[40] * Math.Pow(gAfter, c[41]) * Math.Pow(h, c[42] + c[43] * ageBh);
                        vThin = vBefore - vAfter;
                    }
                }
                else
                {
                    // Uses the increment computed in the previous year, so each year's gInc is
                    // applied in the following year.
                    gBefore = gAfter + gInc;
                    gAfter = gBefore;
                    dBefore = 200 * Math.Sqrt(gBefore / gw / Pi);
                    tgr = 3 * tgrnew + 10;
                    if (tgr <= c[10])
                    {
                        ered = 1;
                    }
                    else
                    {
                        ered = 1 - c[9] * Math.Sqrt(tgr - c[10]);
                    }
                    gpow = Math.Pow(hNext - 1.3, c[11]) - Math.Pow(hNow - 1.3, c[11]);
                    incfac = c[12] + c[8] * gpow;
                    gInc = ls * ered * incfac * Math.Sqrt(h50);
                    // Spacing before this year's thinning; the diameter ratio below compares the
                    // new spacing against it.
                    spacingOld = 107.457 / Math.Sqrt(gw);
                    gw5 = gw;
                    nThin = 0;
                    gThin = 0;
                    dAfter = dBefore;
                    dThin = 0;
                    vAfter = vBefore;
                    vThin = 0;
                    if (kpr == 1)
                    {
                        // Dunning's spern is a spacing percentage of height, so for example h = 15
                        // and spern = 19 give a spacing of 2.85.
                        spacing = h * spern / 100;
                        double dratio = c[20] + c[21] * h50 + c[22] * Math.Sqrt(tgrnew) + c[23] * age;
                        // Thinning raises the mean diameter in proportion to the widening of the
                        // spacing, weighted by dratio; the result is never below dBefore.
                        dAfter = dBefore * (dratio * spacing / spacingOld + 1 - dratio);
                        if (dAfter <= dBefore)
                        {
                            dAfter = dBefore;
                        }
                        // Stems left after thinning, from the spacing. For spacing 2.85 this is
                        // (107.457/2.85)² ≈ 1421.
                        gw5 = Math.Pow(107.457 / spacing, 2);
                        double nLimit = 0.9 * gw;
                        // At grade 7, a thinning that would remove less than 10% of the stems is
                        // skipped and the stand is left unchanged.
                        if ((gw5 > nLimit) && (ktgr == 7))
                        {
                            gw5 = gw;
                            gAfter = gBefore;
                            dAfter = dBefore;
                            dThin = 0;
                            gThin = 0;
                            nThin = 0;
                        }
                        else
                        {
                            dratio = c[20] + c[21] * h50 + c[22] * Math.Sqrt(tgrnew) + c[23] * age;
                            dAfter = dBefore * (dratio * spacing / spacingOld + 1 - dratio);
                            if (dAfter <= dBefore)
                            {
                                dAfter = dBefore;
                            }
                            nThin = gw - gw5;
                            // Basal area after thinning follows from the remaining stems and their
                            // new diameter. The removed basal area is the difference, and dThin is
                            // the diameter of its mean stem.
                            gAfter = gw5 * Pi * Math.Pow(dAfter / 200, 2);
                            gThin = gBefore - gAfter;
                            if ((gThin > 0) && (nThin > 0))
                            {
                                dThin = 200 * Math.Sqrt(gThin / nThin / Pi);
                            }
                        }
                    }
                    fhAfter = (c[32] + c[33] * age) * Math.Pow(h, c[34] - c[35] * h);
                    fhBefore = c[36] * fhAfter;
                    if (nThin < 0.001)
                    {
                        fhBefore = fhAfter;
                    }
                    // Above the threshold, volume always comes from the basal-area and height
                    // model.
                    vBefore = c[40] * Math.Pow(gBefore, c[41]) * Math.Pow(h, c[42] + c[43] * ageBh);
                    vAfter = c[40] * Math.Pow(gAfter, c[41]) * Math.Pow(h, c[42] + c[43] * ageBh);
                    vThin = vBefore - vAfter;
                }

                // stemfac is gw5/80, floored at 1. For gw5 ≤ 160 the diameter growth is scaled by
                // √(stemfac − 1), e.g. 120 stems give √0.5 ≈ 0.71, and 80 stems or fewer give
                // zero.
                stemfac = 1;
                if (gw5 > 80)
                {
                    stemfac = gw5 / 80;
                }
                dRel = dAfter / c[28];
                // Weibull-shaped growth in relative diameter dAfter/c[28]. It rises and then falls
                // as the diameter grows, and it is scaled by the site index and reduced by c[30]
                // per grade step.
                weib = c[26] * Math.Pow(h50, c[27]) * Math.Pow(dRel, c[29] - 1) * Math.Exp(-Math.Pow(dRel, c[29]));
                dgrow = weib * (1 - c[30] * ktgr);
                if (ktgr == 7)
                {
                    dgrow = weib * (1 - c[30] * 7);
                }
                if (gw5 <= 160)
                {
                    dgrow *= Math.Sqrt(stemfac - 1);
                }
                dmax = dAfter + dgrow;
                dmin = dAfter * c[31];

                // The target diameter moves by height band from dmin through one-third and
                // two-thirds mixes to dmax. At 80 stems or fewer it is held at dAfter.
                if ((h <= 1.3) || (ageBh <= 0))
                {
                    dtarget = 0;
                }
                else if (h <= 7)
                {
                    dtarget = dmin;
                }
                else if (h <= 9)
                {
                    dtarget = (2 * dmin + 1 * dmax) / 3;
                }
                else if (h <= 11)
                {
                    dtarget = (1 * dmin + 2 * dmax) / 3;
                }
                else if (gw5 <= 80)
                {
                    dtarget = dAfter;
                }
                else
                {
                    dtarget = dmax;
                }

                // Recomputes the spacing from the stems left, so h100 is the current spacing as a
                // percentage of height.
                spacing = 107.457 / Math.Sqrt(gw5);
                h100 = 100 * spacing / h;
                // Thinned basal area and volume are accumulated, so columns 25 and 26 hold total
                // production including everything removed.
                sumVThin += vThin;
                sumGThin += gThin;
                gTotal = gAfter + sumGThin;
                vTotal = vAfter + sumVThin;

                Yld[i, 1] = age;
                Yld[i, 2] = h;
                Yld[i, 3] = hRed;
                Yld[i, 4] = dtarget;
                Yld[i, 5] = h100;
                Yld[i, 6] = gw;
                Yld[i, 7] = gBefore;
                Yld[i, 8] = dBefore;
                Yld[i, 9] = fhBefore;
                Yld[i, 10] = vBefore;
                Yld[i, 11] = nThin;
                Yld[i, 12] = gThin;
                Yld[i, 13] = dThin;
                Yld[i, 14] = vThin;
                Yld[i, 15] = gw5;
                Yld[i, 16] = gAfter;
                Yld[i, 17] = dAfter;
                Yld[i, 18] = fhAfter;
                Yld[i, 19] = vAfter;
                Yld[i, 25] = gTotal;
                Yld[i, 26] = vTotal;
                Yld[i, 24] = age;
                Yld[i, 27] = gInc;
                tgrold = tgrnew;
            }

            pta = 0;
            // Stops at nt because each row needs row i+1, which the main loop filled up to nt+1.
            for (int i = 2; i <= nt; i++)
            {
                age = i;
                // Central difference, e.g. row 10 takes half of total(11) − total(9).
                Yld[i, 20] = (Yld[i + 1, 25] - Yld[i - 1, 25]) / 2; // current annual basal area increment
                Yld[i, 21] = Yld[i, 25] / age;                       // mean annual basal area increment
                Yld[i, 22] = (Yld[i + 1, 26] - Yld[i - 1, 26]) / 2; // current annual volume increment
                Yld[i, 23] = Yld[i, 26] / age;                       // mean annual volume increment

                // pta is the mean annual volume increment at age 50, returned as Item1.
                if (age == 50)
                {
                    pta = Yld[i, 23];
                }
            }

            for (int stufe = 5; stufe <= nt; stufe = stufe + 5)
            {
                // stufe 5, 10, ..., nt maps to rows 1..nt/5. Columns 1..27 are copied, including
                // column 27 (gInc).
                int dataindex = stufe / 5;
                for (int col = 1; col <= 27; col++)
                {
                    r[dataindex, col] = Yld[stufe, col];
                }
            }

            return new Tuple<double, double[,]>(pta, r);
        }




        /// <summary>
        /// Chooses the relative spacing (spern) and thinning grade for year i. Before 7 m the
        /// spacing is sper. In thinning years above 7 m it follows the stand's actual spacing up to
        /// age 50, widens by c[15] per year after that, and is capped so that at least 80 stems
        /// remain.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c,
            int i, double kpr, double sper, double spern,
            double tgrnew, double tgrold, double[] ht, double fnv)
        {
            //sper..........start spacing percentage
            //spern.........new spacing percentage
            //tgrnew........thinning grade new
            //tgrold........thinning grade old

            double NV1 = 107.457 / Math.Sqrt(fnv);
            // Current spacing as a percentage of the height at index i. For example 5000 stems
            // give 1.520, which is 30.4 at 5 m.
            double H100 = 100 * NV1 / ht[i];


            if (ht[i] < 7)
            {
                spern = sper;

            }
            // In the last year below 7 m, spern briefly takes the current H100. That sets tgrnew
            // on the next line, but the final else branch resets spern to sper.
            if ((ht[i] < 7) && (ht[i + 1] >= 7))
            {
                spern = H100;

            }

            // Inverse of hf = 3·grade + 10.
            tgrnew = (spern - 10) / 3;


            if ((ht[i] > 7) && (kpr == 1))
            {

                // Up to age 50 the spacing is the wider of the actual and the start value. After
                // that it grows linearly, e.g. age 70 gives sper + 20·0.0462 ≈ sper + 0.92.
                if ((i <= 50) && (H100 >= sper))
                    spern = H100;
                else if ((i <= 50) && (H100 < sper))
                    spern = sper;
                else if (i > 50)
                    spern = sper + c[15] * (i - 50);


                // Stem number whose spacing equals spern percent of the current height.
                double fnvn = Math.Pow(10745.7 / spern / ht[i], 2);


                // Fewer than 80 stems is not allowed: the stem number is raised to 80 and spern is
                // recomputed from that spacing.
                if (fnvn < 80)
                {
                    fnvn = 80;
                    double NVn = 107.457 / Math.Sqrt(fnvn);
                    spern = 100 * NVn / ht[i];
                }

                tgrnew = (spern - 10) / 3;   // thinning grade per thinning
            }
            else if ((ht[i] > 7) && (kpr == 0))
            {
                tgrnew = tgrold;
            }
            else
            {
                // Reached when ht[i] is at most 7, or when the height is above 7 but kpr is
                // neither 0 nor 1.
                spern = sper;
            }

            // Returns the spacing percentage and the grade. Perk feeds spern back in the next year
            // and uses tgrnew for the growth reduction.
            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
