/*
 * Builds a yield table for five classes KBon, with one row per five-year step up to age 150. Hoofd
 * takes each class's reference height from a fixed list and asks Htopt for a yearly height curve
 * and the ages at which that curve reaches 1.3 and 7.0. It then runs Perk, which simulates the
 * stand year by year through age 154 and keeps every fifth year. Each year Perk calls Dunning or
 * DunningJP to carry forward a spacing percentage, which drives the thinnings in fifth years. All
 * coefficients come from the one ParmSchat array, indexed from 1, which every method reads and
 * none writes.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTZomereik
    {
        /// <summary>
        /// Returns an array indexed [KBon 1..5, period 1..30, column 0..29], where index 0 on the
        /// first two axes stays zero. Column 0 holds a running table number, column 1 the class and
        /// column 2 the value of k. Columns 3 to 29 hold Perk's columns 1 to 27.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // The counter is raised once per class before that class's rows are written, so
            // classes 1 to 5 get 201 to 205.
            double w = 200.0;
            // Coefficients are read by position, so entry 0 is a placeholder and the order must
            // not change. For example, index 45 (5000.0) seeds gbsinv in Perk, and index 46 (7.0)
            // is the height threshold tested in Perk and Dunning.
            double[] ParmSchat = {
                0,
                1.0690148,
                1_449.452337,
                34.2038742,
                0.8350627,
                0.0,
                5.7755376,
                3.3131981,
                199.1903247,
                0.1084034,
                21.8069577,
                0.3379663,
                0.2848862,
                0.0744043,
                0.2197379,
                -0.0008247,
                5.0448218,
                1.6923339,
                0.0368424,
                0.0,
                0.2767292,
                0.0148319,
                -0.0737959,
                0.0,
                0.0147079,
                0.9647346,
                16.6320669,
                -0.1571635,
                44.4760156,
                1.4345192,
                0.0346566,
                1.4781824,
                0.5667058,
                0.0002295,
                1.2079038,
                0.001994,
                0.9954797,
                1.83932,
                0.9724,
                -2.6714957,
                0.6910983,
                0.9497215,
                0.9092326,
                0.0,
                0.8,
                5_000.0,
                7.0,
                0.9196697,
                1.0552271
            };
            // Reference heights indexed by KBon; only entries 1 to 5 are read, and Htopt makes
            // each one the curve's value at age 70.
            double[] humnul = { 0, 25.2, 22.0, 18.8, 15.6, 12.4, 0.0, 0.0, 0.0 };
            int MaxJaar = 150;
            int kbonn = 5;
            // 150 / 5.0 gives 30 periods, so the second axis has 31 slots and period index 30
            // fits.
            double Per = MaxJaar / 5.0;
            double[,,] zRYT = new double[kbonn + 1, (int)Per + 1, 30];

            // The loop runs for k = 3 only. Perk receives k as ktgr, where it gives bt = 3*3 + 10
            // = 19 and selects Dunning rather than DunningJP.
            for (int k = 3; k <= 3; k++)
            {
                for (int KBon = 1; KBon <= kbonn; KBon++)
                {
                    double h70r = humnul[KBon];

                    // Item4 is h70r returned unchanged, so hdom equals the class's reference
                    // height.
                    var htopt = Htopt(ParmSchat, h70r, MaxJaar);
                    double[] Hboom = htopt.Item1;
                    double b1 = htopt.Item2;
                    double b2 = htopt.Item3;
                    double hdom = htopt.Item4;

                    // b1 and b2 enter Perk as t130 and t7, the ages at which the curve reaches 1.3
                    // and 7.0.
                    var perk = Perk(ParmSchat, hdom, MaxJaar, k,
                        Hboom, b1, b2, KBon);
                    double[,] zYT = perk.Item2;

                    w += 1.0;
                    // Perk's row i holds age 5*i, so rows 1 to 30 cover ages 5 to 150.
                    for (int i = 1; i <= Per; i++)
                    {
                        double i1 = zYT[i, 1];
                        double i2 = zYT[i, 2];
                        double i3 = zYT[i, 3];
                        double i4 = zYT[i, 4];
                        double i5 = zYT[i, 5];
                        double i6 = zYT[i, 6];
                        double i7 = zYT[i, 7];
                        double i8 = zYT[i, 8];
                        double i9 = zYT[i, 9];
                        double i10 = zYT[i, 10];
                        double i11 = zYT[i, 11];
                        double i12 = zYT[i, 12];
                        double i13 = zYT[i, 13];
                        double i14 = zYT[i, 14];
                        double i15 = zYT[i, 15];
                        double i16 = zYT[i, 16];
                        double i17 = zYT[i, 17];
                        double i18 = zYT[i, 18];
                        double i19 = zYT[i, 19];
                        double i20 = zYT[i, 20];
                        double i21 = zYT[i, 21];
                        double i22 = zYT[i, 22];
                        double i23 = zYT[i, 23];
                        double i24 = zYT[i, 24];
                        double i25 = zYT[i, 25];
                        double i26 = zYT[i, 26];
                        double i27 = zYT[i, 27];

                        // Identification columns come first, then the 27 Perk columns shifted
                        // right by two; column 3 (the age) is copied without rounding.
                        zRYT[KBon, i, 0] = w;
                        zRYT[KBon, i, 1] = KBon;
                        zRYT[KBon, i, 2] = k;
                        zRYT[KBon, i, 3] = i1;
                        // Decimals differ by column, from 0 to 2. Math.Round without a digit count
                        // (column 21) also gives 0 decimals, and every call uses .NET's default
                        // rounding of midpoints to even.
                        zRYT[KBon, i, 4] = Math.Round(i2, 1);
                        zRYT[KBon, i, 5] = Math.Round(i3, 1);
                        zRYT[KBon, i, 6] = Math.Round(i4, 1);
                        zRYT[KBon, i, 7] = Math.Round(i5, 1);
                        zRYT[KBon, i, 8] = Math.Round(i6, 0);
                        zRYT[KBon, i, 9] = Math.Round(i7, 1);
                        zRYT[KBon, i, 10] = Math.Round(i8, 1);
                        zRYT[KBon, i, 11] = Math.Round(i9, 1);
                        zRYT[KBon, i, 12] = Math.Round(i10, 0);
                        zRYT[KBon, i, 13] = Math.Round(i11, 0);
                        zRYT[KBon, i, 14] = Math.Round(i12, 1);
                        zRYT[KBon, i, 15] = Math.Round(i13, 1);
                        zRYT[KBon, i, 16] = Math.Round(i14, 0);
                        zRYT[KBon, i, 17] = Math.Round(i15, 0);
                        zRYT[KBon, i, 18] = Math.Round(i16, 1);
                        zRYT[KBon, i, 19] = Math.Round(i17, 1);
                        zRYT[KBon, i, 20] = Math.Round(i18, 1);
                        zRYT[KBon, i, 21] = Math.Round(i19);
                        zRYT[KBon, i, 22] = Math.Round(i20, 2);
                        zRYT[KBon, i, 23] = Math.Round(i21, 2);
                        zRYT[KBon, i, 24] = Math.Round(i22, 1);
                        zRYT[KBon, i, 25] = Math.Round(i23, 1);
                        zRYT[KBon, i, 26] = Math.Round(i24, 0);
                        zRYT[KBon, i, 27] = Math.Round(i25, 1);
                        zRYT[KBon, i, 28] = Math.Round(i26, 0);
                        zRYT[KBon, i, 29] = Math.Round(i27, 2);
                    }
                }
            }
            return zRYT;
        }

        // ── Htopt ────────────────────────────────────────────────────────────────
        // Returns (Hboom array, b1, b2, hdom)
        public static Tuple<double[], double, double, double> Htopt(
            double[] ParmSchat, double h70, int nt)
        {
            // h1, h2 and h3 shape the curve H(t) = h0 * t^h1 * (H02*H1 + h2) / (H1 * (H02*t^h1 +
            // h2)), filled in below.
            double h1 = ParmSchat[1];
            double h2 = ParmSchat[2];
            double h3 = ParmSchat[3];

            // Because H1 = 70^h1, the curve gives H(70) = h0 exactly, so the reference height is
            // the value at age 70.
            double H1 = Math.Pow(70.0, h1);
            double h0 = h70;
            // H02 is taken from the positive square root and is shared by the curve and both
            // inversions below.
            double H02 = h0 - h3 + Math.Sqrt(Math.Pow(h0 - h3, 2.0) + 2.0 * h2 * h0 / H1);

            // This solves H(t) = 1.3 for t. With C = h0*(H02*H1 + h2)/H1, H0 = 1.3/C and t^h1 =
            // H0*h2/(1 - H02*H0), so b1 is the age at which the curve reaches 1.3.
            double H0 = 1.3 / h0 * (H1 / (H1 * H02 + h2));
            double b1 = Math.Pow(-H0 * h2 / (H02 * H0 - 1.0), 1.0 / h1);

            // The same inversion with 7.0 gives b2, the age at which the curve reaches 7.0.
            H0 = 7.0 / h0 * (H1 / (H1 * H02 + h2));
            double b2 = Math.Pow(-H0 * h2 / (H02 * H0 - 1.0), 1.0 / h1);

            // Index 0 stays zero and ages 1 to nt+5 are filled, because Perk's last pass and the
            // Dunning methods read ht one age ahead. With 254 slots, nt must not exceed 248.
            var Hboom = new double[254];
            for (int i = 1; i <= nt + 5; i++)
                Hboom[i] = h0 * Math.Pow(i, h1) * (H02 * H1 + h2) / (H1 * (H02 * Math.Pow(i, h1) + h2));

            return new Tuple<double[], double, double, double>(Hboom, b1, b2, h0);
        }

        // ── Perk ──────────────────────────────────────────────────────────────────
        // Returns (gemstemcap, zRYT) — gemstemcap is the value at row 70
        public static Tuple<double, double[,]> Perk(
            double[] ParmSchat, double h70, int nt, int ktgr,
            double[] ht, double t130, double t7, int kbon)
        {
            // Simulates one stand year by year from age 1 to nt + 4. Item2 is a matrix whose row n
            // is YT row 5n, and Item1 is the mean annual value of column 26 at age 70. Locals
            // declared here carry state from one pass to the next: kpercDunning, gembo (the
            // increment for the next year), kDbind, kannumut and the running sums.
            double d1, d2, d3, kan2, gemstem;
            double gembo = 0.0;
            double kpercDunning = 0.0;

            var zRYT = new double[54, 28];
            var YT = new double[254, 28];
            double temp, boomloof, temps;
            double kDbind = 0.0;

            // kan1 scales every increment gembo; Dref is the spacing percentage above which
            // increments are reduced through d1.
            double kan1 = ParmSchat[48];
            double Dref = ParmSchat[10];

            double bs = ktgr;
            // bt is the base spacing percentage handed to Dunning as sper; for example, ktgr 3
            // gives 19.
            double bt = 3 * bs + 10.0;
            double pi = 3.141592653589;

            // Initial stem number.
            double gbsinv = ParmSchat[45];
            if (ktgr == 6) gbsinv = 0.6 * ParmSchat[45];
            double gbsoor = gbsinv;

            // With gbsoor 5000, hgem = 5.7755 + 3.3132*(sqrt(2) - 1) ≈ 7.15. Then dgem =
            // 5000*pi*(7.15/200)^2 ≈ 20.1, the form N*pi*(x/200)^2 that recurs below with its
            // inverse 200*sqrt(X/N/pi).
            double hgem = ParmSchat[6] + ParmSchat[7] * (Math.Sqrt(10000.0 / gbsoor) - 1.0);
            double dgem = gbsoor * pi * Math.Pow(hgem / 200.0, 2.0);
            double gbsonder = gbsoor;

            double hbo = 0.0;
            double gemstemcap = 0.0;
            double gemsomdz = 0.0;
            double gemsomdun = 0.0;
            double gemstemrel = 0.0;
            double gemk = 0.0;
            double gemstemrel5 = 0.0;
            double gemstemhgem = 0.0;
            double gemstemrel2 = 0.0;
            double oorlrel = 0.0;
            double gemko = 0.0;
            double gemso = 0.0;
            double gemv = 0.0, gemv1 = 0.0, gemdz = 0.0;

            // 107.457/sqrt(N) turns a stem number into the quantity behind the spacing percentage;
            // the thinning step inverts it as (107.457/a)^2.
            double anu70 = 107.457 / Math.Sqrt(gbsoor);
            double anuun70 = 107.457 / Math.Sqrt(gbsonder);

            // Clear result matrices
            for (int i = 1; i <= 253; i++)
                for (int j = 1; j <= 27; j++) YT[i, j] = 0.0;
            for (int i = 1; i <= 53; i++)
                for (int j = 1; j <= 26; j++) zRYT[i, j] = 0.0;

            double kannumut = 0.0;

            // =====================================
            // YIELD TABLE: First year (index 1)
            // =====================================
            int j1 = 1;
            // Row 1 is written before the loop because the loop starts at age 2. Column 5 has the
            // same form as temps, since 10745.7 = 100*107.457.
            double zero1 = 1.0;
            double orhoogte = ht[j1];
            // This reduced height is the value spercent takes for high stem numbers; the loop
            // blends it with the plain height.
            double spercent = orhoogte - ParmSchat[24] * Math.Pow(orhoogte, ParmSchat[25]);

            YT[j1, 1] = zero1;
            YT[j1, 2] = orhoogte;
            YT[j1, 3] = spercent;
            YT[j1, 5] = 10_745.7 / (orhoogte * Math.Sqrt(gbsonder));
            YT[j1, 6] = gbsinv;
            YT[j1, 9] = orhoogte * ParmSchat[44];
            YT[j1, 15] = gbsonder;
            YT[j1, 18] = orhoogte * ParmSchat[44];
            YT[j1, 26] = zero1;

            // =====================================
            // MAIN LOOP
            // =====================================
            for (int j2 = 2; j2 <= nt + 4; j2++)
            {
                // ht[j2 + 1] is next year's height, so the last pass at age nt+4 reads ht[nt+5].
                orhoogte = ht[j2];
                double orhoogte1 = orhoogte;
                double orhoogte2 = ht[j2 + 1];

                // j4 is j2 mod 5 by integer division, so j5 is 1 at ages 5, 10, 15 and so on.
                // Thinnings and the gemko factor apply only in those years.
                double j4 = j2 - 5 * (j2 / 5);
                double j5 = 0.0;
                if (j4 == 0.0) j5 = 1.0;

                // ── Dunning ──────────────────────────────────────────────────────
                if (ktgr <= 6)
                {
                    // The previous percentage is passed in so Dunning can keep it when none of its
                    // cases apply. For a ktgr other than 1 to 7, kpercDunning is never updated and
                    // stays 0.
                    kpercDunning = Dunning(ParmSchat, j2, j5, bt, kpercDunning, ht, ktgr).Item1;
                }

                // ── DunningJP ────────────────────────────────────────────────────
                if (ktgr == 7)
                {
                    kpercDunning = DunningJP(ParmSchat, j2, j5, kbon, bt, kpercDunning, ht).Item1;
                }

                // kcomp is 0 at a spacing percentage of 10 and rises by 1 per 3 points, so 19
                // gives 3; it damps temp in the last case below.
                double kcomp = (kpercDunning - 10.0) / 3.0;

                double zero = j2;
                double zero1a = j2;

                double zero3 = j2 + 1.0;
                double zero4 = j2 - t130;

                // gbsinv takes the stem number left after last year's thinning. Within a pass,
                // gbsinv is therefore the count before any thinning and gbsonder the count after
                // it.
                gbsinv = gbsonder;
                gemstemhgem = gemstemrel2;

                // At 100 stems or fewer spercent is the plain height, and above 250 it is the
                // reduced height. In between the two are mixed linearly, so at 175 each weighs
                // 0.5.
                if (gbsonder <= 100.0)
                    spercent = orhoogte1;
                else if (gbsonder <= 250.0)
                    spercent = (orhoogte1 - ParmSchat[24] * Math.Pow(orhoogte1, ParmSchat[25])) * (gbsonder - 100.0) / 150.0
                             + orhoogte1 * (250.0 - gbsonder) / 150.0;
                else
                    spercent = orhoogte1 - ParmSchat[24] * Math.Pow(orhoogte1, ParmSchat[25]);

                // kannumut latches at 1 once the height reaches ParmSchat 46 and is never cleared,
                // so the last branch runs for every later year.
                if (orhoogte1 >= ParmSchat[46]) kannumut = 1.0;

                // The columns set here are written again by the store after the branches, with
                // gemko and gemso still holding earlier passes' values.
                if (orhoogte1 <= 1.3)
                {
                    gemk = 0.0;
                    gemstemrel = 0.0;
                    YT[j2, 1] = zero;
                    YT[j2, 2] = orhoogte1;
                    YT[j2, 3] = spercent;
                    YT[j2, 5] = 10_745.7 / (orhoogte1 * Math.Sqrt(gbsonder));
                    YT[j2, 6] = gbsinv;
                    YT[j2, 9] = orhoogte1 * ParmSchat[44];
                    YT[j2, 15] = gbsonder;
                    YT[j2, 18] = orhoogte1 * ParmSchat[44];
                    YT[j2, 24] = zero;
                    gembo = 0.0;
                }
                else if (kannumut == 0.0)
                {
                    // Below the threshold the value follows a curve through hgem. At height 7.0
                    // the ratio (7.0 - 1.3)/5.7 is 1, so gemstemrel equals hgem and gemstemhgem
                    // equals dgem.
                    gemstemrel = hgem * Math.Pow((orhoogte1 - 1.3) / 5.7, ParmSchat[4]);
                    gemstemhgem = gbsinv * pi * Math.Pow(gemstemrel / 200.0, 2.0);
                    gemstemrel2 = gemstemhgem;
                    gemk = gemstemrel;
                    gembo = 0.0;

                    // When next year's height crosses the threshold, the first increment is
                    // prepared now, measured from height 7.0 and age t7. kDbind then tells the
                    // next pass to start from dgem.
                    if (orhoogte2 > ParmSchat[46])
                    {
                        if (kpercDunning <= Dref)
                        {
                            d1 = 1.0;
                        }
                        else
                        {
                            // With ParmSchat 9 = 0.1084, a percentage 4 above Dref gives d1 = 1 -
                            // 0.1084*2 ≈ 0.78.
                            d1 = 1.0 - ParmSchat[9] * Math.Sqrt(kpercDunning - Dref);
                        }

                        d2 = Math.Pow(orhoogte2 - 1.3, ParmSchat[13]) - Math.Pow(5.7, ParmSchat[13]);
                        d3 = Math.Pow(zero3 - t130, ParmSchat[13]) - Math.Pow(t7 - t130, ParmSchat[13]);
                        // kan2 mixes a height difference and an age difference with weight
                        // ParmSchat 12, both taken under the power ParmSchat 13.
                        kan2 = ParmSchat[11] + ParmSchat[8] * (ParmSchat[12] * d2 + (1.0 - ParmSchat[12]) * d3);

                        gembo = kan1 * d1 * kan2;
                        kDbind = 1.0;
                    }

                    anuun70 = 107.457 / Math.Sqrt(gbsonder);

                    gemso = (ParmSchat[32] + ParmSchat[33] * zero) * Math.Pow(orhoogte1, ParmSchat[34] - ParmSchat[35] * orhoogte1);

                    gemstem = ParmSchat[44] * orhoogte1;
                    // gemso is raised to at least ParmSchat 44 times the height.
                    if (gemso <= gemstem) gemso = gemstem;
                    gemko = gemso;
                    if (j5 == 1.0)
                    {
                        gemko = ParmSchat[36] * gemso;
                    }

                    // Here gbsinv equals gbsonder and gemk equals gemstemrel, so gemdz arises only
                    // when gemko differs from gemso in a fifth year. If gemdz is negative, the
                    // fallback receives two equal values, since gemstemrel2 was just set to
                    // gemstemhgem, and gemdz becomes 0.
                    gemv = gbsinv * Math.Exp(ParmSchat[39]) * Math.Pow(gemstemrel, ParmSchat[37]) * Math.Pow(gemko, ParmSchat[38]) / 1_000.0;
                    gemv1 = gbsonder * Math.Exp(ParmSchat[39]) * Math.Pow(gemk, ParmSchat[37]) * Math.Pow(gemso, ParmSchat[38]) / 1_000.0;
                    gemdz = gemv - gemv1;

                    if (gemdz < 0.0)
                    {
                        gemv = ParmSchat[40] * Math.Pow(gemstemhgem, ParmSchat[41]) * Math.Pow(orhoogte1, ParmSchat[42] + ParmSchat[43] * zero4);
                        gemv1 = ParmSchat[40] * Math.Pow(gemstemrel2, ParmSchat[41]) * Math.Pow(orhoogte1, ParmSchat[42] + ParmSchat[43] * zero4);
                        gemdz = gemv - gemv1;
                    }
                }
                else
                {
                    // From here growth is additive: last year's remaining value plus the gembo
                    // computed last pass. On the first such pass, kDbind swaps the base for dgem.
                    gemstemhgem = gemstemrel2 + gembo;

                    if (kDbind == 1.0)
                    {
                        gemstemhgem = dgem + gembo;
                    }

                    if (kDbind == 1.0)
                    {
                        kDbind = 0.0;
                    }

                    gemstemrel2 = gemstemhgem;
                    // This inverts X = N*pi*(x/200)^2 to get a per-stem value from the total,
                    // using gbsinv.
                    gemstemrel = 200.0 * Math.Sqrt(gemstemhgem / gbsinv / pi);

                    if (kpercDunning <= Dref)
                    {
                        d1 = 1.0;
                    }
                    else
                    {
                        d1 = 1.0 - ParmSchat[9] * Math.Sqrt(kpercDunning - Dref);
                    }

                    // d2 and d3 now run from this year to next year in height and age, so gembo is
                    // the increment the next pass adds.
                    d2 = Math.Pow(orhoogte2 - 1.3, ParmSchat[13]) - Math.Pow(orhoogte1 - 1.3, ParmSchat[13]);
                    d3 = Math.Pow(zero3 - t130, ParmSchat[13]) - Math.Pow(zero1a - t130, ParmSchat[13]);
                    kan2 = ParmSchat[11] + ParmSchat[8] * (ParmSchat[12] * d2 + (1.0 - ParmSchat[12]) * d3);
                    gembo = kan1 * d1 * kan2;

                    // These are the defaults for a year without thinning: the stem number is kept
                    // and the removal columns are 0.
                    anu70 = 107.457 / Math.Sqrt(gbsinv);
                    gbsonder = gbsinv;
                    hbo = 0.0;
                    oorlrel = 0.0;
                    gemk = gemstemrel;
                    gemstemrel5 = 0.0;
                    gemv1 = gemv;
                    gemdz = 0.0;

                    if (j5 == 1.0)
                    {
                        // The target stem number follows from the spacing percentage. For example,
                        // height 20 and kpercDunning 20 give anuun70 = 4 and gbsonder =
                        // (107.457/4)^2 ≈ 722.
                        anuun70 = orhoogte1 * kpercDunning / 100.0;
                        double gemfac1 = ParmSchat[20] + ParmSchat[21] * h70 + ParmSchat[22] * Math.Sqrt(kpercDunning - 10.0) + ParmSchat[23] * zero1a;
                        // gemk shifts gemstemrel by a share gemfac1 of the ratio anuun70/anu70;
                        // with gemfac1 = 0 it stays at gemstemrel.
                        gemk = gemstemrel * (gemfac1 * anuun70 / anu70 + 1.0 - gemfac1);

                        gbsonder = Math.Pow(107.457 / anuun70, 2.0);

                        // If the target exceeds the current count, nothing is removed and anuun70
                        // is reset to match the kept count.
                        if (gbsonder > gbsinv)
                        {
                            gbsonder = gbsinv;
                            gemstemrel2 = gemstemhgem;
                            gemk = gemstemrel;
                            gemstemrel5 = 0.0;
                            oorlrel = 0.0;
                            hbo = 0.0;

                            anuun70 = 107.457 / Math.Sqrt(gbsonder);
                        }
                        else
                        {
                            gemfac1 = ParmSchat[20] + ParmSchat[21] * h70 + ParmSchat[22] * Math.Sqrt(kpercDunning - 10.0) + ParmSchat[23] * zero1a;
                            gemk = gemstemrel * (gemfac1 * anuun70 / anu70 + 1.0 - gemfac1);

                            // hbo stems are removed, and gemstemrel2 is what the remaining
                            // gbsonder stems hold at gemk. oorlrel is the removed part, and
                            // gemstemrel5 its per-stem value, left 0 unless both oorlrel and hbo
                            // are positive.
                            hbo = gbsinv - gbsonder;
                            gemstemrel2 = gbsonder * pi * Math.Pow(gemk / 200.0, 2.0);
                            oorlrel = gemstemhgem - gemstemrel2;

                            if (oorlrel > 0.0 && hbo > 0.0)
                            {
                                gemstemrel5 = 200.0 * Math.Sqrt(oorlrel / hbo / pi);
                            }
                        }
                    }

                    gemso = (ParmSchat[32] + ParmSchat[33] * zero) * Math.Pow(orhoogte1, ParmSchat[34] - ParmSchat[35] * orhoogte1);
                    gemko = ParmSchat[36] * gemso;

                    // gemv is the volume before thinning (from gemstemhgem) and gemv1 the volume
                    // after (from gemstemrel2). gemdz is the removed volume, which is 0 in years
                    // without thinning because both inputs are equal.
                    gemv = ParmSchat[40] * Math.Pow(gemstemhgem, ParmSchat[41]) * Math.Pow(orhoogte1, ParmSchat[42] + ParmSchat[43] * zero4);
                    gemv1 = ParmSchat[40] * Math.Pow(gemstemrel2, ParmSchat[41]) * Math.Pow(orhoogte1, ParmSchat[42] + ParmSchat[43] * zero4);
                    gemdz = gemv - gemv1;
                }

                // temp is 0 up to height 1.3 or before t130, and a share ParmSchat 31 of gemk up
                // to height 7.0. At 115 stems or fewer it is gemk itself. Otherwise it is gemk
                // plus a Weibull-shaped bump with scale ParmSchat 28 and shape ParmSchat 29,
                // scaled by h70 and damped by kcomp.
                if (orhoogte1 <= 1.3 || zero4 <= 0.0)
                {
                    temp = 0.0;
                }
                else if (orhoogte1 <= 7.0)
                {
                    temp = gemk * ParmSchat[31];
                }
                else if (gbsonder <= 115.0)
                {
                    temp = gemk;
                }
                else
                {
                    double kan = Math.Pow(gemk / ParmSchat[28], ParmSchat[29] - 1.0) * Math.Exp(-1.0 * Math.Pow(gemk / ParmSchat[28], ParmSchat[29]));
                    temp = gemk + ParmSchat[26] * Math.Pow(h70, ParmSchat[27]) * kan * (1.0 - ParmSchat[30] * kcomp);
                }

                // temps is the spacing percentage implied by the current stem number and height,
                // the form the thinning step inverts.
                temps = 100 * anuun70 / orhoogte1;

                // These are running totals of removed volume and removed amount. Adding them to
                // what still stands gives total production in columns 26 and 25.
                gemsomdz += gemdz;
                gemsomdun += oorlrel;

                boomloof = gemstemrel2 + gemsomdun;
                double boomloofv = gemv1 + gemsomdz;

                // ── Store results in YT ──────────────────────────────────────────
                YT[j2, 1] = zero;
                // Column layout: 1 and 24 hold the age, 6 and 15 the stem numbers before and after
                // thinning, and 7, 16 and 12 the amounts before, after and removed. Columns 10, 19
                // and 14 hold the matching volumes, and 20 to 23 are filled after the loop.
                YT[j2, 2] = orhoogte1;
                YT[j2, 3] = spercent;
                YT[j2, 4] = temp;
                YT[j2, 5] = temps;
                YT[j2, 6] = gbsinv;
                YT[j2, 7] = gemstemhgem;
                YT[j2, 8] = gemstemrel;
                YT[j2, 9] = gemko;
                YT[j2, 10] = gemv;
                YT[j2, 11] = hbo;
                YT[j2, 12] = oorlrel;
                YT[j2, 13] = gemstemrel5;
                YT[j2, 14] = gemdz;
                YT[j2, 15] = gbsonder;
                YT[j2, 16] = gemstemrel2;
                YT[j2, 17] = gemk;
                YT[j2, 18] = gemso;
                YT[j2, 19] = gemv1;
                YT[j2, 25] = boomloof;
                YT[j2, 26] = boomloofv;
                YT[j2, 24] = zero;
                YT[j2, 27] = gembo;
            }

            // Mean Annual Increment (MAI) and Periodic Annual Increment (PAI)
            gemstemcap = 0.0;
            // The loop starts at age 4 so that row j3 - 3 is at least 1, and stops at nt so that
            // row j3 + 3 was written by the loop. Column 20 averages two centred slopes, over 4
            // and 6 years: if column 25 grows 10 per year, 40/8 + 60/12 = 10. Column 21 is column
            // 25 divided by the age, and columns 22 and 23 do the same for column 26.
            for (int j3 = 4; j3 <= nt; j3++)
            {
                double zero6 = j3;
                YT[j3, 20] = (YT[j3 + 2, 25] - YT[j3 - 2, 25]) / 8.0 + (YT[j3 + 3, 25] - YT[j3 - 3, 25]) / 12.0;
                YT[j3, 21] = YT[j3, 25] / zero6;
                YT[j3, 22] = (YT[j3 + 2, 26] - YT[j3 - 2, 26]) / 8.0 + (YT[j3 + 3, 26] - YT[j3 - 3, 26]) / 12.0;
                YT[j3, 23] = YT[j3, 26] / zero6;

                // Item1 stays 0 when nt is below 70.
                if (zero6 == 70.0) gemstemcap = YT[j3, 23];
            }

            // YT put into matrix
            for (int i7 = 5; i7 <= nt; i7 += 5)
            {
                // Age i7 goes to row i7/5, so age 150 lands in row 30; only ages divisible by 5
                // reach the output.
                int j6 = i7 / 5;
                for (int j7 = 1; j7 <= 27; j7++) zRYT[j6, j7] = YT[i7, j7];
            }

            return new Tuple<double, double[,]>(gemstemcap, zRYT);
        }

        /// <summary>
        /// Returns the spacing percentage for year i as a one-item tuple. While this year's and
        /// next year's heights stay below ParmSchat 46 it is sper. In the crossing year it is
        /// 100*anu70/ht[i], computed from the starting stem number. Above the threshold in fifth
        /// years (kpr 1) it is set as below. In any other case, including ht[i] exactly at the
        /// threshold, the incoming spern is returned unchanged.
        /// </summary>
        public static Tuple<double> Dunning(
            double[] ParmSchat, int i, double kpr, double sper,
            double spern, double[] ht, int ktgr)
        {
            if (ht[i] < ParmSchat[46] && ht[i + 1] < ParmSchat[46])
            {
                spern = sper;
            }

            if (ht[i] < ParmSchat[46] && ht[i + 1] >= ParmSchat[46])
            {
                double gbsinv = ParmSchat[45];
                if (ktgr == 6) gbsinv = 0.6 * ParmSchat[45];
                double anu70 = 107.457 / Math.Sqrt(gbsinv);
                spern = 100 * anu70 / ht[i];
            }

            if (ht[i] > ParmSchat[46] && kpr == 1.0)
            {
                if (i <= 20)
                {
                    spern = sper;
                }
                else if (i > 20)
                {
                    // Up to i = 20 the value is sper; after that it rises quadratically. For
                    // example, i = 40 with sper 19 gives 19 + 0.2197*20 - 0.000825*400 ≈ 23.06.
                    spern = sper + ParmSchat[14] * (i - 20) + ParmSchat[15] * Math.Pow(i - 20, 2.0);
                }
            }

            return new Tuple<double>(spern);
        }

        /// <summary>
        /// Shares Dunning's first two cases, without the ktgr 6 reduction. Then, for heights above
        /// a fixed 7.0 in fifth years, it looks the value up by kbon and i. Each class holds one
        /// value up to its first listed age, steps every five years and ends at 40.0 from its last
        /// listed age on. As called from Perk, kpr is 1 only at multiples of 5, so every i reached
        /// has an entry; a kbon outside 1 to 5 leaves spern unchanged.
        /// </summary>
        public static Tuple<double> DunningJP(
            double[] ParmSchat, int i, double kpr, double kbon,
            double sper, double spern, double[] ht)
        {
            if (ht[i] < ParmSchat[46] && ht[i + 1] < ParmSchat[46])
            {
                spern = sper;
            }

            if (ht[i] < ParmSchat[46] && ht[i + 1] >= ParmSchat[46])
            {
                double gbsinv = ParmSchat[45];
                double anu70 = 107.457 / Math.Sqrt(gbsinv);
                spern = 100 * anu70 / ht[i];
            }

            if (ht[i] > 7.0 && kpr == 1.0)
            {
                if (kbon == 1 && i <= 15) spern = 15.57;
                else if (kbon == 1 && i == 20) spern = 23.29;
                else if (kbon == 1 && i == 25) spern = 27.24;
                else if (kbon == 1 && i == 30) spern = 35.4;
                else if (kbon == 1 && i == 35) spern = 48.73;
                else if (kbon == 1 && i == 40) spern = 68.73;
                else if (kbon == 1 && i == 45) spern = 73.44;
                else if (kbon == 1 && i >= 50) spern = 40.0;

                else if (kbon == 2 && i <= 20) spern = 15.94;
                else if (kbon == 2 && i == 25) spern = 23.29;
                else if (kbon == 2 && i == 30) spern = 27.24;
                else if (kbon == 2 && i == 35) spern = 35.4;
                else if (kbon == 2 && i == 40) spern = 48.73;
                else if (kbon == 2 && i == 45) spern = 68.73;
                else if (kbon == 2 && i == 50) spern = 73.44;
                else if (kbon == 2 && i >= 55) spern = 40.0;

                else if (kbon == 3 && i <= 25) spern = 16.9;
                else if (kbon == 3 && i == 30) spern = 22.29;
                else if (kbon == 3 && i == 35) spern = 27.24;
                else if (kbon == 3 && i == 40) spern = 35.4;
                else if (kbon == 3 && i == 45) spern = 48.73;
                else if (kbon == 3 && i == 50) spern = 68.73;
                else if (kbon == 3 && i == 55) spern = 73.44;
                else if (kbon == 3 && i >= 60) spern = 40.0;

                else if (kbon == 4 && i <= 30) spern = 18.8;
                else if (kbon == 4 && i == 35) spern = 22.29;
                else if (kbon == 4 && i == 40) spern = 27.24;
                else if (kbon == 4 && i == 45) spern = 35.4;
                else if (kbon == 4 && i == 50) spern = 48.73;
                else if (kbon == 4 && i == 55) spern = 68.73;
                else if (kbon == 4 && i == 60) spern = 73.44;
                else if (kbon == 4 && i >= 65) spern = 40.0;

                else if (kbon == 5 && i <= 35) spern = 21.64;
                else if (kbon == 5 && i == 40) spern = 22.29;
                else if (kbon == 5 && i == 45) spern = 27.24;
                else if (kbon == 5 && i == 50) spern = 35.4;
                else if (kbon == 5 && i == 55) spern = 48.73;
                else if (kbon == 5 && i == 60) spern = 68.73;
                else if (kbon == 5 && i == 65) spern = 73.44;
                else if (kbon == 5 && i >= 70) spern = 40.0;
            }

            return new Tuple<double>(spern);
        }
    }
}
