/*
 * Builds yield tables for five site classes. For each top height in s130, Htopt produces a yearly
 * height curve, Perk steps a stand year by year along that curve and returns every fifth year's
 * values, and Hoofd rounds these into a [class, row, column] array. Perk carries state from one
 * year to the next (stem count, vt, vn, the carried increment ff11, the ich flag and running
 * sums), so its yearly passes must run in order. Dunning is called once per year from Perk to set
 * the spacing percentage and the tgr value that Perk's formulas use.
 */
using System;

namespace FlexibleYieldTables
{
  public class YTDouglasLaagDunning
    {
        /// <summary>
        /// Returns an array indexed [kl, ig, column]. kl 1..5 picks the top height s130[kl], and
        /// row ig 1..ng holds age 5·ig. Columns 0..29 hold a run counter, kl, kbon, age and the
        /// rounded Perk outputs. Index 0 of the first two dimensions stays zero.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Run counter written to column 0. It is raised once per site class before storing, so
            // classes 1..5 get 201..205.
            double iter = 200;
            double[] coef = new double[] {0, 0.0278023 ,	3.4406073 ,	0.0556976 ,	1.3871659 ,	10.5167009 ,
            0.1082885 ,	0.6159996 , 0.6754177 , 0.1052684 , 0.2526945 ,	3.5821114 ,	0.3395238 ,	4.557235 ,	0.0902477 ,
		4.9884198 ,	1.4614279 ,	0.0663809 ,	0.0037916 ,	0.0257 ,	0.9924201 ,	-0.0089923 ,	-0.1207719 ,	-0.0030183 ,
		0.005142 ,	1.1576993 ,	199.8510858 ,	-0.7098732 ,	98.7171046 ,	1.3585339 ,	0.0858733 ,	0 ,	2.5633049 ,
		0.266335 ,	0.0138791 ,	0.4464128 ,	0.9885108 ,	1.90053 ,	0.80726 ,	-2.4324028 ,	0.66426 ,	0.0020333 ,	0.2304051 ,
		-0.007572 ,	0.0561981 ,	5000 ,	2644.2014277 ,	-0.6853324 ,	-0.1119094 ,	0.8 ,	7 ,	0.8972909 ,	1.1883 ,
		10.2070199 ,	2.2541377 ,	0 ,	0.55 ,	0.0801};

            // Top heights indexed by kl; only indexes 1..5 are read, because kl runs to nbon.
            double[] s130 = new double[] {0, 41.6123 ,  38.9313 ,  36.1377 ,  33.2207 ,  30.1678 ,  0 ,  0 ,  0 };
            int nt = 120;
            int nbon = 5;
            // With nt fixed at 120 this floor does not apply; it keeps nt at 100 or more if nt is
            // changed.
            if (nt <= 100)
            {
                nt = 100;
            }
            // nt / 5 is integer division before the conversion, so 120 gives 24 rows, one for each
            // fifth year.
            double ng = nt / 5;

            double[,,] ht = new double[nbon + 1, (int)(ng + 1), 30];

