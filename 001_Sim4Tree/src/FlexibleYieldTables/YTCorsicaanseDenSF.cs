/*
 * Builds a yield table for one stand as a DataTable and returns only the rows for thinning years.
 * Hoofd takes the site value S from B by nb. Htopt turns S into a yearly top-height curve, the
 * ages at 1.3 m and 7 m, and the height at age 50. Perk then steps the stand from age 1 to nt+1,
 * growing basal area and thinning in each year whose entry in yearsBetweenThinningListAllYears is
 * positive, and fills a 26-column table per year. Before each year's step, Dunning (grade 6 or
 * below) or DunningFG (grade 7) sets the target relative spacing. The parameter vector ps is
 * passed down as A and read by fixed index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FlexibleYieldTables
{
    public class YTCorsicaanseDenSF
    {
     

        /// <summary>
        /// nb must index B (0 to 8), or the array access throws. The thinning list is read by age
        /// from index 1: this method reads up to nt and Perk up to nt+1, so the list needs at least
        /// nt+2 items, and index 0 is never read. Htopt's 252-slot array limits nt to at most 249.
        /// </summary>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
        {
            double mmsID = 200;
            // Read by fixed index in Htopt and Perk (as A) and in Dunning; index 0 is never read,
            // so the meaningful entries start at 1.
            double[] ps = {0, 0.0208852, 2.0262175000, 0.0171167, 2.8602040000, 0.1943869000, 5.2197606,407.0272819,
                15.3929716, 0.0159755 ,22.3679204, 0.5340613,    0.1927750,  0.1459104,  5.2265761,  1.6230632,0.0469713 ,
                                0,  0.5596955,    0,  -0.0977475,    -
                            0.0009470,    0.3227561,    0.3092790 ,   -0.0640379 ,   6.2590171 ,    .3523817 ,    45.0000000,
                            1.6426912,    0.0501015,    1.4843830,    0.6019632,    0.0005872,    1.1640631,    0.0018374 ,
                            0.9906699 ,   1.8915500,    0.8747048,    -2.4834990,   0.6225716,    0.9853904,    0.9305963,
                                0.0000000 ,5000.0000000,    7.0000000, 0.8000000};



            // S = B[nb] is the limit of the height curve in Htopt as age grows large.
            double[] B = { 0, 44.224, 40.204, 35.959, 31.460, 26.672, 21.549, 16.035, 0 };

            // Columns are added by name only, so each has string type, and every rounded number
            // passed to Rows.Add is stored in its string form.
            DataTable dt = new DataTable();
            dt.Clear();
            dt.Columns.Add("mms_id");
            dt.Columns.Add("kbon");
            dt.Columns.Add("ktgr");
            dt.Columns.Add("iage");
            dt.Columns.Add("htop");
            dt.Columns.Add("hdom");
            dt.Columns.Add("ddom");
            dt.Columns.Add("spn");
            dt.Columns.Add("fnv");
            dt.Columns.Add("gv");
            dt.Columns.Add("dv");
            dt.Columns.Add("hgv");
            dt.Columns.Add("vv");
            dt.Columns.Add("fnd");
            dt.Columns.Add("gx");
            dt.Columns.Add("dd");
            dt.Columns.Add("vd");
            dt.Columns.Add("fnnd");
            dt.Columns.Add("gnd");
            dt.Columns.Add("dnd");
            dt.Columns.Add("hnd");
            dt.Columns.Add("vnd");
            dt.Columns.Add("icg");
            dt.Columns.Add("img");
            dt.Columns.Add("icv");
            dt.Columns.Add("imv");
            dt.Columns.Add("t");
            dt.Columns.Add("Gtot");
            dt.Columns.Add("Vtot");
            dt.Columns.Add("deltaD");

            // Both loops run once: N5 is fixed at 3, and d10 equals nb.
            for (int N5 = 3; N5 <= 3; N5++)
            {
                for (int d10 = nb; d10 <= nb; d10++)
                {
                    // nb wordt hier een parameter
                    double S = B[d10];

                    Tuple<double[], double, double, double> t10 = Htopt(ps, S, nt);
                    double[] ht = t10.Item1;
                    double t130 = t10.Item2;
                    double t7 = t10.Item3;
                    double h50 = t10.Item4;


                    // Perk receives N5 as ktgr. With grade 3 the target relative spacing is 3*3+10
                    // = 19, and Dunning, not DunningFG, sets the spacing.
                    Tuple<double, double[,]> t11 = Perk(ps, h50, nt, N5, ht, t130, t7, yearsBetweenThinningListAllYears);
                    double x6 = t11.Item1;
                    double[,] tab = t11.Item2;


                    mmsID++;
                    // tab column k (1 to 26) lands in DataTable column k+3, after mms_id, kbon and
                    // ktgr; z9 fills the last column, deltaD.
                    for (int i = 1; i <= nt; i++)
                    {
                        double icpl = tab[i, 1];
                        double lim1 = tab[i, 2];
                        double pf1 = tab[i, 3];
                        double by9 = tab[i, 4];
                        double bz9 = tab[i, 5];
                        double ca9 = tab[i, 6];
                        double cb9 = tab[i, 7];
                        double cc9 = tab[i, 8];
                        double cd9 = tab[i, 9];
                        double ce9 = tab[i, 10];
                        double cf9 = tab[i, 11];
                        double cg9 = tab[i, 12];
                        double ch9 = tab[i, 13];
                        double ci9 = tab[i, 14];
                        double cj9 = tab[i, 15];
                        double ck9 = tab[i, 16];
                        double cl9 = tab[i, 17];
                        double cm9 = tab[i, 18];
                        double cn9 = tab[i, 19];
                        double co9 = tab[i, 20];
                        double cp9 = tab[i, 21];
                        double cq9 = tab[i, 22];
                        double cr9 = tab[i, 23];
                        double cs9 = tab[i, 24];
                        double ct9 = tab[i, 25];
                        double cu9 = tab[i, 26];
                        // This is read from the following year's row, so tab needs row nt+1. Perk
                        // copies rows 1..nt+1 into the table, so when i equals nt this value is
                        // the year nt+1 column 8 minus year nt column 17.
                        double z9 = tab[i + 1, 8] - tab[i, 17];

                        // Years with a zero entry are still grown in Perk, so their growth carries
                        // forward, but they are not written out.
                        if (yearsBetweenThinningListAllYears[i] > 0)
                        {
                            // mms_id is always written as 24. Rounding varies by column: whole
                            // numbers for stem counts, removals and totals (Math.Round(cn9) with
                            // no digit count rounds to whole), two decimals for the basal-area
                            // increments and deltaD, and one decimal elsewhere.
                            dt.Rows.Add(24, d10, N5, icpl, Math.Round(lim1, 1), Math.Round(pf1, 1), Math.Round(by9, 1), Math.Round(bz9, 1), Math.Round(ca9, 0),  Math.Round(cb9, 1),
                                            Math.Round(cc9, 1), Math.Round(cd9, 1), Math.Round(ce9, 0), Math.Round(cf9, 0), Math.Round(cg9, 1), Math.Round(ch9, 1), Math.Round(ci9, 0), 
                                            Math.Round(cj9, 0), Math.Round(ck9, 1), Math.Round(cl9, 1), Math.Round(cm9, 1), Math.Round(cn9), Math.Round(co9, 2), Math.Round(cp9, 2),
                                            Math.Round(cq9, 1), Math.Round(cr9, 1), Math.Round(cs9, 0),Math.Round(ct9, 1), Math.Round(cu9, 0), Math.Round(z9, 2));
                        }
                    }
                }

    
            }

            return dt;
        }

        /// <summary>
        /// Chapman-Richards curve h(t) = S*(1-exp(-e*t))^(b-c*S), with e, b and c taken from
        /// ps[1..3]. Worked: S = 26.672 gives the exponent 2.0262175-0.0171167*26.672 ≈ 1.5697 and
        /// h50 ≈ 26.672*0.6480^1.5697 ≈ 13.5.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] ps, double S, int nt)
        {
            double b = ps[2];
            double c = ps[3];
            double e = ps[1];

            double aexp = b - c * S;
            double h50 = S * (Math.Pow(1 - (Math.Exp(-e * 50)), aexp));
            // t7 and t130 invert the curve to the ages at which height reaches 7 m and 1.3 m. S
            // must exceed 7, or the logarithm's argument is at most 0 and t7 is not finite.
            double t7 = -Math.Log(1 - (Math.Pow(7 / S, 1 / aexp))) / e;
            double t130 = -Math.Log(1 - (Math.Pow((1.3) / S, 1 / aexp))) / e;
            // Slot 0 stays 0. Perk reads up to ht[nt+2], and at age 1 its look-back ht[age-1]
            // reads this 0.
            double[] ht = new double[252];
            for (var kpl = 1; kpl <= (nt + 2); kpl++)
            {
                // Passing through float is exact for these small integer ages.
                float kpl2 = kpl;
                double h = S * (Math.Pow(1 - (Math.Exp(-e * kpl2)), aexp));
                ht[kpl] = h; // nt+2 items wel nodig
            }

            return new Tuple<double[], double, double, double>(ht, t130, t7, h50);
        }

        /// <summary>
        /// Grows the stand year by year from age 1 to nt+1 and returns the age-50 mean of column 26
        /// (0 when nt &lt; 50) together with the table; row 0 and column 0 stay 0. Growth has three
        /// phases set by the height htg. Up to 1.3 m nothing grows. Up to A[44], basal area follows
        /// a curve that rises to Gmax. Past A[44], basal area grows each year by the x6 computed in
        /// the previous iteration, and thinnings remove stems. ic (remaining basal area), bart
        /// (stems left), x6, spna, tgrold and the running sums carry state from one year to the
        /// next.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] A, double h50, int nt, int ktgr, double[] ht,  double t130, double t7, List<int> yearsBetweenThinningListAllYears)
        {
            double b = 0;
            double e = 0;
            double g = 0;
            double i = 0;
            double l = 0;
            double x7 = 0;

            double x6 = 0;
            double spna = 0;
            double[,] ormtab = new double[260, 28];
            double[,] bs = new double[1260, 28];

            double hgx = 0;
            double yl = 0;

            // Spacing threshold above which the increment factor e falls below 1.
            double x34 = A[10];
            double icpl = 1;

            double ktgrreal = ktgr;

            // Target relative spacing for the grade; Dunning's tgr = (spn-10)/3 is its inverse.
            // Grade 3 gives 19.
            double ndlimit = 3 * ktgrreal + 10;

            double pi = 3.141592653589;
            // Starting stem count; grades 6 and up start with 60% of A[43].
            double fnv = A[43];

            if (ktgr >= 6)
            {
                fnv = 0.6 * A[43];
            }

            double yj = fnv;

            // Limit diameter aex falls as h50 or the stem count rises.
            double aex = A[6] / Math.Sqrt(Math.Sqrt(h50)) + A[7] / Math.Sqrt(yj);

            // This is the basal area of fnv stems at the diameter aex in cm, with pi*(d/200)^2
            // in m2.
            double Gmax = fnv * pi * Math.Pow((aex / 200), 2);
            // bart holds the stems left after the latest thinning; each year starts from it.
            double bart = fnv;

            //c THINNING FROM BELOW
            double ca = 0;
            double cx1 = 0;
            double sumgb4 = 0;
            double sumcja = 0;
            double gb6 = 0;
            double sbg = 0;
            double dbg = 0;
            double ic2 = 0;
            double ic = 0;
            double cja = 0;
            double cx = 0;
            double cb6 = 0;
            double gbq = 0;
            double stbg = 0;
            double gb4 = 0;
            double avsna = 0;

            // This is the triangular spacing in metres for fnv stems per hectare. For example,
            // 2500 stems gives 107.457/50, about 2.15 m.
            double avsa = 107.457 / Math.Sqrt(fnv);
            avsna = 107.457 / Math.Sqrt(bart);

            for (var K4 = 1; K4 <= 251; K4++)
            {
                for (var K6 = 1; K6 <= 27; K6++)
                {
                    bs[K4, K6] = 0;
                }
            }

            for (var K7 = 1; K7 <= 51; K7++)
            {
                for (var K8 = 1; K8 <= 26; K8++)
                {
                    ormtab[K7, K8] = 0;
                }
            }

            // The grade is carried across years, and Dunning holds it between thinnings.
            double tgrold = ktgrreal;
            double tgrnew = ktgrreal;
            int KPL = 1;
            double hgg1 = 1;
            double htg7 = ht[KPL];
            // Row 1 is seeded from the age-1 height; the loop's first pass overwrites all of these
            // cells.
            double blx = htg7 - A[23] * Math.Pow(htg7, A[24]);
            double tbg = blx / htg7;

            // The clamp keeps blx at no less than 85% of height.
            if (tbg <= 0.85)
            {
                tbg = 0.85;
            }

            blx = tbg * htg7;

            bs[KPL, 1] = hgg1;
            bs[KPL, 2] = htg7;
            bs[KPL, 3] = blx;
            bs[KPL, 5] = 10745.7 / (htg7 * Math.Sqrt(bart));
            bs[KPL, 6] = fnv;
            bs[KPL, 9] = htg7 * A[45];
            bs[KPL, 15] = bart;
            bs[KPL, 18] = htg7 * A[45];
            bs[KPL, 26] = hgg1;

            for (var KPL10 = 1; KPL10 <= (nt + 1); KPL10++)
            {
                // htn is next year's height, so ht must hold index nt+2.
                double htg = ht[KPL10];
                double htn = ht[KPL10 + 1];
                int jtho = 0;
                // jtho is 1 only in a thinning year and drives the removal steps below.
                if (yearsBetweenThinningListAllYears[KPL10] > 0)
                {
                    jtho = 1;
                }
                tgrnew = tgrold;
                Tuple<double, double> wachtOpIt;
                // Grades up to 6 use Dunning and grade 7 uses DunningFG. A grade above 7 calls
                // neither, so spna stays 0 and tgrnew equals tgrold.
                if (ktgr <= 6)
                {
                    wachtOpIt = Dunning(A, KPL10, jtho, ndlimit, spna, tgrnew, tgrold, ht, fnv);
                    spna = wachtOpIt.Item1;
                    tgrnew = wachtOpIt.Item2;
                }
                if (ktgr == 7)
                {
                    wachtOpIt = DunningFG(KPL10, jtho, spna, tgrnew, tgrold, ht, fnv);
                    spna = wachtOpIt.Item1;
                    tgrnew = wachtOpIt.Item2;
                }

                hgg1 = KPL10;
                double ages = hgg1 - t130;
                double hgg = hgg1;
                double hggx = hgg1 + 1;

                // fnv becomes the stem count left after last year's thinning, so every year starts
                // with no pending removal.
                fnv = bart;

                // ic2 starts from the remaining basal area; each phase below then sets it.
                ic2 = ic;
                if (fnv <= 100)
                {
                    blx = htg;
                }
                else if (fnv <= 250)
                {
                    blx = (htg - A[23] * Math.Pow(htg, A[24])) * (fnv - 100) / 150 +  htg * (250 - fnv) / 150;
                }
                else
                {
                    blx = htg - A[23] * Math.Pow(htg, A[24]);
                }

                // This unconditional line overwrites the blx chosen by the fnv branches above,
                // so those branches have no effect on the result.
                blx = htg - A[23] * Math.Pow(htg, A[24]);
                tbg = blx / htg;
                if (tbg <= 0.85)
                {
                    tbg = 0.85;
                }

                blx = tbg * htg;

                // Below breast height there is no diameter, and x6 is reset so no increment
                // carries forward.
                if (htg <= 1.3)
                {
                    sbg = 0;
                    gb6 = 0;

                    bs[KPL10, 1] = hgg;
                    bs[KPL10, 2] = htg;
                    bs[KPL10, 3] = blx;
                    bs[KPL10, 5] = 10745.7/(htg * Math.Sqrt(bart));
                    bs[KPL10, 6] = fnv;
                    bs[KPL10, 9] = htg * A[45];

                    bs[KPL10, 15] = bart;
                    bs[KPL10, 18] = htg * A[45];

                    bs[KPL10, 24] = hgg;
                    x6 = 0;
                }
                else if (htg <= A[44])
                {

                    // Here basal area is Gmax times a squared Gompertz-shaped ratio that equals 1
                    // when htg-1.3 is 5.7, so ic2 reaches Gmax at 7 m. gb6 is then the quadratic
                    // mean diameter, 200*sqrt(G/N/pi).
                    gb6 = aex * Math.Pow((htg - 1.3) / 5.7, A[4]);
                    ic2 = Gmax * Math.Pow(Math.Exp(-A[4] * Math.Exp(-A[5] * (htg - 1.3))) /
                                          Math.Exp(-A[4] * Math.Exp(-A[5] * 5.7)), 2);
                    gb6 = 200 * Math.Sqrt(ic2 / fnv / pi);

                    ic = ic2;
                    sbg = gb6;
                    x6 = 0;
                    // The spacing factor e is 1 up to x34 and falls linearly beyond it. Example:
                    // tgrnew 5 gives b = 25 and e = 1-0.0159755*(25-22.368) ≈ 0.958.
                    b = 3 * tgrnew + 10;
                    if (b <= x34)
                    {
                        e = 1;
                    }
                    else
                    {
                        e = 1 - A[9] * (b - x34);
                    }

                    // In this phase g and i measure height and age progress since 7 m (age t7), so
                    // x6 is the increment accumulated since then; the crossing branch adds it to
                    // Gmax. A[12] weights height against age.
                    g = Math.Pow(htn - 1.3, A[11]) - Math.Pow((5.7), A[11]);
                    i = Math.Pow(hggx - t130, A[11]) - Math.Pow((t7 - t130), A[11]);
                    l = A[8] * (A[12] * g + (1 - A[12]) * i);
                    x6 = icpl * e * l;

                    // fnv was set equal to bart at the top of the iteration, so ca is 0, cja is 0,
                    // ic stays ic2 and sbg equals gb6: a thinning year removes nothing in this
                    // phase.
                    if (jtho == 1)
                    {
                        ca = fnv - bart;
                        cja = ca * pi * Math.Pow(dbg / 200, 2);
                        ic = ic2 - cja;
                        if (ic <= 0)
                        {
                            ic = ic2;
                        }

                        sbg = 200 * Math.Sqrt(ic / bart / pi);
                    }

                    // cb6 is a height that depends on age and top height, floored at A[45]*htg.
                    cb6 = (A[31] + A[32] * hgg1) * Math.Pow(htg, A[33] - A[34] * htg);
                    x7 = A[45] * htg;
                    if (cb6 <= x7)
                    {
                        cb6 = x7;
                    }
                    cx = cb6;
                    if (jtho == 1)
                    {
                        cx = A[35] * cb6;
                    }
                    // With no stems removed, the thinning factor on cx is undone.
                    if (ca < 0.001) { cx = cb6; }
                    // Stand totals before (gbq) and after (stbg) removal come from a per-tree
                    // power function of diameter and height, times the stem count, divided by
                    // 1000. gb4 is their difference, the part removed.
                    gbq = fnv * Math.Exp(A[38]) * Math.Pow(gb6, A[36]) * Math.Pow(cx, A[37]) / 1000;
                    stbg = bart * Math.Exp(A[38]) * Math.Pow(sbg, A[36]) * Math.Pow(cb6, A[37]) / 1000;
                    gb4 = gbq - stbg;

                    // A negative difference switches both totals to the basal-area and height
                    // function that the later phase uses.
                    if (gb4 < 0)
                    {

                        gbq = A[39] * Math.Pow(ic2, A[40]) * Math.Pow(htg, A[41] + A[42] * ages);
                        stbg = A[39] * Math.Pow(ic, A[40]) * Math.Pow(htg, A[41] + A[42] * ages);
                        gb4 = gbq - stbg;
                    }

                }
                else if (htg > A[44] && ht[(int)(hgg1 - 1)] < A[44])
                {
                    // First year past A[44]: basal area restarts at Gmax plus the x6 accumulated
                    // up to last year, and the stand is reset to unthinned (bart = fnv, no
                    // removal). From here on, g and i are one-year differences.
                    ic2 = Gmax + x6;
                    ic = ic2;
                    gb6 = 200 * Math.Sqrt(ic2 / fnv / pi);
                    sbg = gb6;
                    cja = 0;
                    dbg = 0;
                    bart = fnv;
                    avsna = 107.457 / Math.Sqrt(bart);
                    ca = 0;
                    b = 3 * tgrnew + 10;
                    if (b <= x34)
                    {
                        e = 1;
                    }
                    else
                    {
                        e = 1 - A[9] * (b - x34);
                    }
                    g = Math.Pow((htn) - 1.3, A[11]) - Math.Pow((htg) - 1.3,
                                                                           A[11]);
                    i = Math.Pow((hggx) - t130, A[11]) -
                        Math.Pow((hggx - 1) - t130, A[11]);
                    l = A[8] * (A[12] * g + (1 - A[12]) * i);

                    x6 = icpl * e * l;

                    // As in the previous phase, ca is 0 here because bart was just set to fnv.
                    if (jtho == 1)
                    {
                        ca = fnv - bart;
                        cja = ca * pi * Math.Pow(dbg / 200, 2);
                        ic = ic2 - cja;
                        if (ic <= 0)
                        {
                            ic = ic2;
                        }

                        sbg = 200 * Math.Sqrt(ic / bart / pi);
                    }
                    cb6 = (A[31] + A[32] * hgg1) * Math.Pow(htg, A[33] - A[34] * htg);
                    x7 = A[45] * htg;
                    if (cb6 <= x7)
                    {
                        cb6 = x7;
                    }
                    cx = cb6;
                    if (jtho == 1)
                    {
                        cx = A[35] * cb6;
                    }
                    if (ca < 0.001) { cx = cb6; }
                    gbq = fnv * Math.Exp(A[38]) * Math.Pow(gb6, A[36]) *
                                 Math.Pow(cx, A[37]) / 1000;
                    stbg = bart * Math.Exp(A[38]) * Math.Pow(sbg, A[36]) *
                           Math.Pow(cb6, A[37]) / 1000;

                    gb4 = gbq - stbg;

                    if (gb4 < 0)
                    {

                        gbq = A[39] * Math.Pow(ic2, A[40]) * Math.Pow(htg, A[41] + A[42] * ages);
                        stbg = A[39] * Math.Pow(ic, A[40]) * Math.Pow(htg, A[41] + A[42] * ages);
                        gb4 = gbq - stbg;
                    }
                }
                else
                {
                    // Last year's increment is added to the remaining basal area; then the next
                    // increment is computed from this year's one-year steps in height and age.
                    ic2 = ic + x6;
                    ic = ic2;

                    gb6 = 200 * Math.Sqrt(ic2 / fnv / pi);

                    b = 3 * tgrnew + 10;
                    if (b <= x34)
                    {
                        e = 1;
                    }
                    else
                    {
                        e = 1 - A[9] * (b - x34);
                    }
                    g = Math.Pow((htn) - 1.3, A[11]) -
                         Math.Pow((htg) - 1.3, A[11]);
                    i = Math.Pow((hggx) - t130, A[11]) -
                        Math.Pow((hggx - 1) - t130, A[11]);
                    l = A[8] * (A[12] * g + (1 - A[12]) * i);


                    x6 = icpl * e * l;
                    // avsa is the spacing before this year's thinning. Stems, removals and
                    // diameters are reset to the no-thinning state, which the block below replaces
                    // in a thinning year.
                    avsa = 107.457 / Math.Sqrt(fnv);
                    bart = fnv;
                    ca = 0;
                    cja = 0;
                    sbg = gb6;
                    dbg = 0;

                    if (jtho == 1)
                    {
                        // spna is spacing as a percent of height, so htg*spna/100 is the target
                        // spacing in metres, and bart follows from spacing = 107.457/sqrt(N).
                        // Example: htg 20 and spna 19 give 3.8 m and bart ≈ 800; from fnv 1000
                        // (avsa ≈ 3.40 m), about 200 stems are removed.
                        avsna = htg * spna / 100;
                        double x2 = A[18] + A[19] * h50 + A[20] * Math.Sqrt(tgrnew) + A[21] * hgg1;

                        // Thinning from below: the mean diameter of the kept trees rises with the
                        // ratio avsna/avsa, weighted by x2 (or by A[22] from grade 7 up), and
                        // never drops below the pre-thinning gb6.
                        sbg = gb6 * (x2 * avsna / avsa + 1 - x2);
                        if (tgrnew >= 7)
                        {
                            sbg = gb6 * (A[22] * avsna / avsa + 1 - A[22]);
                        }

                        if (sbg <= gb6) { sbg = gb6; }

                        bart = Math.Pow(107.457 / avsna, 2);

                        double gmaxThin = 0.90 * fnv;

                        // For grade 7, a thinning that would keep more than 90% of the stems is
                        // skipped, and the year counts as unthinned.
                        if (bart > gmaxThin && ktgr == 7)
                        {
                            bart = fnv;
                            ic = ic2;
                            sbg = gb6;
                            dbg = 0;
                            cja = 0;
                            ca = 0;
                        }
                        else
                        {
                            x2 = A[18] + A[19] * h50 + A[20] * Math.Sqrt(tgrnew) + A[21] * hgg1;

                            sbg = gb6 * (x2 * avsna / avsa + 1 - x2);
                            if (tgrnew >= 7)
                            {
                                sbg = gb6 * (A[22] * avsna / avsa + 1 - A[22]);
                            }

                            if (sbg <= gb6) { sbg = gb6; }
                            // ca is the removed stem count, ic the basal area of bart stems at
                            // diameter sbg, and cja the basal area removed. dbg is the removed
                            // stems' quadratic mean diameter, set only when both cja and ca are
                            // positive and otherwise left at 0 from the reset.
                            ca = fnv - bart;

                            ic = bart * pi * Math.Pow(sbg / 200, 2);

                            cja = ic2 - ic;
                            if (cja > 0 && ca > 0) { dbg = 200 * Math.Sqrt(cja / ca / pi); }
                        }
                    }
                    //c        END OF THINNING FROM BELOW, WITH LARGE REDISTRIBUTION OF STEMS

                    cb6 = (A[31] + A[32] * hgg1) * Math.Pow(htg, A[33] - A[34] * htg);
                    // cx carries the A[35] factor only when stems were removed; the totals below
                    // do not use it.
                    cx = A[35] * cb6;
                    if (ca < 0.001) { cx = cb6; }
                    // In this phase both totals come from basal area and height, and the height
                    // exponent changes with age past breast height.
                    gbq = A[39] * Math.Pow(ic2, A[40]) * Math.Pow(htg, A[41] + A[42] * ages);
                    stbg = A[39] * Math.Pow(ic, A[40]) * Math.Pow(htg, A[41] + A[42] * ages);

                    gb4 = gbq - stbg;
                }
                // dhg1 exceeds 1 only when more than 80 stems remain.
                double dhg1 = 1.0;
                if (bart > 80.0) { dhg1 = bart / 80; }
                // yl is a Weibull-shaped term in sbg/A[27], scaled by h50. yr shrinks with the
                // grade; at 160 stems or fewer it is scaled by sqrt(bart/80-1), which is 0 at 80
                // stems or fewer. Example: bart 120 gives a factor of sqrt(0.5) ≈ 0.71.
                double ht5 = sbg / A[27];

                yl = A[25] * Math.Pow(h50, A[26]) * Math.Pow(ht5, A[28] - 1) * Math.Exp(-Math.Pow(ht5, A[28]));
                double yr = yl * (1 - A[29] * ktgr);
                if (ktgr == 7) { yr = yl * (1 - A[29] * 7); }
                if (bart <= 160) { yr = yr * Math.Sqrt(dhg1 - 1); }
                double htl = sbg + yr;
                double dgl = sbg * A[30];
                // hgx (reported as ddom) is dgl up to 7 m, moves to htl in thirds between 7 and 11
                // m, and above 11 m is htl, or sbg when 80 or fewer stems remain.
                if (htg <= 1.3 || ages <= 0)
                {
                    hgx = 0;
                }
                else if (htg <= 7)
                {
                    hgx = dgl;
                }
                else if (htg <= 9)
                {
                    hgx = (2 * dgl + 1 * htl) / 3;
                }
                else if (htg <= 11)
                {
                    hgx = (1 * dgl + 2 * htl) / 3;
                }
                else if (bart <= 80)
                {

                    hgx = sbg;
                }
                else
                {
                    hgx = htl;

                }

                // Relative spacing after thinning, reported as spn, is the spacing in metres as a
                // percent of height. Example: 800 stems at 20 m give 3.80 m and 19.0.
                avsna = 107.457 / Math.Sqrt(bart);
                double fnd1 = 100 * avsna / htg;

                // Removals accumulate, so gtot and vtot cover everything produced so far: what
                // stands plus everything removed.
                sumgb4 += gb4;
                sumcja += cja;
                double gtot = ic + sumcja;
                double vtot = stbg + sumgb4;

                // The column layout here is what Hoofd reads back by index.
                bs[KPL10, 1] = hgg1;
                bs[KPL10, 2] = htg;
                bs[KPL10, 3] = blx;
                bs[KPL10, 4] = hgx;
                bs[KPL10, 5] = fnd1;
                bs[KPL10, 6] = fnv;
                bs[KPL10, 7] = ic2;
                bs[KPL10, 8] = gb6;
                bs[KPL10, 9] = cx;
                bs[KPL10, 10] = gbq;
                bs[KPL10, 11] = ca;
                bs[KPL10, 12] = cja;
                bs[KPL10, 13] = dbg;
                bs[KPL10, 14] = gb4;
                bs[KPL10, 15] = bart;
                bs[KPL10, 16] = ic;
                bs[KPL10, 17] = sbg;
                bs[KPL10, 18] = cb6;
                bs[KPL10, 19] = stbg;
                bs[KPL10, 25] = gtot;
                bs[KPL10, 26] = vtot;
                bs[KPL10, 24] = hgg1;
                // Column 27 holds next year's increment; it is not copied to the returned table.
                bs[KPL10, 27] = x6;

                // The next year's Dunning call compares against this grade.
                tgrold = tgrnew;
            }

            cx1 = 0;
            // Current increments are two-year central differences halved, and mean increments
            // divide by age. At year 1 the difference reads row 0, which is 0; at nt it reads row
            // nt+1, which the main loop filled.
            for (var it = 1; it <= nt; it++)
            {
                hgg1 = it;
                bs[it, 20] = (bs[it + 1, 25] - bs[it - 1, 25]) / 2;
                bs[it, 21] = bs[it, 25] / hgg1;
                bs[it, 22] = (bs[it + 1, 26] - bs[it - 1, 26]) / 2;
                bs[it, 23] = bs[it, 26] / hgg1;
                // Mean of column 26 at age 50, returned as Item1.
                if (hgg1 == 50) { cx1 = bs[it, 23]; }

            }

            // Only rows 1..nt+1 and columns 1..26 are copied, and ormtab's 260 rows bound nt+1.
            for (var kpls = 1; kpls <= (nt + 1); kpls++)
            {
                for (var ikolg = 1; ikolg <= 26; ikolg++)
                {
                    ormtab[kpls, ikolg] = bs[kpls, ikolg];
                }
            }

            return new Tuple<double, double[,]>(cx1, ormtab);


        }

        /// <summary>
        /// Returns the relative spacing spern (percent of height) and the grade (spern-10)/3 for
        /// age i. sper is the grade's target, spern arrives as last year's value, and kpr is 1 in a
        /// thinning year.
        /// </summary>
        public static Tuple<double,double> Dunning(double[] A, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // c Step 1: decide which spn to use:
            double a3 = 107.457 / Math.Sqrt(fnv);
            // a8 is the current relative spacing of fnv stems.
            double a8 = 100 * a3 / ht[i];
            // Below 7 m the target is used; in the year height passes 7 m, the current spacing is
            // taken. If ht[i] is exactly 7, neither this rule nor the later branches apply, and
            // spern keeps its incoming value.
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }

            if (ht[i] < 7 && ht[i + 1] >= 7) { spern = a8; }


            // c   Step 2: asign new thinning grade
            tgrnew = (spern - 10) / 3;

            // In a thinning year above 7 m, spacing up to age 35 is never narrowed below the
            // current value; after 35 the target rises by A[13] a year. Example: sper 19 at age 40
            // gives 19+0.1459*5 ≈ 19.73.
            if (ht[i]> 7 && kpr == 1)
            {
                if (i <= 35 && a8 >= sper) { spern = a8; }
                else if (i <= 35 && a8 < sper) { spern = sper; }
                else if (i > 35)
                {
                   spern = sper + A[13] * (i - 35);
                }

                // This is the stem count giving spern at this height, from spn =
                // 100*107.457/sqrt(N)/h. It is clamped to at most fnv and at least 80, and spern
                // is recomputed from the clamp; if fnv is below 80, the 80 clamp wins. Example:
                // 19.73 at 20 m gives about 741 stems.
                double volbd108 = Math.Pow(10745.7 / spern/ ht[i],2);
                if (volbd108 > fnv)
                {
                    volbd108 = fnv;
                    double qd18 = Math.Sqrt(volbd108);
                    double a9 = 107.457 / qd18;
                    spern = 100 * a9 / ht[i];
                }
                if (volbd108 < 80)
                {
                    volbd108 = 80.0;
                    double qd18 = Math.Sqrt(volbd108);
                    double a9 = 107.457 / qd18;
                    spern=100*a9/ht[i];
                }
                tgrnew = (spern-10)/3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {

                // Between thinnings above 7 m, the grade is held.
                tgrnew = tgrold;
            }
            
            return new Tuple<double, double>(spern, tgrnew);
            
        }
    

        /// <summary>
        /// Fixed spacing schedule for grade 7: 22 up to age 25, 26 at 30, then 4 more every five
        /// years to 46 at 55, 50 for ages 60-64, 54 for 65-69 and 58 from 70. Ages between the
        /// listed points keep the incoming spern.
        /// </summary>
        public static Tuple<double,double> DunningFG(int i, double kpr, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 25) { spern = 22; }
                else if (i == 30) { spern = 26; }
                else if (i == 35) { spern = 30; }
                else if (i == 40) { spern = 34; }
                else if (i == 45) { spern = 38; }
                else if (i == 50) { spern = 42; }
                else if (i == 55) { spern =46; }
                else if (i >= 60 && i < 65) { spern=50;
                }
                else if (i >= 65 && i < 70) { spern=54;
                }
                else if (i >= 70) { spern=58;
                }

                // If the stem count for that spacing is 89 or less, spacing is reset from 80
                // stems.
                double volbd108 = Math.Pow(10745.7 / spern / ht[i], 2);

                if (volbd108 <= 89.0)
                {
                    volbd108 = 80.0;
                    double qd18 = Math.Sqrt(volbd108);
                    double a9 = 107.457 / qd18;
                    spern = 100*a9/ht[i];
                }

                // With 80 or fewer stems, the spacing comes from fnv and overrides the steps
                // above.
                if (fnv <= 80)
                {
                    double qd18 = Math.Sqrt(fnv);
                    double a9 = 107.457 / qd18;
                    spern = 100 * a9 / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // Between thinnings above 7 m, the grade is held.
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);

        }


    }


}
