/*
 * Builds a yearly growth table for one site class, with thinning in years the caller chooses, and
 * returns it as a DataTable. Hoofd fixes the start at 625 stems and scales the height curve so
 * class nb reaches e[nb] at year 25. It then chains Htopt's heights and threshold years into Perk.
 * Perk runs the basal-area, diameter and volume model year by year, thinning in years whose list
 * entry is positive, and returns every year from 1 to nt. Hoofd adds a rounded row only for those
 * same marked years.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace FlexibleYieldTables
{
    public class YTPopulierBosSF
    {
        /// <summary>
        /// nb picks the class from e (1 to 5 give nonzero targets) and nt is the number of years.
        /// Perk reads the list by year up to index nt + 4, so it needs at least nt + 5 entries, or
        /// List indexing throws ArgumentOutOfRangeException.
        /// </summary>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
        {
            double[] c = { 0, 0.0792991, 1.474476, 0.1395504, 0.1473802, 3.3086647, 7.2415115, 0.9174946, 3.8168994, 3.1055377, 0.3523936, 3.8076667, 0.5217543, 0.0230233, 29.1239557, 0.8324239, 0.5537234, 0.4030508, 1.9824409, 2.6989237, 0.0370773, 29.2339698, 0.3617466, 0.7463977, 1.0175848, 0.3287095, 0, 0, 0, 405.9037125, 18.7182591, -8.613693, 13.4781667, 0.1094051, 1.788649, 1.10597, -3.0719171, 400, 400, 7, 0.860648, 1.0123272, 0.7400628, 0, 1.5327788, 0.8877815, 0.9876775, 1.0087018, 0.9215519, 0.189169, 0.2125694 };
            double[] e = { 0, 31.8, 28.4, 25, 21.6, 18.2, 0, 0, 0 };
            double l_ = 4;
            double m_ = 10000 / Math.Pow(l_, 2);
            c[37] = m_;
            c[38] = m_;
            // Columns are added without a type, so they default to string, and each number added
            // is stored as its string form.
            DataTable tableResults = new DataTable();
            tableResults.Clear();
            tableResults.Columns.Add("mms_id");
            tableResults.Columns.Add("kbon");  //  Bonit.  
            tableResults.Columns.Add("ktgr");  //  Treatm.
            tableResults.Columns.Add("iage");  // 1. Age
            tableResults.Columns.Add("htop");  // 2. Height
            tableResults.Columns.Add("hdom");  // 3. Hm
            tableResults.Columns.Add("ddom");  // 4. d25.12255        
            tableResults.Columns.Add("spn");   // 5. Stem number
            tableResults.Columns.Add("fnv");   // 6. fn-var.5/a = fnv.5 Perk
            tableResults.Columns.Add("gv");    // 7. G - var.2  
            tableResults.Columns.Add("dv");    // 8. d25.12499  
            tableResults.Columns.Add("hgv");   // 9. H-G-var 
            tableResults.Columns.Add("vv");    // 10. V - var.2^4 
            tableResults.Columns.Add("fnd");  // 11. fn-dind.5/a = fnd.5  Perk
            tableResults.Columns.Add("gx");   // 12. G-dind.7 
            tableResults.Columns.Add("dd");    // 13. d25.12904 
            tableResults.Columns.Add("vd");      // 14. V-dind.7^4 
            tableResults.Columns.Add("fnnd");    // 15. fn-nind.5/a nind fnn.5 Perk
            tableResults.Columns.Add("gnd");     // 16. Gnin.8 
            tableResults.Columns.Add("dnd");     // 17. d25.13360 
            tableResults.Columns.Add("hnd");     // 18. H-Gnind.8 
            tableResults.Columns.Add("vnd");     // 19. V-nind.8^4 
            tableResults.Columns.Add("icg");     // 20. I-g=dG6-dG4/P4
            tableResults.Columns.Add("img");     // 21. I-g=IgxCfn.12565 
            tableResults.Columns.Add("icv");     // 22. I-v=dV8-dV6/P6 
            tableResults.Columns.Add("imv");     // 23. I-v=Ivxcfn.13185 
            tableResults.Columns.Add("t");       // 24. source
            tableResults.Columns.Add("Gtot");    // 25. source
            tableResults.Columns.Add("Vtot");    // 26. source
            tableResults.Columns.Add("deltaD");  // 27. source

            for (int s = 1; s <= 1; s++)
            {
                // Both loops run once: t is always nb and s is always 1, and these fill the kbon
                // and ktgr columns.
                for (int t = nb; t <= nb; t++)
                {

                    double x = e[t];

                    double t1 = c[1], t2 = c[2], t3 = 2, t4 = 1.5;
                    // Scale s1 makes the height curve hit x at year 25, since there it gives 1.5 +
                    // (x − 1.5); for nb = 3 that is 25.
                    double s1 = (x - t4) / Math.Pow(1 - Math.Exp(-t1 * (25 - t3)), t2);
                    var resultHtOpt = Htopt(c, s1, nt);
                    double[] b1 = resultHtOpt.Item1;
                    double b2  = resultHtOpt.Item2;
                    double b3  = resultHtOpt.Item3;
                    var results = Perk(c, x, nt, b1, b2, b3, t, yearsBetweenThinningListAllYears);
                    double[,] b4  = results.Item2;
                    for (int j = 1; j <= nt; j++)
                    {
                        double b4j1 = b4[j, 1]; double b4j2 = b4[j, 2]; double b4j3 = b4[j, 3]; double b4j4 = b4[j, 4]; double b4j5 = b4[j, 5]; double b4j6 = b4[j, 6]; double b4j7 = b4[j, 7]; double b4j8 = b4[j, 8]; double b4j9 = b4[j, 9]; double b4j10 = b4[j, 10];
                        double b4j11 = b4[j, 11]; double b4j12 = b4[j, 12]; double b4j13 = b4[j, 13]; double b4j14 = b4[j, 14]; double b4j15 = b4[j, 15]; double b4j16 = b4[j, 16]; double b4j17 = b4[j, 17]; double b4j18 = b4[j, 18]; double b4j19 = b4[j, 19];
                        double b4j20 = b4[j, 20]; double b4j21 = b4[j, 21]; double b4j22 = b4[j, 22]; double b4j23 = b4[j, 23]; double b4j24 = b4[j, 24]; double b4j25 = b4[j, 25]; double b4j26 = b4[j, 26]; double b4j27 = b4[j, 27];
                        // Rows appear only for years the list marks, the same marks that allow
                        // thinning in Perk. The 30 values are the id 25, the class, the treatment
                        // index and Perk columns 1..27 rounded to 0, 1 or 2 decimals.
                        if (yearsBetweenThinningListAllYears[j] > 0)
                            tableResults.Rows.Add(25, t, s, b4j1, Math.Round(b4j2, 1), Math.Round(b4j3, 1), Math.Round(b4j4, 1),
                                Math.Round(b4j5, 1), Math.Round(b4j6, 0), Math.Round(b4j7, 1), Math.Round(b4j8, 1), Math.Round(b4j9, 1),
                                Math.Round(b4j10, 0), Math.Round(b4j11, 0), Math.Round(b4j12, 1), Math.Round(b4j13, 1), Math.Round(b4j14, 0),
                                Math.Round(b4j15, 0), Math.Round(b4j16, 1), Math.Round(b4j17, 1), Math.Round(b4j18, 1), Math.Round(b4j19),
                                Math.Round(b4j20, 2), Math.Round(b4j21, 2), Math.Round(b4j22, 1), Math.Round(b4j23, 1), Math.Round(b4j24, 0),
                                Math.Round(b4j25, 1), Math.Round(b4j26, 0), Math.Round(b4j27, 2));
                    }
                }
            }

            return tableResults;
        }
        /// <summary>
        /// Height curve: 0.75 per year up to 1.5 at year 2, then 1.5 + s·(1 − e^(−c[1](x −
        /// 2)))^c[2]. Also returns the year 1.3 is reached (≈1.733) and the year c[39] is reached.
        /// It writes p[1..nt + 10], so nt must not exceed 241.
        /// </summary>
        public static System.Tuple<double[], double, double> Htopt(double[] c, double s, int nt)
        {
            double b = c[1];
            double e = c[2];
            double g = 2;
            double i = 1.5;
            double l = 1.3 * g / i;
            // The log of a value at or below 0 gives infinity or NaN, which happens when s is not
            // greater than c[39] − 1.5.
            double m = g - Math.Log(1 - Math.Pow((c[39] - i) / s, 1 / e)) / b;
            double[] p = new double[252];
            for (int t = 1; t <= nt + 10; t++)
            {
                // The year is converted to float before the comparison and the powers.
                float x = t;
                double r;
                if (x > g)
                {
                    r = i + s * Math.Pow(1 - Math.Exp(-b * (x - g)), e);
                }
                else
                {
                    r = 1.5 * x / g;
                }
                p[t] = r;
            }
            return new Tuple<double[], double, double>(p, l, m);
        }

        /// <summary>
        /// Returns the mean annual value of column 26 at year 25 and p, whose rows 1..nt copy r
        /// year for year. Thinning years come from the list rather than a fixed five-year cycle.
        /// </summary>
        public static System.Tuple<double, double[,]> Perk(double[] c, double h25, int nt, double[] ht, double t130, double t7, int kbon, List<int> yearsBetweenThinningListAllYears)
        {
            double b = 0;
            double e, g, i;
            double l = 0, m = 0;
            // p allows nt up to 269 and r rows up to 1269, but ht is read up to nt + 5 and Htopt's
            // 252 slots keep nt at most 241.
            double[,] p = new double[270, 28];
            double[,] r = new double[1270, 31];
            double s = 0, t = 0, x = 1;
            double y = c[14];
            double pi = 3.141592653589;
            double @as = c[37];
            double bs = @as;
            // At 625 stems the start diameter is c[6] + 4·c[7]; bu is the basal area those stems
            // carry at that diameter.
            double bt = c[6] + c[7] * Math.Sqrt(10000 / bs);
            double bu = @as * pi * Math.Pow(bt / 200, 2);
            double bv = @as;
            double bw = 0, bx = 0, by = 0, bz = 0, ca = 0, cb = 0, cc = 0, cd = 0, ce = 0, cf = 0, cg = 0, ch = 0, ci = 0, cj = 0, ck = 0, cl = 0;
            double cm = 100 / Math.Sqrt(@as);
            cl = 100 / Math.Sqrt(bv);
            for (int cr = 1; cr <= 253; cr++)
            {
                for (int cs = 1; cs <= 27; cs++)
                {
                    r[cr, cs] = 0;
                }
            }
            for (int ct = 1; ct <= 53; ct++)
            {
                for (int cu = 1; cu <= 26; cu++)
                {
                    p[ct, cu] = 0;
                }
            }

            // cn flips to 1 in the first year height reaches c[39] and stays 1; t later flags the
            // year right after that crossing.
            double cn = 0;
            int co = 1;
            double cp = 1;
            double cq = ht[co];
            r[co, 1] = cp;
            r[co, 2] = cq;
            r[co, 3] = cl;
            r[co, 5] = 10000 / (cq * Math.Sqrt(bv));
            r[co, 6] = @as;
            r[co, 9] = cq;
            r[co, 15] = bv;
            r[co, 18] = cq;
            r[co, 26] = cp;
            // Starting at year 1 recomputes the year-1 row written above; rows run to nt + 4 for
            // the smoothing's forward reads.
            for (int cv = 1; cv <= nt + 4; cv++)
            {
                cq = ht[cv];
                double cw = cq;
                double cx = ht[cv + 1];
                double cy = 0;
                // A positive list entry for year cv marks that year as one that may be thinned.
                if (yearsBetweenThinningListAllYears[cv] > 0)
                {
                    cy = 1;
                }
                cp = cv;
                double cz = cp;
                double da = cp + 1;
                @as = bv;
                cd = ce;
                if (cq >= c[39])
                {
                    cn = 1;
                }
                // With Htopt's heights only year 1 (0.75) falls here, since year 2 is already 1.5;
                // diameters stay zero and no increment carries over.
                if (cq <= 1.3)
                {
                    cb = 0;
                    ca = 0;
                    r[cv, 1] = cp;
                    r[cv, 2] = cq;
                    r[cv, 3] = cl;
                    r[cv, 5] = 10000 / (cq * Math.Sqrt(bv));
                    r[cv, 6] = @as;
                    r[cv, 9] = cq;
                    r[cv, 15] = bv;
                    r[cv, 18] = cq;
                    r[cv, 24] = cp;
                    l = 0;
                }
                else if (cn == 0)
                {
                    ca = bt * Math.Exp(-c[9] * Math.Exp(-c[10] * (cq - 1.3))) / Math.Exp(-c[9] * Math.Exp(-c[10] * (c[39] - 1.3)));
                    cd = @as * pi * Math.Pow(ca / 200, 2);
                    ce = cd;
                    cb = ca;
                    l = 0;
                    // Prepares the first increment once next year passes c[39]; t = 1 tells the
                    // next year to start from bu rather than the running ce.
                    if (cx > c[39])
                    {
                        cm = 100 / Math.Sqrt(@as);
                        m = 100 * cm / c[39];
                        if (m <= y)
                        {
                            b = 1;
                        }
                        else
                        {
                            b = 1 - c[13] * Math.Pow(m - y, c[15]);
                        }

                        e = Math.Pow(cx - 1.3, c[17]) - Math.Pow(c[39] - 1.3, c[17]);
                        g = Math.Pow(da - t130, c[17]) - Math.Pow(t7 - t130, c[17]);
                        // i is the yearly basal-area gain: c[11]·h25^c[12] times a mix, weighted
                        // by c[16], of height progress from c[39] and age progress from year t7.
                        i = c[11] * Math.Pow(h25, c[12]) * (c[16] * e + (1 - c[16]) * g);
                        l = x * b * i;
                        t = 1;
                    }
                    cl = 100 / Math.Sqrt(bv);
                    ch = cq;
                    cg = ch;
                    if (cq > c[39])
                    {
                        ci = c[40] * Math.Pow(cd, c[41]) * Math.Pow(cq, c[42]);
                        cj = c[40] * Math.Pow(ce, c[41]) * Math.Pow(cq, c[42]);
                    }
                    else
                    {
                        // Stand volume from stems, diameter and height; here bv, cb and ch equal
                        // @as, ca and cg, so ck is 0.
                        ci = @as * Math.Exp(c[36]) * Math.Pow(ca, c[34]) * Math.Pow(cg, c[35]) / 1000;
                        cj = bv * Math.Exp(c[36]) * Math.Pow(cb, c[34]) * Math.Pow(ch, c[35]) / 1000;
                        ck = ci - cj;
                    }
                }
                else
                {
                    // Past c[39], the stand grows from its remaining basal area by last year's
                    // increment l. The crossing year uses bu instead, because ce still holds the
                    // height-driven value.
                    cd = ce + l;
                    //'after thinning
                    if (t == 1)
                    {
                        cd = bu + l;
                    }
                    if (t == 1)
                    {
                        t = 0;
                    }
                    ce = cd;
                    // Diameter solved back from basal area per stem.
                    ca = 200 * Math.Sqrt(cd / @as / pi);
                    cm = 100 / Math.Sqrt(@as);
                    // m compares spacing with height; it sets the reduction factor b (above c[14])
                    // and whether a marked year thins (at or below 20.5).
                    m = 100 * cm / cq;
                    if (m <= y)
                    {
                        b = 1;
                    }
                    else
                    {
                        b = 1 - c[13] * Math.Pow(m - y, c[15]);
                    }

                    e = Math.Pow(cx - 1.3, c[17]) - Math.Pow(cw - 1.3, c[17]);
                    g = Math.Pow(da - t130, c[17]) - Math.Pow(cz - t130, c[17]);
                    i = c[11] * Math.Pow(h25, c[12]) * (c[16] * e + (1 - c[16]) * g);
                    // s keeps the unscaled weighted mix for column 29.
                    s = c[16] * e + (1 - c[16]) * g;
                    l = x * b * i;
                    //perkgroei
                    cm = 100 / Math.Sqrt(@as);
                    bv = @as;
                    bw = 0;
                    cf = 0;
                    cb = ca;
                    cc = 0;
                    cj = ci;
                    ck = 0;
                    // In a marked year with m ≤ 20.5, half the stems and half the basal area go:
                    // e.g. 625 stems and cd = 30 leave 312.5 and 15, with bw = 312.5 and cf = 15
                    // removed; otherwise nothing is removed.
                    if (cy == 1)
                    {
                        if (m <= 20.5)
                        {
                            ce = cd / 2;
                            cb = ca;
                            bv = @as / 2;
                            cc = ca;
                            bw = @as - bv;
                            cf = cd - ce;
                        }
                        else
                        {
                            bv = @as;
                            ce = cd;
                            cb = ca;
                            cc = 0;
                            cf = 0;
                            bw = 0;
                        }
                    }
                    ch = cq;
                    cg = ch;
                    // Volume equations use basal area and height for the stand before and after
                    // removal.
                    ci = c[40] * Math.Pow(cd, c[41]) * Math.Pow(cq, c[42]);
                    cj = c[40] * Math.Pow(ce, c[41]) * Math.Pow(cq, c[42]);
                    ck = ci - cj;
                }
                // Columns 3 and 5 use the stems left after removal.
                cl = Math.Sqrt(10000 / bv);
                m = 100 * cl / cq;
                by += ck;
                // Cumulative removals make columns 25 and 26 the totals grown so far, both
                // standing and removed.
                bz += cf;
                double db = ce + bz;
                double dc = cj + by;
                r[cv, 1] = cp;
                r[cv, 2] = cq;
                r[cv, 3] = cl;
                r[cv, 5] = m;
                r[cv, 6] = @as;
                r[cv, 7] = cd;
                r[cv, 8] = ca;
                r[cv, 9] = cg;
                r[cv, 10] = ci;
                r[cv, 11] = bw;
                r[cv, 12] = cf;
                r[cv, 13] = cc;
                r[cv, 14] = ck;
                r[cv, 15] = bv;
                r[cv, 16] = ce;
                r[cv, 17] = cb;
                r[cv, 18] = ch;
                r[cv, 19] = cj;
                r[cv, 25] = db;
                r[cv, 26] = dc;
                r[cv, 24] = cp;
                r[cv, 27] = l;
                r[cv, 28] = b;
                r[cv, 29] = s;
            }
            bx = 0;
            // Starting at dd = 3 makes the six-year term read row 0, which nothing writes, so it
            // stays 0.
            for (int dd = 3; dd <= nt; dd++)
            {
                cp = dd;
                // Smoothed yearly increment: the mean of the 4-year and 6-year central slopes of
                // column 25; column 22 does the same for column 26.
                r[dd, 20] = (r[dd + 2, 25] - r[dd - 2, 25]) / 8 + (r[dd + 3, 25] - r[dd - 3, 25]) / 12;
                r[dd, 21] = r[dd, 25] / cp;
                r[dd, 22] = (r[dd + 2, 26] - r[dd - 2, 26]) / 8 + (r[dd + 3, 26] - r[dd - 3, 26]) / 12;
                r[dd, 23] = r[dd, 26] / cp;
                // Returned scalar: column 26 over age at year 25, or 0 if nt is below 25.
                if (cp == 25)
                {
                    bx = r[dd, 23];
                }
            }
            //naar een 1 jrswaarde
            for (int de = 1; de <= nt; de ++)
            {
                // Copies every year 1..nt unchanged into p; columns 28 and 29 stay behind because
                // p has 28 columns.
                for (int dg = 1; dg <= 27; dg++)
                {
                    p[de, dg] = r[de, dg];
                }
            }
            return new Tuple<double, double[,]>(bx, p);
        }
    }
}
