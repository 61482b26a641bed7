/*
 * Produces a year-by-year growth and stem-reduction table for one site class nb and ktgr 4 as a
 * DataTable. Hoofd picks the run length from ntLargest and the class, and scales the height curve
 * to pass through the class's age-25 height. Htopt tabulates height by age, Perk steps the stand
 * one year at a time and keeps every age, and Hoofd adds a rounded row for each age whose list
 * entry is positive. Removal years come from yearsBetweenThinningListAllYears, indexed by age, so
 * it must hold entries up to index nt + 4 or the list indexer throws.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTTrilpopulierSF
    {
        /// <summary>
        /// Column names are only labels: Rows.Add fills by position, so value p (0-based) from iage
        /// on is Perk's column p - 2; for example, htop gets column 2. mms_id always receives 24.
        /// </summary>
        public static System.Data.DataTable Hoofd(int nb, int ntLargest, List<int> yearsBetweenThinningListAllYears)
        {
            double a = 200;
            // Read only by fixed index in Htopt, Perk and Dunning; c[39] doubles as the height
            // that switches Perk's growth phase.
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

            double ntg = ntLargest;

            // A step of 1 year makes D7 equal the age, so every year up to ntg is a candidate row.
            double class_size = 1;
            double ngrswett = ntg / class_size;


            System.Data.DataTable resuDataTable1 = new System.Data.DataTable();
            resuDataTable1.Clear();
            resuDataTable1.Columns.Add("mms_id");
            resuDataTable1.Columns.Add("kbon");
            resuDataTable1.Columns.Add("ktgr");
            resuDataTable1.Columns.Add("iage");
            resuDataTable1.Columns.Add("htop");
            resuDataTable1.Columns.Add("hdom");
            resuDataTable1.Columns.Add("ddom");
            resuDataTable1.Columns.Add("spn");
            resuDataTable1.Columns.Add("fnv");
            resuDataTable1.Columns.Add("gv");
            resuDataTable1.Columns.Add("dv");
            resuDataTable1.Columns.Add("hgv");
            resuDataTable1.Columns.Add("vv");
            resuDataTable1.Columns.Add("fnd");
            resuDataTable1.Columns.Add("gx");
            resuDataTable1.Columns.Add("dd");
            resuDataTable1.Columns.Add("vd");

            resuDataTable1.Columns.Add("fnnd");
            resuDataTable1.Columns.Add("gnd");
            resuDataTable1.Columns.Add("dnd");
            resuDataTable1.Columns.Add("hnd");
            resuDataTable1.Columns.Add("vnd");
            resuDataTable1.Columns.Add("icg");
            resuDataTable1.Columns.Add("img");
            resuDataTable1.Columns.Add("icv");
            resuDataTable1.Columns.Add("imv");
            resuDataTable1.Columns.Add("t");
            resuDataTable1.Columns.Add("Gtot");
            resuDataTable1.Columns.Add("Vtot");
            resuDataTable1.Columns.Add("deltaD");

            for (int ktgr = 4; ktgr <= 4; ktgr++)
            {
                for (int kbon = nb; kbon <= nb; kbon++)
                {
                    // nb indexes hbas directly: 1 to 5 give a nonzero h25, while 6 to 8 give 0,
                    // which makes Pj 0 and the curve inversions in Htopt non-finite. Larger values
                    // throw.
                    double h25 = hbas[kbon];

                    // Classes 1 to 3 run 20 years less than ntLargest and class 4 runs 10 less;
                    // for example, ntLargest 60 gives 40, 50 or 60 years.
                    if (kbon <= 3) { ntg = ntLargest-20; };
                    if (kbon == 4) { ntg = ntLargest-10; };
                    if (kbon == 5) { ntg = ntLargest; };
                    ngrswett = ntg / class_size;
                    double b4 = c[1];
                    double b5 = c[2];
                    // Makes the curve pass through h25 at age 25; for class 5, 10 / 0.913 gives an
                    // asymptote of about 10.95.
                    double Pj = h25 / Math.Pow(1 - Math.Exp(-b4 * 25), b5);
                    Tuple<double[], double, double> Htopt_result = Htopt(c, Pj, (int)ntg);
                    var ht = Htopt_result.Item1;
                    var ot = Htopt_result.Item2;
                    var bt = Htopt_result.Item3;
                    Tuple<double, double[,], double> Perk_result = Perk(c, h25, (int)ntg, ktgr, ht, ot, bt, yearsBetweenThinningListAllYears);
                    var ld_fi = Perk_result.Item1;
                    var w = Perk_result.Item2;
                    var Sper = Perk_result.Item3;
                    a = a + 1;
                    for (int D7 = 1; D7 <= ngrswett; D7++) //alle ouderdomme
                    {
                        // Only ages with a positive list entry become rows; the same entries set
                        // the removal flag inside Perk.
                        if (yearsBetweenThinningListAllYears[D7] > 0)
                        {
                            resuDataTable1.Rows.Add(24, kbon, ktgr, w[D7, 1], Math.Round(w[D7, 2], 1), Math.Round(w[D7, 3], 1), Math.Round(w[D7, 4], 1), Math.Round(w[D7, 5], 1), Math.Round(w[D7, 6], 0), Math.Round(w[D7, 7], 1), Math.Round(w[D7, 8], 1), Math.Round(w[D7, 9], 1), Math.Round(w[D7, 10], 0), Math.Round(w[D7, 11], 0), Math.Round(w[D7, 12], 1), Math.Round(w[D7, 13], 1), Math.Round(w[D7, 14], 0), Math.Round(w[D7, 15], 0), Math.Round(w[D7, 16], 1), Math.Round(w[D7, 17], 1), Math.Round(w[D7, 18], 1), Math.Round(w[D7, 19], 0), Math.Round(w[D7, 20], 2), Math.Round(w[D7, 21], 2), Math.Round(w[D7, 22], 1), Math.Round(w[D7, 23], 1), Math.Round(w[D7, 24], 0), Math.Round(w[D7, 25], 1), Math.Round(w[D7, 26], 0), Math.Round(w[D7, 27], 2));
                        }
                            

                    }

                }
            }
            
            return resuDataTable1;
        }

        /// <summary>
        /// Tabulates s*(1 - e^(-b4*age))^b5 for ages 1 to nt + 10 and returns it with the curve's
        /// inverse at 1.3 m and 7 m; the 254-slot array caps nt at 243.
        /// </summary>
        public static Tuple<double[], double, double> Htopt(double[] c, double s, int nt)
        {
            // Height by age and the ages at which 1.3m and 7m are reached
            double b4 = c[1];
            double b5 = c[2];
            double ot = -Math.Log(1 - Math.Pow(1.3 / s, 1 / b5)) / b4;
            // Both inversions need s above the target height; otherwise the logarithm gets a
            // non-positive argument.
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
        /// Yearly simulation keyed on the removal list: ages 1 to nt + 4 are stepped into w,
        /// increment columns 20 to 23 are filled for ages 3 to nt, and every age from 1 to nt is
        /// copied into v at its own row. Stems, remaining stock, the pending increment gxp and the
        /// kbeh latch carry from one year to the next. Returns (col 23 at age 25, or 0 if nt &lt;
        /// 25; v; spm).
        /// </summary>
        public static Tuple<double, double[,], double> Perk(double[] c, double h25, int nt, int ktgr, double[] ht, double t130, double t7, List<int> yearsBetweenThinningListAllYears)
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
            // v is 270 by 28 and w is 1270 by 31, so v takes ages up to 269 and w rows up to 1269,
            // though Htopt's ht caps nt lower.
            double[,] v = new double[269 + 1, 1 + 25 + 1 + 1];
            double[,] w = new double[1269 + 1, 30 + 0 + 0 + 0 + 1];
            double deldense = 0;

            double hintomMax = c[14];
            double grw = ktgr;
            // The value of y that Dunning returns below 7 m and on flagged years above c[39]; y
            // times h/100 becomes the spacing in removal years. 22 for ktgr 4.
            double spm = 10 + 3 * grw;

            double pi = 3.141592653589;
            double fnd = c[37];
            if (ktgr == 2) { fnd = c[38]; };
            double fndk = fnd;

            // ddom is the diameter at height c[39] (about 9.08 with 2500 stems), and vdbh below is
            // the area of fnd circles of that diameter over 100, about 16.2.
            double ddom = c[6] + c[7] * Math.Sqrt(10000 / fndk); //ddom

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

            // Starts at age 1, so the row filled just above is recomputed; ends at nt + 4 so the
            // centred differences for age nt find rows up to nt + 3.
            for (int i1a = 1; i1a <= nt + 2 + 2; i1a++)
            {
                h = ht[i1a];
                double h9 = h;
                double h9d = ht[i1a + 1];
                double laag3m = 0;

                // A positive entry marks a removal year; the flag also lets Dunning return spm
                // above c[39].
                if (yearsBetweenThinningListAllYears[i1a] > 0)
                    laag3m = 1;

                if (ktgr >= 2)
                {
                    // y persists across years: Dunning returns it unchanged unless height is under
                    // 7 at this age or the year is a flagged one above c[39].
                    y = Dunning(c, i1a, laag3m, spm, y, ht, fnd).Item1;
                }
                fage = (double)i1a;

                double i1b = fage;
                double i1c = fage + 1;
                // Last year's after-removal stems and stock become this year's starting values.
                fnd = fnnd;
                intomp = intamsp;
                // Once height reaches c[39], kbeh stays 1 for the rest of the run.
                if (h >= c[39])
                {
                    kbeh = 1;
                }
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
                        // Diameter follows e^(-c[9]*e^(-c[10]*(h-1.3))), rescaled to equal ddom at
                        // h = c[39].
                        gndt1 = ddom * Math.Exp(-c[9] * Math.Exp(-c[10] * (h - 1.3))) / Math.Exp(-c[9] * Math.Exp(-c[10] * (c[39] - 1.3)));
                        intomp = fnd * pi * Math.Pow(gndt1 / 200, 2);
                        intamsp = intomp;
                        gndd1 = gndt1;
                        gxp = 0;
                        // In the year before the c[39] crossing, the first increment is prepared,
                        // measured from height c[39] and age t7, and deldense tells next year to
                        // start from vdbh.
                        if (h9d > c[39])
                        {
                            sqrg = 100 / Math.Sqrt(fnd);
                            hintom = 100 * sqrg / c[39];
                            if (hintom <= hintomMax)
                            {
                                ops3 = 1;
                            }
                            else
                            {
                                // Reduction beyond c[14]: with 1000 stems at h = 10, hintom is
                                // about 31.6, so ops3 = 1 - 0.023*2.5^0.83, about 0.95.
                                ops3 = 1 - c[13] * Math.Pow(hintom - hintomMax, c[15]);
                            }
                            ops1 = Math.Pow(h9d - 1.3, c[17]) - Math.Pow(c[39] - 1.3, c[17]);
                            ops2 = Math.Pow(i1c - t130, c[17]) - Math.Pow(t7 - t130, c[17]);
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
                            intomp = vdbh + gxp;
                        }
                        if (deldense == 1) { deldense = 0; }
                        intamsp = intomp;

                        // Recovers the diameter from stock and stems by inverting the area
                        // formula.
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
                        // Computed now but added to the stock only at the start of next year.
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
                            // Target spacing from height and y: h = 12 and y = 22 give 2.64, so
                            // fnnd = (100/2.64)^2, about 1435 stems.
                            gxpag = h * y / 100;
                            if (y > 10)
                            {
                                c25 = c[25];
                            }
                            else
                            {
                                c25 = c[25];
                            }
                            gndd1 = gndt1 * (c25 * gxpag / sqrg + 1 - c25);
                            fnnd = Math.Pow(100 / gxpag, 2);
                            // No removal when the target count exceeds the stems present; the
                            // after-removal values fall back to the current ones.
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
                                // ton1 and vton1 are the removed stems and stock; vton2, their
                                // diameter from the area formula, needs both to be positive.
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
                        // Heights of the two groups are scaled by c[46] and c[47] only when stems
                        // were actually removed.
                        if (laag3m == 1 & ton1 != 0)
                        {
                            hton = c[46] * h;
                            hdn = c[47] * h;
                        }

                        // Same c[40]*x^c[41]*h^c[42] form for the stock before and after removal;
                        // their difference is vtotp.
                        gxpm3 = c[40] * Math.Pow(intomp, c[41]) * Math.Pow(h, c[42]);
                        vitotvp = c[40] * Math.Pow(intamsp, c[41]) * Math.Pow(h, c[42]);
                        vtotp = gxpm3 - vitotvp;
                    }
                }
                // Runs for every branch: spacing of the remaining stems and dnh, then running
                // totals, so cols 25 and 26 include all removals so far.
                gxpag = Math.Sqrt(10000 / fnnd);
                dnh = 100 * gxpag / h;
                vdp = vdp + vtotp;
                vndp = vndp + vton1;
                double Vtoti = intamsp + vndp;
                double Vtotdh = vitotvp + vdp;
                // Columns 6 to 8 hold stems, stock and diameter before removal, 11 to 13 the
                // removed ones, 15 to 17 those after removal, 25 and 26 cumulative totals, and 27
                // to 30 increment terms.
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


            //# Calculate the current and mean annual increments for 3<=ages<=nt #
            //#==================================================#
            double int9a = 0;

            // Starting at age 3, the t - 3 term reads row 0, which is never written and so is 0.
            // The /8 and /12 terms are halved centred slopes over 4 and 6 years.
            for (int i3 = 3; i3 <= nt; i3++)
            {
                fage = (double)i3;
                w[i3, 20] = (w[i3 + 2, 25] - w[i3 - 2, 25]) / 8 + (w[i3 + 3, 25] - w[i3 - 3, 25]) / 12;
                w[i3, 21] = w[i3, 25] / fage;
                w[i3, 22] = (w[i3 + 2, 26] - w[i3 - 2, 26]) / 8 + (w[i3 + 3, 26] - w[i3 - 3, 26]) / 12;
                w[i3, 23] = w[i3, 26] / fage;
                if (fage == 25) { int9a = w[i3, 23]; }
            }

            // Every age from 1 to nt goes into v at the row equal to that age. Columns 28 to 30
            // are not copied.
            for (int int22 = 1; int22 <= nt; int22++)
            {
                //stoor in eenjaar klasse
                for (int int22b = 1; int22b <= 27; int22b++)
                {
                    // Row index equals age; rows past nt keep their initial zero.
                    v[int22, int22b] = w[int22, int22b];
                }
            }
            return new Tuple<double, double[,], double>(int9a, v, spm);
        }

        /// <summary>
        /// Decides y from this age's and next age's heights: sper while under 7, dnr =
        /// 100*(107.457/sqrt(fnv))/ht[i] in the year height crosses 7, sper on flagged years above
        /// c[39], and otherwise the incoming value. With fnv = 2500 and ht[i] = 6.45, dnr is about
        /// 33.3.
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
