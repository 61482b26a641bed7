/*
 * Builds yield tables for a tree stand by simulating it year by year and then keeping every fifth
 * year. For each of seven site classes, Hoofd calls Htopt to get a height-over-age curve from that
 * class's maximum height, then Perk to grow the stand along that curve, and rounds the resulting
 * five-yearly rows into one three-dimensional array. Perk calls Dunning, or DunningFG when its
 * grade argument is 7, once per simulated year to pick the spacing target that decides each
 * thinning. Thinnings can only happen in years divisible by five. All coefficients come from the
 * one array built in Hoofd and passed on as c, so coefficient indices must stay aligned across
 * every method.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTCorsicaanseDen
    {
        /// <summary>
        /// Returns ktab[class, row, column] with class 1..7, row t 1..18 holding age 5t, and 30
        /// columns. Index 0 of the first two dimensions is never written and stays zero.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Incremented once per class before its rows are written, so column 0 holds 201 for
            // class 1 up to 207 for class 7.
            double aant = 200;

            //parameters t factorformules
            var ptfb = new double[] { 0, 0.0208852, 2.0262175, 0.0171167, 2.860204, 0.1943869, 5.2197606, 407.0272819, 15.3929716, 0.0159755,
                                    22.3679204, 0.5340613, 0.192775, 0.1459104, 5.2265761, 1.6230632, 0.0469713, 0, 0.5596955, 0, -0.0977475,
                                    -0.000947, 0.3227561, 0.309279, -0.0640379, 6.2590171, 0.3523817, 45, 1.6426912, 0.0501015, 1.484383, 0.6019632,
                                    0.0005872, 1.1640631, 0.0018374, 0.9906699, 1.89155, 0.8747048, -2.483499, 0.6225716, 0.9853904, 0.9305963, 0,
                                    5000, 7, 0.8 };

            // Indexed by site class 1..7, from 44.224 for class 1 down to 16.035 for class 7. The
            // zeros at index 0 and 8 are never read, because the class loop runs from 1 to
            // aantmax.
            var tHmax = new double[] { 0, 44.224, 40.204, 35.959, 31.46, 26.672, 21.549, 16.035, 0 };

            const int m = 90;              // maximale leeftijd normaal
            double aantmax = 7;            // maximale aantal bonitetsklassen
            // m is an int constant, so m / 5 is integer division and gives exactly 18 before the
            // conversion to double.
            double n = m / 5;              // aantal 5-jaarlijkse opnames normaal = 18


            // The sizes 8 by 19 by 30 allow 1-based class and row indices, with column 29 as the
            // last one.
            var ktab = new double[(int)aantmax + 1, (int)(n + 1), 30];

            // Runs once with grade 3. Perk turns this into a base spacing target of 3*3+10 = 19
            // and, since the grade is at most 6, thins through Dunning.
            for (int in_ = 3; in_ <= 3; in_++)
            {
                for (int kl = 1; kl <= aantmax; kl++)
                {
                    // Both Htopt and Perk get m + 5 = 95 years, so Perk's table also has the row
                    // for age 95.
                    double Hmax = tHmax[kl];

                    // Htopt
                    Tuple<double[], double, double, double> top = Htopt(ptfb, Hmax, m + 5);
                    double[] ht = top.Item1;
                    double t130 = top.Item2;
                    double t7 = top.Item3;
                    // The fourth item is the curve height at age 50. Perk uses it in the starting
                    // diameter, the diameter factor of thinned stands and the diameter spread.
                    double h50 = top.Item4;

                    // Perk's first item, its column 23 value at age 50, is not used here.
                    Tuple<double, double[,]> res = Perk(ptfb, h50, m + 5, in_, ht, t130, t7);
                    double[,] tabel = res.Item2;

                    aant++;

                    // Rows 1..18 map to ages 5 to 90. Perk copies only columns 1..26 into tabel,
                    // so its yearly increment column 27 is not available here.
                    for (int t = 1; t <= n; t++)
                    {
                        double rt = tabel[t, 1];
                        double rh = tabel[t, 2];
                        double rhgem = tabel[t, 3];
                        double rd = tabel[t, 4];
                        double rsper = tabel[t, 5];
                        double rnv = tabel[t, 6];
                        double rgv = tabel[t, 7];
                        double rdgv = tabel[t, 8];
                        double rhfv = tabel[t, 9];
                        double rvv = tabel[t, 10];
                        double rnd = tabel[t, 11];
                        double rgd = tabel[t, 12];
                        double rdgd = tabel[t, 13];
                        double rvd = tabel[t, 14];
                        double rnn = tabel[t, 15];
                        double rgn = tabel[t, 16];
                        double rdgn = tabel[t, 17];
                        double rhfn = tabel[t, 18];
                        double rvn = tabel[t, 19];
                        double rlag = tabel[t, 20];
                        double rgag = tabel[t, 21];
                        double rlav = tabel[t, 22];
                        double rgav = tabel[t, 23];
                        double rjaar = tabel[t, 24];
                        double rgtot = tabel[t, 25];
                        double rvtot = tabel[t, 26];
                        // Column 29 is the diameter step across the thinning: the mean diameter
                        // before thinning five years later minus the diameter after thinning now.
                        // For the last row (t = 18) the next row is filled because Perk runs five
                        // years past m.
                        double rgroei = tabel[t + 1, 8] - tabel[t, 17];

                        // Math.Round without a midpoint mode rounds halves to the even digit.
                        // Counts and volumes get whole numbers, most heights and diameters one
                        // decimal, and columns 22, 23 and 29 two decimals.
                        ktab[kl, t, 0] = aant;
                        ktab[kl, t, 1] = kl;
                        ktab[kl, t, 2] = in_;
                        ktab[kl, t, 3] = rt;
                        ktab[kl, t, 4] = Math.Round(rh, 1);
                        ktab[kl, t, 5] = Math.Round(rhgem, 1);
                        ktab[kl, t, 6] = Math.Round(rd, 1);
                        ktab[kl, t, 7] = Math.Round(rsper, 1);
                        ktab[kl, t, 8] = Math.Round(rnv, 0);
                        ktab[kl, t, 9] = Math.Round(rgv, 1);
                        ktab[kl, t, 10] = Math.Round(rdgv, 1);
                        ktab[kl, t, 11] = Math.Round(rhfv, 1);
                        ktab[kl, t, 12] = Math.Round(rvv, 0);
                        ktab[kl, t, 13] = Math.Round(rnd, 0);
                        ktab[kl, t, 14] = Math.Round(rgd, 1);
                        ktab[kl, t, 15] = Math.Round(rdgd, 1);
                        ktab[kl, t, 16] = Math.Round(rvd, 0);
                        ktab[kl, t, 17] = Math.Round(rnn, 0);
                        ktab[kl, t, 18] = Math.Round(rgn, 1);
                        ktab[kl, t, 19] = Math.Round(rdgn, 1);
                        ktab[kl, t, 20] = Math.Round(rhfn, 1);
                        // Rounding with no digit count gives a whole number, like the other count
                        // and volume columns.
                        ktab[kl, t, 21] = Math.Round(rvn);
                        ktab[kl, t, 22] = Math.Round(rlag, 2);
                        ktab[kl, t, 23] = Math.Round(rgag, 2);
                        ktab[kl, t, 24] = Math.Round(rlav, 1);
                        ktab[kl, t, 25] = Math.Round(rgav, 1);
                        ktab[kl, t, 26] = Math.Round(rjaar, 0);
                        ktab[kl, t, 27] = Math.Round(rgtot, 1);
                        ktab[kl, t, 28] = Math.Round(rvtot, 0);
                        ktab[kl, t, 29] = Math.Round(rgroei, 2);
                    }
                }
            }

            return ktab;
        }

        /// <summary>
        /// The curve is H(t) = Hmax*(1 - exp(-bon*t))^hk50, with bon = c[1] and exponent hk50 =
        /// c[2] - c[3]*Hmax, so taller classes get a smaller exponent. For example, Hmax 44.224
        /// gives hk50 = 2.0262 - 0.7570 ≈ 1.2692.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] c, double Hmax, int nt)
        {
            double bon = c[1];
            double hk50 = c[2] - (c[3] * Hmax);

            double htop = Hmax * Math.Pow(1 - Math.Exp(-bon * 50), hk50);   // top y=50 jaar
            // These invert the curve, t = -ln(1 - (h/Hmax)^(1/hk50))/bon, to give the fractional
            // ages at which height 7 and height 1.3 are reached. If Hmax were below 7, the log
            // argument would turn negative and the result NaN; every tHmax class value is above 7.
            double t7 = -Math.Log(1 - Math.Pow(7.0 / Hmax, 1 / hk50)) / bon;   // y bij h=7
            double t130 = -Math.Log(1 - Math.Pow(1.3 / Hmax, 1 / hk50)) / bon;  // y bij h=1.3

            // Only indices 1..nt+2 are filled and index 0 stays 0. Perk and Dunning read ht[j+1]
            // with j up to nt+1, so the curve must reach nt+2.
            var ht = new double[252];

            for (int i = 1; i <= nt + 2; i++)
            {
                float trij = i;
                double rh = Hmax * Math.Pow(1 - Math.Exp(-bon * trij), hk50);
                ht[i] = rh;
            }

            // The item order (curve, t130, t7, height at 50) differs from the order of
            // computation, and Hoofd depends on this order.
            return new Tuple<double[], double, double, double>(ht, t130, t7, htop);
        }

        /// <summary>
        /// Simulates ages 1 to nt+1 into ttab, one row per age, then derives increment columns
        /// 20–23 and copies every fifth age into tabel. State carried from year to year is nn and
        /// gn (stems and basal area after thinning), ig (the increment to add next year), spern and
        /// tgrold (the spacing target and its grade), and running sums of removed basal area and
        /// volume.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double sperfac, redfac, hterm, tterm, groei, hfmin;
            double ig = 0;
            double spern = 0;
            var tabel = new double[52, 28];
            var ttab = new double[252, 28];
            double dbh, ddif;
            // When the spacing target rises above this threshold, growth is reduced through redfac
            // below.
            double sperdrempel = c[10];
            double fgroei = 1;
            double sper0 = ktgr;
            // The base spacing target for Dunning, 19 for grade 3. Dunning maps a target back to a
            // grade with (spern - 10)/3, the inverse of this formula.
            double sperk = 3 * sper0 + 10;
            double Pi = 3.141592653589;
            double nv = c[43];
            // Grades 6 and up start with 0.6 times c[43] stems, so 3000 instead of 5000.
            if (ktgr >= 6)
            {
                nv = 0.6 * c[43];
            }
            double n0 = nv;
            // The diameter at height 7 falls with h50 (through its fourth root) and with the
            // starting stem count. g7 turns it into basal area by n*Pi*(d/200)^2, the inverse of
            // the dg = 200*sqrt(g/n/Pi) used throughout.
            double d7 = c[6] / Math.Sqrt(Math.Sqrt(h50)) + c[7] / Math.Sqrt(n0);
            double g7 = nv * Pi * Math.Pow(d7 / 200, 2);
            double nn = nv;
            double nd = 0;
            double vdsom = 0;
            double gdsom = 0;
            double dgv = 0;
            double dgn = 0;
            double dgd = 0;
            double gv = 0;
            double gn = 0;
            double gd = 0;
            double hfv = 0;
            double hfn = 0;
            double vv = 0;
            double vn = 0;
            double vd = 0;
            // Spacing is 107.457/sqrt(stems). Times 100 and divided by height, it becomes the
            // spacing percentage that Dunning compares and ttab column 5 stores.
            double afstv = 107.457 / Math.Sqrt(nv);
            double afstn = 107.457 / Math.Sqrt(nn);

            double tgrold = sper0;
            double tgrnew = sper0;
            int jr = 1;
            double jaar = 1;
            // Age 1 is written on its own, with only heights, spacing percentage, stem counts and
            // form heights (c[45]*h). Its diameters, basal areas, volumes and totals stay zero.
            double h = ht[jr];
            // Mean height is top height minus c[23]*h^c[24], but never less than 0.85*h; the ratio
            // is clamped and then applied again.
            double hgem = h - c[23] * Math.Pow(h, c[24]);
            double hrat = hgem / h;
            if (hrat <= 0.85)
            {
                hrat = 0.85;
            }
            hgem = hrat * h;
            ttab[jr, 1] = jaar;
            ttab[jr, 2] = h;
            ttab[jr, 3] = hgem;
            ttab[jr, 5] = 10745.7 / (h * Math.Sqrt(nn));
            ttab[jr, 6] = nv;
            ttab[jr, 9] = h * c[45];
            ttab[jr, 15] = nn;
            ttab[jr, 18] = h * c[45];
            ttab[jr, 26] = jaar;

            // The loop runs one year past nt so that the central differences further down can read
            // row nt+1.
            for (int j = 2; j <= nt + 1; j++)
            {
                h = ht[j];
                double hnu = h;
                double hvolg = ht[j + 1];
                // Because j is an int, j / 5 truncates and rest is j mod 5. For example, j = 23
                // gives 3 and no thinning, while j = 25 gives 0 and kpr = 1.
                double rest = j - 5 * (j / 5);
                double kpr = 0;
                if (rest == 0)
                {
                    kpr = 1;
                }
                // The grade starts as last year's value. Dunning or DunningFG may replace it and
                // return a spacing target spern that carries into later years.
                tgrnew = tgrold;
                if (ktgr <= 6)
                {
                    Tuple<double, double> dun = Dunning(c, j, kpr, sperk, spern, tgrnew, tgrold, ht, nv);
                    spern = dun.Item1;
                    tgrnew = dun.Item2;
                }
                if (ktgr == 7)
                {
                    Tuple<double, double> dunfg = DunningFG(j, kpr, spern, tgrnew, tgrold, ht, nv);
                    spern = dunfg.Item1;
                    tgrnew = dunfg.Item2;
                }
                jaar = j;
                // tb is the age counted from reaching height 1.3. It enters the exponent of the
                // fallback volume formula and sets dbh to zero before that point.
                double tb = jaar - t130;
                double tnu = jaar;
                double tvolg = jaar + 1;
                // Each year starts from the stand the previous year left after its thinning.
                nv = nn;
                gv = gn;

                hgem = h - c[23] * Math.Pow(h, c[24]);
                hrat = hgem / h;
                if (hrat <= 0.85)
                {
                    hrat = 0.85;
                }
                hgem = hrat * h;

                // Below height 1.3 no diameter is computed and ig is reset, so no growth carries
                // forward. gv keeps last year's gn, which starts at 0.
                if (h <= 1.3)
                {
                    dgn = 0;
                    dgv = 0;
                    ig = 0;
                }
                else if (h <= c[44])
                {
                    // Up to height c[44] (7), basal area is read off a curve instead of being
                    // grown by increments. It is g7 times the squared ratio of
                    // exp(-c4*exp(-c5*(h-1.3))) at h to its value at h - 1.3 = 5.7, so it equals
                    // g7 exactly at height 7.
                    gv = g7 * Math.Pow(Math.Exp(-c[4] * Math.Exp(-c[5] * (h - 1.3))) / Math.Exp(-c[4] * Math.Exp(-c[5] * 5.7)), 2);
                    dgv = 200 * Math.Sqrt(gv / nv / Pi);
                    gn = gv;
                    dgn = dgv;
                    // sperfac equals the spacing target, because Dunning sets the grade to (spern
                    // - 10)/3. Above the threshold growth drops linearly: a target of 30 gives
                    // redfac = 1 - 0.0159755*(30 - 22.368) ≈ 0.878.
                    sperfac = 3 * tgrnew + 10;
                    if (sperfac <= sperdrempel)
                    {
                        redfac = 1;
                    }
                    else
                    {
                        redfac = 1 - c[9] * (sperfac - sperdrempel);
                    }
                    // In this branch both terms are measured from height 7 and age t7. The ig left
                    // by the last year below 7 is therefore the growth from reaching 7 up to the
                    // next year, which the next branch adds to g7.
                    hterm = Math.Pow(hvolg - 1.3, c[11]) - Math.Pow(5.7, c[11]);
                    tterm = Math.Pow(tvolg - t130, c[11]) - Math.Pow(t7 - t130, c[11]);
                    // The increment mixes a height term and an age term, both raised to the power
                    // c[11], and weights them c[12] and 1 - c[12].
                    groei = c[8] * (c[12] * hterm + (1 - c[12]) * tterm);
                    ig = fgroei * redfac * groei;
                    if (kpr == 1)
                    {
                        nd = nv - nn;
                        gd = nd * Pi * Math.Pow(dgd / 200, 2);
                        gn = gv - gd;
                        if (gn <= 0)
                        {
                            gn = gv;
                        }
                        dgn = 200 * Math.Sqrt(gn / nn / Pi);
                    }
                    // Form height rises with age and height and is floored at c[45]*h. In thinning
                    // years the before-thinning value is scaled by c[35], unless fewer than 0.001
                    // stems were removed.
                    hfn = (c[31] + c[32] * jaar) * Math.Pow(h, c[33] - c[34] * h);
                    hfmin = c[45] * h;
                    if (hfn <= hfmin)
                    {
                        hfn = hfmin;
                    }
                    hfv = hfn;
                    if (kpr == 1)
                    {
                        hfv = c[35] * hfn;
                    }
                    if (nd < 0.001)
                    {
                        hfv = hfn;
                    }
                    // Volume comes from stems, mean diameter and form height. If that makes the
                    // volume after thinning larger than before, both are recomputed from basal
                    // area and height so the removed volume is not negative.
                    vv = nv * Math.Exp(c[38]) * Math.Pow(dgv, c[36]) * Math.Pow(hfv, c[37]) / 1000;
                    vn = nn * Math.Exp(c[38]) * Math.Pow(dgn, c[36]) * Math.Pow(hfn, c[37]) / 1000;
                    vd = vv - vn;
                    if (vd < 0)
                    {
                        vv = c[39] * Math.Pow(gv, c[40]) * Math.Pow(h, c[41] + c[42] * tb);
                        vn = c[39] * Math.Pow(gn, c[40]) * Math.Pow(h, c[41] + c[42] * tb);
                        vd = vv - vn;
                    }
                }
                else if (h > c[44] && ht[j - 1] < c[44])
                {
                    // Runs in the first year the curve passes height 7. Basal area becomes g7 plus
                    // the previous year's ig, and nothing is removed, because nn equals nv and nd,
                    // gd are reset.
                    gv = g7 + ig;
                    gn = gv;
                    dgv = 200 * Math.Sqrt(gv / nv / Pi);
                    dgn = dgv;
                    gd = 0;
                    dgd = 0;
                    nn = nv;
                    nd = 0;
                    sperfac = 3 * tgrnew + 10;
                    if (sperfac <= sperdrempel)
                    {
                        redfac = 1;
                    }
                    else
                    {
                        redfac = 1 - c[9] * (sperfac - sperdrempel);
                    }
                    // From here on, each term is the difference between next year and this year,
                    // so ig is a single year's increment.
                    hterm = Math.Pow(hvolg - 1.3, c[11]) - Math.Pow(hnu - 1.3, c[11]);
                    tterm = Math.Pow(tvolg - t130, c[11]) - Math.Pow(tnu - t130, c[11]);
                    groei = c[8] * (c[12] * hterm + (1 - c[12]) * tterm);
                    ig = fgroei * redfac * groei;
                    if (kpr == 1)
                    {
                        nd = nv - nn;
                        gd = nd * Pi * Math.Pow(dgd / 200, 2);
                        gn = gv - gd;
                        if (gn <= 0)
                        {
                            gn = gv;
                        }
                        dgn = 200 * Math.Sqrt(gn / nn / Pi);
                    }
                    hfn = (c[31] + c[32] * jaar) * Math.Pow(h, c[33] - c[34] * h);
                    hfmin = c[45] * h;
                    if (hfn <= hfmin)
                    {
                        hfn = hfmin;
                    }
                    hfv = hfn;
                    if (kpr == 1)
                    {
                        hfv = c[35] * hfn;
                    }
                    if (nd < 0.001)
                    {
                        hfv = hfn;
                    }
                    vv = nv * Math.Exp(c[38]) * Math.Pow(dgv, c[36]) * Math.Pow(hfv, c[37]) / 1000;
                    vn = nn * Math.Exp(c[38]) * Math.Pow(dgn, c[36]) * Math.Pow(hfn, c[37]) / 1000;
                    vd = vv - vn;
                    if (vd < 0)
                    {
                        vv = c[39] * Math.Pow(gv, c[40]) * Math.Pow(h, c[41] + c[42] * tb);
                        vn = c[39] * Math.Pow(gn, c[40]) * Math.Pow(h, c[41] + c[42] * tb);
                        vd = vv - vn;
                    }
                }
                else
                {
                    // Above height 7, basal area builds up from last year's remaining basal area
                    // plus the increment computed last year. The new ig is the increment for next
                    // year.
                    gv = gn + ig;
                    gn = gv;
                    dgv = 200 * Math.Sqrt(gv / nv / Pi);
                    sperfac = 3 * tgrnew + 10;
                    if (sperfac <= sperdrempel)
                    {
                        redfac = 1;
                    }
                    else
                    {
                        redfac = 1 - c[9] * (sperfac - sperdrempel);
                    }
                    hterm = Math.Pow(hvolg - 1.3, c[11]) - Math.Pow(hnu - 1.3, c[11]);
                    tterm = Math.Pow(tvolg - t130, c[11]) - Math.Pow(tnu - t130, c[11]);
                    groei = c[8] * (c[12] * hterm + (1 - c[12]) * tterm);
                    ig = fgroei * redfac * groei;
                    // The spacing before thinning; below, it scales the diameter of the trees that
                    // remain.
                    afstv = 107.457 / Math.Sqrt(nv);
                    nn = nv;
                    nd = 0;
                    gd = 0;
                    dgn = dgv;
                    dgd = 0;
                    if (kpr == 1)
                    {
                        // In a thinning year the spacing target sets how many stems remain. For
                        // example, height 20 with spern 19 gives afstn 3.8 and nn =
                        // (107.457/3.8)^2 ≈ 800.
                        afstn = h * spern / 100;
                        nn = Math.Pow(107.457 / afstn, 2);
                        double nmin = 0.9 * nv;
                        // With grade 7, a cut that would remove less than 10% of the stems is
                        // skipped.
                        if (nn > nmin && ktgr == 7)
                        {
                            nn = nv;
                            gn = gv;
                            dgn = dgv;
                            dgd = 0;
                            gd = 0;
                            nd = 0;
                        }
                        else
                        {
                            // The remaining trees' mean diameter rises with the spacing ratio as
                            // dgv*(1 + fr*(afstn/afstv - 1)), and grade 7 and up use the constant
                            // c[22] instead of fr. dgn never drops below dgv, and the removed
                            // basal area is what is left of gv after the remaining trees' share.
                            double fr = c[18] + c[19] * h50 + c[20] * Math.Sqrt(tgrnew) + c[21] * jaar;
                            dgn = dgv * (fr * afstn / afstv + 1 - fr);
                            if (tgrnew >= 7)
                            {
                                dgn = dgv * (c[22] * afstn / afstv + 1 - c[22]);
                            }
                            if (dgn <= dgv)
                            {
                                dgn = dgv;
                            }
                            nd = nv - nn;
                            gn = nn * Pi * Math.Pow(dgn / 200, 2);
                            gd = gv - gn;
                            // dgd stays 0 unless the removal has both positive basal area and
                            // positive stems.
                            if (gd > 0 && nd > 0)
                            {
                                dgd = 200 * Math.Sqrt(gd / nd / Pi);
                            }
                        }
                    }
                    hfn = (c[31] + c[32] * jaar) * Math.Pow(h, c[33] - c[34] * h);
                    hfv = c[35] * hfn;
                    if (nd < 0.001)
                    {
                        hfv = hfn;
                    }
                    // Above height 7, volumes come only from the basal area and height power
                    // formula.
                    vv = c[39] * Math.Pow(gv, c[40]) * Math.Pow(h, c[41] + c[42] * tb);
                    vn = c[39] * Math.Pow(gn, c[40]) * Math.Pow(h, c[41] + c[42] * tb);
                    vd = vv - vn;
                }

                // The spread added to dgn is c[25]*h50^c[26]*x^(c28-1)*exp(-x^c28) with x =
                // dgn/c[27], reduced by c[29] per grade. Under 160 stems it is also scaled by
                // sqrt(nn/80 - 1), which is 0 at 80 stems; 120 stems keep sqrt(0.5) ≈ 0.71 of it.
                double nfac = 1;
                if (nn > 80)
                {
                    nfac = nn / 80;
                }
                double dgrel = dgn / c[27];
                ddif = c[25] * Math.Pow(h50, c[26]) * Math.Pow(dgrel, c[28] - 1) * Math.Exp(-Math.Pow(dgrel, c[28]));
                double ddom = ddif * (1 - c[29] * ktgr);
                if (ktgr == 7)
                {
                    ddom = ddif * (1 - c[29] * 7);
                }
                if (nn <= 160)
                {
                    ddom *= Math.Sqrt(nfac - 1);
                }
                double dmax = dgn + ddom;
                double dmin = dgn * c[30];
                // The diameter is zero before height 1.3 or age t130, dmin up to height 7, and
                // moves from dmin to dmax in thirds between 7 and 11. Above 11 it is dmax, or dgn
                // once 80 or fewer stems remain.
                if (h <= 1.3 || tb <= 0)
                {
                    dbh = 0;
                }
                else if (h <= 7)
                {
                    dbh = dmin;
                }
                else if (h <= 9)
                {
                    dbh = (2 * dmin + 1 * dmax) / 3;
                }
                else if (h <= 11)
                {
                    dbh = (1 * dmin + 2 * dmax) / 3;
                }
                else if (nn <= 80)
                {
                    dbh = dgn;
                }
                else
                {
                    dbh = dmax;
                }
                // The stored spacing percentage is recomputed from the stems left after thinning.
                afstn = 107.457 / Math.Sqrt(nn);
                double sper = 100 * afstn / h;
                // Removed volume and basal area are summed over all years, so gtot and vtot are
                // what remains plus everything removed so far.
                vdsom += vd;
                gdsom += gd;
                double gtot = gn + gdsom;
                double vtot = vn + vdsom;
                ttab[j, 1] = jaar;
                ttab[j, 2] = h;
                ttab[j, 3] = hgem;
                ttab[j, 4] = dbh;
                ttab[j, 5] = sper;
                ttab[j, 6] = nv;
                ttab[j, 7] = gv;
                ttab[j, 8] = dgv;
                ttab[j, 9] = hfv;
                ttab[j, 10] = vv;
                ttab[j, 11] = nd;
                ttab[j, 12] = gd;
                ttab[j, 13] = dgd;
                ttab[j, 14] = vd;
                ttab[j, 15] = nn;
                ttab[j, 16] = gn;
                ttab[j, 17] = dgn;
                ttab[j, 18] = hfn;
                ttab[j, 19] = vn;
                ttab[j, 25] = gtot;
                ttab[j, 26] = vtot;
                ttab[j, 24] = jaar;
                ttab[j, 27] = ig;
                // Carries this year's grade into next year's Dunning call, which keeps it in years
                // without thinning.
                tgrold = tgrnew;
            }

            double thd50 = 0;
            // Columns 20 and 22 are central differences of the total basal area and total volume,
            // (next - previous)/2, and columns 21 and 23 divide those totals by age. Row 1 has no
            // totals, so at age 2 the previous value is 0.
            for (int j = 2; j <= nt; j++)
            {
                jaar = j;
                ttab[j, 20] = (ttab[j + 1, 25] - ttab[j - 1, 25]) / 2;
                ttab[j, 21] = ttab[j, 25] / jaar;
                ttab[j, 22] = (ttab[j + 1, 26] - ttab[j - 1, 26]) / 2;
                ttab[j, 23] = ttab[j, 26] / jaar;
                if (jaar == 50)
                {
                    thd50 = ttab[j, 23];
                }
            }

            // Age j goes to row j/5, so with nt = 95 rows 1..19 are filled.
            for (int j = 5; j <= nt; j += 5)
            {
                int rij = j / 5;
                for (int kol = 1; kol <= 26; kol++)
                {
                    tabel[rij, kol] = ttab[j, kol];
                }
            }

            return new Tuple<double, double[,]>(thd50, tabel);
        }

        /// <summary>
        /// Works out the spacing target and its grade for year i from the current spacing
        /// percentage sperh. Below height 7 the target is the class value sper while next year also
        /// stays below 7, and it becomes the current spacing in the year before the curve crosses
        /// 7.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            double afst = 107.457 / Math.Sqrt(fnv);
            double sperh = 100 * afst / ht[i];

            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }

            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                spern = sperh;
            }

            // The grade inverts 3*grade + 10, so a target of 19 gives grade 3.
            tgrnew = (spern - 10) / 3;

            // In thinning years above height 7, the target up to age 35 is the larger of sperh and
            // sper. After 35 it is sper plus c[13] per year, so age 50 with sper 19 gives 19 +
            // 0.1459*15 ≈ 21.19.
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 35 && sperh >= sper)
                {
                    spern = sperh;
                }
                else if (i <= 35 && sperh < sper)
                {
                    spern = sper;
                }
                else if (i > 35)
                {
                    spern = sper + c[13] * (i - 35);
                }

                // The stem count that gives this target at this height may not exceed the current
                // count fnv or fall below 80. Whenever a limit applies, spern is recomputed to
                // match it.
                double naant = Math.Pow(10745.7 / spern / ht[i], 2);
                if (naant > fnv)
                {
                    naant = fnv;
                    double afstn = 107.457 / Math.Sqrt(naant);
                    spern = 100 * afstn / ht[i];
                }
                if (naant < 80)
                {
                    naant = 80;
                    double afstmin = 107.457 / Math.Sqrt(naant);
                    spern = 100 * afstmin / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // Above 7 outside thinning years, the previous grade replaces the one set above
                // and spern comes back unchanged.
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);
        }

        /// <summary>
        /// Uses a fixed table of spacing targets by age, only in thinning years above height 7.
        /// Since kpr is set only at multiples of five, ages up to 25 get 22, ages 30 to 55 each
        /// match their own case, and ages 60, 65 and 70 onward get 50, 54 and 58. Otherwise both
        /// values come back as passed in.
        /// </summary>
        public static Tuple<double, double> DunningFG(int i, double kpr, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 25)
                {
                    spern = 22;
                }
                else if (i == 30)
                {
                    spern = 26;
                }
                else if (i == 35)
                {
                    spern = 30;
                }
                else if (i == 40)
                {
                    spern = 34;
                }
                else if (i == 45)
                {
                    spern = 38;
                }
                else if (i == 50)
                {
                    spern = 42;
                }
                else if (i == 55)
                {
                    spern = 46;
                }
                else if (i >= 70)
                {
                    spern = 58;
                }
                else if (i >= 65)
                {
                    spern = 54;
                }
                else if (i >= 60)
                {
                    spern = 50;
                }

                double naant = Math.Pow(10745.7 / spern / ht[i], 2);
                // A target that leaves 89 or fewer stems is replaced by exactly 80 stems and the
                // matching spacing. If the stand already has 80 or fewer, the current spacing is
                // kept. Perk then skips any cut that would keep more than 90% of stems.
                if (naant <= 89)
                {
                    naant = 80;
                    double afstmin = 107.457 / Math.Sqrt(naant);
                    spern = 100 * afstmin / ht[i];
                }
                if (fnv <= 80)
                {
                    double afst = 107.457 / Math.Sqrt(fnv);
                    spern = 100 * afst / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
