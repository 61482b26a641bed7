/*
 * Builds a yield table for five height classes by simulating one stand year by year and keeping
 * every fifth year. Hoofd passes each top height to Htopt, which returns a yearly height series
 * and two ages. Perk then steps through the years with running before/after values and totals.
 * Each year it calls Dunning to update the target spacing value spern and the class value. Hoofd
 * copies Perk's five-yearly rows into one array, with rounding. All coefficients come from the
 * single pk array, read by position, so its order must match every pk[n] index used below.
 */
using System;

namespace FlexibleYieldTables
{
    /// <summary>
    /// Holds no state between calls; each Hoofd call rebuilds everything from the literal tables.
    /// </summary>
    public class YTZwarteEls
    {
        /// <summary>
        /// Returns yields[j, l, c] for class j 1..5 and period l 1..20, where period l is age 5l.
        /// Columns 0..2 hold the forest number (201..205), j and the fixed i; each column c from 3
        /// up holds Perk's NC column c−2, rounded.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Incremented before each class is written, so the first class gets 201.
            double nforest = 200;
            // Read by position in Htopt, Perk and Dunning through pk[33]; inserting or removing an
            // entry shifts every later index.
            double[] pk = { 0, 0.0311964, 1.6808743, 0.0315163, 0.6086381, 0.8440306, 6.5082786,
                            0, 8.4270304, 0.1552461, 15.6655711, 0.6000504, 0, 0.0661381, 0.2817561, 0, 0, 0,
                            0.2817561, 0.6605342, 0, 1.1158148, 0, 0.8, 0.992861, 1.90193, 0.84488, -2.5507,
                            0.9115378, 1.0049721, 0.7388343, 0,
                            5000, 7
            };

            // Only entries 1..5 are read. With a positive, each must exceed 7, since Htopt takes
            // the log of 1 − (7/h0)^(1/a).
            double[] hdom = { 0, 28.803, 25.776, 22.619, 19.317, 15.857, 0, 0, 0 };

            int nt = 100;
            int ktgr = 5;
            // nt / 5 is integer division before the conversion, so 100 gives 20 periods. Indices
            // start at 1 on the first two axes, so slice 0 stays zero.
            double Ntime = (nt / 5);
            double[,,] yields = new double[ktgr + 1, Convert.ToInt32(Ntime) + 1, 30];