            // kbon is passed to Perk as ktgr, so with 3 Perk uses hdom = 19 and runs the full nt
            // years.
            for (int kbon = 3; kbon<= 3; kbon++)  //referentiebonitering als loop aangegeven: verdere toepassing nog niet mogelijk
            {
                 for (int kl = 1; kl <= nbon; kl++)
                {
                    double s130dom = s130[kl];
                    // Htopt yields the yearly heights plus the age at 1.3 m, the height at age 70
                    // and the age at 7 m, and Perk needs all of them.
                    Tuple<double[], double, double, double> ss = Htopt(coef, s130dom, nt);
                    double[] ht1 = ss.Item1;
                    double ts130 = ss.Item2;
                    double h70 = ss.Item3;
                    double ti = ss.Item4;

                    // Item1 is Perk's column 23 value at age 70. Item2 rows are every fifth year,
                    // in the column layout Perk writes into ht1a.
                    Tuple<double, double[,]> rs = Perk(coef, h70, nt, kbon, ht1, ts130, ti, kl);
                    double perkans = rs.Item1;
                    double[,] ht1a = rs.Item2;
                    iter += 1;

                    for (int ig = 1; ig <= ng; ig++)
                    {
                        double age = ht1a[ig, 1];
                        double height = ht1a[ig, 2];
                        double heightAdj = ht1a[ig, 3];
                        double fnv2 = ht1a[ig, 4];
                        double fnv3 = ht1a[ig, 5];
                        double stems = ht1a[ig, 6];
                        double vt = ht1a[ig, 7];
                        double th = ht1a[ig, 8];
                        double fnvopt = ht1a[ig, 9];
                        double tgrtheo = ht1a[ig, 10];
                        double delnontheo = ht1a[ig, 11];
                        double ommt = ht1a[ig, 12];
                        double theolowv = ht1a[ig, 13];
                        double tgrt = ht1a[ig, 14];
                        double fnv1 = ht1a[ig, 15];
                        double vn = ht1a[ig, 16];
                        double thold = ht1a[ig, 17];
                        double fnv33 = ht1a[ig, 18];
                        double newGrowth = ht1a[ig, 19];
                        double currInc = ht1a[ig, 20];
                        double meanInc = ht1a[ig, 21];
                        double currGrowth = ht1a[ig, 22];
                        double meanGrowth = ht1a[ig, 23];
                        double year = ht1a[ig, 24];
                        double vtotal = ht1a[ig, 25];
                        double growTotal = ht1a[ig, 26];
                        double export = ht1a[ig, 27];

                        ht[kl, ig, 0] = iter;
                        ht[kl, ig, 1] = kl;
                        ht[kl, ig, 2] = kbon;
                        ht[kl, ig, 3] = age;

                        // Decimals vary by column: counts, growth values and year are rounded to
                        // 0, currInc, meanInc and export to 2, and the rest to 1.
                        ht[kl, ig, 4] = Math.Round(height, 1);
                        ht[kl, ig, 5] = Math.Round(heightAdj, 1);
                        ht[kl, ig, 6] = Math.Round(fnv2, 1);
                        ht[kl, ig, 7] = Math.Round(fnv3, 1);
                        ht[kl, ig, 8] = Math.Round(stems, 0);
                        ht[kl, ig, 9] = Math.Round(vt, 1);
                        ht[kl, ig, 10] = Math.Round(th, 1);
                        ht[kl, ig, 11] = Math.Round(fnvopt, 1);
                        ht[kl, ig, 12] = Math.Round(tgrtheo, 0);
                        ht[kl, ig, 13] = Math.Round(delnontheo, 0);
                        ht[kl, ig, 14] = Math.Round(ommt, 1);
                        ht[kl, ig, 15] = Math.Round(theolowv, 1);
                        ht[kl, ig, 16] = Math.Round(tgrt, 0);
                        ht[kl, ig, 17] = Math.Round(fnv1, 0);
                        ht[kl, ig, 18] = Math.Round(vn, 1);
                        ht[kl, ig, 19] = Math.Round(thold, 1);
                        ht[kl, ig, 20] = Math.Round(fnv33, 1);
                        ht[kl, ig, 21] = Math.Round(newGrowth, 0);
                        ht[kl, ig, 22] = Math.Round(currInc, 2);
                        ht[kl, ig, 23] = Math.Round(meanInc, 2);
                        ht[kl, ig, 24] = Math.Round(currGrowth, 1);
                        ht[kl, ig, 25] = Math.Round(meanGrowth, 1);
                        ht[kl, ig, 26] = Math.Round(year, 0);
                        ht[kl, ig, 27] = Math.Round(vtotal, 1);
                        ht[kl, ig, 28] = Math.Round(growTotal, 0);
                        ht[kl, ig, 29] = Math.Round(export, 2);
                    }
                }
            }
            return ht;
        }

