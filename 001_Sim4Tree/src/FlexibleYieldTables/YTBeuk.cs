/*
 * Builds yield tables by simulating a stand year by year. Hoofd passes each site height to Htopt,
 * which returns a yearly dominant-height curve and the ages at which height reaches 1.3 m and 7 m.
 * Perk steps through the years along that curve. It grows basal area from a height- and age-driven
 * increment and, every fifth year once past 7 m, thins to a relative spacing set by Dunning (or by
 * DunningFG for grade 7). From that it derives diameters, volumes and cumulative production. Perk
 * copies every fifth year into the table it returns, and Hoofd rounds those rows into one array
 * indexed by site class and five-year period. The coefficient array bo feeds every method except
 * DunningFG.
 */
using System;

namespace FlexibleYieldTables
{
    // C# translation based on beukeryt.for

    public class YTBeuk
    {
        public static double[,,] Hoofd()
        {
            // Raised by one before each site class is written, so site classes 1 to 5 carry 201 to
            // 205 in column 0.
            double km = 200;

            // Coefficients indexed from 1; index 0 is never read. bo[44] is the starting stem
            // count, bo[45] the height threshold that Perk compares against 7 m, and bo[46] the
            // factor that sets a lower bound on a height-derived diameter.
            double[] bo = {0, 1.2165358, 5653.0980075, 14.2701281, 0.8468742, 1.9650867, 267.4222918, 40.0220673, 0.0807058, 17.6031715, 0.3446928, 0, 10, 0.2658183, 0.099084, 5.1934114, 1.6736353,
                0.0565983, 0, 0.597972, 0, -0.1436029, 0, 0.2869521, 0.0057763, 1.1536504, 32.5103544, -0.1804595, 70, 1.3291062, 0.0875827,
                1.5330563, 0.6008949, 0.0002056, 1.167381, 0.0011056, 0.9974318, 1.8611609, 1.0431304, -3.0535845, 0.7576372, 0.955051,
                0.8425764, 0.0001368, 5000, 7, 0.8};
            // Site heights for classes 1 to 5, read through ik1. Htopt makes the curve pass
            // through this height at age 70, so class 1 reaches 28.8 m at 70.
            double[] hht = { 0, 28.8, 25.2, 21.6, 18, 14.4, 0, 0, 0 };
            // With nt = 150 there are u70 = 30 five-year rows. Htopt and Perk work in one-year
            // steps up to nt + 6.
            int nt = 150; double u70 = nt / 5; int nkt = 5;
            // Dimensions are site class 0..5, five-year period 0..30 and 30 output columns. Index
            // 0 of the first two dimensions is never written and stays zero.
            double[,,] ytbiomtabel = new double[nkt + 1, (int)(u70 + 1), 30];
            // Only grade 3 runs. Perk receives it as ktgr, which gives a target relative spacing
            // of 3*3+10 = 19 and routes thinning through Dunning rather than DunningFG.
            for (int ia = 3; ia <= 3; ia++) // species A, B or C - chosen forest 
            {
                for (int ik1 = 1; ik1 <= nkt; ik1++) // site class
                {
                    double hkt1 = hht[ik1]; double hkt = hkt1;
                    // Item4 returns hkt1 unchanged, so hkt equals the class height.
                    var tupl = Htopt(bo, hkt1, nt);
                    double[] ht = tupl.Item1;
                    double t130 = tupl.Item2;
                    double t7 = tupl.Item3;
                    hkt = tupl.Item4;
                    // Only the five-yearly table is used; Item1, the mean volume increment at age
                    // 70, is dropped.
                    var tupl2 = Perk(bo, hkt, nt, ia, ht, t130, t7);
                    var bh = tupl2.Item2;
                    km = km + 1;
                    // Row it of bh holds Perk's state at age 5*it, so it = 14 is age 70 and it =
                    // 30 is age 150.
                    for (int it = 1; it <= u70; it++) // age
                    {
                        // Column k of bh is column k of Perk's yearly table g. In order these are:
                        // age, dominant height, hStd, ddom, relative spacing, stems before
                        // thinning, G before, dg before, dbv30, V before, stems removed, G
                        // removed, dg removed, V removed, stems after, G after, dg after, dbvh, V
                        // after, current and mean basal-area increment, current and mean volume
                        // increment, age again, total basal area and total volume produced. The
                        // local names do not follow this order.
                        double owe = bh[it, 1];
                        double hoo = bh[it, 2];
                        double dwd = bh[it, 3];
                        double gog = bh[it, 4];
                        double hglin = bh[it, 5];
                        double hgbld = bh[it, 6];
                        double hgnet = bh[it, 7];
                        double h = bh[it, 8];
                        double hginuit = bh[it, 9];
                        double hgbr = bh[it, 10];
                        double gl = bh[it, 11];
                        double gk = bh[it, 12];
                        double vgl = bh[it, 13];
                        double vgk = bh[it, 14];
                        double hhgk = bh[it, 15];
                        double gkw = bh[it, 16];
                        double vglgem = bh[it, 17];
                        double hhgm = bh[it, 18];
                        double hhgb = bh[it, 19];
                        double alfa = bh[it, 20];
                        double alfa30 = bh[it, 21];
                        double dalfa = bh[it, 22];
                        double dalf30 = bh[it, 23];
                        double odbhd = bh[it, 24];
                        double sdbhd = bh[it, 25];
                        double trkl = bh[it, 26];
                        // Diameter growth over the five years: the next row's dg before thinning
                        // minus this row's dg after. At it = 30 it reads row 31, age 155, which
                        // Perk fills because it runs to nt + 5.
                        double dhh2 = bh[it + 1, 8] - bh[it, 17];
                        // Columns 0 to 2 identify the run: the counter, the site class and the
                        // grade.
                        ytbiomtabel[ik1, it, 0] = km;
                        ytbiomtabel[ik1, it, 1] = ik1;
                        ytbiomtabel[ik1, it, 2] = ia;
                        ytbiomtabel[ik1, it, 3] = owe;
                        // Each output column is rounded to its own precision before storing. The
                        // age column is stored unrounded.
                        ytbiomtabel[ik1, it, 4] = Math.Round(hoo, 1);
                        ytbiomtabel[ik1, it, 5] = Math.Round(dwd, 1);
                        ytbiomtabel[ik1, it, 6] = Math.Round(gog, 1);
                        ytbiomtabel[ik1, it, 7] = Math.Round(hglin, 1);
                        ytbiomtabel[ik1, it, 8] = Math.Round(hgbld, 0);
                        ytbiomtabel[ik1, it, 9] = Math.Round(hgnet, 1);
                        ytbiomtabel[ik1, it, 10] = Math.Round(h, 1);
                        ytbiomtabel[ik1, it, 11] = Math.Round(hginuit, 1);
                        ytbiomtabel[ik1, it, 12] = Math.Round(hgbr, 0);
                        ytbiomtabel[ik1, it, 13] = Math.Round(gl, 0);
                        ytbiomtabel[ik1, it, 14] = Math.Round(gk, 1);
                        ytbiomtabel[ik1, it, 15] = Math.Round(vgl, 1);
                        ytbiomtabel[ik1, it, 16] = Math.Round(vgk, 0);
                        ytbiomtabel[ik1, it, 17] = Math.Round(hhgk, 0);
                        ytbiomtabel[ik1, it, 18] = Math.Round(gkw, 1);
                        ytbiomtabel[ik1, it, 19] = Math.Round(vglgem, 1);
                        ytbiomtabel[ik1, it, 20] = Math.Round(hhgm, 1);
                        ytbiomtabel[ik1, it, 21] = Math.Round(hhgb);
                        ytbiomtabel[ik1, it, 22] = Math.Round(alfa, 2);
                        ytbiomtabel[ik1, it, 23] = Math.Round(alfa30, 2);
                        ytbiomtabel[ik1, it, 24] = Math.Round(dalfa, 1);
                        ytbiomtabel[ik1, it, 25] = Math.Round(dalf30, 1);
                        ytbiomtabel[ik1, it, 26] = Math.Round(odbhd, 0);
                        ytbiomtabel[ik1, it, 27] = Math.Round(sdbhd, 1);
                        ytbiomtabel[ik1, it, 28] = Math.Round(trkl, 0);
                        ytbiomtabel[ik1, it, 29] = Math.Round(dhh2, 2);
                    }
                }
            }
            // Used as table[siteClass, period, column] with siteClass 1..5 and period 1..30.
            return ytbiomtabel;
        }