            // Runs once with i = 3, which goes to Perk as its class and into column 2.
            for (int i = 3; i <= 3; i++)
            {
                {
                    for (int j = 1; j <= ktgr; j++)
                    {
                        double h0 = hdom[j];
                        // Htopt must come first: Perk reads ht up to index nt+2 and uses t130 and
                        // t7 from the same call.
                        var htopt = Htopt(pk, nt, h0);
                        double hstar = htopt.Item1;
                        double[] ht = htopt.Item2;
                        double t130 = htopt.Item3;
                        double t7 = htopt.Item4;
                        // Perk's class argument is i, not j; j only selects the top height. Perk's
                        // first result is not used here.
                        var perk = Perk(pk, hstar, nt, i, ht, t130, t7);
                        double[,] modelpred = perk.Item2;

                        nforest = nforest + 1;

                        for (int l = 1; l <= Ntime; l++)
                        {
                            double age50 = modelpred[l, 1];
                            double growth = modelpred[l, 2];
                            double bt = modelpred[l, 3];
                            double KBO_m3_2008 = modelpred[l, 4];
                            double Dg_man_pr_m3 = modelpred[l, 5];
                            double Ho = modelpred[l, 6];
                            double KBO_m3_ks = modelpred[l, 7];
                            double Godist_m3 = modelpred[l, 8];
                            double gln = modelpred[l, 9];
                            double KBO_gln = modelpred[l, 10];
                            double gbal = modelpred[l, 11];
                            double Dg = modelpred[l, 12];
                            double P_N = modelpred[l, 13];
                            double N_new = modelpred[l, 14];
                            double Dgln = modelpred[l, 15];
                            double Dgbal = modelpred[l, 16];
                            double Hglavni = modelpred[l, 17];
                            double Hbal = modelpred[l, 18];
                            double KBO_bal = modelpred[l, 19];
                            double Nd_less_3cm = modelpred[l, 20];
                            double G_Replacement = modelpred[l, 21];
                            double KBO_bal_ca = modelpred[l, 22];
                            double KBO_ret = modelpred[l, 23];
                            double Godist_gln_stari = modelpred[l, 24];
                            double KBO_gln_stari = modelpred[l, 25];
                            double Mortality = modelpred[l, 26];
                            double Prziv = modelpred[l, 27];

                            // Each local above is NC column c, stored in yields column c+2.
                            yields[j, l, 0] = nforest;
                            yields[j, l, 1] = j;
                            yields[j, l, 2] = i;
                            yields[j, l, 3] = age50;
                            // Math.Round rounds ties to even by default, so 2.25 to one decimal
                            // gives 2.2.
                            yields[j, l, 4] = Math.Round(growth, 1);
                            yields[j, l, 5] = Math.Round(bt, 1);
                            yields[j, l, 6] = Math.Round(KBO_m3_2008, 1);
                            yields[j, l, 7] = Math.Round(Dg_man_pr_m3, 1);
                            yields[j, l, 8] = Math.Round(Ho, 0);
                            yields[j, l, 9] = Math.Round(KBO_m3_ks, 1);
                            yields[j, l, 10] = Math.Round(Godist_m3, 1);
                            yields[j, l, 11] = Math.Round(gln, 1);
                            yields[j, l, 12] = Math.Round(KBO_gln, 0);
                            yields[j, l, 13] = Math.Round(gbal, 0);
                            yields[j, l, 14] = Math.Round(Dg, 1);
                            yields[j, l, 15] = Math.Round(P_N, 1);
                            yields[j, l, 16] = Math.Round(N_new, 0);
                            yields[j, l, 17] = Math.Round(Dgln, 0);
                            yields[j, l, 18] = Math.Round(Dgbal, 1);
                            yields[j, l, 19] = Math.Round(Hglavni, 1);
                            yields[j, l, 20] = Math.Round(Hbal, 1);
                            // With no digits argument this rounds to a whole number.
                            yields[j, l, 21] = Math.Round(KBO_bal);
                            yields[j, l, 22] = Math.Round(Nd_less_3cm, 2);
                            yields[j, l, 23] = Math.Round(G_Replacement, 2);
                            yields[j, l, 24] = Math.Round(KBO_bal_ca, 1);
                            yields[j, l, 25] = Math.Round(KBO_ret, 1);
                            yields[j, l, 26] = Math.Round(Godist_gln_stari, 0);
                            yields[j, l, 27] = Math.Round(KBO_gln_stari, 1);
                            yields[j, l, 28] = Math.Round(Mortality, 0);
                            yields[j, l, 29] = Math.Round(Prziv, 2);

                        }
                    };

                }

            };

            return yields;
        }

