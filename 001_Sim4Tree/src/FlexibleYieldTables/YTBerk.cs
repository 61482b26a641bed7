/*
 * Produces five growth series, each a table of yearly model values sampled every fifth year, from
 * one fixed coefficient array. Hoofd passes each target height at age 50 to Htopt, which returns a
 * yearly height curve through that height and the ages at which the curve reaches 1.3 and 7. Perk
 * then steps through the years. It grows the stock dwd from the increment pd, and every fifth year
 * it cuts the count dna to the value implied by the spacing ratio Dunning returns. It also
 * accumulates removed amounts, and it keeps every fifth row. Hoofd rounds those rows into perksum
 * behind three identifying columns.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTBerk
    {
        /// <summary>
        /// Runs one series per class 1 to 5 and returns perksum[series, row, column]; index 0 of
        /// the first two dimensions is never written.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Incremented before each series is stored, so the five series are numbered 201 to
            // 205.
            double growthSeriesNumber = 200.0;
            // Read by the other methods as c[k]; c[32] (5000.0) is Perk's starting count dnaorg
            // and c[33] (7.0) is the height at which Perk changes branch.
            double[] parBerk = new double[]
            {0.0000000000000000, 1.3197868000, 1065.6372072000, 16.4603389000, 0.7913983000, 5.7658959000, 0.0000000000000000, 0.0000000000000000, 1.3952287000, 0.0541752000,
            19.4648395000, 0.5623588000, 0.4383531000, 0.0955607000, 0.2417788000, 0.0000000000000000, 0.0000000000000000, 0.0000000000000000, 0.2417788000, 1.1265511000,
            0.0003495000, 0.8382756000, -0.0042439000, 0.8000000000, 0.9928645000, 1.5429100000, 1.2423500000, -2.6650600000, 0.8452046000, 0.9552705000, 0.7921849000,
            0.0, 5000.0, 7.0};

            // Only entries 1 to 5 are read; each is passed as h50, the height that Htopt's curve
            // has at exactly age 50.
            double[] hg_d5 = { 0.000, 23.200, 20.400, 17.600, 14.800, 12.000, 0.0, 0.0, 0.000 };
            int ntmax = 100;
            int maxtgr = 5;
            // 100 / 5 is integer division, giving 20 rows, which matches Perk keeping every fifth
            // year.
            double nty = ntmax / 5;
            double[,,] perksum = new double[maxtgr + 1, (int)nty + 1, 30];

            // Runs once, with ks3 = 4.
            for (int ks3 = 4; ks3 <= 4; ks3++)
            {
                for (int ktgr = 1; ktgr <= maxtgr; ktgr++)
                {
                    double htmax = hg_d5[ktgr];

                    // Item1 is the curve's upper limit cm, Item2 the yearly heights, Item3 and
                    // Item4 the ages at heights 1.3 and 7.
                    var resHtopt = Htopt(parBerk, ntmax,  htmax);
                    double ht70 = resHtopt.Item1;
                    double[] hTx = resHtopt.Item2;
                    double bex = resHtopt.Item3;
                    double bxx = resHtopt.Item4;

                    // ks3 is what Perk receives as ktgr, so every series uses amax = 22 and Perk's
                    // ktgr 6 and ktgr 7 cases are not taken.
                    var resPerk = Perk(parBerk, htmax, ntmax, ks3, hTx, bex, bxx);
                    double H50W = resPerk.Item1;
                    double[,] perkA = resPerk.Item2;

                    growthSeriesNumber = growthSeriesNumber + 1;
                    // Row nt of perkA is age 5·nt, so rows 1 to 20 cover ages 5 to 100.
                    for (int nt = 1; nt <= nty; nt++)
                    {
                        double aAge = perkA[nt, 1];
                        double aHt = perkA[nt, 2];
                        double aN = perkA[nt, 3];
                        double aFak = perkA[nt, 4];
                        double aB = perkA[nt, 5];
                        double aG = perkA[nt, 6];
                        double aGk = perkA[nt, 7];
                        double aGkm = perkA[nt, 8]; // mean diameter
                        double aZm = perkA[nt, 9]; // mean height
                        double aZhm = perkA[nt, 10];
                        double aGs = perkA[nt, 11];
                        double aVs = perkA[nt, 12];
                        double aHfz = perkA[nt, 13];
                        double aVz = perkA[nt, 14];
                        double aGz = perkA[nt, 15];
                        double aIst = perkA[nt, 16];
                        double aBk = perkA[nt, 17];
                        double aT = perkA[nt, 18];
                        double aDiHa = perkA[nt, 19];
                        double aDiHb = perkA[nt, 20];
                        double aXkor = perkA[nt, 21];
                        double aDxDa = perkA[nt, 22];
                        double aDvDa = perkA[nt, 23];
                        double aGWz = perkA[nt, 24];
                        double aVWz = perkA[nt, 25];
                        double aiN = perkA[nt, 26];
                        double aHs = perkA[nt, 27];

                        // Columns 0 to 2 identify the series, and Perk's columns 1 to 27 land two
                        // places higher. Each is rounded to its own number of decimals, for
                        // example column 8 to whole numbers and column 22 to two places.
                        perksum[ktgr, nt, 0] = growthSeriesNumber;
                        perksum[ktgr, nt, 1] = ktgr;
                        perksum[ktgr, nt, 2] = ks3;
                        perksum[ktgr, nt, 3] = aAge;
                        perksum[ktgr, nt, 4] = Math.Round(aHt, 1);
                        perksum[ktgr, nt, 5] = Math.Round(aN, 1);
                        perksum[ktgr, nt, 6] = Math.Round(aFak, 1);
                        perksum[ktgr, nt, 7] = Math.Round(aB, 1);
                        perksum[ktgr, nt, 8] = Math.Round(aG, 0);
                        perksum[ktgr, nt, 9] = Math.Round(aGk, 1);
                        perksum[ktgr, nt, 10] = Math.Round(aGkm, 1);
                        perksum[ktgr, nt, 11] = Math.Round(aZm, 1);
                        perksum[ktgr, nt, 12] = Math.Round(aZhm, 0);
                        perksum[ktgr, nt, 13] = Math.Round(aGs, 0);
                        perksum[ktgr, nt, 14] = Math.Round(aVs, 1);
                        perksum[ktgr, nt, 15] = Math.Round(aHfz, 1);
                        perksum[ktgr, nt, 16] = Math.Round(aVz, 0);
                        perksum[ktgr, nt, 17] = Math.Round(aGz, 0);
                        perksum[ktgr, nt, 18] = Math.Round(aIst, 1);
                        perksum[ktgr, nt, 19] = Math.Round(aBk, 1);
                        perksum[ktgr, nt, 20] = Math.Round(aT, 1);
                        perksum[ktgr, nt, 21] = Math.Round(aDiHa, 0);
                        perksum[ktgr, nt, 22] = Math.Round(aDiHb, 2);
                        perksum[ktgr, nt, 23] = Math.Round(aXkor, 2);
                        perksum[ktgr, nt, 24] = Math.Round(aDxDa, 1);
                        perksum[ktgr, nt, 25] = Math.Round(aDvDa, 1);
                        perksum[ktgr, nt, 26] = Math.Round(aGWz, 0);
                        perksum[ktgr, nt, 27] = Math.Round(aVWz, 1);
                        perksum[ktgr, nt, 28] = Math.Round(aiN, 0);
                        perksum[ktgr, nt, 29] = Math.Round(aHs, 2);
                    }
                }
            }
            return perksum;
            }

            /// <summary>
            /// Builds height(age) = h50·age^b·(cl·ch+E)/(ch·(cl·age^b+E)) with b = c[1], E = c[2]
            /// and ch = 50^b. At age 50, age^b equals ch, so the curve passes exactly through h50.
            /// As age grows it tends to cm, which is returned as Item1.
            /// </summary>
            public static Tuple<double, double[], double, double> Htopt(double[] c, int nt, double h50)
        {
            double expB = c[1];
            double coefE = c[2];
            double coefG = c[3];
            double ch = Math.Pow(50.0, expB);
            double cl = h50 - coefG + Math.Sqrt(Math.Pow(h50 - coefG, 2.0) + 2.0 * coefE * h50 / ch);
            double cm = h50 * (cl * ch + coefE) / (cl * ch);
            // Inverts the curve for a height H: with ratio = H·ch/(h50·(ch·cl+E)), height(a) = H
            // gives a^b = −ratio·E/(cl·ratio − 1). So t130 is the age at height 1.3, and t7 the
            // age at height 7.
            double ratio = 1.3 / h50 * (ch / (ch * cl + coefE));
            double t130 = Math.Pow(-ratio * coefE / (cl * ratio - 1.0), 1.0 / expB);
            ratio = 7.0 / h50 * (ch / (ch * cl + coefE));
            double t7 = Math.Pow(-ratio * coefE / (cl * ratio - 1.0), 1.0 / expB);
            // Entries 1 to nt+2 are filled and entry 0 stays 0. Perk reads ht[n+1] for n up to
            // nt+1, and Dunning reads ht[i+1], so with nt = 100 the curve must reach index 102.
            double[] heights = new double[252];

            for (int k = 1; k <= nt + 2; k++)
            {
                int age = k;
                double height = h50 * Math.Pow((float)age, expB) * (cl * ch + coefE) / (ch * (cl * Math.Pow((float)age, expB) + coefE));
                heights[k] = height;
            }
            return Tuple.Create(cm, heights, t130, t7);
        }

        /// <summary>
        /// Steps the state one year at a time from age 2 to nt+1. Each year's stock dwd is last
        /// year's remaining dGd plus last year's pd. In fifth years (dgf = 1) dna is cut to the
        /// count implied by Dunning's ratio pvd, with the removed part held in dib, dBd and dhz.
        /// Rows of perk are indexed by age, and Item1 is column 23 at age 50.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c,double h50,  int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double alter1;
            double phim;
            double hoheu1;
            double hoheo1;
            double hoheuo;
            double dhk;

            double pd = 0.0;
            double pvd = 0.0;
            double[,] peak = new double[52, 28];
            double[,] perk = new double[252, 28];

            double dQa50 = c[10];
            double phi2 = 1.0;
            // tro is the ktgr argument, which Hoofd fills with 4, giving amax = 3·4 + 10 = 22;
            // Dunning maps a ratio back with (spern − 10)/3, so 22 returns to 4.
            double tro = ktgr;
            double amax = 3.0 * tro + 10.0;
            double pi = 3.141592653589;
            // Starting count is c[32], cut to 60 % for ktgr 6 and above.
            double dnaorg = c[32];
            if (ktgr >= 6)
            {
                dnaorg = 0.6 * c[32];
            }
            double dHa50W = c[5];
            // pw50 is set so that 200·sqrt(pw50/dnaorg/pi) gives back c[5]; with dnaorg 5000 it is
            // about 13.06, the value dwd reaches at height c[33].
            double pw50 = dnaorg * pi * Math.Pow((dHa50W / 200.0), 2.0);

            double dna = dnaorg;
            double dib = 0.0;
            double dqaorg = 0.0;
            double dgaorg = 0.0;
            double ddmg = 0.0;
            double ds = 0.0;
            double dhz = 0.0;
            double dwd = 0.0;
            double dGd = 0.0;
            double dBd = 0.0;
            double dhmg = 0.0;
            double dyg = 0.0;
            double dzd = 0.0;
            double dzm = 0.0;
            double dyd = 0.0;
            double drx1 = 0.0;
            // 107.457/sqrt(N) links a count to drx1, and dna = (107.457/drx1)^2 goes back. With
            // 5000, drx1 ≈ 1.52, and ds0 = 100·drx1/h is about 10.1 at h = 15.
            double dDso = 107.457 / Math.Sqrt(dnaorg);
            drx1 = 107.457 / Math.Sqrt(dna);

            double h;
            int ne;
            double ds0;
            double tgrneu;
            double tgralt;
            double dHxd;
            double hxjetzt;

            for (int i = 1; i <= 251; ++i)
            {
                for (int j = 1; j <= 27; j++)
                {
                    perk[i, j] = 0.0;
                }
            }
            for (int i = 1; i <= 51; ++i)
            {
                for (int j = 1; j <= 26; j++)
                {
                    peak[i, j] = 0.0;
                }
            }

            // Row 1 (age 1) is seeded directly from ht[1] without passing through the branches
            // below.
            tgralt = tro;
            tgrneu = tro;
            ne = 1;
            hxjetzt = 1.0;
            h = ht[ne];
            dHxd = 0.0;
            perk[ne, 1] = hxjetzt;
            perk[ne, 2] = h;
            perk[ne, 3] = dHxd;
            perk[ne, 5] = 10745.7 / (h * Math.Sqrt(dna));
            perk[ne, 6] = dnaorg;
            perk[ne, 9] = h * c[23];
            perk[ne, 15] = dna;
            perk[ne, 18] = h * c[23];
            perk[ne, 26] = hxjetzt;

            for (int n = 2; n <= nt + 1; ++n)
            {
                h = ht[n];
                double dyi = h;
                double dh12 = ht[n + 1];
                // in2 is n mod 5, so dgf is 1 at ages 5, 10, 15 and so on, the only years in which
                // counts are cut.
                int in2 = n - 5 * (n / 5);
                double dgf = 0;
                if (in2 == 0)
                {
                    dgf = 1;
                }
                tgrneu = tgralt;
                // Dunning runs before dnaorg is reassigned below, so its fnv is the count the
                // previous year started with. It returns the ratio kept in pvd across years and
                // the tgrneu used by phim and dmp.
                if (ktgr <= 6)
                {
                    var resDunning = Dunning(c, n, dgf, amax, pvd, tgrneu, tgralt, ht, dnaorg);
                    pvd = resDunning.Item1;
                    tgrneu = resDunning.Item2;
                }
                hxjetzt = n;
                double dtermw = hxjetzt - t130;
                double dha50 = hxjetzt;
                double dha55 = hxjetzt + 1.0;
                // From here, dnaorg and dwd hold last year's count and remaining stock, so each
                // branch starts from the state after the latest cut.
                dnaorg = dna;
                dwd = dGd;
                dHxd = 0.0;
                // Up to height 1.3 the diameters ds and ddmg and the increment pd are set to zero.
                if (h <= 1.3)
                {
                    ds = 0.0;
                    ddmg = 0.0;
                    perk[n, 1] = hxjetzt;
                    perk[n, 2] = h;
                    perk[n, 3] = dHxd;
                    perk[n, 5] = 10745.7 / (h * Math.Sqrt(dna));
                    perk[n, 6] = dnaorg;
                    perk[n, 9] = h * c[23];
                    perk[n, 15] = dna;
                    perk[n, 18] = h * c[23];
                    perk[n, 24] = hxjetzt;
                    pd = 0.0;
                }
                else if (h <= c[33])
                {
                    // Up to c[33], the stock follows height instead of the increment. ((h −
                    // 1.3)/5.7)^c[4], squared, is 0 at h = 1.3 and 1 at h = 7, so dwd rises from 0
                    // to pw50 and ddmg reaches c[5] there.
                    dwd = pw50 * Math.Pow(Math.Pow((h - 1.3) / 5.7, c[4]), 2.0);
                    ddmg = 200.0 * Math.Sqrt(dwd / dnaorg / pi);
                    dGd = dwd;
                    ds = ddmg;
                    pd = 0.0;
                    // phim lowers the increment when 3·tgrneu + 10 exceeds c[10]. With tgrneu = 4
                    // that is 22 against 19.46, so phim = 1 − 0.0542·sqrt(2.54) ≈ 0.914; at or
                    // below c[10], phim stays 1.
                    alter1 = 3.0 * tgrneu + 10.0;
                    if (alter1 <= dQa50)
                    {
                        phim = 1.0;
                    }
                    else
                    {
                        phim = 1.0 - c[9] * Math.Sqrt(alter1 - dQa50);
                    }
                    hoheu1 = Math.Pow(dh12 - 1.3, c[11]) - Math.Pow(5.7, c[11]);
                    hoheo1 = Math.Pow(dha55 - t130, c[11]) - Math.Pow(t7 - t130, c[11]);
                    hoheuo = c[8] * (c[12] * hoheu1 + (1.0 - c[12]) * hoheo1);
                    pd = phi2 * phim * hoheuo * Math.Sqrt(h50);
                    if (dgf == 1)
                    {
                        dib = dnaorg - dna;
                        dBd = dib * pi * Math.Pow((dhz / 200.0), 2.0);
                        dGd = dwd - dBd;
                        if (dGd <= 0)
                        {
                            dGd = dwd;
                        }
                        ds = 200.0 * Math.Sqrt(dGd / dna / pi);
                    }
                    // dyg is a power function of height with an age-dependent factor, never
                    // allowed below c[23]·h.
                    dyg = (c[19] + c[20] * hxjetzt) * Math.Pow(h, c[21] - c[22] * h);
                    dhk = c[23] * h;
                    if (dyg <= dhk)
                    {
                        dyg = dhk;
                    }
                    dhmg = dyg;
                    // In a fifth year dhmg is scaled by c[24], but only when something was removed
                    // (dib at least 0.001).
                    if (dgf == 1)
                    {
                        dhmg = c[24] * dyg;
                    }
                    if (dib < 0.001)
                    {
                        dhmg = dyg;
                    }
                    // dzd and dzm are count-times-power values of diameter and height before and
                    // after removal. If their difference is negative, both are recomputed with the
                    // c[28] form from stock, h and age past t130.
                    dzd = dnaorg * Math.Exp(c[27]) * Math.Pow(ddmg, c[25]) * Math.Pow(dhmg, c[26]) / 1000.0;
                    dzm = dna * Math.Exp(c[27]) * Math.Pow(ds, c[25]) * Math.Pow(dyg, c[26]) / 1000.0;
                    dyd = dzd - dzm;
                    if (dyd < 0)
                    {
                        dzd = c[28] * Math.Pow(dwd, c[29]) * Math.Pow(h, c[30] + c[31] * dtermw);
                        dzm = c[28] * Math.Pow(dGd, c[29]) * Math.Pow(h, c[30] + c[31] * dtermw);
                        dyd = dzd - dzm;
                    }
                }
                else if (h > c[33] && ht[n - 1] < c[33])
                {
                    dwd = pw50 + pd;
                    dGd = dwd;
                    ddmg = 200.0 * Math.Sqrt(dwd / dnaorg / pi);
                    ds = ddmg;
                    dBd = 0.0;
                    dhz = 0.0;
                    dyd = 0.0;
                    dna = dnaorg;
                    drx1 = 107.457 / Math.Sqrt(dna);
                    dib = 0.0;
                    alter1 = 3.0 * tgrneu + 10.0;
                    if (alter1 <= dQa50)
                    {
                        phim = 1.0;
                    }
                    else
                    {
                        phim = 1.0 - c[9] * Math.Sqrt(alter1 - dQa50);
                    }
                    // From here both terms of pd run from this year to next: height ht[n] to
                    // ht[n+1], and age n to n + 1.
                    hoheu1 = Math.Pow(dh12 - 1.3, c[11]) - Math.Pow(dyi - 1.3, c[11]);
                    hoheo1 = Math.Pow(dha55 - t130, c[11]) - Math.Pow(dha50 - t130, c[11]);
                    hoheuo = c[8] * (c[12] * hoheu1 + (1.0 - c[12]) * hoheo1);
                    pd = phi2 * phim * hoheuo * Math.Sqrt(h50);
                    if (dgf == 1)
                    {
                        dib = dnaorg - dna;
                        dBd = dib * pi * Math.Pow((dhz / 200.0), 2.0);
                        dGd = dwd - dBd;
                        if (dGd <= 0)
                        {
                            dGd = dwd;
                        }
                        ds = 200.0 * Math.Sqrt(dGd / dna / pi);
                    }
                    dyg = (c[19] + c[20] * hxjetzt) * Math.Pow(h, c[21] - c[22] * h);
                    dhk = c[23] * h;
                    if (dyg <= dhk)
                    {
                        dyg = dhk;
                    }
                    dhmg = dyg;
                    if (dgf == 1)
                    {
                        dhmg = c[24] * dyg;
                    }
                    if (dib < 0.001)
                    {
                        dhmg = dyg;
                    }
                    dzd = dnaorg * Math.Exp(c[27]) * Math.Pow(ddmg, c[25]) * Math.Pow(dhmg, c[26]) / 1000.0;
                    dzm = dna * Math.Exp(c[27]) * Math.Pow(ds, c[25]) * Math.Pow(dyg, c[26]) / 1000.0;
                    dyd = dzd - dzm;
                    if (dyd < 0)
                    {
                        dzd = c[28] * Math.Pow(dwd, c[29]) * Math.Pow(h, c[30] + c[31] * dtermw);
                        dzm = c[28] * Math.Pow(dGd, c[29]) * Math.Pow(h, c[30] + c[31] * dtermw);
                        dyd = dzd - dzm;
                    }
                }
                else
                {
                    // pd still holds last year's increment here; it is added to the remaining
                    // stock before being recomputed for next year.
                    dwd = dGd + pd;
                    dGd = dwd;
                    ddmg = 200.0 * Math.Sqrt(dwd / dnaorg / pi);
                    alter1 = 3.0 * tgrneu + 10.0;
                    if (alter1 <= dQa50)
                    {
                        phim = 1.0;
                    }
                    else
                    {
                        phim = 1.0 - c[9] * Math.Sqrt(alter1 - dQa50);
                    }
                    hoheu1 = Math.Pow(dh12 - 1.3, c[11]) - Math.Pow(dyi - 1.3, c[11]);
                    hoheo1 = Math.Pow(dha55 - t130, c[11]) - Math.Pow(dha50 - t130, c[11]);
                    hoheuo = c[8] * (c[12] * hoheu1 + (1.0 - c[12]) * hoheo1);
                    pd = phi2 * phim * hoheuo * Math.Sqrt(h50);
                    // dDso is the drx1 of this year's count before any cut; ds is scaled relative
                    // to it below.
                    dDso = 107.457 / Math.Sqrt(dnaorg);
                    dna = dnaorg;
                    dib = 0.0;
                    dBd = 0.0;
                    ds = ddmg;
                    dhz = 0.0;
                    dzm = dzd;
                    dyd = 0.0;
                    if (dgf == 1)
                    {
                        // The target spacing comes from Dunning's ratio: drx1 = h·pvd/100 inverts
                        // ds0 = 100·drx1/h. With h = 15 and pvd = 22, drx1 = 3.3 and dna =
                        // (107.457/3.3)^2 ≈ 1060.
                        drx1 = h * pvd / 100.0;
                        double dmp = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgrneu) + c[17] * hxjetzt;
                        // ds scales ddmg by a weight dmp built from c[14] to c[17], or c[18] once
                        // tgrneu reaches 7. When drx1 equals dDso, ds equals ddmg, and ds is never
                        // let below ddmg.
                        ds = ddmg * (dmp * drx1 / dDso + 1.0 - dmp);
                        if (tgrneu >= 7)
                        {
                            ds = ddmg * (c[18] * drx1 / dDso + 1.0 - c[18]);
                        }
                        if (ds <= ddmg)
                        {
                            ds = ddmg;
                        }
                        dna = Math.Pow(107.457 / drx1, 2.0);
                        double dNOmax = 0.9 * dnaorg;
                        // For ktgr 7, a cut that would keep more than 90 % of dnaorg is dropped
                        // and the state stays as it was.
                        if (dna > dNOmax && ktgr == 7)
                        {
                            dna = dnaorg;
                            dGd = dwd;
                            ds = ddmg;
                            dhz = 0.0;
                            dBd = 0.0;
                            dib = 0.0;
                        }
                        else
                        {
                            dmp = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgrneu) + c[17] * hxjetzt;
                            ds = ddmg * (dmp * drx1 / dDso + 1.0 - dmp);
                            if (tgrneu >= 7)
                            {
                                ds = ddmg * (c[18] * drx1 / dDso + 1.0 - c[18]);
                            }
                            if (ds <= ddmg)
                            {
                                ds = ddmg;
                            }
                            // dib is the removed count, dGd the stock of the remaining dna at
                            // diameter ds, and dBd the removed stock. dhz, the removed mean
                            // diameter, is set only when both removed values are positive.
                            dib = dnaorg - dna;
                            dGd = dna * pi * Math.Pow((ds / 200.0), 2.0);
                            dBd = dwd - dGd;
                            if (dBd > 0 && dib > 0)
                            {
                                dhz = 200.0 * Math.Sqrt(dBd / dib / pi);
                            }
                        }
                    }
                    dyg = (c[19] + c[20] * hxjetzt) * Math.Pow(h, c[21] - c[22] * h);
                    dhmg = c[24] * dyg;
                    if (dib < 0.001)
                    {
                        dhmg = dyg;
                    }
                    // This branch always uses the c[28] form for both values, driven by dwd and
                    // dGd.
                    dzd = c[28] * Math.Pow(dwd, c[29]) * Math.Pow(h, c[30] + c[31] * dtermw);
                    dzm = c[28] * Math.Pow(dGd, c[29]) * Math.Pow(h, c[30] + c[31] * dtermw);
                    dyd = dzd - dzm;
                }
                double dytemp = 0.0;
                // drx1 and ds0 are recomputed from the final dna, so column 5 reflects this year's
                // cut.
                drx1 = 107.457 / Math.Sqrt(dna);
                ds0 = 100.0 * drx1 / h;
                // dqaorg and dgaorg sum dyd and dBd over all years, so columns 25 and 26 are the
                // remaining value plus everything removed so far.
                dqaorg = dqaorg + dyd;
                dgaorg = dgaorg + dBd;
                double dGwz = dGd + dgaorg;
                double dVwz = dzm + dqaorg;
                // Row n holds age n; column 4 stays 0, and columns 20 to 23 are filled by the loop
                // after this one.
                perk[n, 1] = hxjetzt;
                perk[n, 2] = h;
                perk[n, 3] = dHxd;
                perk[n, 4] = dytemp;
                perk[n, 5] = ds0;
                perk[n, 6] = dnaorg;
                perk[n, 7] = dwd;
                perk[n, 8] = ddmg;
                perk[n, 9] = dhmg;
                perk[n, 10] = dzd;
                perk[n, 11] = dib;
                perk[n, 12] = dBd;
                perk[n, 13] = dhz;
                perk[n, 14] = dyd;
                perk[n, 15] = dna;
                perk[n, 16] = dGd;
                perk[n, 17] = ds;
                perk[n, 18] = dyg;
                perk[n, 19] = dzm;
                perk[n, 25] = dGwz;
                perk[n, 26] = dVwz;
                perk[n, 24] = hxjetzt;
                perk[n, 27] = pd;
                tgralt = tgrneu;
            }
            double phi3 = 0.0;
            // Columns 20 and 22 are central differences of columns 25 and 26 and need row n+1,
            // which the main loop fills up to nt+1. For example, column 20 at age 10 is (col25[11]
            // − col25[9])/2, while columns 21 and 23 divide by age.
            for (int n = 2; n <= nt; ++n)
            {
                hxjetzt = n;
                perk[n, 20] = (perk[n + 1, 25] - perk[n - 1, 25]) / 2.0;
                perk[n, 21] = perk[n, 25] / hxjetzt;
                perk[n, 22] = (perk[n + 1, 26] - perk[n - 1, 26]) / 2.0;
                perk[n, 23] = perk[n, 26] / hxjetzt;
                // phi3 keeps column 23 at age 50, and stays 0 when nt is below 50.
                if (hxjetzt == 50.0)
                {
                    phi3 = perk[n, 23];
                }
            }
            // Only every fifth age is copied, into row n/5. With nt = 100 that gives rows 1 to 20.
            // Columns 1 to 27 are copied.
            for (int n = 5; n <= nt; n = n + 5)
            {
                int in1 = n / 5;
                for (int k = 1; k <= 27; ++k)
                {
                    peak[in1, k] = perk[n, k];
                }
            }
            return Tuple.Create(phi3, peak);
        }

        /// <summary>
        /// Returns the spacing ratio spern and tgrnew = (spern − 10)/3, where ds0 is 100·drx/ht[i]
        /// for the count fnv. Below height 7 the ratio is sper, and in the year the curve crosses 7
        /// it becomes ds0. Above 7 it is reset only when kpr is 1; otherwise the incoming spern
        /// returns with tgrold.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            double drx = 107.457 / Math.Sqrt(fnv);
            double ds0 = 100.0 * drx / ht[i];
            if (ht[i] < 7.0 && ht[i + 1] < 7.0)
            {
                spern = sper;
            }
            if (ht[i] < 7.0 && ht[i + 1] >= 7.0)
            {
                spern = ds0;
            }
            tgrnew = (spern - 10.0) / 3.0;
            if (ht[i] > 7.0 && kpr == 1.0)
            {
                // Up to age 50 the ratio is the larger of ds0 and sper; after 50 it grows from
                // sper by c[13] per year, e.g. i = 55 gives 22 + 0.0956·5 ≈ 22.48.
                if (i <= 50.0 && ds0 >= sper)
                {
                    spern = ds0;
                }
                else if(i <= 50.0 && ds0 < sper)
                {
                    spern = sper;
                }
                else if(i > 50.0)
                {
                    spern = sper + c[13] * (i - 50.0);
                }
                // dx is the count whose ds0 equals spern at this height, clamped to between 80 and
                // fnv, with spern recomputed from the clamped count. Example: ht 15, fnv 5000 and
                // spern 22 give dx ≈ 1060, inside the range, and tgrnew = 4.
                double dx = Math.Pow(10745.7 / spern / ht[i], 2);
                if (dx >fnv)
                {
                    dx = fnv;
                    double drx1 = 107.457 / Math.Sqrt(dx);
                    spern = 100.0 * drx1 / ht[i];
                }
                if (dx < 80.0)
                {
                    dx = 80.0;
                    double drx1 = 107.457 / Math.Sqrt(dx);
                    spern = 100.0 * drx1 / ht[i];
                }
                tgrnew = (spern - 10.0) / 3.0;
            }
            else if (ht[i] > 7.0 && kpr == 0.0)
            {
                tgrnew = tgrold;
            }
            return Tuple.Create(spern, tgrnew);
        }
    }
}