        /// <summary>
        /// Returns ht (indexes 1..nt+2 filled), ts130, h70 and ti. Above 7 m, height at age n is
        /// s·(1−e^(−rate·n))^shape. Below 7 m a second curve 7·e^(−scale·(n^−b − ti^−b)) with b =
        /// c[4] is used, and it equals 7 at ti.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] c, double s, int nt)
        {
            double  rate = c[1];
            // Shape falls as s grows, since c[3]·s is subtracted.
            double  shape = c[2] - c[3] * s;

            double certified_cm3 = c[4];
            double h70 = s * Math.Pow(1 - Math.Exp(-rate * 70), shape);

            // ti solves s·(1−e^(−rate·t))^shape = 7 for t. For s ≤ 7 the log argument is zero or
            // negative and ti is not a finite number.
            double ti = Math.Log(1 - Math.Pow(7 / s, 1 / shape)) / -rate;
            // scale is chosen so the lower curve's slope at ti, 7·scale·b·ti^(−b−1), equals the
            // upper curve's slope there, so the two curves join without a kink at 7 m.
            double scale = rate * shape * (s / 7) * Math.Exp(-rate * ti) * Math.Pow(1 - Math.Exp(-rate * ti), shape - 1) / (certified_cm3 * Math.Pow(ti, -certified_cm3 - 1));
            double ratio = 0.18571428571428572;
            // ts130 is the age at which the lower curve equals 7·ratio (1.3). Solving
            // e^(−scale·(t^−b − ti^−b)) = ratio for t gives this expression.
            double ts130 = Math.Pow((Math.Pow(ti, -certified_cm3) - Math.Log(ratio) / scale), (-1 / certified_cm3));
            // Index 0 is left unused and only 1..nt+2 are filled, so nt may be at most 249.
            double[] ht = new double[252];
            double htn;
            // Filled to nt + 2 because Perk and Dunning read ht[n + 1] for n up to nt + 1.
            for (int bn = 1; bn < nt + 3; bn++)
            {
                int n = bn;
                double ht2 = (7 * Math.Exp(-scale * Math.Pow(n, -certified_cm3)) / (Math.Exp(-scale * Math.Pow(ti, -certified_cm3))));
                double ht3 = s * Math.Pow((1 - Math.Exp(-rate * n)), shape);
                // The switch is at 7 m. Both curves give 7 at ti, so the result is continuous
                // there.
                if (ht3 > 7)
                {
                    htn = ht3;
                }
                else
                {
                    htn = ht2;
                }
                ht[bn] = htn;
           }

            return new Tuple<double[], double, double,double   >(ht, ts130, h70, ti);

        }
        /// <summary>
        /// Steps a stand from age 2 to nt1 + 1 along ht, one year per pass, storing up to 30
        /// columns per age in ht1a. It then adds increment columns and returns the age-70 value of
        /// column 23, with every fifth year's row copied into grow. t130 is Htopt's age at 1.3 m
        /// and t7 its age at 7 m.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] coef, double h70, int nt, int ktgr, double[] ht, double t130, double t7, int kbon)
        {
            double export = 0, ff4 = 0, ff11 = 0, snrn = 0;
            double recip, hopt;
            double[,] grow = new double[52, 31];
            double[,] ht1a = new double[252, 31];
            double fnv2, ht3;
            double tsex = 0;

            // a3, a4 and a5 feed the export, tsex and ff11 formulas.
            double a3 = coef[52], a4 = coef[54], a5 = coef[53];
            double ktgr1 = ktgr;
            // hdom = 3·ktgr + 10 is passed to Dunning as sper, and Dunning inverts it as (sper −
            // 10) / 3: ktgr 3 gives 19, which maps back to 3.
            double hdom = 3 * ktgr1 + 10;
            double pi = 3.141592653589;
            double nactu_c = coef[45];
            // ktgr 6 starts with 0.6 of the coef[45] stem count and stops at 70 years; ktgr 2
            // stops at 90.
            if (ktgr == 6) { nactu_c = 0.6 * coef[45]; }

            double nt1 = nt;
            if (ktgr == 2) { nt1 = 90; }
            if (ktgr == 6) { nt1 = 70; }

            double nactu_c1 = nactu_c;
            double fnv1 = nactu_c;
            double gtstam = 5000;
            // adj compares the starting count with gtstam. With coef[45] at 5000 both terms match,
            // adj is 0 and C is just coef[13].
            double adj = 10746 / (21 * Math.Sqrt(nactu_c1)) - 10746 / (21 * Math.Sqrt(gtstam));
            double C = coef[13] * (1 + coef[14] * adj);
            // vkritg is nactu_c·π·(C/200)², the same form used for vt. At 7 m the lower-phase th
            // equals C, so this is vt at the 7 m crossing.
            double vkritg = nactu_c * pi * Math.Pow(C / 200, 2);

            double delnontheo = 0;
            double mai = 0;
            double tggr = 0;
            double ommtsum = 0;
            double th = 0;
            double thold = 0;
            double theolowv = 0;
            double vt = 0;
            double vn = 0;
            double ommt = 0;
            double FNVOPT = 0;
            double FNV33 = 0;
            double tgrtheo = 0;
            double newGrowth = 0;
            double tgrt = 0;
            double spacing = 0;

            // Spacing is 107.457 / √count. The inverse, (107.457 / spacing)², turns a spacing back
            // into a count at the fifth-year cut.
            double fnvv = 107.457 / Math.Sqrt(nactu_c);
            spacing = 107.457 / Math.Sqrt(fnv1);
            double tgr7, avht, tgrold, tgr;
            int ich;
            int i;
            double del, ht2, ht2a;

            for (int j = 1; j < 252; j++)
            {
                for (int k = 1; k < 31; k++)
                {
                    ht1a[j, k] = 0;
                }
            }

            for (int j = 1; j < 52; j++)
            {
                for (int k = 1; k < 31; k++)
                {
                    grow[j, k] = 0;
                }
            }

            tgr7 = Math.Log10(nactu_c1);
            // avht is a limit on thold that can set ich. With a count of 5000 and ktgr 3: (4.9884
            // − 3.6990 − 0.1328) / 1.4614 ≈ 0.7915, so avht ≈ 6.19.
            avht = Math.Pow(10, (coef[15] - tgr7 - coef[17] * (ktgr1 - 1)) / coef[16]);
            ich = 0;
            tgrold = ktgr1;
            tgr = ktgr1;
            // The age 1 row is filled by hand before the loop and gets no growth values.
            i = 1;
            del = 1;
            ht2 = ht[i];
            ht2a = ht2 - coef[24] * Math.Pow(ht2, coef[25]);
            ht1a[i, 1] = del;
            ht1a[i, 2] = ht2;
            ht1a[i, 3] = ht2a;
            ht1a[i, 5] = 10745.7 / (ht2 * Math.Sqrt(fnv1));
            ht1a[i, 6] = nactu_c;
            ht1a[i, 9] = ht2 * coef[49];
            ht1a[i, 15] = fnv1;
            ht1a[i, 18] = ht2 * coef[49];
            ht1a[i, 26] = del;

            // Main yearly loop. fnv1, vn, ff11, tgr, snrn, ich and the running sums from the
            // previous pass feed each year, so the passes must run in order.
            for (int n = 2; n < nt1 + 2; n++)
            {
                ht2 = ht[n];
                double ht1 = ht2;
                double htnext = ht[n + 1];
                // n modulo 5. kpr is 1 on every fifth year (5, 10, …), the years on which the stem
                // count may be cut and FNVOPT is scaled by coef[36].
                double del1 = n - 5 * (n / 5);
                double kpr = 0;
                if (del1 == 0)
                {
                    kpr = 1;
                }
                tgr = tgrold;

                // Dunning returns the spacing percentage snrn and tgr. snrn is passed back in next
                // year, so it persists between fifth years.
                Tuple<double, double> perktup = Dunning(coef, n, kpr, hdom, snrn, tgr, tgrold, ht, nactu_c);

                snrn = perktup.Item1;
                tgr = perktup.Item2;
                del = n;
                double tn = del + 1;
                // nt2 is the number of years since the 1.3 m age; fnv2 stays 0 until it turns
                // positive.
                double nt2 = del - t130;
                // Last year's remaining count fnv1 and vn become this year's start values.
                nactu_c = fnv1;
                vt = vn;
                // ht2a blends two forms by count: plain ht2 at a count of 100 or less, the reduced
                // form at 250 or more, and a linear mix between. At fnv1 = 175 each form gets half
                // weight.
                if (fnv1 <= 100)
                {
                    ht2a = ht2;
                }
                else if (fnv1 <= 250)
                {
                    ht2a = (ht2 - coef[24] * Math.Pow(ht2, coef[25])) * (fnv1 - 100) / 150 + ht2 * (250 - fnv1) / 150;
                }
                else
                {
                    ht2a = ht2 - coef[24] * Math.Pow(ht2, coef[25]);
                }

                // coef[50] is 7. Once height reaches it, ich stays 1 for all later years and the
                // stand moves into the last branch.
                if (ht2 >= coef[50])
                {
                    ich = 1;
                }

                // Every column set here is written again by the common block after the branches.
                if (ht2 <= 1.3)
                {
                    thold = 0;
                    th = 0;
                    ht1a[n, 1] = del;
                    ht1a[n, 2] = ht2;
                    ht1a[n, 3] = ht2a;
                    ht1a[n, 5] = 10745.7 / (ht2 * Math.Sqrt(fnv1));
                    ht1a[n, 6] = nactu_c;
                    ht1a[n, 9] = ht2 * coef[49];
                    ht1a[n, 15] = fnv1;
                    ht1a[n, 18] = ht2 * 0.8;
                    ht1a[n, 24] = del;
                    // Clearing ff11 means no increment is carried out of these years.
                    ff11 = 0;
                }
                else if (ich == 0)
                {
                    if (ht2 <= coef[50])
                    {
                        C = coef[13] * (1 + coef[14] * adj);
                        // th follows a Gompertz-type curve in height, scaled to equal C at 7 m,
                        // where ht2 − 1.3 = 5.7 makes numerator and denominator match.
                        th = C * Math.Exp(-coef[11] * Math.Exp(-coef[12] * (ht2 - 1.3))) / Math.Exp(-coef[11] * Math.Exp(-coef[12] * 5.7));
                        // vt is count·π·(th/200)²; the last-phase line th = 200·√(vt / count / π)
                        // is its inverse.
                        vt = nactu_c * pi * Math.Pow(th / 200, 2);
                        vn = vt;
                        thold = th;

                        // export is 1 up to tgr = a4, then falls by coef[6]·(tgr − a4)^coef[7].
                        if (tgr <= a4)
                        {
                            export = 1;
                        }
                        else
                        {
                            export = 1 - coef[6] * Math.Pow((tgr - a4), coef[7]);
                        }

                        // ff2 is a5 minus the current height, floored at 0, and sets tsex =
                        // coef[8] + coef[9]·√ff2. Above a5, tsex is just coef[8].
                        double ff2 = a5 - ht1;
                        if (ff2 <= 0)
                        {
                            ff2 = 0;
                        }
                        tsex = coef[8] + coef[9] * Math.Sqrt(ff2);
                        double nt3 = tn - t7;
                        // Only in the year before height passes 7 m: ff4 averages the transformed
                        // gain from 5.7 to next year's height over the nt3 years since the 7 m
                        // age. ff11 multiplies that back by nt3, giving the increment added to
                        // vkritg next year.
                        if (htnext > coef[50])
                        {
                            ff4 = (Math.Pow((htnext - 1.3), tsex) - Math.Pow((5.7), tsex)) / nt3;
                            ff11 = nt3 * a3 * export * (coef[10] + coef[5] * ff4);
                        }
                        if (ht2 >= coef[50])
                        {
                            ich = 1;
                        }
                        ommt = 0;
                        theolowv = 0;
                        tgrt = 0;
                        fnv1 = nactu_c;
                        spacing = 107.457 / Math.Sqrt(fnv1);
                        delnontheo = 0;
                    }
                    else if (ht2 > coef[50])
                    {
                        vt = vn + ff11;
                        if (ht2 > coef[50] && ht[n - 1] < coef[50])
                        {
                            vt = vkritg + ff11;
                        }
                        vn = vt;
                        th = 200 * Math.Sqrt(vt / nactu_c / pi);
                        thold = th;
                        if (ht2 > coef[50])
                        {
                            ich = 1;
                        }
                        ommt = 0;
                        theolowv = 0;
                        tgrt = 0;
                        fnv1 = nactu_c;
                        spacing = 107.457 / Math.Sqrt(fnv1);
                        delnontheo = 0;

                        if (tgr <= a4)
                        {
                            export = 1;
                        }
                        else
                        {
                            export = 1 - coef[6] * Math.Pow((tgr - a4), coef[7]);
                        }

                        double ff2 = a5 - ht1;
                        if (ff2 <= 0)
                        {
                            ff2 = 0;
                        }
                        tsex = coef[8] + coef[9] * Math.Sqrt(ff2);
                        ff4 = Math.Pow((htnext - 1.3), tsex) - Math.Pow((ht1 - 1.3), tsex);
                        ff11 = a3 * export * (coef[10] + coef[5] * ff4);
                    }

                    // Because fnv1 was just set to nactu_c, delnontheo and ommt come out 0, vn
                    // stays vt and thold equals th. The value that changes is theolowv,
                    // coef[44]·max(ht2, 4)·th capped at th.
                    if (kpr == 1)
                    {
                        tgr7 = Math.Log10(nactu_c1);
                        if (theolowv > th)
                        {
                            theolowv = th;
                        }
                        delnontheo = nactu_c - fnv1;
                        ommt = delnontheo * pi * Math.Pow((theolowv / 200), 2);
                        vn = vt - ommt;
                        if (vn <= 0)
                        {
                            vn = vt;
                        }
                        thold = 200 * Math.Sqrt(vn / fnv1 / pi);
                        tgr7 = Math.Log10(nactu_c1);
                        if (ht2 > 4)
                        {
                            theolowv = coef[44] * ht2 * th;
                        }
                        else if (ht2 <= 4)
                        {
                            theolowv = coef[44] * 4 * th;
                        }
                        if (theolowv > th)
                        {
                            theolowv = th;
                        }
                        delnontheo = nactu_c - fnv1;
                        ommt = delnontheo * pi * Math.Pow((theolowv / 200), 2);
                        vn = vt - ommt;
                        if (vn <= 0)
                        {
                            vn = vt;
                        }
                        thold = 200 * Math.Sqrt(vn / fnv1 / pi);
                        if (thold > avht && ht2 >= coef[50])
                        {
                            ich = 1;
                        }
                    }
                    // recip is (6.5 − tgr)², which is zero at tgr 6.5; Dunning clamps tgr to
                    // 0.5..6.5.
                    recip = 0;
                    if (tgr <= 6.5)
                    {
                        recip = Math.Pow((6.5 - tgr), 2);
                    }
                    // FNV33 lowers ht2 by a term that falls with height. In this phase it is then
                    // floored at coef[49]·ht2, which is 0.8·ht2.
                    FNV33 = ht2 - (coef[32] + coef[33] * recip + coef[34] * h70) / Math.Pow(ht2, coef[35]);
                    hopt = coef[49] * ht2;
                    if (FNV33 <= hopt)
                    {
                        FNV33 = hopt;
                    }
                    FNVOPT = FNV33;
                    if (kpr == 1)
                    {
                        FNVOPT = coef[36] * FNV33;
                    }
                    // tgrtheo uses the start count, th and FNVOPT. newGrowth uses the remaining
                    // count fnv1, thold and FNV33 with the same exponents, and tgrt is their
                    // difference.
                    tgrtheo = nactu_c * Math.Exp(coef[39]) * Math.Pow(th, coef[37]) * Math.Pow(FNVOPT, coef[38]) / 1000;
                    newGrowth = fnv1 * Math.Exp(coef[39]) * Math.Pow(thold, coef[37]) * Math.Pow(FNV33, coef[38]) / 1000;
                    tgrt = tgrtheo - newGrowth;
                    // When that difference is negative, both values are recomputed with the vt/vn
                    // height-power form used in the last phase.
                    if (tgrt < 0)
                    {
                        tgrtheo = vt * Math.Pow(ht2, coef[40] + coef[41] * del) * Math.Exp(coef[42] + coef[43] * del);
                        newGrowth = vn * Math.Pow(ht2, coef[40] + coef[41] * del) * Math.Exp(coef[42] + coef[43] * del);
                        tgrt = tgrtheo - newGrowth;
                    }
                }
                else
                {
                    // Last phase, from 7 m on. vt grows by last year's ff11; in the crossing year
                    // it restarts from vkritg, so it joins the lower-phase value at 7 m.
                    vt = vn + ff11;
                    if (ht2 > coef[50] && ht[n - 1] < coef[50])
                    {
                        vt = vkritg + ff11;
                    }
                    vn = vt;
                    th = 200 * Math.Sqrt(vt / nactu_c / pi);
                    if (tgr <= a4)
                    {
                        export = 1;
                    }
                    else
                    {
                        export = 1 - coef[6] * Math.Pow((tgr - a4), coef[7]);
                    }

                    double ff2 = a5 - ht1;
                    if (ff2 <= 0)
                    {
                        ff2 = 0;
                    }
                    tsex = coef[8] + coef[9] * Math.Sqrt(ff2);
                    // ff4 is the one-year gain in (height − 1.3)^tsex, and the resulting ff11 is
                    // added to vt next year.
                    ff4 = Math.Pow((htnext - 1.3), tsex) - Math.Pow((ht1 - 1.3), tsex);
                    ff11 = a3 * export * (coef[10] + coef[5] * ff4);
                    fnvv = 107.457 / Math.Sqrt(nactu_c);
                    fnv1 = nactu_c;
                    delnontheo = 0;
                    ommt = 0;
                    thold = th;
                    theolowv = 0;
                    newGrowth = tgrtheo;
                    tgrt = 0;

                    // Fifth-year cut: the target spacing is snrn percent of height, turned into a
                    // count with (107.457 / spacing)². For example, ht2 20 and snrn 19 give a
                    // spacing of 3.8 and about 800 stems.
                    if (kpr == 1)
                    {
                        spacing = ht2 * snrn / 100;
                        double ff3 = coef[20] + coef[21] * h70 + coef[22] * Math.Sqrt(tgr) + coef[23] * del;
                        // thold scales th by ff3·spacing / fnvv + 1 − ff3, where fnvv is the
                        // spacing of the count before the cut.
                        thold = th * (ff3 * spacing / fnvv + 1 - ff3);
                        fnv1 = Math.Pow(107.457 / spacing, 2);
                        // If the target count is not below the current one, nothing is removed and
                        // the year stays uncut.
                        if (fnv1 > nactu_c)
                        {
                            fnv1 = nactu_c;
                            vn = vt;
                            thold = th;
                            theolowv = 0;
                            ommt = 0;
                            delnontheo = 0;
                        }
                        else
                        {
                            ff3 = coef[20] + coef[21] * h70 + coef[22] * Math.Sqrt(tgr) + coef[23] * del;
                            thold = th * (ff3 * spacing / fnvv + 1 - ff3);
                            // Computes the removed count, the remaining vn from the new count and
                            // thold, and the removed ommt as the difference. theolowv, the th-like
                            // value of the removed stems, is set only when both ommt and
                            // delnontheo are positive.
                            delnontheo = nactu_c - fnv1;
                            vn = fnv1 * pi * Math.Pow((thold / 200), 2);
                            ommt = vt - vn;
                            if (ommt > 0 && delnontheo > 0)
                            {
                                theolowv = 200 * Math.Sqrt(ommt / delnontheo / pi);
                            }
                        }
                    }

                    recip = 0;
                    if (tgr <= 6.5)
                    {
                        recip = Math.Pow((6.5 - tgr), 2);
                    }
                    // In this phase FNV33 has no floor and FNVOPT is always scaled by coef[36].
                    FNV33 = ht2 - (coef[32] + coef[33] * recip + coef[34] * h70) / Math.Pow(ht2, coef[35]);
                    FNVOPT = coef[36] * FNV33;
                    tgrtheo = vt * Math.Pow(ht2, coef[40] + coef[41] * del) * Math.Exp(coef[42] + coef[43] * del);
                    newGrowth = vn * Math.Pow(ht2, coef[40] + coef[41] * del) * Math.Exp(coef[42] + coef[43] * del);
                    tgrt = tgrtheo - newGrowth;
                }

                // fnv2 is 0 up to 1.3 m and before the 1.3 m age. Otherwise it is thold plus a
                // term of shape x^(k−1)·e^(−x^k), with x = thold / coef[28] and k = coef[29],
                // scaled by h70 and reduced by coef[30]·tgr.
                if (ht2 <= 1.3 || nt2 <= 0)
                {
                    fnv2 = 0;
                }
                else
                {
                    ht3 = Math.Pow((thold / coef[28]), (coef[29] - 1)) * Math.Exp(-Math.Pow((thold / coef[28]), coef[29]));
                    fnv2 = thold + (coef[31] + coef[26] * Math.Pow(h70, coef[27]) * ht3) * (1 - coef[30] * tgr);
                }
                // fnv3 is spacing as a percent of height, the same measure Dunning computes as
                // spern in the year before 7 m.
                double fnv3 = 100 * spacing / ht2;
                // Running sums: vtotal adds all removals so far to the remaining vn, and growTotal
                // adds all past tgrt to this year's newGrowth.
                tggr += tgrt;
                ommtsum += ommt;
                double vtotal = vn + ommtsum;
                double growTotal = newGrowth + tggr;
                ht1a[n, 1] = del;
                ht1a[n, 2] = ht2;
                ht1a[n, 3] = ht2a;
                ht1a[n, 4] = fnv2;
                ht1a[n, 5] = fnv3;
                ht1a[n, 6] = nactu_c;
                ht1a[n, 7] = vt;
                ht1a[n, 8] = th;
                ht1a[n, 9] = FNVOPT;
                ht1a[n, 10] = tgrtheo;
                ht1a[n, 11] = delnontheo;
                ht1a[n, 12] = ommt;
                ht1a[n, 13] = theolowv;
                ht1a[n, 14] = tgrt;
                ht1a[n, 15] = fnv1;
                ht1a[n, 16] = vn;
                ht1a[n, 17] = thold;
                ht1a[n, 18] = FNV33;
                ht1a[n, 19] = newGrowth;
                ht1a[n, 25] = vtotal;
                ht1a[n, 26] = growTotal;
                ht1a[n, 24] = del;
                ht1a[n, 27] = export;
                // Columns 28 to 30 stay in ht1a only, because grow copies columns 1 to 26.
                ht1a[n, 28] = ff4;
                ht1a[n, 29] = tsex;
                ht1a[n, 30] = ff11;

                // Saved so Dunning can hold tgr unchanged in non-fifth years above 7 m.
                tgrold = tgr;
            }

            mai = 0;
            // Column 20 is the central difference of column 25 over two years, and column 21 is
            // column 25 divided by age; 22 and 23 do the same for column 26. Column 26 at 500 for
            // age 69 and 520 for age 71 gives 10 in column 22 at age 70. Row g + 1 must already be
            // filled by the main loop.
            for (int g = 2; g <= nt; g++)
            {
                del = g;
                ht1a[g, 20] = (ht1a[g + 1, 25] - ht1a[g - 1, 25]) / 2;
                ht1a[g, 21] = ht1a[g, 25] / del;
                ht1a[g, 22] = (ht1a[g + 1, 26] - ht1a[g - 1, 26]) / 2;
                ht1a[g, 23] = ht1a[g, 26] / del;

                // mai keeps column 23 at age 70 and stays 0 if nt is below 70.
                if (del == 70)
                {
                    mai = ht1a[g, 23];
                }
            }
            // Each fifth age cyc goes to grow row cyc / 5, so age 120 lands in row 24, which is
            // the row Hoofd reads as ig 24.
            for (int cyc = 5; cyc <= nt; cyc = cyc + 5)
            {
                int er = cyc / 5;
                for (int p = 1; p <= 26; p++)
                {
                    grow[er, p] = ht1a[cyc, p];
                }
            }

            return new Tuple<double, double[,]>(mai, grow);
        }