        /// <summary>
        /// Builds ht[1..nt+2] from the main curve h0·(1−e^(−b·t))^a, where a falls linearly with
        /// h0. At or below height 7 it switches to a lower curve
        /// 7·exp(−K·t^(−gg))/exp(−K·t7^(−gg)). The method returns the main curve at age 50, the
        /// series, t130 and t7.
        /// </summary>
        public static Tuple<double, double[], double, double> Htopt(double[] pk, int nt, double h0)
        {
            double b = pk[1];
            double a = pk[2] - pk[3] * h0;
            double gg = pk[4];

            // Main curve at t = 50; Perk receives it as h50.
            double hstar = h0 * Math.Pow((1 - Math.Exp(-b * 50)), a);

            // Inverts the main curve where it equals 7: (7/h0)^(1/a) = 1 − e^(−b·t), so t = ln(1 −
            // (7/h0)^(1/a)) / (−b).
            double t7 = (Math.Log(1 - Math.Pow((7 / h0), (1 / a)))) / (-b);

            // Makes the lower curve's slope match the main curve's at t7. Since h0·(1−e^(−b·t7))^a
            // is 7, the factor (h0/7)·(1−e^(−b·t7))^(a−1) reduces to 1/(1−e^(−b·t7)), so
            // K·gg·t7^(−gg−1) equals the main curve's relative growth rate there.
            double K = (b * a * (h0 / 7) * Math.Exp(-b * t7) * Math.Pow((1 - Math.Exp(-b * t7)), (a - 1))) / (gg * Math.Pow(t7, (-gg - 1)));

            // Equals 1.3/7, the ratio by which the lower curve falls from 7 at t7 to 1.3.
            double stp = 0.18571428571428572;

            // Solves 7·exp(−K·(t^(−gg) − t7^(−gg))) = 7·stp for t, giving the age at which the
            // lower curve reaches 1.3.
            double t130 = Math.Pow((Math.Pow(t7, (-gg)) - Math.Log(stp) / K), (-1 / gg));

            // Index 0 stays 0 and only 1..nt+2 are filled, because Perk reads ht[i+1] for i up to
            // nt+1.
            double[] ht = new double[252];
            for (int i = 1; i <= nt + 2; i++)
            {
                float timerow = i;

                // hv equals 7 at timerow = t7, so the two curves meet in value and slope there.
                double hv = (7 * Math.Exp(-K * Math.Pow(timerow, -gg))) / (Math.Exp(-K * Math.Pow(t7, -gg)));
                double hhh = h0 * Math.Pow((1 - Math.Exp(-b * timerow)), a);
                // The main curve is kept only above 7; early years, where it is at or below 7,
                // take hv instead.
                if (hhh > 7)
                {
                    hhh = hhh;
                }
                else
                {

                    hhh = hv;
                }

                ht[i] = hhh;
            }

            return new Tuple<double, double[], double, double>(hstar, ht, t130, t7);
        }

        /// <summary>
        /// Fills M1 row i with the state at age i for ages 2..nt+1, then adds difference and mean
        /// columns and copies every fifth row into NC. TGRDR3/FNDRV and fmgiu/fmin_temp are
        /// before/after pairs for each year. fmgiu_inc is the increment added in the next year.
        /// Mortality and FMGIUG_sum are running sums. Returns column 23 at age 50, and NC.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] pk, double h50, int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double fmgiu_inc = 0;
            double spern = 0;
            double[,] NC = new double[52, 28];
            double[,] M1 = new double[252, 28];

            double accep = pk[10];
            double fcorr = 1;
            double klas = ktgr;
            // 19 for klas 3. Dunning and the faccep lines invert this form with (x − 10)/3.
            double ndg50 = 3 * klas + 10;
            double pi = 3.141592653589;
            double TGRDR3 = pk[32];
            // Hoofd passes klas 3, so the full pk[32] is used.
            if (ktgr >= 6) { TGRDR3 = 0.6 * pk[32]; }
            double rhopre = pk[6];
            // TGRD398 = 200·√(x/TGRDR3/π) below is the inverse of this form, so feeding FMGIU back
            // returns rhopre.
            double FMGIU = TGRDR3 * pi * Math.Pow((rhopre / 200), 2);
            double FNDRV = TGRDR3;
            double TGRDRr6 = 0;
            double Mortality = 0;
            double FMGIUG_sum = 0;
            double TGRD398 = 0;
            double wd_temp = 0;
            double wd_removed = 0;
            double fmgiu = 0;
            double fmin_temp = 0;
            double FMGIUG = 0;
            double ht_deh = 0;
            double c8 = 0;
            double KBOBAl = 0;
            double KBOGln = 0;
            double KBOGlnn = 0;
            // rg = 107.457/√n. (107.457/rg)² recovers n, and 100·rg/height gives the wd used in
            // column 5 and in Dunning.
            double rg2 = 107.457 / Math.Sqrt(TGRDR3);
            double rg3 = 107.457 / Math.Sqrt(FNDRV);
            for (int i = 1; i <= 251; i++)
            { for (int j = 1; j <= 27; j++) { M1[i, j] = 0; } }

            for (int i = 1; i <= 51; i++)
            { for (int j = 1; j <= 26; j++) { NC[i, j] = 0; } }

