/*
 * Builds a yield table for one height class by simulating a stand year by year from a fixed
 * coefficient table. Hoofd takes the height at age 70 from eArray, and Htopt turns it into a
 * yearly height curve plus the ages at which that curve reaches 1.3 m and 7 m. Perk uses those to
 * grow stem count, diameter, basal area and volume through a below-1.3 m phase, a young phase, a
 * transition year and a main phase. In each thinning year flagged in the shared list, Perk asks
 * Dunning or DunningFG for a spacing percent and removes stems to match it, then derives
 * increments from running totals. Hoofd copies only the flagged years into a DataTable with
 * rounded values.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTBeukSF
    {
        #region Main
        /// <summary>
        /// Builds one table for height class nb over nt years. nb must index eArray. nt must stay
        /// at or below 249 because Htopt fills heights up to nt+2 in a 252-slot array. The list
        /// needs at least nt+2 entries because Perk reads it up to index nt+1.
        /// </summary>
        public static DataTable Hoofd(
            int nb, int nt,
            List<int> yearsBetweenThinningListAllYears)
        {
            // Coefficients are read by fixed index in Htopt, Perk and Dunning, and index 0 is not
            // read. Inserting or reordering entries shifts every lookup.
            double[] aArray = {   0,
                                  1.2165358,
                                  5653.0980075,
                                  14.2701281,
                                  0.8468742,
                                  1.9650867,
                                  267.4222918,
                                  40.0220673,
                                  0.0807058,
                                  17.6031715,
                                  0.3446928,
                                  0,
                                  10,
                                  0.2658183,
                                  0.099084,
                                  5.1934114,
                                  1.6736353,
                                  0.0565983,
                                  0,
                                  0.597972,
                                  0,
                                  -0.1436029,
                                  0,
                                  0.2869521,
                                  0.0057763,
                                  1.1536504,
                                  32.5103544,
                                  -0.1804595,
                                  70, 1.3291062,
                                  0.0875827,
                                  1.5330563,
                                  0.6008949,
                                  0.0002056,
                                  1.167381,
                                  0.0011056,
                                  0.9974318,
                                  1.8611609,
                                  1.0431304,
                                  -3.0535845,
                                  0.7576372,
                                  0.955051,
                                  0.8425764,
                                  0.0001368,
                                  5000,
                                  7,
                                  0.8 };
            // Height at age 70, selected by nb.
            double[] eArray = new double[] { 0, 28.8, 25.2, 21.6, 18, 14.4, 0, 0, 0 };

            // Columns are added by name only, so each gets the default string type and the numbers
            // passed to Rows.Add are stored as text.
            DataTable k = new DataTable();
            k.Clear();
            k.Columns.Add("mms_id");
            k.Columns.Add("kbon");
            k.Columns.Add("ktgr");
            k.Columns.Add("iage");
            k.Columns.Add("htop");
            k.Columns.Add("hdom");
            k.Columns.Add("ddom");
            k.Columns.Add("spn");
            k.Columns.Add("fnv");
            k.Columns.Add("gv");
            k.Columns.Add("dv");
            k.Columns.Add("hgv");
            k.Columns.Add("vv");
            k.Columns.Add("fnd");
            k.Columns.Add("gx");
            k.Columns.Add("dd");
            k.Columns.Add("vd");
            k.Columns.Add("fnnd");
            k.Columns.Add("gnd");
            k.Columns.Add("dnd");
            k.Columns.Add("hnd");
            k.Columns.Add("vnd");
            k.Columns.Add("icg");
            k.Columns.Add("img");
            k.Columns.Add("icv");
            k.Columns.Add("imv");
            k.Columns.Add("t");
            k.Columns.Add("Gtot");
            k.Columns.Add("Vtot");
            k.Columns.Add("deltaD");

            // Runs once with i = 3, which is passed to Perk as ktgr and written to the ktgr
            // column. The inner loop likewise runs once, with l = nb.
            for (int i = 3; i <= 3; i++)
            {
                for (int l = nb; l <= nb; l++)
                {
                    double h70 = Convert.ToDouble(eArray[l]);
                    double h70c = h70;

                    // Htopt must run first because Perk needs its height array and the ages t1 and
                    // t7. Item4 is h70 returned unchanged.
                    Tuple<double[], double, double, double> ht_t1_t7_h70c = Htopt(aArray, h70, nt);
                    double[] ht = ht_t1_t7_h70c.Item1;
                    double t1 = ht_t1_t7_h70c.Item2;
                    double t7 = ht_t1_t7_h70c.Item3;
                    h70c = ht_t1_t7_h70c.Item4;

                    // yv rows 1..nt+1 hold the simulated years. The first tuple item, the mean
                    // volume increment at age 70, is not used here.
                    Tuple<double, double[,]> lh70c_yv = Perk(aArray, h70c, nt, i, ht, t1, t7, yearsBetweenThinningListAllYears);
                    double[,] yv = lh70c_yv.Item2;
                    for (int j = 1; j <= nt; j++)
                    {
                        double iage = yv[j, 1];
                        double htop = yv[j, 2];
                        double hdom = yv[j, 3];
                        double ddom = yv[j, 4];
                        double spn = yv[j, 5];
                        double fnv = yv[j, 6];
                        double gv = yv[j, 7];
                        double dv = yv[j, 8];
                        double hgv = yv[j, 9];
                        double vv = yv[j, 10];
                        double fnd = yv[j, 11];
                        double gx = yv[j, 12];
                        double dd = yv[j, 13];
                        double vd = yv[j, 14];
                        double fnnd = yv[j, 15];
                        double gnd = yv[j, 16];
                        double dnd = yv[j, 17];
                        double hnd = yv[j, 18];
                        double vnd = yv[j, 19];
                        double icg = yv[j, 20];
                        double img = yv[j, 21];
                        double icv = yv[j, 22];
                        double imv = yv[j, 23];
                        double t = yv[j, 24];
                        double gtot = yv[j, 25];
                        double vtot = yv[j, 26];
                        // Next year's dv, before any thinning, minus this year's dnd, after
                        // thinning, gives the diameter change across one year. Reading row j+1 is
                        // why Perk simulates one year beyond nt.
                        double deltaiage = yv[j + 1, 8] - yv[j, 17];
                        // Only years with a positive entry produce output rows; the other years
                        // are simulated but dropped. mms_id is written as a constant 24.
                        if (yearsBetweenThinningListAllYears[j] > 0)
                        {
                            k.Rows.Add(24, l, i, iage, Math.Round(htop, 1), Math.Round(hdom, 1), Math.Round(ddom, 1), Math.Round(spn, 1), Math.Round(fnv), Math.Round(gv, 1), Math.Round(dv, 1), Math.Round(hgv, 1), Math.Round(vv), Math.Round(fnd), Math.Round(gx, 1), Math.Round(dd, 1), Math.Round(vd), Math.Round(fnnd), Math.Round(gnd, 1), Math.Round(dnd, 1), Math.Round(hnd, 1), Math.Round(vnd), Math.Round(icg, 2), Math.Round(img, 2), Math.Round(icv, 1), Math.Round(imv, 1), Math.Round(t), Math.Round(gtot, 1), Math.Round(vtot), Math.Round(deltaiage, 2));
                        }
                    }
                }
            }
            return k;
        }
        #endregion

        /// <summary>
        /// Evaluates the curve h(t) = h70·t^a·(z2·70^a + b)/(70^a·(z2·t^a + b)), which at t = 70
        /// reduces to exactly h70. z2 comes from h70, b and c through a square-root root. Heights
        /// fill slots 1..nt+2, and the ages for 1.3 m and 7 m are returned with them.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(
            double[] aArray, double h70, int nt)
        {
            double curvature = aArray[1];
            double bPar = aArray[2];
            double cPar = aArray[3];
            double x1 = Math.Pow(70, curvature);

            double z1 = h70;
            double z2 = z1 - cPar + Math.Sqrt(Math.Pow(z1 - cPar, 2) + (2 * bPar * z1 / x1));

            // Solving h(t) = H gives t^a = zp·b/(1 − zp·z2), with zp = H/h70·x1/(x1·z2 + b). t1
            // and t7 are therefore the ages at heights 1.3 m and 7 m; Perk receives them as t130
            // and t7.
            double zp13 = 1.3 / z1 * (x1 / (x1 * z2 + bPar));
            double t1 = Math.Pow(-zp13 * bPar / (z2 * zp13 - 1.0), 1.0 / curvature);
            double zp7 = 7 / z1 * (x1 / (x1 * z2 + bPar));
            double t7 = Math.Pow(-zp7 * bPar / (z2 * zp7 - 1.0), 1.0 / curvature);

            // Slot 0 stays 0, and Perk reads it as the height before year 1.
            double[] htArray = new double[252];
            for (var i = 1; i <= (nt + 2); i++)
            {
                float x_i = i;
                double ht = z1 * Math.Pow(x_i, curvature) * (z2 * x1 + bPar) / (x1 * (z2 * Math.Pow(x_i, curvature) + bPar));
                htArray[i] = ht;
            }

            return Tuple.Create(htArray, t1, t7, z1);
        }

        /// <summary>
        /// Simulates the stand year by year from 1 to nt+1 and returns the rows 1..nt+1 in yv. Row
        /// nt+1 is only used as look-ahead for the increments and the diameter change.
        /// </summary>
        public static Tuple<double, double[,]> Perk(
            double[] c, double h70, int nt, int ktgr,
            double[] ht, double t130, double t7,
            List<int> yearsBetweenThinningListAllYears)
        {
            // The scratch locals b, e, g, i, l and m are reused by each growth branch. p carries
            // the basal-area increment computed in one year into the next year's gv. r carries the
            // spacing percent returned by Dunning from year to year.
            double b, e, g, i, l, m;
            double p = 0;
            double r = 0;
            // yva is the working table, with column 27 holding p. yv receives columns 1–26 at the
            // end.
            double[,] yv = new double[260, 28];
            double[,] yva = new double[1260, 28];
            double ddom, y;
            // z is the threshold on b = 3·tgr + 10 above which growth is reduced. aas is the
            // height at and above which the growth exponent stays at c[10].
            double z = c[9];
            double aas = c[12];
            double bs = 1;
            // bt = ktgr starts the class value, and bu = 3·ktgr + 10 is the matching spacing
            // percent passed to Dunning; ktgr 3 gives 19.
            double bt = ktgr;
            double bu = 3 * bt + 10;
            double pi = 3.141592653589;
            // Starting stem count; ktgr 6 and above start with 60% of c[44].
            double fnv = c[44];
            if (ktgr >= 6) { fnv = 0.6 * c[44]; }
            double fnv0 = fnv;
            // vm = c[5] + c[6]/√fnv0 is the diameter reached at 7 m in the young phase. gvStart is
            // the basal area of fnv stems at diameter vm.
            double vm = c[5] + c[6] / Math.Sqrt(fnv0);
            // Basal area is n·π·(d/200)² in m² per ha for d in cm, since d/200 is the radius in
            // metres. Example: 1000 stems at 10 cm give 1000·π·0.0025 ≈ 7.85.
            double gvStart = fnv * pi * Math.Pow(vm / 200.0, 2);
            double fnnd = fnv;
            double fnd = 0;
            double vdTotal = 0;
            double gxTotal = 0;
            double dv = 0;
            double dnd = 0;
            double dd = 0;
            double gv = 0;
            double gnd = 0;
            double gx = 0;
            double hgv = 0;
            double hnd = 0;
            double vv = 0;
            double vnd = 0;
            double vd = 0;
            // 107.457/√n is the spacing for n stems per ha; 400 stems give 5.37. In the main phase
            // hti holds the spacing before thinning and hga the spacing after.
            double hti = 107.457 / Math.Sqrt(fnv);
            double hga = 107.457 / Math.Sqrt(fnnd);

            for (int i1 = 1; i1 <= 251; i1++)
            {
                for (int j1 = 1; j1 <= 27; j1++)
                {
                    yva[i1, j1] = 0;
                }
            }
            for (int i1 = 1; i1 <= 51; i1++)
            {
                for (int j1 = 1; j1 <= 26; j1++)
                {
                    yv[i1, j1] = 0;
                }
            }
            // ts carries the previous year's tgrnew, set at the end of each loop pass, so that
            // Dunning can keep it in years without thinning.
            double ts = bt;
            double tgrnew = bt;
            int id = 1;
            double x_i = id;
            double hti_id = ht[id];
            double ddhti_id = hti_id - c[24] * Math.Pow(hti_id, c[25]);
            yva[id, 1] = x_i;
            yva[id, 2] = hti_id;
            yva[id, 3] = ddhti_id;
            // 10745.7/(h·√n) equals 100·hga/h, the spacing as a percent of height, which is the
            // same spn computed at the end of the loop.
            yva[id, 5] = 10745.699999999999 / (hti_id * Math.Sqrt(fnnd));
            yva[id, 6] = fnv;
            yva[id, 9] = hti_id * c[46];
            yva[id, 15] = fnnd;
            yva[id, 18] = hti_id * c[46];
            yva[id, 26] = x_i;
            // Runs to nt+1 and reads ht[year+1], so heights must be filled through nt+2.
            for (int year = 1; year <= (nt + 1); year++)
            {
                hti_id = ht[year];
                double hti_id1 = hti_id;
                double htim = ht[year + 1];
                double kpr = 0;
                // kpr = 1 marks a thinning year. It drives both the spacing update in Dunning and
                // the stem removal below.
                if (yearsBetweenThinningListAllYears[year] > 0)
                {
                    kpr = 1;
                }
                tgrnew = ts;

                // ktgr up to 6 uses Dunning with the bu target, and ktgr 7 uses the DunningFG
                // schedule. Any other value keeps r and leaves tgrnew = ts.
                if (ktgr <= 6)
                {
                    Tuple<double, double> spern_tgrnew = Dunning(c, year, kpr, bu, r, tgrnew, ts, ht, fnv);
                    r = spern_tgrnew.Item1;
                    tgrnew = spern_tgrnew.Item2;
                }

                if (ktgr == 7)
                {
                    Tuple<double, double> spern_tgrnew = DunningFG(year, kpr, r, tgrnew, ts, ht, fnv);
                    r = spern_tgrnew.Item1;
                    tgrnew = spern_tgrnew.Item2;
                }

                x_i = year;
                // tper counts years since the 1.3 m age. dek and dun are this year's and next
                // year's ages, used in the age-based growth term.
                double tper = x_i - t130;
                double dek = x_i;
                double dun = x_i + 1;
                // Each year starts from the stand left after last year's thinning.
                fnv = fnnd;
                gv = gnd;

                // Up to 100 stems the value equals the height, and above 250 a power correction is
                // subtracted. In between the two are blended linearly; at 175 stems each weighs
                // one half.
                if (fnnd <= 100) { ddhti_id = hti_id; }
                else if (fnnd <= 250) { ddhti_id = (hti_id - c[24] * Math.Pow(hti_id, c[25])) * (fnnd - 100) / 150 + hti_id * (250 - fnnd) / 150; }
                else { ddhti_id = hti_id - c[24] * Math.Pow(hti_id, c[25]); }

                // At or below 1.3 m there is no diameter or basal area, so only height, spacing
                // and stems are recorded, and p is reset.
                if (hti_id <= 1.30)
                {
                    dnd = 0;
                    dv = 0;
                    yva[year, 1] = x_i;
                    yva[year, 2] = hti_id;
                    yva[year, 3] = ddhti_id;
                    yva[year, 5] = 10745.699999999999 / (hti_id * Math.Sqrt(fnnd));
                    yva[year, 6] = fnv;
                    yva[year, 9] = hti_id * c[46];
                    yva[year, 15] = fnnd;
                    yva[year, 18] = hti_id * c[46];
                    yva[year, 24] = x_i;
                    p = 0;
                }
                else if (hti_id <= c[45])
                {
                    dv = vm * Math.Pow((hti_id - 1.3) / 5.7, c[4]);
                    gv = fnv * pi * Math.Pow(dv / 200.0, 2);
                    gnd = gv;
                    dnd = dv;
                    p = 0;
                    // The growth factor e is 1 while b ≤ z; otherwise it falls by c[8]·√(b − z),
                    // so b exceeding z by 4 gives e = 1 − 2·c[8].
                    b = 3 * tgrnew + 10;
                    if (b <= z) { e = 1; }
                    else { e = 1 - c[8] * Math.Sqrt(b - z); }
                    // The exponent ondns is c[10] + c[11]·√(aas − h), falling to c[10] once the
                    // height reaches aas. At 7 m or below it is fixed at its 7 m value.
                    double dsna = aas - hti_id1;
                    if (dsna < 0) { dsna = 0; }
                    double ondns = c[10] + c[11] * Math.Sqrt(dsna);
                    if (hti_id1 <= 7) { ondns = c[10] + c[11] * Math.Sqrt(c[12] - 7); }
                    // In this phase g and i run from the 7 m point (height 7, age t7) to next
                    // year, so p is the basal area gained since 7 m. The transition branch adds
                    // this p to gvStart.
                    g = Math.Pow(htim - 1.3, ondns) - Math.Pow(5.7, ondns);
                    i = Math.Pow(dun - t130, ondns) - Math.Pow(t7 - t130, ondns);
                    // l blends the height-based term g and the age-based term i with weight c[13],
                    // then scales the result by c[7].
                    l = c[7] * (c[13] * g + (1 - c[13]) * i);
                    p = bs * e * l;
                    // hnd comes from age and height and is floored at c[46] times the height.
                    hnd = (c[32] + c[33] * x_i) * Math.Pow(hti_id, (c[34] - c[35] * hti_id));
                    m = c[46] * hti_id;
                    if (hnd <= m) { hnd = m; }
                    hgv = hnd;
                    if (fnd < 0.001) { hgv = hnd; }
                    vv = fnv * Math.Exp(c[39]) * Math.Pow(dv, c[37]) * Math.Pow(hgv, c[38]) / 1000;
                    vnd = fnnd * Math.Exp(c[39]) * Math.Pow(dnd, c[37]) * Math.Pow(hnd, c[38]) / 1000;
                    vd = vv - vnd;
                    if (vd < 0)
                    {
                        // If the first volume formula gives a negative vd, both volumes are
                        // recomputed with the basal-area/height formula.
                        vv = c[40] * Math.Pow(gv, c[41]) * Math.Pow(hti_id, c[42] + c[43] * tper);
                        vnd = c[40] * Math.Pow(gnd, c[41]) * Math.Pow(hti_id, c[42] + c[43] * tper);
                        vd = vv - vnd;
                    }
                }
                else if (hti_id > c[45] && ht[year - 1] < c[45])
                {
                    gv = gvStart + p;
                    gnd = gv;
                    // Inverse of the basal-area formula: d = 200·√(g/n/π).
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    dnd = dv;
                    gx = 0;
                    dd = 0;
                    vd = 0;
                    fnnd = fnv;
                    hga = 107.457 / Math.Sqrt(fnnd);
                    fnd = 0;
                    b = 3 * tgrnew + 10;
                    if (b <= z) { e = 1; }
                    else { e = 1 - c[8] * Math.Sqrt(b - z); }
                    double dsna = aas - hti_id1;
                    if (dsna < 0) { dsna = 0; }
                    double ondns = c[10] + c[11] * Math.Sqrt(dsna);
                    if (hti_id1 <= 7) { ondns = c[10] + c[11] * Math.Sqrt(c[12] - 7); }
                    // Here g and i span only this year to next, so p becomes a one-year increment
                    // that the main branch adds the following year.
                    g = Math.Pow(htim - 1.3, ondns) - Math.Pow(hti_id1 - 1.3, ondns);
                    i = Math.Pow(dun - t130, ondns) - Math.Pow(dek - t130, ondns);
                    l = c[7] * (c[13] * g + (1 - c[13]) * i);
                    p = bs * e * l;
                    hnd = (c[32] + c[33] * x_i) * Math.Pow(hti_id, (c[34] - c[35] * hti_id));
                    m = c[46] * hti_id;
                    if (hnd <= m) { hnd = m; }
                    hgv = hnd;
                    if (fnd < 0.001) { hgv = hnd; }
                    vv = fnv * Math.Exp(c[39]) * Math.Pow(dv, c[37]) * Math.Pow(hgv, c[38]) / 1000;
                    vnd = fnnd * Math.Exp(c[39]) * Math.Pow(dnd, c[37]) * Math.Pow(hnd, c[38]) / 1000;
                    vd = vv - vnd;
                    if (vd < 0)
                    {
                        vv = c[40] * Math.Pow(gv, c[41]) * Math.Pow(hti_id, c[42] + c[43] * tper);
                        vnd = c[40] * Math.Pow(gnd, c[41]) * Math.Pow(hti_id, c[42] + c[43] * tper);
                        vd = vv - vnd;
                    }
                }
                else
                {
                    // Main phase: basal area first grows by last year's p, before any thinning.
                    // The new p is computed afterwards, so it only affects next year.
                    gv = gnd + p;
                    gnd = gv;
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    b = 3 * tgrnew + 10;
                    if (b <= z) { e = 1; }
                    else { e = 1 - c[8] * Math.Sqrt(b - z); }
                    double dsna = aas - hti_id1;
                    if (dsna < 0) { dsna = 0; }
                    double ondns = c[10] + c[11] * Math.Sqrt(dsna);
                    if (hti_id1 <= 7) { ondns = c[10] + c[11] * Math.Sqrt(c[12] - 7); }
                    g = Math.Pow(htim - 1.3, ondns) - Math.Pow(hti_id1 - 1.3, ondns);
                    i = Math.Pow(dun - t130, ondns) - Math.Pow(dek - t130, ondns);
                    l = c[7] * (c[13] * g + (1 - c[13]) * i);
                    p = bs * e * l;
                    // Spacing before thinning. It is compared with hga after thinning to scale the
                    // diameter of the remaining stand.
                    hti = 107.457 / Math.Sqrt(fnv);
                    // Defaults for a year without thinning: nothing is removed and the remaining
                    // stand equals the current one.
                    fnnd = fnv;
                    fnd = 0;
                    gx = 0;
                    dnd = dv;
                    dd = 0;
                    vnd = vv;
                    vd = 0;

                    // Thinning: r sets the post-thinning spacing hga = h·r/100, and from it the
                    // remaining stems fnnd = (107.457/hga)². Example: h 20 and r 25 give hga 5 and
                    // fnnd ≈ 462.
                    if (kpr == 1)
                    {
                        hga = hti_id * r / 100;
                        double ukpers = c[19] + c[20] * h70 + c[21] * Math.Sqrt(tgrnew) + c[22] * x_i;
                        // The remaining diameter scales with the spacing ratio hga/hti, weighted
                        // by ukpers, or by c[23] once tgrnew reaches 7. It is clamped to at least
                        // dv.
                        dnd = dv * (ukpers * hga / hti + 1 - ukpers);
                        if (tgrnew >= 7) { dnd = dv * (c[23] * hga / hti + 1 - c[23]); }
                        if (dnd <= dv) { dnd = dv; }
                        fnnd = Math.Pow(107.457 / hga, 2);
                        double irw = 0.9 * fnv;
                        // For ktgr 7, a thinning that would leave more than 90% of the stems is
                        // dropped and the stand is kept unchanged.
                        if (fnnd > irw && ktgr == 7)
                        {
                            fnnd = fnv;
                            gnd = gv;
                            dnd = dv;
                            dd = 0;
                            gx = 0;
                            fnd = 0;
                        }
                        else
                        {
                            ukpers = c[19] + c[20] * h70 + c[21] * Math.Sqrt(tgrnew) + c[22] * x_i;
                            dnd = dv * (ukpers * hga / hti + 1 - ukpers);
                            if (tgrnew >= 7) { dnd = dv * (c[23] * hga / hti + 1 - c[23]); }
                            if (dnd <= dv) { dnd = dv; }
                            // Removed stems and removed basal area follow as differences. dd,
                            // their mean diameter, is set only when both differences are positive;
                            // otherwise it stays 0.
                            fnd = fnv - fnnd;
                            gnd = fnnd * pi * Math.Pow(dnd / 200.0, 2);
                            gx = gv - gnd;
                            if (gx > 0 && fnd > 0) { dd = 200 * Math.Sqrt(gx / fnd / pi); }
                        }
                    }
                    hnd = (c[32] + c[33] * x_i) * Math.Pow(hti_id, (c[34] - c[35] * hti_id));
                    // hgv is scaled by c[36] only in years where stems were removed.
                    hgv = c[36] * hnd;
                    if (fnd < 0.001) { hgv = hnd; }
                    vv = c[40] * Math.Pow(gv, c[41]) * Math.Pow(hti_id, c[42] + c[43] * tper);
                    vnd = c[40] * Math.Pow(gnd, c[41]) * Math.Pow(hti_id, c[42] + c[43] * tper);
                    vd = vv - vnd;
                }

                // Correction for dominant diameter: y is a Weibull-shaped term in dnd/c[28],
                // reduced by c[30] per ktgr step. At or below 160 remaining stems it is scaled by
                // √(NkV − 1), which is 0 at 80 stems or fewer; 120 stems give √0.5 ≈ 0.71.
                double NkV = 1;
                if (fnnd > 80) { NkV = fnnd / 80; }
                double vsna = dnd / c[28];
                y = c[26] * Math.Pow(h70, c[27]) * Math.Pow(vsna, (c[29] - 1)) * Math.Exp(-(Math.Pow(vsna, c[29])));
                double ycor = y * (1 - (c[30] * ktgr));
                if (ktgr == 7) { ycor = y * (1 - (c[30] * 7)); }
                if (fnnd <= 160) { ycor = ycor * Math.Sqrt(NkV - 1); }
                double dsum = dnd + ycor;
                double bf = dnd * c[31];
                // ddom moves stepwise from bf to dsum. It is bf up to 7 m, two-thirds bf up to 9
                // m, two-thirds dsum up to 11 m, and then dsum, or plain dnd when 80 or fewer
                // stems remain.
                if (hti_id <= 1.30 || tper <= 0)
                {
                    ddom = 0;
                }
                else if (hti_id <= 7.0)
                {
                    ddom = bf;
                }
                else if (hti_id <= 9.0)
                {
                    ddom = (2 * bf + 1 * dsum) / 3;
                }
                else if (hti_id <= 11.0)
                {
                    ddom = (1 * bf + 2 * dsum) / 3;
                }
                else if (fnnd <= 80.0)
                {
                    ddom = dnd;
                }
                else
                {
                    ddom = dsum;
                }
                // spn uses the spacing after thinning.
                hga = 107.457 / Math.Sqrt(fnnd);
                double spn = 100.0 * hga / hti_id;
                // Removed volume and basal area accumulate, so gtot and vtot are the remaining
                // stand plus everything removed so far.
                vdTotal += vd;
                gxTotal += gx;
                double gtot = gnd + gxTotal;
                double vtot = vnd + vdTotal;
                yva[year, 1] = x_i;
                yva[year, 2] = hti_id;
                yva[year, 3] = ddhti_id;
                yva[year, 4] = ddom;
                yva[year, 5] = spn;
                yva[year, 6] = fnv;
                yva[year, 7] = gv;
                yva[year, 8] = dv;
                yva[year, 9] = hgv;
                yva[year, 10] = vv;
                yva[year, 11] = fnd;
                yva[year, 12] = gx;
                yva[year, 13] = dd;
                yva[year, 14] = vd;
                yva[year, 15] = fnnd;
                yva[year, 16] = gnd;
                yva[year, 17] = dnd;
                yva[year, 18] = hnd;
                yva[year, 19] = vnd;
                yva[year, 25] = gtot;
                yva[year, 26] = vtot;
                yva[year, 24] = x_i;
                yva[year, 27] = p;

                ts = tgrnew;
            }
            // This pass needs rows year−1 and year+1, so it covers years 2..nt. Rows 1 and nt+1
            // keep 0 in columns 20–23.
            double imv70 = 0;
            for (int year = 2; year <= nt; year++)
            {
                x_i = year;
                // Current increments are central differences of the totals; Gtot of 30 and 34
                // around a year gives 2. Mean increments divide the total by age.
                yva[year, 20] = (yva[year + 1, 25] - yva[year - 1, 25]) / 2;
                yva[year, 21] = yva[year, 25] / x_i;
                yva[year, 22] = (yva[year + 1, 26] - yva[year - 1, 26]) / 2;
                yva[year, 23] = yva[year, 26] / x_i;
                // imv70 stays 0 when nt is below 70.
                if (x_i == 70) { imv70 = yva[year, 23]; }
            }

            for (int year = 1; year <= nt + 1; year++)
            {
                for (var j = 1; j <= 26; j++)
                {
                    yv[year, j] = yva[year, j];
                }
            }

            return Tuple.Create(imv70, yv);
        }

        /// <summary>
        /// Returns spern, the spacing percent, and tgrnew = (spern − 10)/3 for year i. sper is the
        /// target passed in as bu, and spern arrives holding last year's value.
        /// </summary>
        public static Tuple<double, double> Dunning(
            double[] c,
            int i, double kpr, double sper,
            double spern, double tgrnew, double tgrold,
            double[] ht, double fnv)
        {
            double hti = 107.457 / Math.Sqrt(fnv);
            double hga = 100 * hti / ht[i];
            // Below 7 m in both years the target is used. In the year the curve crosses 7 m, the
            // current spacing percent of fnv stems is taken instead.
            if (ht[i] < 7 && ht[i + 1] < 7) { spern = sper; }
            if (ht[i] < 7 && ht[i + 1] >= 7) { spern = hga; }
            tgrnew = (spern - 10) / 3;

            // In thinning years above 7 m, up to year 50 spern is the larger of the current
            // spacing and the target. After year 50 it grows by c[14] per year, so year 60 gives
            // sper + 10·c[14].
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 50 && hga >= sper)
                    spern = hga;
                else if (i <= 50 && hga < sper)
                    spern = sper;
                else if (i > 50)
                    spern = sper + c[14] * (i - 50);
                // Stems implied by spern at this height are (10745.7/(spern·h))². If that is below
                // 80, spern is recomputed for exactly 80 stems.
                double fnvhga = Math.Pow(10745.7 / spern / ht[i], 2);
                if (fnvhga < 80)
                {
                    fnvhga = 80;
                    hti = 107.457 / Math.Sqrt(fnvhga);
                    spern = 100 * hti / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
                tgrnew = tgrold;

            return Tuple.Create(spern, tgrnew);
        }

        /// <summary>
        /// Sets spern from a schedule by year for ktgr 7, and only in thinning years above 7 m.
        /// Years between the listed ones keep the incoming spern.
        /// </summary>
        public static Tuple<double, double> DunningFG(
            int i,
            double kpr,
            double spern,
            double tgrnew, double tgrold,
            double[] ht, double fnv)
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
                else if (i >= 60) { spern = 50; }
                else if (i >= 65) { spern = 54; }
                else if (i >= 70) { spern = 58; }

                double fnvhga = Math.Pow(10745.7 / spern / ht[i], 2);
                // If the schedule would leave 89 or fewer stems, spern is set for 80 stems. If the
                // stand already has 80 or fewer stems, spern follows its actual spacing instead.
                if (fnvhga <= 89)
                {
                    fnvhga = 80;
                    double hti = 107.457 / Math.Sqrt(fnvhga);
                    spern = 100 * hti / ht[i];
                }
                if (fnv <= 80)
                {
                    double hti = 107.457 / Math.Sqrt(fnv);
                    spern = 100 * hti / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
                tgrnew = tgrold;

            return Tuple.Create(spern, tgrnew);
        }
    }
}