        /// <summary>
        /// Returns the spacing percentage spern and tgrnew for age i. sper is Perk's hdom and spern
        /// is last year's result. tgrnew is always recomputed from spern or copied from tgrold
        /// before return.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // While both this year and next are below 7 m, spern is reset to sper.
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }
             
            // In the year before 7 m, spern becomes the count's spacing as a percent of current
            // height. 5000 stems give 107.457/√5000 ≈ 1.52, which is about 23.4 at 6.5 m.
            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                double fnvv = 107.457 / Math.Sqrt(fnv);
                spern = 100 * fnvv / ht[i];
            }

            // tgr = (spern − 10) / 3, clamped to 0.5..6.5, so spern 19 gives 3 and any spern from
            // 29.5 up gives 6.5.
            tgrnew = (spern - 10) / 3;
            if (tgrnew >= 6.5)
            {
              tgrnew = 6.5;
            }

            if (tgrnew <= 0.5)
            {
              tgrnew = 0.5;
            }

            double slope, ageLimit;
            // sper 13 is hdom for ktgr 1. That class uses its own slope and a 30-year limit; all
            // others use coef[19] and 50 years.
            if (sper == 13)
            {
                slope = -0.0353472;
                ageLimit = 30;
            }
            else
            {
                slope = c[19];
                ageLimit = 50;
            }
            // Above 7 m on fifth years, spern is sper plus a linear drift after ageLimit. For
            // example, sper 19 at age 70 gives 19 + 0.0257·20 = 19.514 and tgr ≈ 3.17.
            if (ht[i] > 7 && kpr ==1)
            {
                if (i <= ageLimit)
                {
                    spern = sper;
                }
                else if (i > ageLimit)
                {
                    spern = sper + slope * (i - ageLimit);
                }

                tgrnew = (spern - 10) / 3;
                if (tgrnew >= 6.5)
                {
                    tgrnew = 6.5;
                }

                if (tgrnew <= 0.5)
                {
                    tgrnew = 0.5;
                }
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // Between fifth years above 7 m, tgr is held at last year's value and spern passes
                // through unchanged.
                tgrnew = tgrold;
            }
            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
