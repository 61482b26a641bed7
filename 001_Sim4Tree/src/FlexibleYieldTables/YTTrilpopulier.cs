/*
 * Builds growth and stem-reduction tables for ktgr 4 and site classes 1 to 5 from one fixed
 * coefficient vector c. For each class, Hoofd scales a height curve so that height at age 25
 * equals the class's hbas value. Htopt tabulates that curve by age and inverts it at 1.3 m and 7
 * m. Perk then steps the stand one year at a time, allowing stem removal at every fifth age, and
 * keeps only the five-year rows. Hoofd copies those rows, rounded, into a 3-D array indexed by
 * class, five-year step and column; the methods share no state, and everything, c included,
 * travels through arguments.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTTrilpopulier
    {
        /// <summary>
        /// Returns h[kbon, step, col]. Step k holds age 5k, cols 0 to 2 hold the id a, kbon and
        /// ktgr, and cols 3 to 29 hold Perk's columns 1 to 27 rounded per column. Steps past a
        /// class's run stay zero; for example, class 1 ends at step 7 (age 35).
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Incremented once per class, so classes 1 to 5 get ids 201 to 205 in col 0.
            double a = 200;
            // Htopt, Perk and Dunning read c only by these fixed indices; c[39] is also the height
            // at which Perk switches growth phase.
            double[] c = new double[50 + 1];
            c[1] = 0.1126169;
            c[2] = 1.474476;
            c[3] = 0.1395504;
            c[4] = 0.1473802;
            c[5] = 3.3086647;
            c[6] = 7.2415115; //b0
            c[7] = 0.9174946;
            c[8] = 3.8168994;
            c[9] = 3.1055377;
            c[10] = 0.3523936;
            c[11] = 3.8076667;
            c[12] = 0.5217543;
            c[13] = 0.0230233;
            c[14] = 29.1239557;
            c[15] = 0.8324239;
            c[16] = 0.5537234;
            c[17] = 0.4030508;
            c[18] = 1.9824409;
            c[19] = 2.6989237;
            c[20] = 0.0370773;
            c[21] = 29.2339698;
            c[22] = 0.3617466;
            c[23] = 0.7463977;
            c[24] = 1.0175848;
            c[25] = 0.3287095;
            c[26] = 0.0;
            c[27] = 0.0;
            c[28] = 0.0;
            c[29] = 405.9037125;
            c[30] = 18.7182591;
            c[31] = -8.613693;
            c[32] = 13.4781667;
            c[33] = 0.1094051;
            c[34] = 1.788649;
            c[35] = 1.10597;
            c[36] = -3.0719171;
            c[37] = 2500;
            c[38] = 2500;
            c[39] = 7;
            c[40] = 0.860648;
            c[41] = 1.0123272;
            c[42] = 0.7400628;
            c[43] = 0;
            c[44] = 1.5327788;
            c[45] = 0.8877815;
            c[46] = 0.9876775;
            c[47] = 1.0087018;
            c[48] = 0.9215519;
            c[49] = 0.189169;
            c[50] = 0.2125694;

            double[] hbas = { 0, 20.4, 17.8, 15.2, 12.6, 10.0, 0.0, 0.0, 0.0 };

            // 55 is the largest run assigned below, so the second dimension, 55 / 5 + 1 = 12, fits
            // every class.
            double ntg = 55;

            double class_size = 5;
            double ngrswett = ntg / class_size;

            double[,,] h = new double[(int)class_size + 1, (int)(ngrswett + 1), 29 + 1];
            for (int ktgr = 4; ktgr <= 4; ktgr++)
            {
                for (int kbon = 1; kbon <= (int)class_size; kbon++)
                {
                    double h25 = hbas[kbon];
                    // Classes 1 to 3 run 35 years, class 4 runs 45 and class 5 runs 55, giving 7,
                    // 9 or 11 five-year rows.
                    if(kbon <= 3) { ntg = 35; };
                    if(kbon == 4) { ntg = 45; };
                    if(kbon == 5) { ntg = 55; };
                    ngrswett = ntg / class_size;
                    double b4 = c[1];
                    double b5 = c[2];
                    // Asymptote chosen so Htopt's curve gives exactly h25 at age 25. For class 1,
                    // (1 - e^(-0.1126*25))^1.4745 is about 0.913, so Pj is about 20.4 / 0.913 =
                    // 22.3.
                    double Pj = h25 / Math.Pow(1 - Math.Exp(-b4 * 25), b5);
                    Tuple<double[], double, double> Htopt_result = Htopt(c, Pj, (int)ntg);
                    var ht = Htopt_result.Item1;
                    var ot = Htopt_result.Item2;
                    var bt = Htopt_result.Item3;
                    // Item2 is Perk's five-year table, with row D7 holding age 5*D7; Item1 and
                    // Item3 are not written into h.
                    Tuple<double, double[,], double> Perk_result = Perk(c, h25, (int)ntg, ktgr, ht, ot, bt);
                    var ld_fi = Perk_result.Item1;
                    var w = Perk_result.Item2;
                    var Sper = Perk_result.Item3;
                    a = a + 1;
                    for (int D7 = 1; D7 <= ngrswett; D7++)
                    {
                        double fnvw = w[D7, 1];
                        double gvp = w[D7, 2];
                        double dvp = w[D7, 3];
                        double hgvp = w[D7, 4];
                        double vvp = w[D7, 5];
                        double fndp = w[D7, 6];
                        double gxp = w[D7, 7];
                        double ddp = w[D7, 8];
                        double vdp = w[D7, 9];
                        double fnndp = w[D7, 10];
                        double gndp = w[D7, 11];
                        double dndp = w[D7, 12];
                        double hndp = w[D7, 13];
                        double vndp = w[D7, 14];
                        double icgp = w[D7, 15];
                        double imgp = w[D7, 16];
                        double icvp = w[D7, 17];
                        double imvp = w[D7, 18];
                        double tp = w[D7, 19];
                        double Gtotp = w[D7, 20];
                        double Vtotp = w[D7, 21];
                        double deltaDp = w[D7, 22];
                        double beskp = w[D7, 23];
                        double msicp = w[D7, 24];
                        double mszp = w[D7, 25];
                        double vitotvp = w[D7, 26];
                        double vtotp = w[D7, 27];

                        h[kbon, D7, 0] = a;
                        h[kbon, D7, 1] = kbon; //kbon 
                        h[kbon, D7, 2] = ktgr; //ktgr
                        h[kbon, D7, 3] = fnvw; //iage
                        h[kbon, D7, 4] = Math.Round(gvp, 1);
                        h[kbon, D7, 5] = Math.Round(dvp, 1);
                        h[kbon, D7, 6] = Math.Round(hgvp, 1);
                        h[kbon, D7, 7] = Math.Round(vvp, 1);
                        h[kbon, D7, 8] = Math.Round(fndp, 0);
                        h[kbon, D7, 9] = Math.Round(gxp, 1);
                        h[kbon, D7, 10] = Math.Round(ddp, 1);
                        h[kbon, D7, 11] = Math.Round(vdp, 1);
                        h[kbon, D7, 12] = Math.Round(fnndp, 0);
                        h[kbon, D7, 13] = Math.Round(gndp, 0);
                        h[kbon, D7, 14] = Math.Round(dndp, 1);
                        h[kbon, D7, 15] = Math.Round(hndp, 1);
                        h[kbon, D7, 16] = Math.Round(vndp, 0);
                        h[kbon, D7, 17] = Math.Round(icgp, 0);
                        h[kbon, D7, 18] = Math.Round(imgp, 1);
                        h[kbon, D7, 19] = Math.Round(icvp, 1);
                        h[kbon, D7, 20] = Math.Round(imvp, 1);
                        h[kbon, D7, 21] = Math.Round(tp);
                        h[kbon, D7, 22] = Math.Round(Gtotp, 2);
                        h[kbon, D7, 23] = Math.Round(Vtotp, 2);
                        h[kbon, D7, 24] = Math.Round(deltaDp, 1);
                        h[kbon, D7, 25] = Math.Round(beskp, 1);
                        h[kbon, D7, 26] = Math.Round(msicp, 0);
                        h[kbon, D7, 27] = Math.Round(mszp, 1);
                        h[kbon, D7, 28] = Math.Round(vitotvp, 0);
                        h[kbon, D7, 29] = Math.Round(vtotp, 2);
                    }
                        

                }
            }
                
            return h;
        }

        /// <summary>
        /// Fills ht[i] = s*(1 - e^(-b4*i))^b5 for ages 1 to nt + 10. The 254-slot array needs nt +
        /// 10 &lt;= 253, and Perk reads no further than nt + 5.
        /// </summary>
        public static Tuple<double[], double, double> Htopt(double[] c, double s, int nt)
        {
            // Height by age and the ages at which 1.3m and 7m are reached
            double b4 = c[1];
            double b5 = c[2];
            // Inverse of the curve, t = -ln(1 - (H/s)^(1/b5))/b4. For s about 22.3 this gives
            // about 1.39 years at 1.3 m and 5.39 at 7 m. If s is at or below H, the logarithm's
            // argument is not positive and the age comes out infinite or NaN.
            double ot = -Math.Log(1 - Math.Pow(1.3 / s, 1 / b5)) / b4;
            double bt = -Math.Log(1 - Math.Pow(7.0 / s, 1 / b5)) / b4;

            double[] ht = new double[253 + 1];
            for (int i = 1; i <= nt + 10; i++)
            {
                float fage = i; //tipe omskakeling
                double ft = s * Math.Pow(1 - Math.Exp(-b4 * fage), b5);
                ht[i] = ft;
            }
            return new Tuple<double[], double, double>(ht, ot, bt);
        }

        /// <summary>
        /// Carries state from year to year: fnd is set from last year's fnnd, intamsp holds what
        /// remained after the last removal, and gxp is computed in one year and added in the next.
        /// kbeh latches once height reaches c[39], and vdp and vndp accumulate. After the yearly
        /// pass it fills increment columns 20 to 23 and copies every fifth age into v. Returns (col
        /// 23 at age 25, v, spm).
        /// </summary>
        public static Tuple<double, double[,], double> Perk(double[] c, double h25, int nt, int ktgr, double[] ht, double t130, double t7)
        {

            double ops3 = 0;
            double ops1, ops2;
            double deltaH = 0;
            double deltaD = 1;
            double gxp = 0;
            double xxx = 0;
            double yyy = 0;
            double y = 1;
            double kbeh = 0;
            double c25 = c[25];
            double[,] v = new double[0 + 50 + 3 + 1, 1 + 25 + 1 + 1];
            double[,] w = new double[253 + 1, 30 + 0 + 0 + 0 + 1];
            double deldense = 0;

            double hintomMax = c[14];
            double grw = ktgr;
            // Returned by Dunning while height stays under 7 and on removal years above c[39]; 22
            // for ktgr 4.
            double spm = 10 + 3 * grw;

            double pi = 3.141592653589;
            double fnd = c[37];
            if (ktgr == 2) { fnd = c[38]; };
            double fndk = fnd;

            // Diameter the stand has when height equals c[39]; with 2500 stems, 7.2415 +
            // 0.9175*sqrt(4) is about 9.08.
            double ddom = c[6] + c[7] * Math.Sqrt(10000 / fndk); //ddom

            // Area of fnd circles of diameter ddom/100, at pi*(d/200)^2 each: about 16.2 with 2500
            // stems. It seeds the stock in the first year above c[39].
            double vdbh = fnd * pi * Math.Pow(ddom / 200, 2);

            double fnnd = fnd;
            double vdp = 0;
            double vndp = 0;
            double gndd1 = 0;
            double gndt1 = 0;
            double ton1 = 0;
            double vton1 = 0;
            double vton2 = 0;
            double hton = 0;
            double hdn = 0;
            double gxpm3 = 0;
            double vitotvp = 0;
            double vtotp = 0;
            double gxpag = 0;
            double hintom = 0;
            double intomp = 0;
            double intamsp = 0;
            double sqrg = 100 / Math.Sqrt(fnd);

            gxpag = 100 / Math.Sqrt(fnnd);
            for (int a2 = 1; a2 <= 253; a2++)
            {
                for (int b7 = 1; b7 <= 27; b7++)
                {
                    w[a2, b7] = 0;
                }
            }
            for (int a2 = 1; a2 <= 53; a2++)
            {
                for (int b7 = 1; b7 <= 26; b7++)
                {
                    v[a2, b7] = 0;
                }
            }
            double dnh = 0;

            //Age 1
            int i1 = 1;
            // Age 1 is filled before the yearly loop, which starts at age 2. This row stores the
            // age in col 26, while later rows store it in col 24.
            double fage = 1;
            double h = ht[i1];
            w[i1, 1] = fage;
            w[i1, 2] = h;
            w[i1, 3] = h;
            w[i1, 5] = 10000 / (h * Math.Sqrt(fnnd));
            w[i1, 6] = fnd;
            w[i1, 9] = h;
            w[i1, 15] = fnnd;
            w[i1, 18] = h;
            w[i1, 26] = fage;

            // Runs to nt + 4 so that the centred differences for age nt find rows nt + 2 and nt +
            // 3 filled.
            for (int i1a = 2; i1a <= nt + 2 + 2; i1a++)
            {
                h = ht[i1a];
                double h9 = h;
                double h9d = ht[i1a + 1];
                double laag3m = 0;
                // Integer division makes this i1a mod 5, so laag3m is 1 at ages 5, 10, 15 and so
                // on, the removal years.
                double laag3m2 = i1a - 5 * (i1a / 5);
                if (laag3m2 == 0) { laag3m = 1; }
                if (ktgr >= 2)
                {
                    // Called before fnd is reset below, so Dunning sees last year's starting stem
                    // count, not the count after last year's removal. y keeps its old value when
                    // none of Dunning's cases applies.
                    y = Dunning(c, i1a, laag3m, spm, y, ht, fnd).Item1;
                }
                fage = (double)i1a;

                double i1b = fage;
                double i1c = fage + 1;
                // Stems and stock left after last year's removal become this year's starting
                // values.
                fnd = fnnd;
                intomp = intamsp;
                // kbeh is never reset to 0, so from here on every year takes the
                // growth-by-increment branch.
                if (h >= c[39])
                {
                    kbeh = 1;
                }
                // Short trees get only age, height, spacing ratio and stems; the common block
                // below still runs for every age and rewrites these columns.
                if (h <= 1.3)
                {
                    gndd1 = 0;
                    gndt1 = 0;
                    w[i1a, 1] = fage;
                    w[i1a, 2] = h;
                    w[i1a, 3] = h;
                    w[i1a, 5] = 10000 / (h * Math.Sqrt(fnnd));
                    w[i1a, 6] = fnd;
                    w[i1a, 9] = h;
                    w[i1a, 15] = fnnd;
                    w[i1a, 18] = h;
                    w[i1a, 24] = fage;
                    gxp = 0;
                }
                else
                {
                    if (kbeh == 0)
                    {
                        // Scaled so that gndt1 equals ddom at h = c[39], where numerator and
                        // denominator match.
                        gndt1 = ddom * Math.Exp(-c[9] * Math.Exp(-c[10] * (h - 1.3))) / Math.Exp(-c[9] * Math.Exp(-c[10] * (c[39] - 1.3)));
                        intomp = fnd * pi * Math.Pow(gndt1 / 200, 2);
                        intamsp = intomp;
                        gndd1 = gndt1;
                        gxp = 0;
                        // Year before the c[39] crossing: the first increment, from height c[39]
                        // and age t7 to next year's values, is prepared here, and deldense makes
                        // next year start from vdbh.
                        if (h9d > c[39])
                        {
                            sqrg = 100 / Math.Sqrt(fnd);
                            // With 2500 stems, hintom = 100*2/7, about 28.6, which is under c[14]
                            // (about 29.1), so ops3 = 1. Above c[14], the increment is cut by
                            // c[13]*(hintom - c[14])^c[15].
                            hintom = 100 * sqrg / c[39];
                            if (hintom <= hintomMax)
                            {
                                ops3 = 1;
                            }
                            else
                            {
                                ops3 = 1 - c[13] * Math.Pow(hintom - hintomMax, c[15]);
                            }
                            ops1 = Math.Pow(h9d - 1.3, c[17]) - Math.Pow(c[39] - 1.3, c[17]);
                            ops2 = Math.Pow(i1c - t130, c[17]) - Math.Pow(t7 - t130, c[17]);
                            // A height term and an age term, weighted c[16] and 1 - c[16], each a
                            // difference of c[17] powers; deltaD stays 1, so gxp is ops3*deltaH.
                            deltaH = c[11] * Math.Pow(h25, c[12]) * (c[16] * ops1 + (1 - c[16]) * ops2);
                            gxp = deltaD * ops3 * deltaH;
                            deldense = 1;
                        }
                        gxpag = 100 / Math.Sqrt(fnnd);
                        hdn = h;
                        hton = h;
                        if (laag3m == 1 & h > c[39])
                        {
                            hton = c[46] * h;
                            hdn = c[47] * h;
                        }
                        if (h > c[39])
                        {
                            gxpm3 = c[40] * Math.Pow(intomp, c[41]) * Math.Pow(h, c[42]);
                            vitotvp = c[40] * Math.Pow(intamsp, c[41]) * Math.Pow(h, c[42]);
                        }
                        else
                        {
                            // Below c[39] both quantities use fnd*e^c[36]*d^c[34]*h^c[35]/1000,
                            // the second with stems, diameter and height after removal; vtotp is
                            // their difference.
                            gxpm3 = fnd * Math.Exp(c[36]) * Math.Pow(gndt1, c[34]) * Math.Pow(hton, c[35]) / 1000;
                            vitotvp = fnnd * Math.Exp(c[36]) * Math.Pow(gndd1, c[34]) * Math.Pow(hdn, c[35]) / 1000;
                            vtotp = gxpm3 - vitotvp;
                        }
                    }
                    else
                    {
                        intomp = intamsp + gxp;
                        if (deldense == 1)
                        {
                            // The first year above c[39] starts from vdbh instead of the carried
                            // stock; clearing deldense makes this happen only once.
                            intomp = vdbh + gxp;
                        }
                        if (deldense == 1) { deldense = 0; }
                        intamsp = intomp;

                        gndt1 = 200 * Math.Sqrt(intomp / fnd / pi);
                        sqrg = 100 / Math.Sqrt(fnd);
                        hintom = 100 * sqrg / h;
                        if (hintom <= hintomMax)
                        {
                            ops3 = 1;
                        }
                        else
                        {
                            ops3 = 1 - c[13] * Math.Pow(hintom - hintomMax, c[15]);
                        }
                        ops1 = Math.Pow(h9d - 1.3, c[17]) - Math.Pow(h9 - 1.3, c[17]);
                        ops2 = Math.Pow(i1c - t130, c[17]) - Math.Pow(i1b - t130, c[17]);
                        deltaH = c[11] * Math.Pow(h25, c[12]) * (c[16] * ops1 + (1 - c[16]) * ops2);
                        xxx = c[11] * Math.Pow(h25, c[12]);
                        yyy = c[16] * ops1 + (1 - c[16]) * ops2;
                        gxp = deltaD * ops3 * deltaH;
                        sqrg = 100 / Math.Sqrt(fnd);
                        fnnd = fnd;
                        ton1 = 0;
                        vton1 = 0;
                        gndd1 = gndt1;
                        vton2 = 0;
                        vitotvp = gxpm3;
                        vtotp = 0;
                        if (laag3m == 1)
                        {
                            // Spacing target from height and y: h = 15 and y = 22 give gxpag = 3.3
                            // and fnnd = (100/3.3)^2, about 918 stems.
                            gxpag = h * y / 100;
                            if (y > 10)
                            {
                                c25 = c[25];
                            }
                            else
                            {
                                c25 = c[25];
                            }
                            // Diameter after removal is gndt1 times a blend of gxpag/sqrg (weight
                            // c25) and 1.
                            gndd1 = gndt1 * (c25 * gxpag / sqrg + 1 - c25);
                            fnnd = Math.Pow(100 / gxpag, 2);
                            // A target above the current stem count removes nothing, so every
                            // after-removal value reverts to the current one.
                            if (fnnd > fnd)
                            {
                                fnnd = fnd;
                                intamsp = intomp;
                                gndd1 = gndt1;
                                vton1 = 0;
                                vton2 = 0;
                                ton1 = 0;
                                gxpag = 100 / Math.Sqrt(fnnd);
                            }
                            else
                            {
                                c25 = c[25];
                                gndd1 = gndt1 * (c25 * gxpag / sqrg + 1 - c25);
                                // Removed stems and stock are differences. vton2 is the diameter
                                // that gives vton1 over ton1 stems, taken only when both are
                                // positive so the division and square root stay defined.
                                ton1 = fnd - fnnd;
                                intamsp = fnnd * pi * Math.Pow(gndd1 / 200, 2);
                                vton1 = intomp - intamsp;
                                if (vton1 > 0 & ton1 > 0)
                                {
                                    vton2 = 200 * Math.Sqrt(vton1 / ton1 / pi);
                                }
                            }
                        }
                        hdn = h;
                        hton = h;
                        if (laag3m == 1 & ton1 != 0)
                        {
                            hton = c[46] * h;
                            hdn = c[47] * h;
                        }

                        // Both use c[40]*x^c[41]*h^c[42], with x the stock before and after
                        // removal; vtotp is the difference.
                        gxpm3 = c[40] * Math.Pow(intomp, c[41]) * Math.Pow(h, c[42]);
                        vitotvp = c[40] * Math.Pow(intamsp, c[41]) * Math.Pow(h, c[42]);
                        vtotp = gxpm3 - vitotvp;
                    }
                }
                // Shared by every branch: spacing of the remaining stems and dnh = 100*spacing/h,
                // for example 2 and 20 for 2500 stems at h = 10.
                gxpag = Math.Sqrt(10000 / fnnd);
                dnh = 100 * gxpag / h;
                // Running totals over all years, so Vtoti is what remains plus everything removed
                // so far.
                vdp = vdp + vtotp;
                vndp = vndp + vton1;
                double Vtoti = intamsp + vndp;
                double Vtotdh = vitotvp + vdp;
                // Columns: 1 age; 2 and 3 height; 5 dnh; 6 to 8 stems, stock and diameter before
                // removal; 9 hton; 10 gxpm3; 11 to 13 removed stems, stock and diameter; 14 vtotp;
                // 15 to 17 the after-removal trio; 18 hdn; 19 vitotvp; 24 age; 25 and 26 totals;
                // 27 to 30 increment terms. Col 4 is not written.
                w[i1a, 1] = fage;
                w[i1a, 2] = h;
                w[i1a, 3] = h;
                w[i1a, 5] = dnh;
                w[i1a, 6] = fnd;
                w[i1a, 7] = intomp;
                w[i1a, 8] = gndt1;
                w[i1a, 9] = hton;
                w[i1a, 10] = gxpm3;
                w[i1a, 11] = ton1;
                w[i1a, 12] = vton1;
                w[i1a, 13] = vton2;
                w[i1a, 14] = vtotp;
                w[i1a, 15] = fnnd;
                w[i1a, 16] = intamsp;
                w[i1a, 17] = gndd1;
                w[i1a, 18] = hdn;
                w[i1a, 19] = vitotvp;
                w[i1a, 25] = Vtoti;
                w[i1a, 26] = Vtotdh;
                w[i1a, 24] = fage;
                w[i1a, 27] = gxp;
                w[i1a, 28] = ops3;
                w[i1a, 29] = yyy;
                w[i1a, 30] = xxx;

            }


            //# Calculate the current and mean annual increments for 4<=ages<=nt #
            //#==================================================#
            double int9a = 0;

            for (int i3 = 4; i3 <= nt; i3++)
            {
                fage = (double)i3;
                // Average of two centred yearly slopes, (x[t+2]-x[t-2])/4 and (x[t+3]-x[t-3])/6,
                // each halved, hence /8 and /12. Starting at age 4 keeps t-3 at row 1 or above.
                // Cols 21 and 23 are the totals divided by age.
                w[i3, 20] = (w[i3 + 2, 25] - w[i3 - 2, 25]) / 8 + (w[i3 + 3, 25] - w[i3 - 3, 25]) / 12;
                w[i3, 21] = w[i3, 25] / fage;
                w[i3, 22] = (w[i3 + 2, 26] - w[i3 - 2, 26]) / 8 + (w[i3 + 3, 26] - w[i3 - 3, 26]) / 12;
                w[i3, 23] = w[i3, 26] / fage;
                // Item1 of the result; stays 0 when nt < 25.
                if (fage == 25) { int9a = w[i3, 23]; }
            }

            //Get die waardes net in by 5 jaar klasse
            for (int int22 = 5; int22 <= nt; int22 += 5)
            {
                // Only ages that are multiples of 5 are kept. Row 1 holds age 5. Columns 1 to 27
                // are copied.
                int int22a = int22 / 5;
                for (int int22b = 1; int22b <= 27; int22b++)
                {
                    // For nt = 55 this fills rows 1 to 11, the steps Hoofd reads.
                    v[int22a, int22b] = w[int22, int22b];
                }
            }
            return new Tuple<double, double[,], double>(int9a, v, spm);
        }

        /// <summary>
        /// Chooses y for Perk from ht[i] and ht[i+1]: sper while both are under 7, dnr =
        /// 100*(107.457/sqrt(fnv))/ht[i] in the crossing year, sper again above c[39] when kpr is
        /// 1, and otherwise the incoming spern. For fnv = 2500 and ht[i] = 6.45, dnr is about
        /// 214.9/6.45 = 33.3.
        /// </summary>
        public static Tuple<double> Dunning(double[] c, int i, double kpr, double sper, double spern, double[] ht, double fnv)
        {
            double r100 = 107.4570 / Math.Sqrt(fnv);
            double dnr = 100 * r100 / ht[i];
            if (ht[i] < 7 & ht[i + 1] < 7)
            {
                spern = sper;
            }
            if (ht[i] < 7 & ht[i + 1] >= 7)
            {
                spern = dnr;
            }
            if (ht[i] > c[39] & kpr == 1)
            {
                spern = sper;
            }
            return new Tuple<double>(spern);
        }
    }
}