        /// <summary>
        /// Returns the dominant height for each year 1..nt+6, the ages at which height reaches 1.3
        /// m and 7 m, and the site height unchanged.
        /// </summary>
        public static System.Tuple<double[], double, double, double> Htopt(double[] bo, double hkt1, int nt)
        {
            // Calculation of dominant trees height development and determination of the ages at 1.3 m and 7 m height
            double bo1 = bo[1];
            double bo2 = bo[2];
            double bo3 = bo[3];
            // rh70 is 70^bo1. It pins the curve so that at t = 70 the numerator and denominator
            // factors cancel, giving ht[70] = hkt exactly.
            double rh70 = Math.Pow(70, bo1);
            double hkt = hkt1;
            // wa is the positive root of a quadratic in wa built from hkt, bo2 and bo3. It fixes
            // the curve's shape for this site height.
            double wa = hkt - bo3 + Math.Sqrt(Math.Pow(hkt - bo3, 2) + (2 * bo2 * hkt) / rh70);
            // The age at a given height comes from inverting the curve. With p = H/hkt *
            // rh70/(rh70*wa + bo2), the curve gives t^bo1 = p*bo2/(1 - wa*p). This line and the
            // next apply that with H = 1.3 m; the following pair repeats it with H = 7 m.
            double phgt30 = 1.3 / hkt * (rh70 / (rh70 * wa + bo2));
            double ht30 = Math.Pow(-phgt30 * bo2 / (wa * phgt30 - 1), 1 / bo1);
            phgt30 = 7 / hkt * (rh70 / (rh70 * wa + bo2));
            double ht7 = Math.Pow(-phgt30 * bo2 / (wa * phgt30 - 1), 1 / bo1);
            // Sized to 252 because Perk reads ht[it1 + 1] for it1 up to nt + 5. Index 0 stays 0,
            // which the 7 m transition test relies on when it reads ht[it1 - 1] at year 1.
            double[] ht = new double[252];
            for (int it = 1; it <= nt + 6; it++)
            {
                float xt = it;
                // Height at integer age it. The same expression is inverted above, so ht at age
                // ht30 would be exactly 1.3 m.
                double actht = hkt * Math.Pow(xt, bo1) * (wa * rh70 + bo2) / (rh70 * (wa * Math.Pow(xt, bo1) + bo2));
                ht[it] = actht;
            }

            return new System.Tuple<double[], double, double, double>(ht, ht30, ht7, hkt);
        }

