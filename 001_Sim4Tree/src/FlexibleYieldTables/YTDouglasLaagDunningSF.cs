/*
 * Builds a year-by-year yield table for one site class. Hoofd picks a site height, Htopt turns it
 * into a height-by-age curve, and Perk steps through the ages one year at a time. Perk grows stand
 * basal area from each year's height gain and, once height passes c[50], cuts the stem count in
 * flagged years to the spacing that Dunning returns. Perk keeps running sums of removed
 * quantities, so cumulative totals and their current and mean annual increments can be derived
 * after the loop. Hoofd then copies the flagged years, rounded, into a DataTable. Age indexes
 * every array from 1, and slot 0 stays zero.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTDouglasLaagDunningSF
    {
        /// <summary>
        /// nb selects the site height and nt is the final age. yearsBetweenThinningListAllYears is
        /// indexed by age: Hoofd reads indexes 1 to nt and Perk reads up to nt + 1, so the list
        /// needs at least nt + 2 entries, and index 0 is never read. A positive entry marks a year
        /// that becomes an output row and, above 7 in height, a thinning step in Perk.
        /// </summary>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
        // nb > boniteitsklasse
        {
            double kterm = 200;
            // Htopt, Perk and Dunning address these coefficients by fixed index, so entries must
            // not be inserted or reordered. c[45] = 5000 is the starting stem count, and c[50] = 7
            // is the height at which Perk switches growth branches.
            double[] c = new double[] { 0, 0.0278023, 3.4406073, 0.0556976, 1.3871659, 10.5167009, 0.1082885, 0.6159996, 0.6754177, 0.1052684, 0.2526945, 3.5821114, 0.3395238, 4.557235, 0.0902477, 4.9884198, 1.4614279, 0.0663809, 0.0037916, 0.0257, 0.9924201, -0.0089923, -0.1207719, -0.0030183, 0.005142, 1.1576993, 199.8510858, -0.7098732, 98.7171046, 1.3585339, 0.0858733, 0, 2.5633049, 0.266335, 0.0138791, 0.4464128, 0.9885108, 1.90053, 0.80726, -2.4324028, 0.66426, 0.0020333, 0.2304051, -0.007572, 0.0561981, 5000, 2644.2014277, -0.6853324, -0.1119094, 0.8, 7, 0.8972909, 1.1883, 10.2070199, 2.2541377, 0, 0.55, 0.0801 };
            // Only indexes 1 to 5 are nonzero. nb = 0 or 6 to 8 passes s = 0 to Htopt, where 7 / s
            // is infinite and every height becomes NaN. nb above 8 throws
            // IndexOutOfRangeException.
            double[] hsite = new double[9] { 0, 41.6123, 38.9313, 36.1377, 33.2207, 30.1678, 0, 0, 0 };

            // nt is raised to at least 100, which keeps age 70 inside the range Perk scans for
            // fntm. Htopt fills ht up to index nt + 2 in a 252-slot array, so nt above 249
            // overflows it.
            if (nt <= 100)
            {
                nt = 100;
            }

            // Columns added by name only default to the string type, so each rounded number is
            // stored as text. The argument order of Rows.Add below must match this column order.
            System.Data.DataTable expParams = new DataTable();
            expParams.Clear();
            expParams.Columns.Add("mms_id");
            expParams.Columns.Add("kbon");
            expParams.Columns.Add("ktgr");
            expParams.Columns.Add("iage");
            expParams.Columns.Add("htop");
            expParams.Columns.Add("hdom");
            expParams.Columns.Add("ddom");
            expParams.Columns.Add("spn");
            expParams.Columns.Add("fnv");
            expParams.Columns.Add("gv");
            expParams.Columns.Add("dv");
            expParams.Columns.Add("hgv");
            expParams.Columns.Add("vv");
            expParams.Columns.Add("fnd");
            expParams.Columns.Add("gx");
            expParams.Columns.Add("dd");
            expParams.Columns.Add("vd");
            expParams.Columns.Add("fnnd");
            expParams.Columns.Add("gnd");
            expParams.Columns.Add("dnd");
            expParams.Columns.Add("hnd");
            expParams.Columns.Add("vnd");
            expParams.Columns.Add("icg");
            expParams.Columns.Add("img");
            expParams.Columns.Add("icv");
            expParams.Columns.Add("imv");
            expParams.Columns.Add("t");
            expParams.Columns.Add("Gtot");
            expParams.Columns.Add("Vtot");
            expParams.Columns.Add("deltaD");

            // Both loops run exactly once, with iter = 3 and bc = nb. iter reaches Perk as ktgr,
            // giving a base relative spacing of 3·3 + 10 = 19.
            for (int iter = 3; iter <= 3; iter++)
            {
                for (int bc = nb; bc <= nb; bc++)
                {
                    double t130 = hsite[bc];
                    // Htopt returns the height curve, the age at 1.3, the height at age 70 and the
                    // age at 7, in that order. Perk receives x as t7 and t130x as t130.
                    var th = Htopt(c, t130, nt);
                    double[] ht = th.Item1;
                    double t130x = th.Item2;
                    double h70 = th.Item3;
                    double x = th.Item4;

                    var td = Perk(c, h70, nt, iter, ht, t130x, x, bc, yearsBetweenThinningListAllYears);
                    double ce = td.Item1;
                    double[,] m = td.Item2;
                    kterm = kterm + 1;

                    for (int isamp = 1; isamp <= nt; isamp++)
                    {
                        double cage = m[isamp, 1];
                        double htop = m[isamp, 2];
                        double ddom = m[isamp, 3];
                        double hdom = m[isamp, 4];
                        double spn = m[isamp, 5];
                        double fnv = m[isamp, 6];
                        double gv = m[isamp, 7];
                        double dv = m[isamp, 8];
                        double hgv = m[isamp, 9];
                        double vv = m[isamp, 10];
                        double fnd = m[isamp, 11];
                        double gx = m[isamp, 12];
                        double dd = m[isamp, 13];
                        double vd = m[isamp, 14];
                        double fnnd = m[isamp, 15];
                        double gnd = m[isamp, 16];
                        double dnd = m[isamp, 17];
                        double hnd = m[isamp, 18];
                        double vnd = m[isamp, 19];
                        double icg = m[isamp, 20];
                        double img = m[isamp, 21];
                        double icv = m[isamp, 22];
                        double imv = m[isamp, 23];
                        double t = m[isamp, 24];
                        double Gtot = m[isamp, 25];
                        double Vtot = m[isamp, 26];
                        double deltaD = m[isamp, 27];

                        // Only ages flagged in the list produce a row; the other ages are
                        // simulated but dropped.
                        if (yearsBetweenThinningListAllYears[isamp] > 0)
                        {
                            // Values are placed in column order. So the local ddom (m column 3,
                            // dx) fills the hdom column, and hdom (m column 4, s) fills ddom.
                            expParams.Rows.Add(32, bc, iter, cage, Math.Round(htop, 1), Math.Round(ddom, 1), Math.Round(hdom, 1), Math.Round(spn, 1), Math.Round(fnv, 0), Math.Round(gv, 1), Math.Round(dv, 1), Math.Round(hgv, 1), Math.Round(vv, 0), Math.Round(fnd, 0), Math.Round(gx, 1), Math.Round(dd, 1), Math.Round(vd, 0), Math.Round(fnnd, 0), Math.Round(gnd, 1), Math.Round(dnd, 1), Math.Round(hnd, 1), Math.Round(vnd), Math.Round(icg, 2), Math.Round(img, 2), Math.Round(icv, 1), Math.Round(imv, 1), Math.Round(t, 0), Math.Round(Gtot, 1), Math.Round(Vtot, 0), Math.Round(deltaD, 2));
                        }
                    }
                }
            }
            return expParams;
        }

        /// <summary>
        /// Above 7 the curve is s·(1 − e^(−p·t))^q, where q falls as s rises. Below 7 it is
        /// 7·e^(−v·t^(−r)) / e^(−v·tb^(−r)), which equals 7 at the age tb where the first curve
        /// reaches 7. Example with s = 41.6123: q ≈ 1.1229, tb ≈ 8.2 and the height at 70 is about
        /// 35.0.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] c, double s, int nt)
        {
            double p = c[1];
            double q = c[2] - c[3] * s;
            double r = c[4];

            double hx70 = s * Math.Pow(1 - Math.Exp(-p * 70), q);

            // Solves s·(1 − e^(−p·tb))^q = 7 for tb. This needs s > 7; s = 7 gives an infinite tb,
            // and smaller s gives NaN.
            double tb = Math.Log(1 - Math.Pow(7 / s, 1 / q)) / -p;
            // Takes the upper curve's slope at tb, divides it by 7 and then by r·tb^(−r−1). The
            // lower curve's relative growth rate at tb then matches the upper one's, so the two
            // join without a kink at 7.
            double vartop = p * q * (s / 7) * Math.Exp(-(p * tb)) * Math.Pow(1 - Math.Exp(-p * tb), q - 1) / (r * Math.Pow(tb, -r - 1));
            double pbotlim = 0.18571428571428572;
            // pbotlim equals 1.3 / 7, so this solves the lower curve for the age at which it
            // reaches 1.3.
            double t130p = Math.Pow(Math.Pow(tb, -r) - (Math.Log(pbotlim) / vartop), -1 / r);

            // Slot 0 stays zero. Two ages past nt are filled because Perk runs to nt + 1 and looks
            // one age ahead.
            double[] ht = new double[252];

            for (int i = 1; i <= nt + 2; i++)
            {
                double index = (float)i;
                double hxp = 7 * Math.Exp(-vartop * Math.Pow(index, -r)) / Math.Exp(-vartop * Math.Pow(tb, -r));
                double hxq = s * Math.Pow(1 - Math.Exp(-p * index), q);
                double hx;
                // The upper curve is used whenever it exceeds 7; otherwise the lower curve gives
                // the juvenile heights.
                if (hxq > 7.0)
                {
                    hx = hxq;
                }
                else
                {
                    hx = hxp;
                }
                ht[i] = hx;

            }

            Tuple<double[], double, double, double> tuple = new Tuple<double[], double, double, double>(ht, t130p, hx70, tb);
            return tuple;
        }

        /// <summary>
        /// Writes one row of t per age ihxx from 1 to nfv + 1. Values carried between years are:
        /// fnv, the stems left after thinning, which become next year's ofv; basv, the remaining
        /// basal area; tg1, the increment computed this year and added next year; lto, set once
        /// height reaches c[50] and never cleared; and the sums accg and accv. Columns 20 to 23 are
        /// filled after the loop from neighbouring rows. The method returns the mean annual
        /// increment of column 26 at age 70, together with rows 1 to nt.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h70, int nt, int ktgr, double[] ht, double t130, double t7, int kbon, List<int> yearsBetweenThinningListAllYears)
        {
            double kp = 0;
            double tg1 = 0;
            double accu = 0;
            double accv = 0;
            double accg = 0;
            double gx;
            double xx = 0;
            double lto = 0;
            double sper = 0;
            double[,] genv = new double[260, 31];
            double[,] t = new double[1260, 31];
            double s;


            double c1 = c[52]; //steilheid van de recta van BAR curve
            double tgrs = c[54]; //begin van de recta van BAR curve
            double tgric = c[53]; //intercept van de rechte van BAR curve


            // For tree for south africa the spacing equals 3 * ktgr + 10 
            double dikte = ktgr;
            // Dunning maps a spacing back to a class through (spacing − 10) / 3, so ktgr 3 gives
            // 19 here and 3 back.
            double sper1 = 3 * dikte + 10;
            double pi = 3.141592653589;
            double ofv = c[45]; // initieel aantal stammen per ha
            // Class 6 starts with 60 % of the stems. Classes 2 and 6 end the year loop at ages 90
            // and 70 instead of nt.
            if (ktgr == 6)
            {
                ofv = 0.6 * c[45];
            }
            double nfv = nt;
            if (ktgr == 2)
            {
                nfv = 90;
            }
            if (ktgr == 6)
            {
                nfv = 70;
            }

            double fnv1 = ofv;
            double fnv = ofv;
            double fv1 = 5000;
            // This is zero when the starting stems equal fv1, as they do with c[45] = 5000 outside
            // class 6. gv1 is then c[13] ≈ 4.557.
            double RDI = (10746 / (21 * Math.Sqrt(fnv1))) - (10746 / (21 * Math.Sqrt(fv1))); //RDI for Sp
            double gv1 = c[13] * (1 + c[14] * RDI);
            // Stem count times π·(gv1/200)². For 5000 stems and gv1 ≈ 4.557 this is about 8.16. It
            // becomes the basal area in the first year above c[50].
            double basv1 = ofv * pi * Math.Pow((gv1 / 200), 2);
            double icg = 0;
            double icv = 0;
            double gvfv = 0;
            double basv = 0;
            double VStand = 0;
            double cs = 0;
            double cd = 0;
            double cm = 0;
            double hnd = 0;
            double vnd = 0;
            double gnd = 0;
            double dnd = 0;
            double fnnd = 0;

            // Both are 107.457 / √stems, so they shrink as the stem count grows; 5000 stems give
            // about 1.52. Their ratio later scales the remaining diameter after a thinning.
            double sperv = 107.457 / Math.Sqrt(ofv);
            double sper2 = 107.457 / Math.Sqrt(fnv);

            for (int i = 1; i <= 251; i++)
            {
                for (int j = 1; j <= 30; j++)
                {
                    t[i, j] = 0;
                }
            }

            for (int i = 1; i <= 51; i++)
            {
                for (int j = 1; j <= 30; j++)
                {
                    genv[i, j] = 0;
                }
            }

            double x = Math.Log10(fnv1);
            // Threshold for icv in the pre-c[50] thinning step. For 5000 stems and ktgr 3 it is
            // about 6.19.
            double RD = Math.Pow(10, (c[15] - x - c[17] * (dikte - 1)) / c[16]);
            double tgr_t = dikte;
            double tgrold = dikte;
            int ihx = 1;
            double hxn = 1;
            double hx = ht[ihx];
            double dx = hx - c[24] * Math.Pow(hx, c[25]);

            // Seeds row 1 before the loop; the first iteration rewrites it.
            t[ihx, 1] = hxn;
            t[ihx, 2] = hx;
            t[ihx, 3] = dx;
            t[ihx, 5] = 10745.7 / (hx * Math.Sqrt(fnv));
            t[ihx, 6] = ofv;
            t[ihx, 9] = hx * c[49]; //Douglas: c[49], Tec: 1.206899674
            t[ihx, 15] = fnv;
            t[ihx, 18] = hx * c[49]; //Douglas: c[49], Tec: 1.206899674; Pine: 0.8; Eucalyptus: 0.82
            t[ihx, 26] = hxn;

            // With class 3, nfv = nt, so the last year simulated is nt + 1. That extra row lets
            // the central differences below reach age nt.
            for (int ihxx = 1; ihxx <= (nfv + 1); ihxx++)
            {
                hx = ht[ihxx];
                double h1 = hx;
                double h2 = ht[ihxx + 1];
                double kpr = 0;

                if (yearsBetweenThinningListAllYears[ihxx] > 0) kpr = 1;

                tgr_t = tgrold;

                // sper1 is the base relative spacing and sper is last year's result. The returned
                // tgr_t drives kp and gx below. tgrold takes this year's value at the end of the
                // iteration.
                var td = Dunning(c, ihxx, kpr, sper1, sper, tgr_t, tgrold, ht, ofv);

                sper = td.Item1;
                tgr_t = td.Item2;

                hxn = ihxx;
                double iage = hxn + 1;
                // agep is the age minus the age at 1.3; s stays zero until agep is positive.
                double agep = hxn - t130;
                // Last year's remaining stems and basal area become this year's starting values,
                // before any thinning.
                ofv = fnv;
                gvfv = basv;
                // Between 100 and 250 stems dx blends the two forms linearly. At 175 stems it is
                // half hx and half hx − c[24]·hx^c[25].
                if (fnv <= 100)
                {
                    dx = hx;
                }
                else if (fnv <= 250)
                {
                    dx = (hx - c[24] * Math.Pow(hx, c[25])) * (fnv - 100) / 150 + hx * (250 - fnv) / 150;
                }
                else
                {
                    dx = hx - c[24] * Math.Pow(hx, c[25]);
                }

                // From this year on, every later year takes the final branch, since lto is never
                // cleared.
                if (hx >= c[50])
                {
                    lto = 1; //Start dominant storey thinning
                }

                //beginning figure 2(a) stand yield curve
                if (hx <= 1.3)
                {
                    // Below 1.3 there is no basal-area growth, so icg and icv are zero and tg1 is
                    // reset.
                    icv = 0;
                    icg = 0;
                    t[ihxx, 1] = hxn;
                    t[ihxx, 2] = hx;
                    t[ihxx, 3] = dx;
                    t[ihxx, 5] = 10745.7 / (hx * Math.Sqrt(fnv));
                    t[ihxx, 6] = ofv;
                    t[ihxx, 9] = hx * c[49]; //Douglas: c[49], Tec: 1.206899674
                    t[ihxx, 15] = fnv;
                    t[ihxx, 18] = hx * .8000000;
                    t[ihxx, 24] = hxn;

                    tg1 = 0;
                }
                else if (lto == 0) // this is the part for yield models before the start of the rotating sigmoid 
                {
                    // Because lto is already 1 at heights of c[50] or more, this branch only sees
                    // heights between 1.3 and c[50], and the stem count stays at ofv.
                    if (hx <= c[50]) //Start of rotating sigmoid:
                    {
                        gv1 = c[13] * (1 + c[14] * RDI);
                        // Gompertz form in height above 1.3, divided by its value at 5.7 above
                        // 1.3, so icg equals gv1 exactly when hx reaches 7.
                        icg = gv1 * Math.Exp(-c[11] * Math.Exp(-c[12] * (hx - 1.3))) / Math.Exp(-c[11] * Math.Exp(-c[12] * 5.7));
                        gvfv = ofv * pi * Math.Pow(icg / 200, 2);
                        basv = gvfv;
                        icv = icg;
                        // kp is 1 up to tgrs and falls beyond it. For tgr_t = 3: 3 − 2.254 =
                        // 0.746, 0.746^0.616 ≈ 0.835, and kp ≈ 1 − 0.108·0.835 ≈ 0.91.
                        if (tgr_t <= tgrs)
                        {
                            kp = 1;
                        }
                        else
                            kp = 1 - c[6] * Math.Pow(tgr_t - tgrs, c[7]);
                        // The clamp keeps the square root real once h1 passes tgric; the exponent
                        // then stays at c[8]. At h1 = 6, dt ≈ 4.21 and xx_t ≈ 0.675 + 0.105·2.05 ≈
                        // 0.891.
                        double dt = tgric - h1;
                        if (dt <= 0)
                        {
                            dt = 0;
                        }
                        double xx_t = c[8] + c[9] * Math.Sqrt(dt);
                        xx = xx_t;
                        double dage = iage - t7;
                        // In the last year below c[50], tg1 covers growth from age t7 (height 7,
                        // i.e. 5.7 above 1.3) up to next year's height. c[10] is counted once per
                        // year of dage, and next year adds tg1 to basv1.
                        if (h2 > c[50])
                        {
                            accu = (Math.Pow(h2 - 1.3, xx_t) - Math.Pow(5.7, xx_t)) / dage;
                            tg1 = dage * c1 * kp * (c[10] + c[5] * accu);
                        }
                        if (hx >= c[50])
                        {
                            lto = 1;
                        }
                        cs = 0;
                        cm = 0;
                        VStand = 0;
                        fnv = ofv;
                        sper2 = 107.457 / Math.Sqrt(fnv);
                        cd = 0;
                    }
                    else if (hx > c[50])// this is the actual sigmoid which starts growing slowly then more rapidly and after that slowly again to the eventual final asymptote
                    {
                        gvfv = basv + tg1;
                        if ((hx > c[50]) && (ht[ihxx - 1] < c[50]))
                        {
                            gvfv = basv1 + tg1;
                        }
                        basv = gvfv;
                        icg = 200 * Math.Sqrt(gvfv / ofv / pi);
                        icv = icg;
                        if (hx > c[50])
                        {
                            lto = 1;
                        }
                        cs = 0;
                        cm = 0;
                        VStand = 0;
                        fnv = ofv;
                        sper2 = 107.457 / Math.Sqrt(fnv);
                        cd = 0;
                        if (tgr_t <= tgrs)
                        {
                            kp = 1;
                        }
                        else
                            kp = 1 - c[6] * Math.Pow(tgr_t - tgrs, c[7]);
                        double dt = tgric - h1;
                        if (dt <= 0)
                        {
                            dt = 0;
                        }
                        double xx_t = c[8] + c[9] * Math.Sqrt(dt);
                        xx = xx_t;
                        accu = Math.Pow(h2 - 1.3, xx_t) - Math.Pow(h1 - 1.3, xx_t);
                        tg1 = c1 * kp * (c[10] + c[5] * accu);
                    }
                    //**consideration of cluster planting
                    if (kpr == 1)
                    {
                        x = Math.Log10(fnv1);

                        if (cm > icg)
                        {
                            cm = icg;
                        }
                        cd = ofv - fnv;
                        cs = cd * pi * Math.Pow(cm / 200, 2);
                        basv = gvfv - cs;
                        if (basv <= 0)
                        {
                            basv = gvfv;
                        }
                        icv = 200 * Math.Sqrt(basv / fnv / pi);
                        x = Math.Log10(fnv1);
                        // cm is c[44]·hx times icg, using 4 for hx when hx is 4 or less, and it is
                        // capped at icg. Since fnv equals ofv here, cd and cs come out zero.
                        if (hx > 4)
                        {
                            cm = c[44] * hx * icg;
                        }
                        else if (hx <= 4)
                        {
                            cm = c[44] * 4 * icg;
                        }

                        if (cm > icg)
                        {
                            cm = icg;
                        }
                        cd = ofv - fnv;
                        cs = cd * pi * Math.Pow(cm / 200, 2);
                        basv = gvfv - cs;
                        if (basv <= 0)
                        {
                            basv = gvfv;
                        }
                        icv = 200 * Math.Sqrt(basv / fnv / pi);
                        //*consideration of cluster planting
                        if (icv > RD && hx >= c[50])
                        {
                            lto = 1;
                        }
                    }

                    //beginning Kashonia st model (line158)
                    gx = 0;
                    // gx grows with the square of how far tgr_t lies below 6.5; tgr_t = 3 gives
                    // 12.25.
                    if (tgr_t <= 6.5)
                    {
                        gx = Math.Pow(6.5 - tgr_t, 2);
                    }
                    hnd = hx - (c[32] + c[33] * gx) + c[34] * h70 / Math.Pow(hx, c[35]);
                    dnd = c[49] * hx; //Douglas: c[49], Tec: 1.206899674
                    // The floor keeps hnd at or above c[49]·hx, which is 0.8·hx.
                    if (hnd <= dnd)
                    {
                        hnd = dnd;
                    }
                    fnnd = hnd;
                    if (kpr == 1)
                    {
                        fnnd = c[36] * hnd;
                    }
                    // gnd and vnd apply one per-tree power law in diameter and height, times stem
                    // count, over 1000. gnd uses the starting stems with icg, and vnd the
                    // remaining stems with icv. Their difference VStand feeds the running total
                    // accv.
                    gnd = ofv * Math.Exp(c[39]) * Math.Pow(icg, c[37]) * Math.Pow(fnnd, c[38]) / 1000;
                    vnd = fnv * Math.Exp(c[39]) * Math.Pow(icv, c[37]) * Math.Pow(hnd, c[38]) / 1000;
                    VStand = gnd - vnd;
                    // If the power-law difference is negative, both values are recomputed from
                    // basal area times an age-dependent height factor, the form used above c[50].
                    if (VStand < 0)
                    {
                        gnd = gvfv * Math.Pow(hx, c[40] + c[41] * hxn) * Math.Exp(c[42] + c[43] * hxn);
                        vnd = basv * Math.Pow(hx, c[40] + c[41] * hxn) * Math.Exp(c[42] + c[43] * hxn);
                        VStand = gnd - vnd;
                    }
                }
                else
                {
                    // Adds last year's increment tg1 to last year's remaining basal area. In the
                    // first year above c[50] it starts from basv1 instead.
                    gvfv = basv + tg1;
                    if ((hx > c[50]) && (ht[ihxx - 1] < c[50]))
                    {
                        gvfv = basv1 + tg1;
                    }
                    basv = gvfv;
                    icg = 200 * Math.Sqrt(gvfv / ofv / pi);
                    if (tgr_t <= tgrs)
                    {
                        kp = 1;
                    }
                    else
                        kp = 1 - c[6] * Math.Pow(tgr_t - tgrs, c[7]);
                    double dt = tgric - h1;
                    if (dt <= 0)
                    {
                        dt = 0;
                    }
                    double xx_t = c[8] + c[9] * Math.Sqrt(dt);
                    xx = xx_t;
                    // This year's gain in (h − 1.3)^xx_t sets the increment added next year. For
                    // example, with xx_t = 0.8 and h going from 15 to 15.5, accu ≈ 8.353 − 8.117 ≈
                    // 0.236, and tg1 ≈ 1.188·kp·(0.253 + 10.517·0.236) ≈ 3.25·kp.
                    accu = Math.Pow(h2 - 1.3, xx_t) - Math.Pow(h1 - 1.3, xx_t);
                    tg1 = c1 * kp * (c[10] + c[5] * accu);
                    sperv = 107.457 / Math.Sqrt(ofv);
                    fnv = ofv;

                    cd = 0;
                    cs = 0;
                    icv = icg;
                    cm = 0;
                    vnd = gnd;
                    VStand = 0;
                    if (kpr == 1)
                    {
                        // sper is a percentage of height, so the absolute spacing is hx·sper/100.
                        // Inverting 107.457/√stems then gives the target count. Example: hx = 20
                        // and sper = 19 give sper2 = 3.8 and fnv ≈ 800.
                        sper2 = hx * sper / 100;
                        double c215 = c[20] + c[21] * h70 + c[22] * Math.Sqrt(tgr_t) + c[23] * hxn;
                        icv = icg * (c215 * sper2 / sperv + 1 - c215);
                        fnv = Math.Pow(107.457 / sper2, 2);
                        // A target above the current count means no thinning this year, so the
                        // unthinned values are restored.
                        if (fnv > ofv)
                        {
                            fnv = ofv;
                            basv = gvfv;
                            icv = icg;
                            cm = 0;
                            cs = 0;
                            cd = 0;
                        }
                        else
                        {
                            c215 = c[20] + c[21] * h70 + c[22] * Math.Sqrt(tgr_t) + c[23] * hxn;
                            // c215 weights the ratio of new to old spacing, so a ratio of 1 leaves
                            // icv equal to icg.
                            icv = icg * (c215 * sper2 / sperv + 1 - c215);
                            cd = ofv - fnv;
                            // Remaining basal area comes from fnv trees of diameter icv, and the
                            // rest of gvfv is the removed share cs. cm is the diameter cd removed
                            // trees would need to carry cs, and it is set only when both are
                            // positive.
                            basv = fnv * pi * Math.Pow(icv / 200, 2);
                            cs = gvfv - basv;
                            if (cs > 0 && cd > 0)
                            {
                                cm = 200 * Math.Sqrt(cs / cd / pi);
                            }
                        }
                    }

                    gx = 0;
                    if (tgr_t <= 6.5)
                    {
                        gx = Math.Pow(6.5 - tgr_t, 2);
                    }
                    //continue Kashonia st model
                    hnd = hx - (c[32] + c[33] * gx + c[34] * h70) / Math.Pow(hx, c[35]);
                    fnnd = c[36] * hnd;
                    // In this branch gnd and vnd are basal area times a height power whose
                    // exponent and factor change with age hxn.
                    gnd = gvfv * Math.Pow(hx, c[40] + c[41] * hxn) * Math.Exp(c[42] + c[43] * hxn);
                    vnd = basv * Math.Pow(hx, c[40] + c[41] * hxn) * Math.Exp(c[42] + c[43] * hxn);
                    VStand = gnd - vnd;
                }

                if (hx <= 1.3 || agep <= 0)
                {
                    s = 0;
                }
                else
                {
                    // vl is a Weibull-shaped function of icv with scale c[28] and shape c[29].
                    // Scaled by c[26]·h70^c[27], it is added to icv, reduced by c[30] per unit of
                    // tgr_t.
                    double vl = Math.Pow((icv / c[28]), (c[29] - 1)) * Math.Exp(-Math.Pow(icv / c[28], c[29]));
                    s = icv + (c[31] + c[26] * Math.Pow(h70, c[27]) * vl) * (1 - c[30] * tgr_t);
                }
                // Relative spacing as a percentage of height. In a year without thinning above
                // c[50], sper2 keeps its last value.
                double sper_t = 100 * sper2 / hx;

                // The sums make gtot and vtot cumulative: removed basal area is added back to the
                // remaining basal area, and summed VStand is added to vnd.
                accv = accv + VStand;
                accg = accg + cs;
                double gtot = basv + accg;
                double vtot = vnd + accv;

                t[ihxx, 1] = hxn;
                t[ihxx, 2] = hx;
                t[ihxx, 3] = dx;
                t[ihxx, 4] = s;
                t[ihxx, 5] = sper_t;
                t[ihxx, 6] = ofv;
                t[ihxx, 7] = gvfv;
                t[ihxx, 8] = icg;
                t[ihxx, 9] = fnnd;
                t[ihxx, 10] = gnd;
                t[ihxx, 11] = cd;
                t[ihxx, 12] = cs;
                t[ihxx, 13] = cm;
                t[ihxx, 14] = VStand;
                t[ihxx, 15] = fnv;
                t[ihxx, 16] = basv;
                t[ihxx, 17] = icv;
                t[ihxx, 18] = hnd;
                t[ihxx, 19] = vnd;
                t[ihxx, 25] = gtot;
                t[ihxx, 26] = vtot;
                t[ihxx, 24] = hxn;
                t[ihxx, 27] = kp;
                t[ihxx, 28] = accu;
                t[ihxx, 29] = xx;
                t[ihxx, 30] = tg1;

                // Read by next year's Dunning call, which returns it unchanged in unflagged years
                // above 7.
                tgrold = tgr_t;
            }  //Eind van de loop for indices

            double fntm = 0;
            for (int i = 1; i <= nt; i++)
            {
                hxn = i;
                // Column 20 is the central difference of gtot and column 21 is gtot per year of
                // age; columns 22 and 23 do the same for vtot. At i = 1 the lower neighbour is the
                // all-zero row 0, and at i = nt the upper neighbour is the extra year nt + 1.
                t[i, 20] = (t[i + 1, 25] - t[i - 1, 25]) / 2;

                t[i, 21] = t[i, 25] / hxn;
                t[i, 22] = (t[i + 1, 26] - t[i - 1, 26]) / 2;
                t[i, 23] = t[i, 26] / hxn;

                // fntm stays 0 if nt is below 70.
                if (hxn == 70)
                {
                    fntm = t[i, 23];
                }
            }

            // The extra year nt + 1 is not copied; it existed only for the differences above.
            for (int i = 1; i <= nt; i++)
            {
                for (int j = 1; j <= 26; j++)
                {
                    genv[i, j] = t[i, j];
                }
            }

            return new Tuple<double, double[,]>(fntm, genv);
        }

        /// <summary>
        /// Returns the relative spacing, as a percentage of height, and the class value for year i.
        /// sper is the base spacing and spern is the previous result. Below 7 the base is used. In
        /// the year height crosses 7, the spacing comes from the current stems. Above 7, flagged
        /// years use the base, widened linearly after eastage, and unflagged years keep tgrold.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // A height of exactly 7 fails every test in this method, so the incoming spern passes
            // through.
            if ((ht[i]) < 7 && (ht[i + 1]) < 7)
            {
                spern = sper;
            }

            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                double sper2 = 107.457 / Math.Sqrt(fnv);
                // Example: 5000 stems at ht[i] = 6.5 give 100·1.52/6.5 ≈ 23.4.
                spern = 100 * sper2 / ht[i];
            }

            // Inverse of spacing = 3·class + 10, clamped to 0.5–6.5. spern = 19 gives 3, 29.5 or
            // more gives 6.5, and 11.5 or less gives 0.5.
            tgrnew = (spern - 10) / 3;
            if (tgrnew >= 6.5)
            {
                tgrnew = 6.5;
            }
            if (tgrnew <= .5)
            {
                tgrnew = 0.5;
            }

            double beta;
            double eastage;

            // Exact equality selects base spacing 13, which is class 1 under 3·class + 10.
            if (sper == 13)
            {
                beta = -.0353472;
                eastage = 30;
            }
            else
            {
                beta = c[19];
                eastage = 50;
            }

            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= eastage)
                {
                    spern = sper;
                }
                else if (i > eastage)
                {
                    // Example: base 19 at age 60 with beta = c[19] = 0.0257 gives 19 + 0.0257·10 ≈
                    // 19.26 and a class of about 3.09.
                    spern = sper + beta * (i - eastage);
                }

                tgrnew = (spern - 10) / 3;
                if (tgrnew >= 6.5)
                {
                    tgrnew = 6.5;
                }
                if (tgrnew <= .5)
                {
                    tgrnew = 0.5;
                }
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // The returned spacing is the incoming spern, unchanged.
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