            // tgr50 is updated each year through Dunning; tgrold keeps the previous year's result.
            double tgrold = klas;
            double tgr50 = klas;

            int N50 = 1;


            double ttage = 1;
            double ht_before = ht[N50];
            double rhotemp = 0;
            // Row 1 seeds age 1; the loop below starts at 2.
            M1[N50, 1] = ttage;
            M1[N50, 2] = ht_before;
            M1[N50, 3] = rhotemp;
            M1[N50, 5] = (10745.7 / (ht_before * Math.Sqrt(FNDRV)));
            M1[N50, 6] = TGRDR3;
            M1[N50, 9] = ht_before * pk[23];
            M1[N50, 15] = FNDRV;
            M1[N50, 18] = ht_before * pk[23];
            M1[N50, 26] = ttage;



            // Runs to nt+1 so that the later pass can take central differences up to row nt.
            for (int i = 2; i <= nt + 1; i++)
            {
                ht_before = ht[i];
                double ht_old = ht_before;
                double ht_current = ht[i + 1];

                // i mod 5: kpr is 1 at ages 5, 10, 15 and so on. These are the only years where
                // FNDRV can drop below TGRDR3.
                double type = i - 5 * (i / 5);
                double kpr = 0;
                if (type == 0) { kpr = 1; }

                tgr50 = tgrold;
                // Called every year before the branches, with ndg50 as the base value and last
                // year's TGRDR3 as the cap. FNDRV changes only on kpr years, so on a kpr year this
                // cap equals this year's TGRDR3, unless Dunning's floor of 80 lifts it.
                var dunning = Dunning(pk, i, kpr, ndg50, spern, tgr50, tgrold, ht, TGRDR3);
                spern = dunning.Item1;
                tgr50 = dunning.Item2;

                ttage = i;
                double t130_1 = ttage - t130;
                double t50_7 = ttage;
                double t50 = ttage + 1;
                // Last year's after-values become this year's before-values.
                TGRDR3 = FNDRV;
                fmgiu = fmin_temp;
                rhotemp = 0;
                // Four regimes by height. At or below 1.3 there is no growth. Up to pk[33] (7 in
                // Hoofd's table, Htopt's switch height) totals follow a power law of height. The
                // first year above pk[33] restarts from FMGIU. After that, totals accumulate and
                // kpr years can remove part.
                if (ht_before <= 1.3)
                {
                    wd_temp = 0;
                    TGRD398 = 0;
                    M1[i, 1] = ttage;
                    M1[i, 2] = ht_before;
                    M1[i, 3] = rhotemp;
                    M1[i, 5] = (10745.7 / (ht_before * Math.Sqrt(FNDRV)));
                    M1[i, 6] = TGRDR3;
                    M1[i, 9] = ht_before * pk[23];
                    M1[i, 15] = FNDRV;
                    M1[i, 18] = ht_before * pk[23];
                    M1[i, 24] = ttage;
                    fmgiu_inc = 0;
                }
                else if (ht_before <= pk[33])
                {
                    // This is x^(2·pk[5]). x = (h − 1.3)/5.7 is 1 at height 7, so fmgiu reaches
                    // FMGIU exactly where the next branch starts from it.
                    fmgiu = FMGIU * Math.Pow(Math.Pow((ht_before - 1.3) / 5.7, pk[5]), 2);
                    TGRD398 = 200 * Math.Sqrt(fmgiu / TGRDR3 / pi);
                    fmin_temp = fmgiu;
                    wd_temp = TGRD398;
                    fmgiu_inc = 0;
                    double parabpart_1 = 3 * tgr50 + 10;
                    double faccep;
                    // faccep is 1 while 3·tgr50 + 10 ≤ pk[10]; otherwise it shrinks with the
                    // square root of the excess. With tgr50 = 3 the value 19 exceeds 15.6656 by
                    // 3.3344, giving 1 − 0.1552461·1.826 ≈ 0.717.
                    if (parabpart_1 <= accep) { faccep = 1; } else { faccep = 1 - pk[9] * Math.Sqrt(parabpart_1 - accep); }

                    // Both terms here are measured from the fixed point of height 7 and age t7.
                    // Only the value from this branch's last year is used, by the next branch.
                    double parabptr_2 = Math.Pow(ht_current - 1.3, pk[11]) - Math.Pow(5.7, pk[11]);

                    double parabptr_3 = Math.Pow(t50 - t130, pk[11]) - Math.Pow(t7 - t130, pk[11]);

                    // pk[12] weights the height term against the age term; with Hoofd's pk[12] = 0
                    // only the age term counts.
                    double fma = pk[8] * (pk[12] * parabptr_2 + (1 - pk[12]) * parabptr_3);

                    fmgiu_inc = fcorr * faccep * fma;

                    if (kpr == 1)
                    {
                        // TGRDR3 and FNDRV are equal here, so TGRDRr6 is 0, FMGIUG is 0 and
                        // fmin_temp stays fmgiu.
                        TGRDRr6 = TGRDR3 - FNDRV;
                        FMGIUG = TGRDRr6 * pi * Math.Pow((wd_removed / 200), 2);
                        fmin_temp = fmgiu - FMGIUG;
                        if (fmin_temp <= 0) { fmin_temp = fmgiu; }

                        wd_temp = 200 * Math.Sqrt(fmin_temp / FNDRV / pi);
                    }

                    // c8 is floored at pk[23]·height. With Hoofd's table at height 10:
                    // 0.2817561·10^1.1158148 ≈ 3.68, which is raised to 8.
                    c8 = (pk[19] + pk[20] * ttage) * Math.Pow(ht_before, pk[21] - pk[22] * ht_before);

                    double ht_lim = pk[23] * ht_before;

                    if (c8 <= ht_lim) { c8 = ht_lim; }

                    ht_deh = c8;
                    // On kpr years ht_deh is c8 scaled by pk[24], but it falls back to c8 whenever
                    // TGRDRr6 is below 0.001.
                    if (kpr == 1) { ht_deh = pk[24] * c8; }

                    if (TGRDRr6 < 0.001) { ht_deh = c8; }

                    // Both use n·exp(pk[27])·d^pk[25]·h^pk[26]/1000 with before or after values.
                    // If the after value exceeds the before value, both switch to the pk[28] form
                    // on fmgiu and fmin_temp.
                    KBOBAl = TGRDR3 * Math.Exp(pk[27]) * Math.Pow(TGRD398, pk[25]) * Math.Pow(ht_deh, pk[26]) / 1000;
                    KBOGln = FNDRV * Math.Exp(pk[27]) * Math.Pow(wd_temp, pk[25]) * Math.Pow(c8, pk[26]) / 1000;
                    KBOGlnn = KBOBAl - KBOGln;
                    if (KBOGlnn < 0)
                    {
                        KBOBAl = pk[28] * Math.Pow(fmgiu, pk[29]) * Math.Pow(ht_before, pk[30] + pk[31] * t130_1);
                        KBOGln = pk[28] * Math.Pow(fmin_temp, pk[29]) * Math.Pow(ht_before, pk[30] + pk[31] * t130_1);
                        KBOGlnn = KBOBAl - KBOGln;
                    }
                }
                else if ((ht_before > pk[33]) && ht[i - 1] < pk[33])
                {
                    // Requires the previous height strictly below pk[33]; a previous height
                    // exactly equal to it goes to the last branch instead. This branch starts from
                    // FMGIU plus the increment computed last year and resets all removal state.
                    fmgiu = FMGIU + fmgiu_inc;
                    fmin_temp = fmgiu;
                    TGRD398 = 200 * Math.Sqrt(fmgiu / TGRDR3 / pi);
                    wd_temp = TGRD398;
                    FMGIUG = 0;
                    wd_removed = 0;
                    KBOGlnn = 0;
                    FNDRV = TGRDR3;
                    rg3 = 107.457 / Math.Sqrt(FNDRV);
                    TGRDRr6 = 0;

                    double parabpart_1 = 3 * tgr50 + 10;
                    double faccep;
                    if (parabpart_1 <= accep) { faccep = 1; } else { faccep = 1 - pk[9] * Math.Sqrt(parabpart_1 - accep); }
                    // From here on, both terms are year-to-year differences (ht_old to ht_current,
                    // age i to i+1), so fmgiu_inc is one year's gain.
                    double parabptr_2 = Math.Pow(ht_current - 1.3, pk[11]) - Math.Pow(ht_old - 1.3, pk[11]);
                    double parabptr_3 = Math.Pow(t50 - t130, pk[11]) - Math.Pow(t50_7 - t130, pk[11]);
                    double fma = pk[8] * (pk[12] * parabptr_2 + (1 - pk[12]) * parabptr_3);
                    fmgiu_inc = fcorr * faccep * fma;
                    if (kpr == 1)
                    {
                        TGRDRr6 = TGRDR3 - FNDRV;
                        FMGIUG = TGRDRr6 * pi * Math.Pow((wd_removed / 200), 2);
                        fmin_temp = fmgiu - FMGIUG;
                        if (fmin_temp <= 0) { fmin_temp = fmgiu; }

                        wd_temp = 200 * Math.Sqrt(fmin_temp / FNDRV / pi);

                    }

                    c8 = (pk[19] + pk[20] * ttage) * Math.Pow(ht_before, pk[21] - pk[22] * ht_before);

                    double ht_lim = pk[23] * ht_before;
                    if (c8 <= ht_lim) { c8 = ht_lim; }
                    ht_deh = c8;
                    if (kpr == 1) { ht_deh = pk[24] * c8; }
                    if (TGRDRr6 < 0.001) { ht_deh = c8; }
                    KBOBAl = TGRDR3 * Math.Exp(pk[27]) * Math.Pow(TGRD398, pk[25]) * Math.Pow(ht_deh, pk[26]) / 1000;
                    KBOGln = FNDRV * Math.Exp(pk[27]) * Math.Pow(wd_temp, pk[25]) * Math.Pow(c8, pk[26]) / 1000;
                    KBOGlnn = KBOBAl - KBOGln;
                    if (KBOGlnn < 0)
                    {
                        KBOBAl = pk[28] * Math.Pow(fmgiu, pk[29]) * Math.Pow(ht_before, pk[30] + pk[31] * t130_1);
                        KBOGln = pk[28] * Math.Pow(fmin_temp, pk[29]) * Math.Pow(ht_before, pk[30] + pk[31] * t130_1);
                        KBOGlnn = KBOBAl - KBOGln;
                    }

                }


                else
                {
                    // What remained after last year plus last year's increment.
                    fmgiu = fmin_temp + fmgiu_inc;
                    fmin_temp = fmgiu;
                    TGRD398 = 200 * Math.Sqrt(fmgiu / TGRDR3 / pi);
                    double parabpart_1 = 3 * tgr50 + 10;
                    double faccep;
                    if (parabpart_1 <= accep) { faccep = 1; } else { faccep = 1 - pk[9] * Math.Sqrt(parabpart_1 - accep); }

                    double parabptr_2 = Math.Pow(ht_current - 1.3, pk[11]) - Math.Pow(ht_old - 1.3, pk[11]);

                    double parabptr_3 = Math.Pow(t50 - t130, pk[11]) - Math.Pow(t50_7 - t130, pk[11]);

                    double fma = pk[8] * (pk[12] * parabptr_2 + (1 - pk[12]) * parabptr_3);

                    fmgiu_inc = fcorr * faccep * fma;

                    // These defaults describe a year with nothing removed: after equals before and
                    // KBOGlnn is 0. Only the kpr block below overrides them.
                    rg2 = 107.457 / Math.Sqrt(TGRDR3);
                    FNDRV = TGRDR3;
                    TGRDRr6 = 0;
                    FMGIUG = 0;
                    wd_temp = TGRD398;
                    wd_removed = 0;
                    KBOGln = KBOBAl;
                    KBOGlnn = 0;


                    if (kpr == 1)
                    {
                        // Inverts Dunning's spern = 100·rg/height.
                        rg3 = ht_before * spern / 100;

                        double vardkor_1 = pk[14] + pk[15] * h50 + pk[16] * Math.Sqrt(tgr50) + pk[17] * ttage;
                        // Scales TGRD398 by a blend of rg3/rg2, weighted by vardkor_1 (or by
                        // pk[18] from tgr50 7 on); when rg3 equals rg2 the factor is 1. It never
                        // goes below TGRD398.
                        wd_temp = TGRD398 * (vardkor_1 * rg3 / rg2 + 1 - vardkor_1);
                        if (tgr50 >= 7) { wd_temp = TGRD398 * (pk[18] * rg3 / rg2 + 1 - pk[18]); }

                        if (wd_temp <= TGRD398) { wd_temp = TGRD398; }

                        // Inverts rg3 = 107.457/√n to get the after-value. For klas 7 a drop of
                        // less than 10% is cancelled.
                        FNDRV = Math.Pow(107.457 / rg3, 2);

                        double grdfnv50 = 0.9 * TGRDR3;
                        if ((FNDRV > grdfnv50) && (klas == 7))
                        {
                            FNDRV = TGRDR3;
                            fmin_temp = fmgiu;
                            wd_temp = TGRD398;
                            wd_removed = 0;
                            FMGIUG = 0;
                            TGRDRr6 = 0;
                        }

                        else
                        {
                            vardkor_1 = pk[14] + pk[15] * h50 + pk[16] * Math.Sqrt(tgr50) + pk[17] * ttage;
                            wd_temp = TGRD398 * (vardkor_1 * rg3 / rg2 + 1 - vardkor_1);
                            if (tgr50 >= 7)
                            {
                                wd_temp = TGRD398 * (pk[18] * rg3 / rg2 + 1 - pk[18]);
                            }


                            if (wd_temp <= TGRD398) { wd_temp = TGRD398; }

                            // fmin_temp rebuilds the remaining total with the same n·π·(d/200)²
                            // form. FMGIUG is the difference, and wd_removed inverts the form for
                            // it, staying 0 unless both FMGIUG and TGRDRr6 are positive.
                            TGRDRr6 = TGRDR3 - FNDRV;
                            fmin_temp = FNDRV * pi * Math.Pow((wd_temp / 200), 2);
                            FMGIUG = fmgiu - fmin_temp;

                            if ((FMGIUG > 0) && (TGRDRr6 > 0))
                            {
                                wd_removed = 200 * Math.Sqrt(FMGIUG / TGRDRr6 / pi);
                            }
                        }
                    }


                    // Unlike the earlier branches, c8 is not floored here, and KBOBAl/KBOGln
                    // always use the pk[28] form.
                    c8 = (pk[19] + pk[20] * ttage) * Math.Pow(ht_before, pk[21] - pk[22] * ht_before);

                    ht_deh = pk[24] * c8;

                    if (TGRDRr6 < 0.001) { ht_deh = c8; }

                    KBOBAl = pk[28] * Math.Pow(fmgiu, pk[29]) * Math.Pow(ht_before, pk[30] + pk[31] * t130_1);
                    KBOGln = pk[28] * Math.Pow(fmin_temp, pk[29]) * Math.Pow(ht_before, pk[30] + pk[31] * t130_1);

                    KBOGlnn = KBOBAl - KBOGln;


                }

                double Godist = 0;
                // Taken from the year's final FNDRV, so wd equals 10745.7/(height·√FNDRV), as in
                // row 1.
                rg3 = 107.457 / Math.Sqrt(FNDRV);

                double wd = 100 * rg3 / ht_before;
                // N_new is what remains plus everything removed so far; Prziv is KBOGln plus all
                // KBOGlnn so far.
                Mortality = Mortality + KBOGlnn;
                FMGIUG_sum = FMGIUG_sum + FMGIUG;
                double N_new = fmin_temp + FMGIUG_sum;
                double Prziv = KBOGln + Mortality;

                // Columns 20–23 are filled after the loop.
                M1[i, 1] = ttage;
                M1[i, 2] = ht_before;
                M1[i, 3] = rhotemp;
                M1[i, 4] = Godist;
                M1[i, 5] = wd;
                M1[i, 6] = TGRDR3;
                M1[i, 7] = fmgiu;
                M1[i, 8] = TGRD398;
                M1[i, 9] = ht_deh;
                M1[i, 10] = KBOBAl;
                M1[i, 11] = TGRDRr6;
                M1[i, 12] = FMGIUG;
                M1[i, 13] = wd_removed;
                M1[i, 14] = KBOGlnn;
                M1[i, 15] = FNDRV;
                M1[i, 16] = fmin_temp;
                M1[i, 17] = wd_temp;
                M1[i, 18] = c8;
                M1[i, 19] = KBOGln;
                M1[i, 25] = N_new;
                M1[i, 26] = Prziv;
                M1[i, 24] = ttage;
                M1[i, 27] = fmgiu_inc;

                // Next year's Dunning call keeps this value on non-kpr years above height 7.
                tgrold = tgr50;
            }