        /// <summary>
        /// Simulates yearly growth and thinning for one site curve ht and grade ktgr. h70 is the
        /// site height, and t130 and t7 are the ages at 1.3 m and 7 m. It returns the mean annual
        /// volume increment at age 70 and the five-yearly table. Rows of g run to nt + 5 and its
        /// column 27 holds the yearly basal-area increment. Row r of c is g at age 5r, columns 1 to
        /// 26.
        /// </summary>
        public static System.Tuple<double, double[,]> Perk(double[] bo, double h70, int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double Vun = 0;
            double Rbv1 = 0;
            double[,] c = new double[52, 28];
            double[,] g = new double[252, 28];
            double ph = bo[9];
            double hmdct = bo[12];
            double dz = 1; // interval for calculations over time
            // msv1 = 3*dk + 10 is the target relative spacing (%) for the grade; for grade 3 it is
            // 19. Dunning inverts it with (s - 10)/3.
            double dk = ktgr;
            double msv1 = (3 * dk) + 10;
            double pi = 3.141592653589;
            double aantp = bo[44]; // number of trees/ hectare
            // Grades 6 and up start with 60% of bo[44] stems, so 3000 instead of 5000.
            if (ktgr >= 6) aantp = 0.6 * bo[44];

            // Mean diameter at 7 m for aantp stems. With 5000 stems: 1.965 + 267.42/70.71 ≈ 5.75
            // cm.
            double dbv = bo[5] + bo[6] / Math.Sqrt(aantp); // quadratic mean diameter
            // Basal area in m²/ha is N*pi*(d/200)², with d in cm and d/200 the radius in metres.
            // For 5000 stems of 5.75 cm this is ≈ 12.97 m²/ha, the basal area assumed at 7 m.
            double Grms = aantp * pi * Math.Pow(dbv / 200, 2); // basal area per ha
            double Var = aantp;
            double Ndun = 0; double R2z = 0; double Vrf = 0; double Grf = 0;
            double dgBefore = 0; double dgAfter = 0; double dgThin = 0;
            double GBefore = 0; double GAfter = 0; double GThin = 0;
            double dbv30 = 0; double dbvh = 0;
            double VBefore = 0; double VAfter = 0; double VThin = 0;
            // 107.457/sqrt(N) is the side in metres of a triangular grid holding N trees on 10000
            // m²; 5000 stems give ≈ 1.52 m. Dividing 10745.7 by height and sqrt(N) gives the same
            // spacing as a percentage of height.
            double fnv = 107.457 / Math.Sqrt(aantp);
            double fxv = 107.457 / Math.Sqrt(Var);
            //   Output arrays      
            // c = output table per 5 years, g = yearly management output

            for (int i1 = 1; i1 <= 251; i1++)
            {
                for (int i2 = 1; i2 <= 27; i2++)
                {
                    g[i1, i2] = 0;
                }
            }
            for (int i3 = 1; i3 <= 51; i3++)
            {
                for (int i4 = 1; i4 <= 26; i4++)
                {
                    c[i3, i4] = 0;
                }
            }

            double dunn1 = dk;
            double dunn = dk;

            int it = 1;
            double myt = it;
            double ht0 = ht[it];
            double hStd = ht0 - bo[24] * Math.Pow(ht0, bo[25]);

            g[it, 1] = myt;
            g[it, 2] = ht0;
            g[it, 3] = hStd;
            g[it, 5] = 10745.7 / (ht0 * Math.Sqrt(Var));
            g[it, 6] = aantp;
            g[it, 9] = ht0 * bo[46];
            g[it, 15] = Var;
            g[it, 18] = ht0 * bo[46];
            g[it, 26] = myt;

            // Runs to nt + 5 so that later steps can read one year past nt and a five-yearly row
            // past nt/5. Each pass reads ht[it1 + 1], so ht must be filled to nt + 6.
            for (int it1 = 1; it1 <= (nt + 5); it1++)
            {
                ht0 = ht[it1];
                double hd = ht0;
                double ht1 = ht[it1 + 1]; //h1
                // Integer division makes mym equal it1 mod 5, so thinning years are 5, 10, 15 and
                // so on.
                double mym = it1 - 5 * (it1 / 5); // mod5=0

                /*       Implementation Dunning's theory for thinning      
                kPR=0 then no thinning in this year
                kPR=1 then thinning year
                       */
                double kPR = 0;
                if (mym == 0)
                {
                    kPR = 1;
                }
                dunn = dunn1;
                // Grades up to 6 use Dunning and grade 7 uses DunningFG. Any other ktgr calls
                // neither, leaving Rbv1 and dunn at their previous values.
                if (ktgr <= 6)
                {
                    // aantp here still holds the count set in the previous pass. In a thinning
                    // year that is the stem count left by the last thinning. Rbv1 comes back as
                    // the target relative spacing, and dunn as the grade derived from it.
                    var tuple = Dunning(bo, it1, kPR, msv1, Rbv1, dunn, dunn1, ht, aantp);
                    Rbv1 = tuple.Item1;
                    dunn = tuple.Item2;
                }
                if (ktgr == 7)
                {
                    var tuple2 = DunningFG(it1, kPR, Rbv1, dunn, dunn1, ht, aantp);
                    Rbv1 = tuple2.Item1;
                    dunn = tuple2.Item2;
                }
                myt = it1;
                // t13 is the age since the stand reached 1.3 m and drives the height exponent of
                // the volume function.
                double t13 = myt - t130;
                double t131 = myt;
                double t1p = myt + 1;
                aantp = Var;
                // Basal area carries over from last year's after-thinning value. The growth
                // branches below add the increment Vun computed one pass earlier.
                GBefore = GAfter;

                // Blends two height estimates on stem count. Up to 100 stems hStd is the dominant
                // height, above 250 stems it is the reduced height, and between them the weights
                // are linear. At 175 stems each weight is one half.
                if (Var <= 100) { hStd = ht0; }
                else if (Var <= 250) { hStd = (ht0 - bo[24] * Math.Pow(ht0, bo[25])) * (Var - 100) / 150 + ht0 * (250 - Var) / 150; }
                else { hStd = ht0 - bo[24] * Math.Pow(ht0, bo[25]); }

                // Four stages follow: below 1.3 m, from 1.3 m to 7 m, the single year that crosses
                // 7 m, and then full growth with thinning.
                if (ht0 <= 1.3)
                {
                    dgAfter = 0;
                    dgBefore = 0;
                    g[it1, 1] = myt;
                    g[it1, 2] = ht0;
                    g[it1, 3] = hStd;
                    g[it1, 5] = 10745.7 / (ht0 * Math.Sqrt(Var));
                    g[it1, 6] = aantp;
                    g[it1, 9] = ht0 * bo[46];
                    g[it1, 15] = Var;
                    g[it1, 18] = ht0 * bo[46];
                    g[it1, 24] = myt;
                    Vun = 0;
                }

                else if (ht0 <= bo[45]) // 7
                {
                    // Diameter rises from 0 at 1.3 m to exactly dbv at 7 m, because (7 - 1.3)/5.7
                    // = 1.
                    dgBefore = dbv * Math.Pow((ht0 - 1.3) / 5.7, bo[4]);
                    GBefore = aantp * pi * Math.Pow(dgBefore / 200, 2);
                    GAfter = GBefore;
                    dgAfter = dgBefore;
                    Vun = 0;
                    // Growth reduction from spacing. When 3*dunn + 10 exceeds ph the increment is
                    // scaled down. For dunn = 3: 1 - 0.0807*sqrt(19 - 17.60) ≈ 0.905.
                    double wl = 3 * dunn + 10;
                    double w;
                    if (wl <= ph)
                    {
                        w = 1;
                    }
                    else
                    {
                        w = 1 - bo[8] * Math.Sqrt(wl - ph);
                    }
                    // ml counts the metres still to go to hmdct and is floored at 0, so tall
                    // stands use the base exponent.
                    double ml = hmdct - hd;
                    if (ml < 0)
                    {
                        ml = 0;
                    }
                    double phgb0 = bo[10] + bo[11] * Math.Sqrt(ml);
                    if (hd <= 7)
                    {
                        phgb0 = bo[10] + bo[11] * Math.Sqrt(bo[12] - 7);
                    }
                    // Below 7 m, A and s measure height and age from the 7 m point. They are
                    // negative until the stand passes it. Vun is therefore the basal area gained
                    // since reaching 7 m, which the transition year adds to Grms.
                    double A = Math.Pow(ht1 - 1.3, phgb0) - Math.Pow(5.7, phgb0);
                    double s = Math.Pow(t1p - t130, phgb0) - Math.Pow(t7 - t130, phgb0);
                    double wl1 = bo[7] * (bo[13] * A + (1 - bo[13]) * s);
                    Vun = dz * w * wl1;
                    // Height-based diameter, raised to at least bo[46]*ht0 by the check that
                    // follows.
                    dbvh = (bo[32] + bo[33] * myt) * Math.Pow(ht0, bo[34] - bo[35] * ht0);
                    double dbhmax = bo[46] * ht0;
                    if (dbvh <= dbhmax)
                    {
                        dbvh = dbhmax;
                    }
                    dbv30 = dbvh;
                    if (Ndun < .001)
                    {
                        dbv30 = dbvh;
                    }
                    // Per-tree volume from diameter and the height-based diameter, in thousandths,
                    // times the stem count.
                    VBefore = aantp * Math.Exp(bo[39]) * Math.Pow(dgBefore, bo[37]) * Math.Pow(dbv30, bo[38]) / 1000;
                    VAfter = Var * Math.Exp(bo[39]) * Math.Pow(dgAfter, bo[37]) * Math.Pow(dbvh, bo[38]) / 1000;
                    VThin = VBefore - VAfter;
                    // If the per-tree form gives a negative removal, both volumes are recomputed
                    // from the stand-level basal-area and height function.
                    if (VThin < 0)
                    {
                        VBefore = bo[40] * Math.Pow(GBefore, bo[41]) * Math.Pow(ht0, bo[42] + bo[43] * t13);
                        VAfter = bo[40] * Math.Pow(GAfter, bo[41]) * Math.Pow(ht0, bo[42] + bo[43] * t13);
                        VThin = VBefore - VAfter;
                    }
                }

                else if (ht0 > bo[45] && ht[it1 - 1] < bo[45])
                // Transition past 7 m
                {
                    // Starting basal area is the 7 m value Grms plus the growth since 7 m carried
                    // in Vun. All thinning values are reset.
                    GBefore = Grms + Vun;
                    GAfter = GBefore;
                    dgBefore = 200 * Math.Sqrt(GBefore / aantp / pi);
                    dgAfter = dgBefore;
                    GThin = 0;
                    dgThin = 0;
                    VThin = 0;
                    Var = aantp;
                    fxv = 107.457 / Math.Sqrt(Var);
                    Ndun = 0;

                    double wl = 3 * dunn + 10;
                    double w;
                    if (wl <= ph)
                    {
                        w = 1;
                    }
                    else
                    {
                        w = 1 - bo[8] * Math.Sqrt(wl - ph);
                    }
                    double ml = hmdct - hd;
                    if (ml < 0)
                    {
                        ml = 0;
                    }
                    double phgb0 = bo[10] + bo[11] * Math.Sqrt(ml);
                    if (hd <= 7)
                    {
                        phgb0 = bo[10] + bo[11] * Math.Sqrt(bo[12] - 7);
                    }
                    // From here on, A and s are one-year differences, from hd to ht1 and from age
                    // myt to myt + 1. Vun becomes next year's basal-area increment.
                    double A = Math.Pow(ht1 - 1.3, phgb0) - Math.Pow(hd - 1.3, phgb0);
                    double s = Math.Pow(t1p - t130, phgb0) - Math.Pow(t131 - t130, phgb0);
                    double wl1 = bo[7] * (bo[13] * A + (1 - bo[13]) * s);
                    Vun = dz * w * wl1;
                    dbvh = (bo[32] + bo[33] * myt) * Math.Pow(ht0, bo[34] - bo[35] * ht0);
                    double dbhmax = bo[46] * ht0;
                    if (dbvh <= dbhmax)
                    {
                        dbvh = dbhmax;
                    }
                    dbv30 = dbvh;
                    if (Ndun < .001)
                    {
                        dbv30 = dbvh;
                    }
                    VBefore = aantp * Math.Exp(bo[39]) * Math.Pow(dgBefore, bo[37]) * Math.Pow(dbv30, bo[38]) / 1000;
                    VAfter = Var * Math.Exp(bo[39]) * Math.Pow(dgAfter, bo[37]) * Math.Pow(dbvh, bo[38]) / 1000;
                    VThin = VBefore - VAfter;

                    if (VThin < 0)
                    {
                        VBefore = bo[40] * Math.Pow(GBefore, bo[41]) * Math.Pow(ht0, bo[42] + bo[43] * t13);
                        VAfter = bo[40] * Math.Pow(GAfter, bo[41]) * Math.Pow(ht0, bo[42] + bo[43] * t13);
                        VThin = VBefore - VAfter;
                    }
                }

                else
                {
                    // Adds the increment computed last year, then derives the quadratic mean
                    // diameter from basal area and stem count.
                    GBefore = GAfter + Vun;
                    GAfter = GBefore;
                    dgBefore = 200 * Math.Sqrt(GBefore / aantp / pi);
                    double wl = 3 * dunn + 10;
                    double w;
                    if (wl <= ph)
                    {
                        w = 1;
                    }
                    else
                    {
                        w = 1 - bo[8] * Math.Sqrt(wl - ph);
                    }
                    double ml = hmdct - hd;
                    if (ml < 0)
                    {
                        ml = 0;
                    }
                    double phgb0 = bo[10] + bo[11] * Math.Sqrt(ml);
                    if (hd <= 7)
                    {
                        phgb0 = bo[10] + bo[11] * Math.Sqrt(bo[12] - 7);
                    }
                    double A = Math.Pow(ht1 - 1.3, phgb0) - Math.Pow(hd - 1.3, phgb0);
                    double s = Math.Pow(t1p - t130, phgb0) - Math.Pow(t131 - t130, phgb0);
                    double wl1 = bo[7] * (bo[13] * A + (1 - bo[13]) * s);
                    Vun = dz * w * wl1;
                    // fnv is the current triangular spacing. Thinning compares the target spacing
                    // fxv with it.
                    fnv = 107.457 / Math.Sqrt(aantp);
                    Var = aantp;
                    Ndun = 0;
                    GThin = 0;
                    dgAfter = dgBefore;
                    dgThin = 0;
                    VAfter = VBefore;
                    VThin = 0;
                    // Thinning only happens here, in a multiple-of-5 year once past the 7 m
                    // transition. Otherwise the before and after values stay equal.
                    if (kPR == 1)
                    {
                        // thinning according to the thinning grade
                        fxv = ht0 * Rbv1 / 100;
                        // fxv = ht0*Rbv1/100 turns the relative spacing into metres. The diameter
                        // multiplier 1 + fd*(fxv/fnv - 1) models removing small trees: with fd =
                        // 0.5 and a spacing ratio of 1.2 it is 1.1.
                        double fd = bo[19] + bo[20] * h70 + bo[21] * Math.Sqrt(dunn) + bo[22] * myt;
                        dgAfter = dgBefore * (fd * fxv / fnv + 1 - fd);
                        if (dunn >= 7)
                        {
                            dgAfter = dgBefore * (bo[23] * fxv / fnv + 1 - bo[23]);
                        }
                        // The floor keeps diameter from falling when the target spacing is tighter
                        // than the current one.
                        if (dgAfter <= dgBefore)
                        {
                            dgAfter = dgBefore;
                        }
                        // Stem count for the target spacing, inverting 107.457/sqrt(N). fxv = 5 m
                        // gives ≈ 462 stems.
                        Var = Math.Pow(107.457 / fxv, 2);
                        double nMin = 0.9 * aantp;
                        // For grade 7, removing fewer than 10% of stems cancels the thinning for
                        // this year.
                        if (Var > nMin && ktgr == 7)
                        {
                            Var = aantp;
                            GAfter = GBefore;
                            dgAfter = dgBefore;
                            dgThin = 0;
                            GThin = 0;
                            Ndun = 0;
                        }
                        else
                        {
                            fd = bo[19] + bo[20] * h70 + bo[21] * Math.Sqrt(dunn) + bo[22] * myt;
                            dgAfter = dgBefore * (fd * fxv / fnv + 1 - fd);
                            if (dunn >= 7)
                            {
                                dgAfter = dgBefore * (bo[23] * fxv / fnv + 1 - bo[23]);
                            }
                            if (dgAfter <= dgBefore)
                            {
                                dgAfter = dgBefore;
                            }
                            // If Var exceeds aantp, Ndun is negative and the test below leaves
                            // dgThin at 0.
                            Ndun = aantp - Var;
                            GAfter = Var * pi * Math.Pow(dgAfter / 200, 2);
                            GThin = GBefore - GAfter;
                            if (GThin > 0 && Ndun > 0)
                            {
                                dgThin = 200 * Math.Sqrt(GThin / Ndun / pi);
                            }
                        }
                    }
                    dbvh = (bo[32] + bo[33] * myt) * Math.Pow(ht0, bo[34] - bo[35] * ht0);
                    // dbv30 is reduced by bo[36] only when stems were removed.
                    dbv30 = bo[36] * dbvh;
                    if (Ndun < .001)
                    {
                        dbv30 = dbvh;
                    }
                    // After the 7 m transition, volumes always come from the stand-level function
                    // of basal area and height.
                    VBefore = bo[40] * Math.Pow(GBefore, bo[41]) * Math.Pow(ht0, bo[42] + bo[43] * t13);
                    VAfter = bo[40] * Math.Pow(GAfter, bo[41]) * Math.Pow(ht0, bo[42] + bo[43] * t13);
                    VThin = VBefore - VAfter;
                }

                // dbh is the stem count relative to 80, floored at 1. With 80 stems or fewer, the
                // square root below is 0.
                double dbh = 1.0;
                if (Var > 80)
                {
                    dbh = Var / 80;
                }
                // Vnet is a peaked function of dgAfter scaled by bo[28]. It is reduced by the
                // grade through bo[30], with grade 7 fixed at 7.
                double top = dgAfter / bo[28];
                double Vnet = bo[26] * Math.Pow(h70, bo[27]) * Math.Pow(top, (bo[29] - 1)) * Math.Exp(-Math.Pow(top, bo[29]));
                double Vtop = Vnet * (1 - bo[30] * dk);
                if (ktgr == 7)
                {
                    Vtop = Vnet * (1 - bo[30] * 7);
                }
                // Fades the extra diameter out between 160 and 80 stems. At 120 stems dbh = 1.5
                // and the factor is ≈ 0.707.
                if (Var <= 160)
                {
                    Vtop = Vtop * Math.Sqrt(dbh - 1);
                }

                double Gta = dgAfter + Vtop;
                double Gmg = dgAfter * bo[31];
                double ddom;

                // Dominant diameter blends from Gmg to Gta between 7 and 11 m. From 7 to 9 m it is
                // two thirds Gmg; from 9 to 11 m, one third. At 80 stems or fewer Vtop is 0, so
                // Gta already equals dgAfter.
                if (ht0 <= 1.3)
                {
                    ddom = 0;
                }
                else if (t13 <= 0)
                {
                    ddom = 0;
                }
                else if (ht0 <= 7)
                {
                    ddom = Gmg;
                }
                else if (ht0 <= 9)
                {
                    ddom = (2.0 * Gmg + 1.0 * Gta) / 3.0;
                }
                else if (ht0 <= 11)
                {
                    ddom = (1.0 * Gmg + 2.0 * Gta) / 3.0;
                }
                else if (Var <= 80)
                {
                    ddom = dgAfter;
                }
                else
                {
                    ddom = Gta;
                }

                // Relative spacing after thinning: triangular spacing as a percentage of dominant
                // height.
                fxv = 107.457 / Math.Sqrt(Var);
                double rBa = 100 * fxv / ht0;
                // Cumulative thinnings. Adding them to the standing values gives total production
                // in Var1 (basal area) and Var2 (volume).
                Vrf += VThin;
                Grf += GThin;

                double Var1 = GAfter + Grf;
                double Var2 = VAfter + Vrf;

                g[it1, 1] = myt;
                g[it1, 2] = ht0;
                g[it1, 3] = hStd;
                g[it1, 4] = ddom;
                g[it1, 5] = rBa;
                g[it1, 6] = aantp;
                g[it1, 7] = GBefore;
                g[it1, 8] = dgBefore;
                g[it1, 9] = dbv30;
                g[it1, 10] = VBefore;
                g[it1, 11] = Ndun;
                g[it1, 12] = GThin;
                g[it1, 13] = dgThin;
                g[it1, 14] = VThin;
                g[it1, 15] = Var;
                g[it1, 16] = GAfter;
                g[it1, 17] = dgAfter;
                g[it1, 18] = dbvh;
                g[it1, 19] = VAfter;
                g[it1, 25] = Var1;
                g[it1, 26] = Var2;
                g[it1, 24] = myt;
                g[it1, 27] = Vun;
                // Becomes the tgrold passed to Dunning next year, which keeps the grade in
                // non-thinning years.
                dunn1 = dunn;
            }
            R2z = 0;
            // Reads rows it2 ± 1, so the range stays within the filled rows 1..nt + 5. Columns 20
            // to 23 are zero for ages above nt.
            for (int it2 = 2; it2 <= nt; it2++)
            {
                myt = it2;
                // Current increment is the central difference of total production over two years,
                // halved. Mean increment is total production divided by age.
                g[it2, 20] = (g[it2 + 1, 25] - g[it2 - 1, 25]) / 2;
                g[it2, 21] = g[it2, 25] / myt;
                g[it2, 22] = (g[it2 + 1, 26] - g[it2 - 1, 26]) / 2;
                g[it2, 23] = g[it2, 26] / myt;
                // R2z is the mean annual total volume increment at age 70.
                if (myt == 70)
                {
                    R2z = g[it2, 23];
                }
            }

            // Row it3/5 of c gets age it3, so row 14 is age 70 and row 31 is age 155. Column 27 is
            // not copied.
            for (int it3 = 5; it3 <= nt + 5; it3 = it3 + 5)
            {
                int it4 = it3 / 5;
                // presentation output table groeitabel
                for (int im5 = 1; im5 <= 26; im5++)
                {
                    c[it4, im5] = g[it3, im5];
                }
            }

            return new System.Tuple<double, double[,]>(R2z, c);
        }

