/*
 * Builds a table of yearly stand values for one height class (nb picks a height at age 70 from
 * tb), with ktgr held at 3. Htopt first turns that height into a height for every age, plus the
 * ages at which height reaches 1.3 and 7. Perk then steps through the ages one at a time. For each
 * year it sets a spacing ratio through Dunning or DunningFG, and it uses Aanwas for the next
 * year's basal-area increment. Perk writes before- and after-thinning values into a
 * numbered-column array. Hoofd copies only the rows for thinning years. Htopt must run before
 * Perk, because Perk reads its heights and threshold ages; every method reads the same 1-based
 * coefficient array c.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace FlexibleYieldTables
{
    public class YTGroveDenSF
    {
        /// <summary>
        /// nb must index tb (0 to 8). Only entries 1 to 5 hold nonzero heights, and Htopt divides
        /// by that height. yearsBetweenThinningListAllYears needs indices up to nt+1, because Perk
        /// reads one year past nt. Every column is added without a type, so the table stores each
        /// rounded number as a string.
        /// </summary>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
        {
            double cnf = 200D;
            // Coefficients are read by position from index 1 upward, and the same array is passed
            // to Htopt, Perk, Aanwas and Dunning. Moving an entry changes every formula that
            // indexes it.
            double[] c = new double[] { 0.0D, 1.5161878D, 2500.5705742D, 22.0800902D, 0.8364276D, 4.1603557D, 221.0695103D, 13.9497601D, 0.0806256D, 20.6000004D, 0.4993765D, 0.0191761D, 12.4432955D, 0.3977449D, 0.1199311D, 5.0421234D, 1.5199854D, 0.0510117D, 0.0D, 0.8371536D, -0.0090595D, -0.1017183D, -0.0038634D, 0.2547108D, 0.0784455D, 0.4966428D, 20.8127561D, -0.1464558D, 40.0D, 1.4411536D, 0.0470802D, 1.3701281D, 0.7185012D, 0.0002751D, 1.1003821D, 0.0006129D, 0.9928049D, 1.82075D, 1.07427D, -2.8904229D, 0.6960283D, 0.9609012D, 0.9092692D, -0.0001416D, 5000.0D, 7.0D, 0.8D, 0.9196697D, 1.0552271D };
            double[] tb = new double[] { 0.0D, 23.8D, 20.8D, 17.8D, 14.8D, 11.8D, 0.0D, 0.0D, 0.0D };
            int ktgr;
            DataTable table = new DataTable();
            table.Clear();
            table.Columns.Add("mms_id");
            table.Columns.Add("kbon");
            table.Columns.Add("ktgr");
            table.Columns.Add("iage");
            table.Columns.Add("htop");
            table.Columns.Add("hdom");
            table.Columns.Add("ddom");
            table.Columns.Add("spn");
            table.Columns.Add("fnv");
            table.Columns.Add("gv");
            table.Columns.Add("dv");
            table.Columns.Add("hgv");
            table.Columns.Add("vv");
            table.Columns.Add("fnd");
            table.Columns.Add("gx");
            table.Columns.Add("dd");
            table.Columns.Add("vd");
            table.Columns.Add("fnnd");
            table.Columns.Add("gnd");
            table.Columns.Add("dnd");
            table.Columns.Add("hnd");
            table.Columns.Add("vnd");
            table.Columns.Add("icg");
            table.Columns.Add("img");
            table.Columns.Add("icv");
            table.Columns.Add("imv");
            table.Columns.Add("t");
            table.Columns.Add("Gtot");
            table.Columns.Add("Vtot");
            table.Columns.Add("deltaD");

            // Both loops run exactly once. With ktgr fixed at 3, Perk always takes the Dunning
            // path and the unreduced starting stem count.
            for (ktgr = 3; ktgr <= 3; ktgr++)
            {
                for (int kbon = nb; kbon <= nb; kbon++)
                {
                    double h70 = tb[kbon];
                    double h70local = h70;
                    // Item4 returns h70 unchanged, so h70local ends up equal to h70.
                    var a = Htopt(c, h70, nt);
                    double[] ht = a.Item1;
                    double t130 = a.Item2;
                    double t7 = a.Item3;
                    h70local = a.Item4;
                    // Perk's first item, the mean volume at age 70, is not used here; only the
                    // array s is read.
                    var b = Perk(
                        c, h70local, nt, ktgr,
                        ht, t130, t7, yearsBetweenThinningListAllYears
                        );
                    double[,] s = b.Item2;
                    cnf++;
                    // Row jj of s holds age jj, so the table's age column equals the loop counter.
                    for (int jj = 1; jj <= nt; jj++)
                    {
                        double iage = s[jj, 1];
                        double htop = s[jj, 2];
                        double hdom = s[jj, 3];
                        double ddom = s[jj, 4];
                        double spn = s[jj, 5];
                        double fnv = s[jj, 6];
                        double gv = s[jj, 7];
                        double dv = s[jj, 8];
                        double hgv = s[jj, 9];
                        double vv = s[jj, 10];
                        double fnd = s[jj, 11];
                        double gx = s[jj, 12];
                        double dd = s[jj, 13];
                        double vd = s[jj, 14];
                        double fnnd = s[jj, 15];
                        double gnd = s[jj, 16];
                        double dnd = s[jj, 17];
                        double hnd = s[jj, 18];
                        double vnd = s[jj, 19];
                        double icg = s[jj, 20];
                        double img = s[jj, 21];
                        double icv = s[jj, 22];
                        double imv = s[jj, 23];
                        double tAge = s[jj, 24];
                        double gtot = s[jj, 25];
                        double vtot = s[jj, 26];
                        // deltaD reads row jj+1 of s, so the last requested age needs one more
                        // filled row; Perk fills s up to nt+1 for this.
                        double deltaD = s[jj + 1, 8] - s[jj, 17];
                        // Only years with a positive list value produce a row. For example, if the
                        // list holds 5 at index 10, age 10 is emitted and ages with 0 are skipped.
                        if (yearsBetweenThinningListAllYears[jj] > 0)
                        {
                            // The leading 24 is a constant id for every row. Math.Round with no
                            // digit count rounds vnd to a whole number, and all of these calls
                            // round midpoints to even.
                            table.Rows.Add(
                                24, kbon, ktgr, iage, Math.Round(htop, 1), Math.Round(hdom, 1),
                                Math.Round(ddom, 1), Math.Round(spn, 1), Math.Round(fnv, 0), Math.Round(gv, 1),
                                Math.Round(dv, 1), Math.Round(hgv, 1), Math.Round(vv, 0), Math.Round(fnd, 0), Math.Round(gx, 1),
                                Math.Round(dd, 1), Math.Round(vd, 0), Math.Round(fnnd, 0), Math.Round(gnd, 1), Math.Round(dnd, 1),
                                Math.Round(hnd, 1), Math.Round(vnd), Math.Round(icg, 2), Math.Round(img, 2), Math.Round(icv, 1),
                                Math.Round(imv, 1), Math.Round(tAge, 0), Math.Round(gtot, 1), Math.Round(vtot, 0), Math.Round(deltaD, 2)
                                );
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Each height comes from a curve through h70 at age 70. At age 70, Math.Pow(age, C2)
        /// equals cT1, so hoogte reduces to exactly cH170. cKH is the positive root chosen to make
        /// that hold. ct130 and ct7 come from solving the same curve for age at heights 1.3 and 7,
        /// using x = A*C4/(1 - A*cKH) and then taking the 1/C2 root.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(
            double[] c, double h70, int nt
            )
        {
            double C2 = c[1];
            double C4 = c[2];
            double C5 = c[3];
            double cT1 = Math.Pow(70.0, C2);
            double cH170 = h70;
            double cKH = cH170 - C5 + Math.Sqrt(Math.Pow(cH170 - C5, 2.0) + 2.0 * C4 * cH170 / cT1);
            double cA = 1.3 / cH170 * (cT1 / (cT1 * cKH + C4));
            double ct130 = Math.Pow(-cA * C4 / (cKH * cA - 1.0), 1.0 / C2);
            cA = 7.0 / cH170 * (cT1 / (cT1 * cKH + C4));
            double ct7 = Math.Pow(-cA * C4 / (cKH * cA - 1.0), 1.0 / C2);
            // Slots 1 to nt+2 are filled and slot 0 stays 0.0, so nt can be at most 249. Perk and
            // Dunning read ht[jj+1] for jj up to nt+1.
            double[] ht = new double[252];
            for (int jj = 1; jj < nt + 3; jj++)
            {
                double age = jj;
                double hoogte = cH170 * Math.Pow(age, C2) * (cKH * cT1 + C4) / (cT1 * (cKH * Math.Pow(age, C2) + C4));
                ht[jj] = hoogte;
            }
            return new Tuple<double[], double, double, double>(ht, ct130, ct7, cH170);
        }


        /// <summary>
        /// The arrays are 1-based, and row 0 stays zero. s allows nt+1 up to 259. The returned
        /// first item is column 23 at age 70, or 0 when nt is below 70.
        /// </summary>
        public static Tuple<double, double[,]> Perk(
            double[] c, double h70, int nt, int ktgr, double[] ht,
            double t130, double t7, List<int> yearsBetweenThinningListAllYears
            )
        {
            double bgInc = 0.0;
            double spern = 0.0;

            double[,] s = new double[260, 27 + 1];
            double[,] t = new double[1260, 27 + 1];

            double VA3 = ktgr;
            // M3 is the spacing ratio matching ktgr, by the same rule 3*tgr+10 that Aanwas uses
            // and that Dunning inverts. For ktgr 3 this gives 19.
            double M3 = 3.0 * VA3 + 10.0;
            double pi = 3.141592653589; 
            // bfd is the running stem count. It starts at c[44] (5000), or at 60% of that for ktgr
            // 6 and above. Basal area is then computed throughout as count*pi*(diameter/200)^2.
            double bfd = c[44];
            if (ktgr >= 6)
            {
                bfd = 0.6 * c[44];
            }
            double bfd1 = bfd;
            // b0 is the diameter at the 7 m point. At ht1 = 7, the formula (ht1-1.3)/5.7 equals 1,
            // so dv = b0. bgx1 is the matching basal area for the starting count.
            double b0 = c[5] + c[6] / Math.Sqrt(bfd1);
            double bgx1 = bfd * pi * Math.Pow((b0 / 200.0), 2.0);
            double bgxt = bfd;
            double fnd = 0.0;
            double H70cur = 0.0;
            double vdCum = 0.0;
            double gxCum = 0.0;
            double dv = 0.0;
            double dnd = 0.0;
            double dd = 0.0;
            double gv = 0.0;
            double gnd = 0.0;
            double gx = 0.0;
            double hgv = 0.0;
            double hnd = 0.0;
            double vv = 0.0;
            double vnd = 0.0;
            double vd = 0.0;
            double tgrold = VA3;
            double tgr = VA3;

            // The loop runs to nt+1, so rows nt+1 and nt+2 of ht are read. That extra row feeds
            // the central differences and Hoofd's deltaD.
            for (int jj = 1; jj < nt + 2; jj++)
            {
                double ht1 = ht[jj];
                double ht2 = ht[jj + 1];
                double kpr = 0.0;
                if (yearsBetweenThinningListAllYears[jj] > 0)
                {
                    kpr = 1.0;
                }
                // thinning rule valid after thinning
                tgr = tgrold;
                // Perk passes bfd before this year's update. A ktgr above 7 calls neither method
                // and keeps last year's spern and tgr.
                if (ktgr <= 6)
                {
                    var xa = Dunning(c, jj, kpr, M3, spern, tgr, tgrold, ht, bfd);
                    spern = xa.Item1;
                    tgr = xa.Item2;
                }
                if (ktgr == 7)
                {
                    var xa = DunningFG(jj, kpr, M3, spern, tgr, tgrold, ht, bfd);
                    spern = xa.Item1;
                    tgr = xa.Item2;
                }
                double bbb = jj;
                // age counts years since reaching 1.3 m, and can be negative early. t0 and t1
                // bracket the current year for Aanwas.
                double age = bbb - t130;
                double t0 = bbb;
                double t1 = bbb + 1.0;
                // Stem count and basal area start from last year's after-thinning values, bgxt and
                // gnd.
                bfd = bgxt;
                gv = gnd;
                double ddd;
                // ddd blends linearly between ht1 and the reduced height for counts between 100
                // and 250. For example, bgxt = 175 weights each form by one half.
                if (bgxt <= 100.0)
                {
                    ddd = ht1;
                }
                else if (bgxt <= 250.0)
                {
                    ddd = (ht1 - c[24] * Math.Pow(ht1, c[25])) * (bgxt - 100.0) / 150.0 + ht1 * (250.0 - bgxt) / 150.0;
                }
                else
                {
                    ddd = ht1 - c[24] * Math.Pow(ht1, c[25]);
                }
                // The three regimes are: below 1.3 m, where all growth values are zero; up to
                // c[45] (7.0), or the first year after crossing it; and established stands. At jj
                // = 1, ht[0] is 0, so any stand above 1.3 m in year 1 takes the middle regime.
                if (ht1 <= 1.3)
                {
                    dnd = 0.0;
                    dv = 0.0;
                    bgInc = 0.0;
                }
                else if (ht1 <= c[45] || ht[jj - 1] < c[45])
                {
                    if (ht1 <= c[45])
                    {
                        // diameter and basal area from the height below 7 m
                        dv = b0 * Math.Pow((ht1 - 1.3) / 5.7, c[4]);
                        gv = bfd * pi * Math.Pow(dv / 200.0, 2.0);
                        gnd = gv;
                        dnd = dv;
                        // Below 7 m, the increment is measured from the 7 m reference: height base
                        // 5.7 = 7 - 1.3, and age base t7 - t130. The first year above 7 m then
                        // adds it to bgx1.
                        bgInc = Aanwas(c, tgr, ht1, ht2, 5.7, t1 - t130, t7 - t130);
                    }
                    else
                    {
                        // first year above 7 m
                        gv = bgx1 + bgInc;
                        gnd = gv;
                        dv = 200.0 * Math.Sqrt(gv / bfd / pi);
                        dnd = dv;
                        gx = 0.0;
                        dd = 0.0;
                        bgxt = bfd;
                        fnd = 0.0;
                        bgInc = Aanwas(c, tgr, ht1, ht2, ht1 - 1.3, t1 - t130, t0 - t130);
                    }
                    if (kpr == 1.0)
                    {
                        fnd = bfd - bgxt;
                        gx = fnd * pi * Math.Pow(dd / 200.0, 2.0);
                        gnd = gv - gx;
                        if (gnd <= 0.0)
                        {
                            gnd = gv;
                        }
                        dnd = 200.0 * Math.Sqrt(gnd / bgxt / pi);
                    }
                    // hnd is floored at c[46]*ht1 (0.8 times the height), so a low fitted value
                    // cannot go below that share of top height.
                    hnd = (c[32] + c[33] * bbb) * Math.Pow(ht1, c[34] - c[35] * ht1);
                    double hmin = c[46] * ht1;
                    if (hnd <= hmin)
                    {
                        hnd = hmin;
                    }
                    hgv = hnd;
                    if (kpr == 1.0)
                    {
                        hgv = c[36] * hnd;
                    }
                    if (fnd < 0.001)
                    {
                        hgv = hnd;
                    }
                    // Volume is stem count times a diameter and height power form. If this gives
                    // more after-thinning volume than total volume, the basal-area form used in
                    // the established regime replaces both values.
                    vv = bfd * Math.Exp(c[39]) * Math.Pow(dv, c[37]) * Math.Pow(hgv, c[38]) / 1000.0;
                    vnd = bgxt * Math.Exp(c[39]) * Math.Pow(dnd, c[37]) * Math.Pow(hnd, c[38]) / 1000.0;
                    vd = vv - vnd;
                    if (vd < 0.0)
                    {
                        vv = c[40] * Math.Pow(gv, c[41]) * Math.Pow(ht1, (c[42] + c[43] * age));
                        vnd = c[40] * Math.Pow(gnd, c[41]) * Math.Pow(ht1, (c[42] + c[43] * age));
                        vd = vv - vnd;
                    }
                }
                else
                {
                    // gv adds last year's bgInc before Aanwas computes the next one, so each
                    // increment takes effect one year later.
                    gv = gnd + bgInc;
                    gnd = gv;
                    dv = 200.0 * Math.Sqrt(gv / bfd / pi);
                    bgInc = Aanwas(c, tgr, ht1, ht2, ht1 - 1.3, t1 - t130, t0 - t130);
                    // afstGem is the mean spacing for the current count. For example, bfd = 2500
                    // gives 107.457/50 = 2.149.
                    double afstGem = 107.457 / Math.Sqrt(bfd);
                    bgxt = bfd;
                    fnd = 0.0;
                    gx = 0.0;
                    dnd = dv;
                    dd = 0.0;
                    if (kpr == 1.0)
                    {
                        double afst = ht1 * spern / 100.0;
                        // fact sets how far the remaining stems' diameter rises above the mean
                        // diameter. After age 85, or at tgr ≥ 7, the constant c[23] replaces fact.
                        // The floor on dnd keeps the remaining diameter from falling below dv.
                        double fact = c[19] + c[20] * h70 + c[21] * Math.Sqrt(tgr) + c[22] * bbb;
                        dnd = dv * (fact * afst / afstGem + 1.0 - fact);
                        if (bbb > 85.0)
                        {
                            dnd = dv * (c[23] * afst / afstGem + 1.0 - c[23]);
                        }
                        if (tgr >= 7.0)
                        {
                            dnd = dv * (c[23] * afst / afstGem + 1.0 - c[23]);
                        }
                        if (dnd <= dv)
                        {
                            dnd = dv;
                        }
                        bgxt = Math.Pow(107.457 / afst, 2.0);
                        // For ktgr 7, a cut of less than 10% of the stems is cancelled, and the
                        // removal values return to zero.
                        if (bgxt > 0.9 * bfd && ktgr == 7)
                        {
                            bgxt = bfd;
                            gnd = gv;
                            dnd = dv;
                            dd = 0.0;
                            gx = 0.0;
                            fnd = 0.0;
                        }
                        else
                        {
                            // fnd is the stem count removed, gnd the basal area left, and gx the
                            // basal area removed. dd keeps its reset value of 0 unless both gx and
                            // fnd are positive.
                            fnd = bfd - bgxt;
                            gnd = bgxt * pi * Math.Pow(dnd / 200.0, 2.0);
                            gx = gv - gnd;
                            if (gx > 0.0 && fnd > 0.0)
                            {
                                dd = 200.0 * Math.Sqrt(gx / fnd / pi);
                            }
                        }
                    }
                    hnd = (c[32] + c[33] * bbb) * Math.Pow(ht1, c[34] - c[35] * ht1);
                    hgv = c[36] * hnd;
                    if (fnd < 0.001)
                    {
                        hgv = hnd;
                    }
                    vv = c[40] * Math.Pow(gv, c[41]) * Math.Pow(ht1, (c[42] + c[43] * age));
                    vnd = c[40] * Math.Pow(gnd, c[41]) * Math.Pow(ht1, (c[42] + c[43] * age));
                    vd = vv - vnd;
                }
                // dominant diameter
                double ddom;
                if (ht1 <= 1.3 || age <= 0.0)
                {
                    ddom = 0.0;
                }
                else if (ht1 <= 7.0)
                {
                    ddom = dnd * c[31];
                }
                else if (bgxt <= 115.0)
                {
                    ddom = dnd;
                }
                else
                {
                    // weib has the Weibull density shape, with scale c[28] and shape c[29]. It
                    // lifts the dominant diameter most near dnd ≈ c[28], scaled by h70 and reduced
                    // as tgr rises.
                    double weib = Math.Pow(dnd / c[28], c[29] - 1.0) * Math.Exp(-Math.Pow(dnd / c[28], c[29]));
                    ddom = dnd + c[26] * Math.Pow(h70, c[27]) * weib * (1.0 - c[30] * tgr);
                }
                // CHG1 is the same spacing-to-height percentage that Dunning computes as chg. Here
                // it comes from the after-thinning count and is stored as spn.
                double whoogte1 = 107.457 / Math.Sqrt(bgxt);
                double CHG1 = 100.0 * whoogte1 / ht1;
                // The running sums of removals make gtot and vtot equal the standing
                // after-thinning values plus everything removed so far.
                vdCum += vd;
                gxCum += gx;
                double gtot = gnd + gxCum;
                double vtot = vnd + vdCum;
                // Columns 1 to 26 match Hoofd's column order. Column 24 repeats the age, and
                // column 27 (bgInc) stays in t, because the copy loop stops at 26.
                t[jj, 1] = bbb;                                              //  leeftijd
                t[jj, 2] = ht1;                                              //  hoogte
                t[jj, 3] = ddd;
                t[jj, 4] = ddom;
                t[jj, 5] = CHG1;
                t[jj, 6] = bfd;
                t[jj, 7] = gv;
                t[jj, 8] = dv;
                t[jj, 9] = hgv;
                t[jj, 10] = vv;
                t[jj, 11] = fnd;
                t[jj, 12] = gx;
                t[jj, 13] = dd;
                t[jj, 14] = vd;
                t[jj, 15] = bgxt;
                t[jj, 16] = gnd;
                t[jj, 17] = dnd;
                t[jj, 18] = hnd;
                t[jj, 19] = vnd;
                t[jj, 25] = gtot;
                t[jj, 26] = vtot;
                t[jj, 24] = bbb;
                t[jj, 27] = bgInc;
                tgrold = tgr;
            }
            H70cur = 0.0;
            // This loop computes central differences of the cumulative totals and the means since
            // age 0. For example, gtot of 10 at age 9 and 14 at age 11 give an icg of 2 at age 10.
            // At jj = 1 the difference uses row 0, which is zero.
            for (int jj = 1; jj < nt + 1; jj++)
            {
                double aa = jj;
                t[jj, 20] = (t[jj + 1, 25] - t[jj - 1, 25]) / 2.0;
                t[jj, 21] = t[jj, 25] / aa;
                t[jj, 22] = (t[jj + 1, 26] - t[jj - 1, 26]) / 2.0;
                t[jj, 23] = t[jj, 26] / aa;
                if (aa == 70.0)
                {
                    H70cur = t[jj, 23];
                }
            }

            // Rows 1 to nt+1 are copied. Row nt+1 has no increment columns, but Hoofd only reads
            // its column 8.
            for (int jj = 1; jj < nt + 2; jj++)
            {
                for (int ik = 1; ik < 26 + 1; ik++)
                {
                    s[jj, ik] = t[jj, ik];
                }
            }
            return new Tuple<double, double[,]>(H70cur, s);
        }

        /// <summary>
        /// The increment is c[7] times a c[13]-weighted mix of a height-power step and an age-power
        /// step, scaled by a spacing reduction.
        /// </summary>
        private static double Aanwas(
            double[] c, double tgr, double h1, double h2,
            double hBase, double tEnd, double tBase
            )
        {
            // There is no reduction while 3*tgr+10 ≤ c[9]. For tgr = 4, sper is 22, and reductie
            // is 1 - 0.0806256*sqrt(1.4) ≈ 0.905.
            double sper = 3.0 * tgr + 10.0;
            double reductie;
            if (sper <= c[9])
            {
                reductie = 1.0;
            }
            else
            {
                reductie = 1.0 - c[8] * Math.Sqrt(sper - c[9]);
            }
            // hdif is clamped at zero above c[12], so the exponent levels off at c[10] for tall
            // stands. At 7 m or below, the exponent is frozen at its 7 m value.
            double hdif = c[12] - h1;
            if (hdif < 0.0)
            {
                hdif = 0.0;
            }
            double expo = c[10] + c[11] * Math.Sqrt(hdif);
            if (h1 <= 7.0)
            {
                expo = c[10] + c[11] * Math.Sqrt(c[12] - 7.0);
            }
            double hgrow = Math.Pow(h2 - 1.3, expo) - Math.Pow(hBase, expo);
            double agrow = Math.Pow(tEnd, expo) - Math.Pow(tBase, expo);
            return reductie * (c[7] * (c[13] * hgrow + (1.0 - c[13]) * agrow));
        }

        /// <summary>
        /// Returns the updated spacing ratio and thinning grade. Heights of exactly 7.0 fall into
        /// neither of the above-7 branches, so those years keep the incoming tgrnew.
        /// </summary>
        public static Tuple<double, double> Dunning(
            double[] c, int i, double kpr, double sper, double spern,
            double tgrnew, double tgrold, double[] ht, double fnv
            )
        {
            //###     initialisatie(default:constant spacing) 
            if (ht[i] < 7.0 & ht[i + 1] < 7.0)
            {
                spern = sper;
            }
            double whoogte1;
            double chg;
            //###     chg-waarde vasthouden bij overgang kleinere dan 7m
            if (ht[i] < 7.0 & ht[i + 1] >= 7.0)
            {
                //###     vasthouden hoofdstamafstand voor overgang boven 7m
                whoogte1 = 107.457 / Math.Sqrt(fnv);
                // In the year that crosses 7 m, spern is taken from the current count and height,
                // so the first thinning starts from the actual spacing.
                spern = 100.0 * whoogte1 / ht[i];
            }
            //###     berekening hoofdstamafstand voor jonge opstanden.
            whoogte1 = 107.457 / Math.Sqrt(fnv);
            chg = 100.0 * whoogte1 / ht[i];
            // Up to year 50, a thinning never sets spern below sper; a stand already wider keeps
            // its own chg. After year 50, spern rises by c[14] per year. For example, i = 60 with
            // sper 19 gives 20.20 and tgr ≈ 3.40.
            if (ht[i] > 7.0 & kpr == 1.0)
            {
                if (i <= 50 & chg >= sper)
                {
                    spern = chg;
                }
                else if (i <= 50 & chg < sper)
                {
                    spern = sper;
                }
                else if (i > 50)
                {
                    spern = sper + c[14] * (i - 50);
                }
                tgrnew = (spern - 10.0) / 3.0;
            }
            if (ht[i] > 7.0 & kpr == 0.0)
            {
                tgrnew = tgrold;
            }
            return new Tuple<double, double>(spern, tgrnew);
        }


        /// <summary>
        /// Works like Dunning but follows a fixed schedule of ratios by year. Years 26 to 59 that
        /// are not multiples of 5 keep the incoming spern.
        /// </summary>
        public static Tuple<double, double> DunningFG(
            int i, double kpr, double sper, double spern,
            double tgrnew, double tgrold, double[] ht, double fnv
            )
        {
            //###     initialisatie(default:constant spacing) 
            if (ht[i] < 7.0 & ht[i + 1] < 7.0)
            {
                spern = sper;
            }
            //###     chg-waarde vasthouden bij overgang kleinere dan 7m
            if (ht[i] < 7.0 & ht[i + 1] >= 7.0)
            {
                //###     vasthouden hoofdstamafstand voor overgang boven 7m
                double whoogte1 = 107.457 / Math.Sqrt(fnv);
                spern = 100 * whoogte1 / ht[i];
            }
            if (ht[i] > 7.0 & kpr == 1.0)
            {
                if (i <= 25)
                {
                    spern = 22.0;
                }
                else if (i == 30)
                {
                    spern = 25.0;
                }
                else if (i == 35)
                {
                    spern = 28.0;
                }
                else if (i == 40)
                {
                    spern = 34.0;
                }
                else if (i == 45)
                {
                    spern = 44.0;
                }
                else if (i == 50)
                {
                    spern = 54.0;
                }
                else if (i == 55)
                {
                    spern = 64.0;
                }
                else if (i >= 60)
                {
                    spern = 64.0;
                }
                // per is the stem count that Perk would derive from this ratio, since 10745.7
                // equals 100*107.457. Below 110 stems, the ratio is reset to the one matching 100
                // stems.
                double per = System.Math.Pow(10745.7 / spern / ht[i], 2.0);
                if (per <= 109.0)
                {
                    per = 100.0;
                    double whoogte1 = 107.457 / Math.Sqrt(per);
                    spern = 100.0 * whoogte1 / ht[i];
                }

                // Once the count is at or below 100, spern follows the current count, so no
                // further stems are scheduled for removal.
                if (fnv <= 100.0)
                {
                    double whoogte1 = 107.457 / Math.Sqrt(fnv);
                    spern = 100 * whoogte1 / ht[i];
                }
                tgrnew = (spern - 10.0) / 3.0;
            }
            if (ht[i] > 7.0 & kpr == 0.0)
            {
                tgrnew = tgrold;
            }
            return new Tuple<double, double>(spern, tgrnew);
        }
    }

}