            double ca = 0;
            // Column 20 is the central difference (row i+1 − row i−1)/2 of column 25, and column
            // 21 is column 25 divided by age; columns 22/23 do the same for column 26. Row 1 has
            // no column 25, so at age 2 that difference uses 0.
            for (int i = 2; i <= nt; i++)
            {
                double ttage_2 = i;

                M1[i, 20] = (M1[i + 1, 25] - M1[i - 1, 25]) / 2;

                M1[i, 21] = M1[i, 25] / ttage_2;

                M1[i, 22] = (M1[i + 1, 26] - M1[i - 1, 26]) / 2;

                M1[i, 23] = M1[i, 26] / ttage_2;
                // Becomes the first returned item.
                if (ttage_2 == 50) { ca = M1[i, 23]; }
            }

            // NC row k copies year 5k. For example, row 20 is age 100; columns 1..27.
            for (int i = 5; i <= nt; i += 5)
            {
                int k_num = i / 5;

                for (int j = 1; j <= 27; j++)
                {
                    NC[k_num, j] = M1[i, j];
                }
            }

            return new Tuple<double, double[,]>(ca, NC);
        }

        /// <summary>
        /// Returns spern and the class value for year i. Below height 7, spern stays at sper. In
        /// the year the next height reaches 7, it becomes the current wd. Above 7 it is reset only
        /// on kpr years, and then clamped so that the implied after-value lies between 80 and fnv;
        /// otherwise it passes through unchanged.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] pk, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            double rg3 = 107.457 / Math.Sqrt(fnv);
            double wd = 100 * rg3 / ht[i];

            if ((ht[i] < 7) && (ht[i + 1] < 7))
            {
                spern = sper;
            }
            if ((ht[i] < 7) && (ht[i + 1] >= 7))
            {
                spern = wd;
            }

            // Inverse of 3·klas + 10: spern 19 gives 3.
            tgrnew = (spern - 10) / 3;

            if ((ht[i] > 7) && (kpr == 1))
            {
                // Up to age 50 the target is the larger of wd and sper. After that it grows
                // linearly: age 60 with sper 19 gives 19 + 10·0.0661381 ≈ 19.66.
                if (i <= 50)
                {
                    if (wd >= sper) { spern = wd; } else { spern = sper; }
                }
                else {
                    spern = sper + pk[13] * (i - 50);
                }

                // Inverts spern = 10745.7/(height·√n) to get the n this target implies.
                double rgr3 = Math.Pow((10745.7 / spern / ht[i]), 2);

                // The cap at fnv is applied before the floor at 80, so when fnv is below 80 the
                // floor wins. spern is recomputed to match each time.
                if (rgr3 > fnv)
                {
                    rgr3 = fnv;
                    double rg_max = 107.457 / Math.Sqrt(rgr3);
                    spern = 100 * rg_max / ht[i];
                }

                if (rgr3 < 80)
                {
                    rgr3 = 80;
                    double rg_min = 107.457 / Math.Sqrt(rgr3);
                    spern = 100 * rg_min / ht[i];
                }

                tgrnew = (spern - 10) / 3;
            }


            else if ((ht[i] > 7) && (kpr == 0))
            {
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);

        }

    }
}