        /// <summary>
        /// Returns the target relative spacing (%) and the grade (s - 10)/3 derived from it. sper
        /// is the grade's base spacing, spern the previous target and fnv the current stem count.
        /// Below 7 m the target is the base spacing; in the year crossing 7 m it is the actual
        /// spacing. Above 7 m it changes only when kpr is 1.
        /// </summary>
        public static System.Tuple<double, double> Dunning(double[] bo, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // Triangular spacing for fnv stems, and below it the same spacing as a percentage of
            // height at year i.
            double dunn = 107.457 / Math.Sqrt(fnv);
            double dunn1 = 100 * dunn / ht[i];
            if (ht[i] < 7 && ht[i + 1] < 7) { spern = sper; }

            if (ht[i] < 7 && ht[i + 1] >= 7) { spern = dunn1; }
            tgrnew = (spern - 10) / 3;

            // Up to age 50 the target is at least the base spacing. After that it rises by bo[14]
            // per year; with base 19, age 100 gives 19 + 0.0991*50 ≈ 23.95.
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 50 && dunn1 >= sper) { spern = dunn1; }
                else if (i <= 50 && dunn1 < sper) { spern = sper; }
                else if (i > 50) { spern = sper + bo[14] * (i - 50); }
                // Stem count implied by the target, (10745.7/(s*h))². For 23.95% at 30 m this is ≈
                // 224. Below 80 stems the target is reset to the spacing of exactly 80 stems.
                double rdb = Math.Pow(10745.7 / spern / ht[i], 2);
                if (rdb < 80)
                {
                    rdb = 80;
                    double grms1 = 107.457 / Math.Sqrt(rdb);
                    spern = 100 * grms1 / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0) tgrnew = tgrold; 

            // In a non-thinning year above 7 m, spern is returned unchanged with the previous
            // grade.
            return new System.Tuple<double, double>(spern, tgrnew);
        }

        /// <summary>
        /// Fixed schedule for grade 7. In thinning years above 7 m the target relative spacing
        /// rises by 4 every five years, from 22 at age 25 or less to 58 at 70 and above. Ages
        /// between the listed ones keep spern, but thinning years are multiples of 5, so each one
        /// matches a case.
        /// </summary>
        public static System.Tuple<double, double> DunningFG(int i, double kpr, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 25) { spern = 22; }
                else if (i == 30) { spern = 26; }
                else if (i == 35) { spern = 30; }
                else if (i == 40) { spern = 34; }
                else if (i == 45) { spern = 38; }
                else if (i == 50) { spern = 42; }
                else if (i == 55) { spern = 46; }
                else if (i == 60) { spern = 50; }
                else if (i == 65) { spern = 54; }
                else if (i >= 70) { spern = 58; }
                // An implied count of 89 stems or fewer resets the target to the spacing of 80
                // stems; at 30 m that is ≈ 40.05%.
                double rdb = Math.Pow(10745.7 / spern / ht[i], 2);
                if (rdb <= 89)
                {
                    rdb = 80;
                    double grms1 = 107.457 / Math.Sqrt(rdb);
                    spern = 100 * grms1 / ht[i];
                }
                // Once the stand has 80 stems or fewer, the target is its current spacing, so the
                // stem count does not change.
                if (fnv <= 80)
                {
                    double grms1 = 107.457 / Math.Sqrt(fnv);
                    spern = 100 * grms1 / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0) tgrnew = tgrold;
            return new System.Tuple<double, double>(spern, tgrnew);
        }
    }
}
