/*
 * Builds a table of five-yearly rows from a year-by-year model, one run for each of five TGR
 * values, all driven by the coefficient vector C. Hoofd passes each TGR to Htopt, which returns
 * the ht curve for years 1 to nt + 2 and the two years at which that curve equals 1.3 and 7. Perk
 * then steps through the years, calling Dunning or DunningFG each year to update SPERN and
 * KTGRNEW. It carries STR, SOLD, IG, FN1 and related state from one year to the next, and returns
 * columns 1 to 26 of every fifth year. Hoofd rounds those rows into a [6, 31, 30] array whose
 * index 0 along the first two dimensions stays zero.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTGroveDen
    {
        #region Hoofd

        /// <summary>
        /// Returns YT[k, j, c] for k 1 to 5 and j 1 to 30. Layers 0 to 2 hold the run number, k and
        /// KTGR, layers 3 to 28 hold Perk's columns 1 to 26 rounded, and layer 29 holds a
        /// difference between consecutive rows. Each k is computed from scratch; only NR carries
        /// over between runs.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // NR is incremented before each run is stored, so the five runs are numbered 201 to
            // 205.
            double NR = 200;
            double[] C = new double[] { 0, 1.5161878, 2500.5705742, 22.0800902, 0.8364276, 4.1603557, 221.0695103, 13.9497601, 0.0806256, 20.6000004, 0.4993765, 0.0191761, 12.4432955, 0.3977449, 0.1199311, 5.0421234, 1.5199854, 0.0510117, 0, 0.8371536, -0.0090595, -0.1017183, -0.0038634, 0.2547108, 0.0784455, 0.4966428, 20.8127561, -0.1464558, 40, 1.4411536, 0.0470802, 1.3701281, 0.7185012, 0.0002751, 1.1003821, 0.0006129, 0.9928049, 1.82075, 1.07427, -2.8904229, 0.6960283, 0.9609012, 0.9092692, -0.0001416, 5000, 7, 0.8, 0.9196697, 1.0552271 };
            // Only indices 1 to 5 are read, giving 23.8 down to 11.8 in steps of 3.
            double[] TGRR = new double[] { 0, 23.8, 20.8, 17.8, 14.8, 11.8, 0, 0, 0 };
            int NT = 150;
            int KK = 5;
            // Number of five-year rows: 150 / 5 = 30, computed in integer arithmetic before the
            // conversion to double.
            double kNT = NT / 5;
            // Sized one past KK and kNT because both loops start at 1.
            double[,,] YT = new double[KK + 1, (int)(kNT + 1), 30];
            // The loop runs for KTGR = 3 alone, so layer 2 of every row is 3 and Perk takes its
            // ktgr <= 6 path through Dunning.
            for (int KTGR = 3; KTGR <= 3; KTGR++)
            {
                for (int k = 1; k <= KK; k++)
                {
                    double TGR = TGRR[k];
                    double THT70 = TGR;
                    // Htopt is asked for nt = 155, five years past NT, and fills ht up to year
                    // 157, so Perk can still read ht[J + 1] in its last year, 156.
                    var Result = Htopt(C, TGR, NT + 5);
                    var HT = Result.Item1;
                    var TREEV130 = Result.Item2;
                    var TREEV70 = Result.Item3;
                    // Item4 is TGR returned unchanged, so THT70 equals TGR either way.
                    THT70 = Result.Item4;

                    // YT1 holds Perk's fifth-year rows 1 to 31 with columns 1 to 26. Item1 is the
                    // column-23 value at year 70.
                    var Result2 = Perk(C, THT70, NT + 5, KTGR, HT, TREEV130, TREEV70);
                    double STKV = Result2.Item1;
                    var YT1 = Result2.Item2;
                    NR += 1;
                    for (int j = 1; j <= kNT; j++)
                    {
                        // Values are placed by position: YT1 column c always goes to YT layer c +
                        // 2.
                        double T = YT1[j, 1];
                        double HG = YT1[j, 2];
                        double TGHG = YT1[j, 3];
                        double HGINT = YT1[j, 4];
                        double GHGINT = YT1[j, 5];
                        double N = YT1[j, 6];
                        double VOL = YT1[j, 7];
                        double D1 = YT1[j, 8];
                        double VM = YT1[j, 9];
                        double VMACC = YT1[j, 10];
                        double dN = YT1[j, 11];
                        double dVOL = YT1[j, 12];
                        double dD1 = YT1[j, 13];
                        double dVM = YT1[j, 14];
                        double NPP = YT1[j, 15];
                        double GPP = YT1[j, 16];
                        double D2 = YT1[j, 17];
                        double GM = YT1[j, 18];
                        double GMACC = YT1[j, 19];
                        double CAI = YT1[j, 20];
                        double MAI = YT1[j, 21];
                        double CAICUM = YT1[j, 22];
                        double MAICUM = YT1[j, 23];
                        double GAICUM = YT1[j, 24];
                        double INOCC = YT1[j, 25];
                        double ONOCC = YT1[j, 26];
                        // Reads the next summary row. For the last row (j = 30) that row is row 31
                        // of Perk's output, which is filled because Perk runs five years past NT.
                        double dMAICUM = YT1[j + 1, 8] - YT1[j, 17];

                        YT[k, j, 0] = NR;
                        YT[k, j, 1] = k;
                        YT[k, j, 2] = KTGR;
                        YT[k, j, 3] = T;
                        // Math.Round with a digit count rounds midpoints to even by default. For
                        // example, Math.Round(2.5, 0) gives 2 and Math.Round(3.5, 0) gives 4.
                        YT[k, j, 4] = Math.Round(HG, 1);
                        YT[k, j, 5] = Math.Round(TGHG, 1);
                        YT[k, j, 6] = Math.Round(HGINT, 1);
                        YT[k, j, 7] = Math.Round(GHGINT, 1);
                        YT[k, j, 8] = Math.Round(N, 0);
                        YT[k, j, 9] = Math.Round(VOL, 1);
                        YT[k, j, 10] = Math.Round(D1, 1);
                        YT[k, j, 11] = Math.Round(VM, 1);
                        YT[k, j, 12] = Math.Round(VMACC, 0);
                        YT[k, j, 13] = Math.Round(dN, 0);
                        YT[k, j, 14] = Math.Round(dVOL, 1);
                        YT[k, j, 15] = Math.Round(dD1, 1);
                        YT[k, j, 16] = Math.Round(dVM, 0);
                        YT[k, j, 17] = Math.Round(NPP, 0);
                        YT[k, j, 18] = Math.Round(GPP, 1);
                        YT[k, j, 19] = Math.Round(D2, 1);
                        YT[k, j, 20] = Math.Round(GM, 1);
                        YT[k, j, 21] = Math.Round(GMACC);
                        YT[k, j, 22] = Math.Round(CAI, 2);
                        YT[k, j, 23] = Math.Round(MAI, 2);
                        YT[k, j, 24] = Math.Round(CAICUM, 1);
                        YT[k, j, 25] = Math.Round(MAICUM, 1);
                        YT[k, j, 26] = Math.Round(GAICUM, 0);
                        YT[k, j, 27] = Math.Round(INOCC, 1);
                        YT[k, j, 28] = Math.Round(ONOCC, 0);
                        // Layer 29 is column 8 of the next row minus column 17 of this row; values
                        // of 14.3 and 12.0 give 2.3.
                        YT[k, j, 29] = Math.Round(dMAICUM, 2);
                    }
                }
            }

            return YT;
        }

        #endregion Hoofd

        /// <summary>
        /// Builds HGINT(t) = VGR * t^H70 * (AVOL * T1 + H100) / (T1 * (AVOL * t^H70 + H100)) for
        /// integer years. At t = 70, t^H70 equals T1, the factors cancel and the curve equals VGR
        /// exactly, whatever AVOL is. AVOL shapes the curve at every other age.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] C, double TGR, int nt)
        {
            double H70 = C[1], H100 = C[2], HO = C[3];
            double T1 = Math.Pow(70, H70);
            double VGR = TGR;
            // AVOL is the larger root of a^2 - 2(VGR - HO)a - 2 * H100 * VGR / T1 = 0. When H100 *
            // VGR / T1 is positive, the square root exceeds the absolute value of VGR - HO, so
            // AVOL is positive.
            double AVOL = VGR - HO + Math.Sqrt(Math.Pow(VGR - HO, 2) + 2 * H100 * VGR / T1);
            // Inverts the curve. With V = (h / VGR) * T1 / (T1 * AVOL + H100), the curve equals h
            // where t^H70 = -V * H100 / (AVOL * V - 1). Here h = 1.3 gives T130.
            double V700 = (1.3 / VGR) * (T1 / (T1 * AVOL + H100));
            double T130 = Math.Pow(-V700 * H100 / (AVOL * V700 - 1), 1 / H70);
            // The same inversion with h = 7 gives T7. Perk receives T130 and T7 as t130 and t7.
            V700 = (7 / VGR) * (T1 / (T1 * AVOL + H100));
            double T7 = Math.Pow(-V700 * H100 / (AVOL * V700 - 1), 1 / H70);

            // The fixed length of 252 means nt + 2 must stay at most 251. Index 0 is left at zero.
            double[] ht = new double[252]; //TREEHT
            for (int i = 1; i <= nt + 2; i++)
            {
                double t = i;
                double HGINT = (VGR * Math.Pow(t, H70) * ((AVOL * T1) + H100)) / (T1 * ((AVOL * Math.Pow(t, H70)) + H100));
                ht[i] = HGINT;
            }
            // Item4 is VGR, which equals the input TGR.
            return new Tuple<double[], double, double, double>(ht, T130, T7, VGR);
        }

        /// <summary>
        /// Steps the model one year at a time from J = 2 to nt + 1, writing 27 columns per year
        /// into GOUTPUT. It then derives columns 20 to 23 by differencing and copies every fifth
        /// year into O. STR, SOLD, IG, FN1, SBAR, LQ, BSUM and CSUM carry over from year to year,
        /// so each branch depends on the order of years. ht must hold values up to index nt + 2.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] C, double h70, int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double IG = 0, SPERN = 0;
            double[,] O = new double[52, 28];
            double[,] GOUTPUT = new double[252, 28];
            // TP = 3 * LMIN + 10, so ktgr 3 gives TP = 19. The expression (spern - 10) / 3 in
            // Dunning inverts this mapping.
            double KPR = C[9], TG = C[12], IMF = 1, LMIN = ktgr;
            double TP = 3 * LMIN + 10;
            double PI = 3.141592653589;
            double FNV = C[44];
            if (ktgr >= 6) FNV = 0.6 * C[44];
            double FNP = FNV;
            double HL1 = C[5] + C[6] / Math.Sqrt(FNP);
            // The pair x = n * PI * (d / 200)^2 and d = 200 * sqrt(x / n / PI) converts between
            // the totals A1, STR, SOLD and CIT and the values HL1, SBARO, SBAR and LQ.
            double A1 = FNV * PI * Math.Pow(HL1 / 200, 2);
            double FN1 = FNV;
            double IIT = 0, LMAX = 0, BSUM = 0, CSUM = 0, SBARO = 0, SBAR = 0, LQ = 0, STR = 0, SOLD = 0, CIT = 0;
            double B5T = 0, B5TMAX = 0, BL = 0, BLT = 0, BDIF = 0, LN = 0;
            // Throughout, 107.457 / sqrt(n) links FN1 and FNV with LN, DMA and LQO. Because
            // 10745.7 is 100 times 107.457, 10745.7 / (HG * sqrt(FN1)) equals 100 * LN / HG.
            double DMA = 107.457 / Math.Sqrt(FNP);
            LN = 107.457 / Math.Sqrt(FN1);
            for (int i = 1; i <= 251; i++)
            {
                for (int J = 1; J <= 27; J++) GOUTPUT[i, J] = 0;
            }
            for (int i = 1; i <= 51; i++)
            {
                for (int J = 1; J <= 26; J++) O[i, J] = 0;
            }
            double LGFNP = Math.Log10(FNP);
            double KTGRNEW = LMIN, KTGROLD = LMIN;
            double T = 1;
            // Year 1 is written directly and never passes through the branches below.
            double HG = ht[1];
            // This reduction of HG by C[24] * HG^C[25] is also used as THT7 in later years
            // whenever FN1 exceeds 250.
            double THT7 = HG - C[24] * Math.Pow(HG, C[25]);
            GOUTPUT[1, 1] = T;
            GOUTPUT[1, 2] = HG;
            GOUTPUT[1, 3] = THT7;
            GOUTPUT[1, 5] = 10745.7 / (HG * Math.Sqrt(FN1));
            GOUTPUT[1, 6] = FNV;
            GOUTPUT[1, 9] = HG * C[46];
            GOUTPUT[1, 15] = FN1;
            GOUTPUT[1, 18] = HG * C[46];
            GOUTPUT[1, 26] = T;

            // Runs one year past nt so that the central differences after this loop can read row
            // nt + 1.
            for (int J = 2; J <= nt + 1; J++)
            {
                HG = ht[J];
                double HGT = HG;
                double HG70 = ht[J + 1];
                // JZ is J modulo 5, so INOC is 1 in years 5, 10, 15 and so on. Changes to FN1,
                // SOLD and B5T happen only in those years.
                double JZ = J - 5 * (Convert.ToInt32(J / 5));

                double INOC = 0;
                if (JZ == 0) INOC = 1;

                // KTGRNEW starts each year at last year's value. Dunning can change it only in
                // INOC years, once ht[J] is above 7.
                KTGRNEW = KTGROLD;
                if (ktgr <= 6)
                {
                    // Arguments are matched by position: INOC becomes Dunning's kpr, TP its sper
                    // and SPERN its spern. For ktgr above 7 neither function is called, and SPERN
                    // and KTGRNEW stay unchanged.
                    var Result = Dunning(C, J, INOC, TP, SPERN, KTGRNEW, KTGROLD, ht, FNV);
                    SPERN = Result.Item1;
                    KTGRNEW = Result.Item2;
                }
                if (ktgr == 7)
                {
                    var Result = DunningFG(J, INOC, TP, SPERN, KTGRNEW, KTGROLD, ht, FNV);
                    SPERN = Result.Item1;
                    KTGRNEW = Result.Item2;
                }

                T = J;
                // INOCC is the number of years since t130 and is negative before it. ONOCC = T and
                // DOX = T + 1 bound the one-year step used for IG.
                double INOCC = T - t130;
                double ONOCC = T;
                double DOX = T + 1;
                // FNV takes last year's FN1 and STR takes last year's SOLD, so a reduction made in
                // an INOC year becomes the next year's starting point.
                FNV = FN1;
                STR = SOLD;
                // Blends linearly between HG and the reduced value. FN1 = 175 gives weights (175 -
                // 100) / 150 = 0.5 and (250 - 175) / 150 = 0.5.
                if (FN1 <= 100)
                    THT7 = HG;
                else if (FN1 <= 250)
                    THT7 = (HG - C[24] * Math.Pow(HG, C[25])) * (FN1 - 100) / 150 + HG * (250 - FN1) / 150;
                else
                    THT7 = HG - C[24] * Math.Pow(HG, C[25]);

                // The shared writes after the branches rewrite columns 1 to 19 and 24 to 27 of
                // this row. Columns 9 and 18 therefore end up holding the current B5T and B5TMAX.
                if (HG <= 1.3)
                {
                    SBAR = 0;
                    SBARO = 0;
                    GOUTPUT[J, 1] = T;
                    GOUTPUT[J, 2] = HG;
                    GOUTPUT[J, 3] = THT7;
                    GOUTPUT[J, 5] = 10745.7 / (HG * Math.Sqrt(FN1));
                    GOUTPUT[J, 6] = FNV;
                    GOUTPUT[J, 9] = HG * C[46];
                    GOUTPUT[J, 15] = FN1;
                    GOUTPUT[J, 18] = HG * C[46];
                    GOUTPUT[J, 24] = T;

                    IG = 0;
                }
                else if (HG <= C[45])
                {
                    // At HG = 7 the ratio (HG - 1.3) / 5.7 is 1, so SBARO equals HL1.
                    SBARO = HL1 * Math.Pow((HG - 1.3) / 5.7, C[4]);
                    STR = FNV * PI * Math.Pow(SBARO / 200, 2);
                    SOLD = STR;
                    SBAR = SBARO;
                    IG = 0;
                    // IM is 1 while TPNEW <= KPR and otherwise falls with the square root of the
                    // excess over KPR. The two later branches repeat this calculation.
                    double TPNEW = 3 * KTGRNEW + 10;
                    double IM;
                    if (TPNEW <= KPR)
                        IM = 1;
                    else
                        IM = 1 - C[8] * Math.Sqrt(TPNEW - KPR);
                    double HGN = TG - HGT;
                    if (HGN < 0) HGN = 0;
                    // VAR1 depends on the gap TG - HGT, clamped at zero. Because TG is C[12], the
                    // HGT <= 7 case fixes VAR1 at its value for HGT = 7.
                    double VAR1 = C[10] + C[11] * Math.Sqrt(HGN);
                    if (HGT <= 7) VAR1 = C[10] + C[11] * Math.Sqrt(C[12] - 7);
                    // In this branch VAR2 and VAR3 are measured from fixed starting points (5.7
                    // and t7) up to next year. IG is therefore the whole amount accumulated since
                    // the curve passed 7.
                    double VAR2 = Math.Pow(HG70 - 1.3, VAR1) - Math.Pow(5.7, VAR1);
                    double VAR3 = Math.Pow(DOX - t130, VAR1) - Math.Pow((t7 - t130), VAR1);
                    double DNDH = C[7] * (C[13] * VAR2 + (1 - C[13]) * VAR3);
                    IG = IMF * IM * DNDH;

                    // FN1 equals FNV on entry and this branch never changes it. So IIT is 0, CIT
                    // is 0, SOLD stays STR and SBAR comes out equal to SBARO.
                    if (INOC == 1)
                    {
                        IIT = FNV - FN1;
                        CIT = IIT * PI * Math.Pow(LQ / 200, 2);
                        SOLD = STR - CIT;
                        if (SOLD <= 0) SOLD = STR;
                        SBAR = 200 * Math.Sqrt(SOLD / FN1 / PI);
                    }

                    // B5TMAX has a floor of C[46] * HG. In INOC years B5T is cut to C[36] times
                    // B5TMAX, but only when IIT is at least 0.001.
                    B5TMAX = (C[32] + C[33] * T) * Math.Pow(HG, (C[34] - C[35] * HG));
                    double VAR5 = C[46] * HG;
                    if (B5TMAX <= VAR5) B5TMAX = VAR5;
                    B5T = B5TMAX;
                    if (INOC == 1) B5T = C[36] * B5TMAX;
                    if (IIT < 0.001) B5T = B5TMAX;
                    // BL and BLT use one power formula, with (FNV, SBARO, B5T) and (FN1, SBAR,
                    // B5TMAX) respectively. If BDIF comes out negative, both are recomputed from
                    // STR and SOLD.
                    BL = FNV * Math.Exp(C[39]) * Math.Pow(SBARO, C[37]) * Math.Pow(B5T, C[38]) / 1000;
                    BLT = FN1 * Math.Exp(C[39]) * Math.Pow(SBAR, C[37]) * Math.Pow(B5TMAX, C[38]) / 1000;
                    BDIF = BL - BLT;
                    if (BDIF < 0)
                    {
                        BL = C[40] * Math.Pow(STR, C[41]) * Math.Pow(HG, C[42] + C[43] * INOCC);
                        BLT = C[40] * Math.Pow(SOLD, C[41]) * Math.Pow(HG, C[42] + C[43] * INOCC);
                        BDIF = BL - BLT;
                    }
                }
                else if (HG > C[45] && ht[J - 1] < C[45])
                {
                    // STR restarts from A1 plus the IG left by the previous year, replacing
                    // whatever STR and SOLD held, and the reduction state is reset.
                    STR = A1 + IG;
                    SOLD = STR;
                    SBARO = 200 * Math.Sqrt(STR / FNV / PI);
                    SBAR = SBARO;
                    CIT = 0;
                    LQ = 0;
                    BDIF = 0;
                    FN1 = FNV;
                    LN = 107.457 / Math.Sqrt(FN1);
                    IIT = 0;
                    double TPNEW = 3 * KTGRNEW + 10;
                    double IM;
                    if (TPNEW <= KPR)
                        IM = 1;
                    else
                        IM = 1 - C[8] * Math.Sqrt(TPNEW - KPR);

                    double HGN = TG - HGT;
                    if (HGN < 0) HGN = 0;
                    double VAR1 = C[10] + C[11] * Math.Sqrt(HGN);
                    if (HGT <= 7)
                        VAR1 = C[10] + C[11] * Math.Sqrt(C[12] - 7);
                    // From here on, VAR2 and VAR3 run from this year (HGT, ONOCC) to the next
                    // (HG70, DOX). IG becomes a one-year increment that the following year adds to
                    // SOLD.
                    double VAR2 = Math.Pow(HG70 - 1.3, VAR1) - Math.Pow((HGT - 1.3), VAR1);
                    double VAR3 = Math.Pow(DOX - t130, VAR1) - Math.Pow((ONOCC - t130), VAR1);
                    double DNDH = C[7] * (C[13] * VAR2 + (1 - C[13]) * VAR3);
                    IG = IMF * IM * DNDH;

                    // FN1 was just set to FNV, so IIT is 0 and this block leaves SOLD equal to
                    // STR.
                    if (INOC == 1)
                    {
                        IIT = FNV - FN1;
                        CIT = IIT * PI * Math.Pow(LQ / 200, 2);
                        SOLD = STR - CIT;
                        if (SOLD <= 0) SOLD = STR;
                        SBAR = 200 * Math.Sqrt(SOLD / FN1 / PI);
                    }

                    B5TMAX = (C[32] + C[33] * T) * Math.Pow(HG, (C[34] - C[35] * HG));
                    double VAR5 = C[46] * HG;
                    if (B5TMAX <= VAR5) B5TMAX = VAR5;
                    B5T = B5TMAX;
                    if (INOC == 1) B5T = C[36] * B5TMAX;
                    if (IIT < 0.001) B5T = B5TMAX;
                    BL = FNV * Math.Exp(C[39]) * Math.Pow(SBARO, C[37]) * Math.Pow(B5T, C[38]) / 1000;
                    BLT = FN1 * Math.Exp(C[39]) * Math.Pow(SBAR, C[37]) * Math.Pow(B5TMAX, C[38]) / 1000;
                    BDIF = BL - BLT;
                    if (BDIF < 0)
                    {
                        BL = C[40] * Math.Pow(STR, C[41]) * Math.Pow(HG, C[42] + C[43] * INOCC);
                        BLT = C[40] * Math.Pow(SOLD, C[41]) * Math.Pow(HG, C[42] + C[43] * INOCC);
                        BDIF = BL - BLT;
                    }
                }
                else
                {
                    // Adds last year's IG to what remained after last year's reduction. The IG for
                    // next year is computed further down.
                    STR = SOLD + IG;
                    SOLD = STR;
                    SBARO = 200 * Math.Sqrt(STR / FNV / PI);
                    double TPNEW = 3 * KTGRNEW + 10;
                    double IM;
                    if (TPNEW <= KPR)
                        IM = 1;
                    else
                        IM = 1 - C[8] * Math.Sqrt(TPNEW - KPR);
                    double HGN = TG - HGT;
                    if (HGN < 0) HGN = 0;
                    double VAR1 = C[10] + C[11] * Math.Sqrt(HGN);
                    if (HGT <= 7)
                        VAR1 = C[10] + C[11] * Math.Sqrt(C[12] - 7);
                    double VAR2 = Math.Pow(HG70 - 1.3, VAR1) - Math.Pow((HGT - 1.3), VAR1);
                    double VAR3 = Math.Pow(DOX - t130, VAR1) - Math.Pow((ONOCC - t130), VAR1);
                    double DNDH = C[7] * (C[13] * VAR2 + (1 - C[13]) * VAR3);
                    IG = IMF * IM * DNDH;

                    // DMA and the assignments that follow describe a year with no reduction. Only
                    // INOC years replace them.
                    DMA = 107.457 / Math.Sqrt(FNV);
                    FN1 = FNV;
                    IIT = 0;
                    CIT = 0;
                    SBAR = SBARO;
                    LQ = 0;
                    BLT = BL;
                    BDIF = 0;

                    if (INOC == 1)
                    {
                        LN = HG * SPERN / 100;
                        double PH = C[19] + C[20] * h70 + C[21] * Math.Sqrt(KTGRNEW) + C[22] * T;
                        // Equivalent to SBARO * (1 + PH * (LN / DMA - 1)), so SBAR equals SBARO
                        // when LN equals DMA. After T = 85, or when KTGRNEW is 7 or more, C[23]
                        // replaces PH. SBAR is never allowed below SBARO.
                        SBAR = SBARO * (PH * LN / DMA + 1 - PH);
                        if (T > 85) SBAR = SBARO * (C[23] * LN / DMA + 1 - C[23]);
                        if (KTGRNEW >= 7) SBAR = SBARO * (C[23] * LN / DMA + 1 - C[23]);
                        if (SBAR <= SBARO) SBAR = SBARO;
                        double LQO = 107.457 / LN;
                        // Because LN = HG * SPERN / 100, FN1 here equals (10745.7 / (HG *
                        // SPERN))^2.
                        FN1 = Math.Pow(LQO, 2);
                        double TNV70 = 0.9 * FNV;

                        // For ktgr 7, a cut that would leave FN1 above 90% of FNV is dropped and
                        // every value returns to the no-reduction state. For example, FNV 1000
                        // gives a limit of 900, so an FN1 of 950 is dropped.
                        if (FN1 > TNV70 && ktgr == 7)
                        {
                            FN1 = FNV;
                            SOLD = STR;
                            SBAR = SBARO;
                            LQ = 0;
                            CIT = 0;
                            IIT = 0;
                        }
                        else
                        {
                            PH = C[19] + C[20] * h70 + C[21] * Math.Sqrt(KTGRNEW) + C[22] * T;
                            SBAR = SBARO * (PH * LN / DMA + 1 - PH);
                            if (T > 85) SBAR = SBARO * (C[23] * LN / DMA + 1 - C[23]);
                            if (KTGRNEW >= 7) SBAR = SBARO * (C[23] * LN / DMA + 1 - C[23]);
                            if (SBAR <= SBARO) SBAR = SBARO;
                            // IIT is the drop from FNV to FN1 and is negative if SPERN implies a
                            // larger FN1. SOLD is the total kept at FN1 and SBAR, and CIT is the
                            // total removed.
                            IIT = FNV - FN1;

                            SOLD = FN1 * PI * Math.Pow(SBAR / 200, 2);
                            CIT = STR - SOLD;
                            // LQ is set only when both CIT and IIT are positive, which keeps the
                            // division and the square root defined. Otherwise LQ keeps the 0
                            // assigned above.
                            if (CIT > 0)
                            {
                                if (IIT > 0)
                                    LQ = 200 * Math.Sqrt(CIT / IIT / PI);
                            }
                        }
                    }

                    // There is no C[46] * HG floor in this branch. Because IIT was reset to 0
                    // above, B5T is cut to C[36] * B5TMAX only in INOC years whose reduction is at
                    // least 0.001.
                    B5TMAX = (C[32] + C[33] * T) * Math.Pow(HG, (C[34] - C[35] * HG));
                    B5T = C[36] * B5TMAX;
                    if (IIT < 0.001) B5T = B5TMAX;

                    // This branch always uses the STR and SOLD formula. BDIF is summed into BSUM
                    // after the branches.
                    BL = C[40] * Math.Pow(STR, C[41]) * Math.Pow(HG, C[42] + C[43] * INOCC);
                    BLT = C[40] * Math.Pow(SOLD, C[41]) * Math.Pow(HG, C[42] + C[43] * INOCC);
                    BDIF = BL - BLT;
                }

                double HGVOL;
                // HGVOL is 0 until HG passes 1.3 and INOCC is positive. After that it is C[31] *
                // SBAR up to HG 7, then SBAR itself while FN1 is at most 115, and otherwise SBAR
                // plus a correction term.
                if (HG <= 1.3 || INOCC <= 0)
                {
                    HGVOL = 0;
                }
                else if (HG <= 7)
                {
                    HGVOL = SBAR * C[31];
                }
                else if (FN1 <= 115)
                {
                    HGVOL = SBAR;
                }
                else
                {
                    // VAR has the form x^(C[29] - 1) * exp(-x^C[29]) with x = SBAR / C[28], the
                    // shape of a Weibull density kernel. For C[29] above 1 the correction rises
                    // and then falls as SBAR grows.
                    var VAR = Math.Pow(SBAR / C[28], (C[29] - 1)) * Math.Exp(-Math.Pow(SBAR / C[28], C[29]));
                    HGVOL = SBAR + C[26] * Math.Pow(h70, C[27]) * VAR * (1 - C[30] * KTGRNEW);
                }

                // LN is recomputed from the year's final FN1.
                LN = 107.457 / Math.Sqrt(FN1);
                var DNHAD = 100 * LN / HG;
                // BSUM and CSUM accumulate from year 2 onward. DIO adds every CIT removed so far
                // back onto SOLD, and HV7 adds every BDIF so far onto BLT.
                BSUM += BDIF;
                CSUM += CIT;
                var DIO = SOLD + CSUM;
                var HV7 = BLT + BSUM;

                // Columns 20 to 23 are filled after the loop. Column 27 (IG) is written here but
                // is not copied into O.
                GOUTPUT[J, 1] = T;
                GOUTPUT[J, 2] = HG;
                GOUTPUT[J, 3] = THT7;
                GOUTPUT[J, 4] = HGVOL;
                GOUTPUT[J, 5] = DNHAD;
                GOUTPUT[J, 6] = FNV;
                GOUTPUT[J, 7] = STR;
                GOUTPUT[J, 8] = SBARO;
                GOUTPUT[J, 9] = B5T;
                GOUTPUT[J, 10] = BL;
                GOUTPUT[J, 11] = IIT;
                GOUTPUT[J, 12] = CIT;
                GOUTPUT[J, 13] = LQ;
                GOUTPUT[J, 14] = BDIF;
                GOUTPUT[J, 15] = FN1;
                GOUTPUT[J, 16] = SOLD;
                GOUTPUT[J, 17] = SBAR;
                GOUTPUT[J, 18] = B5TMAX;
                GOUTPUT[J, 19] = BLT;
                GOUTPUT[J, 25] = DIO;
                GOUTPUT[J, 26] = HV7;
                GOUTPUT[J, 24] = T;
                GOUTPUT[J, 27] = IG;
                // Saved so that next year's Dunning call receives this year's KTGRNEW as tgrold.
                KTGROLD = KTGRNEW;
            }

            LMAX = 0;
            // The central differences need row J + 1, which exists because the main loop ran to nt
            // + 1. Rows 1 and nt + 1 get no values in columns 20 to 23.
            for (int J = 2; J <= nt; J++)
            {
                T = J;
                // Example: column 25 values of 100 at J = 9 and 120 at J = 11 give 10 at J = 10.
                // Columns 21 and 23 divide the running totals by T.
                GOUTPUT[J, 20] = (GOUTPUT[J + 1, 25] - GOUTPUT[J - 1, 25]) / 2;
                GOUTPUT[J, 21] = GOUTPUT[J, 25] / T;
                GOUTPUT[J, 22] = (GOUTPUT[J + 1, 26] - GOUTPUT[J - 1, 26]) / 2;
                GOUTPUT[J, 23] = GOUTPUT[J, 26] / T;
                // LMAX stays 0 when nt is below 70.
                if (T == 70) LMAX = GOUTPUT[J, 23];
            }
            // Copies year J into O row J / 5. With nt = 155, rows 1 to 31 are filled.
            for (int J = 5; J <= nt; J = J + 5)
            {
                int K = J / 5;
                for (int I = 1; I <= 26; I++) O[K, I] = GOUTPUT[J, I];
            }

            return new Tuple<double, double[,]>(LMAX, O);
        }

        /// <summary>
        /// Updates spern and tgrnew for year i from ht[i] and ht[i + 1]. Perk passes its INOC flag
        /// as kpr and TP as sper, so the ht &gt; 7 branches act only in every fifth year, starting
        /// from TP.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] C, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // While ht is below 7 in both years, spern is sper. In the year just before ht reaches
            // 7, spern becomes 100 * 107.457 / sqrt(fnv) / ht[i], the value for which Perk would
            // recompute FN1 as fnv.
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }

            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                double F5 = 107.457 / Math.Sqrt(fnv);
                spern = 100 * F5 / ht[i];
            }

            double F7 = 107.457 / Math.Sqrt(fnv);
            double F8 = 100 * F7 / ht[i];

            // If ht[i] is exactly 7, none of these branches match and both values pass through
            // unchanged.
            if (ht[i] > 7 && kpr == 1)
            {
                // Up to year 50, spern is the larger of F8 and sper. After year 50 it grows
                // linearly from sper by C[14] per year.
                if (i <= 50 && F8 >= sper)
                    spern = F8;
                else if (i <= 50 && F8 < sper)
                    spern = sper;
                else if (i > 50)
                    spern = sper + C[14] * (i - 50);

                // This inverts TP = 3 * KTGR + 10: spern = 19 gives tgrnew = 3.
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // Perk passes the same value for tgrnew and tgrold, so non-INOC years leave tgrnew
                // unchanged.
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);
        }

        /// <summary>
        /// Follows the same structure as Dunning but takes no C. In INOC years spern follows a
        /// fixed schedule by year, and is then adjusted according to the FN1 it would imply and to
        /// fnv.
        /// </summary>
        public static Tuple<double, double> DunningFG(int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }
            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                double F5 = 107.457 / Math.Sqrt(fnv);
                spern = 100 * F5 / ht[i];
            }
            // Perk sets kpr to 1 only in years divisible by 5, so these tests cover every such
            // year. The schedule is 22 up to year 25, then 25, 28, 34, 44, 54, and 64 from year 55
            // on.
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 25)
                    spern = 22;
                else if (i == 30)
                    spern = 25;
                else if (i == 35)
                    spern = 28;
                else if (i == 40)
                    spern = 34;
                else if (i == 45)
                    spern = 44;
                else if (i == 50)
                    spern = 54;
                else if (i == 55)
                    spern = 64;
                else if (i >= 60)
                    spern = 64;
                // F1 is the FN1 that this spern would produce in Perk. If F1 is 109 or less, spern
                // moves to the value that gives exactly 100.
                double F1 = Math.Pow(10745.7 / spern / ht[i], 2);
                if (F1 <= 109)
                {
                    F1 = 100;
                    double F5 = 107.457 / Math.Sqrt(F1);
                    spern = 100 * F5 / ht[i];
                }
                // When fnv is 100 or less, spern is set so that Perk recomputes FN1 as fnv itself,
                // and no drop results.
                if (fnv <= 100)
                {
                    double F5 = 107.457 / Math.Sqrt(fnv);
                    spern = 100 * F5 / ht[i];
                }
                // For example, spern 22 gives tgrnew 4.
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                tgrnew = tgrold;
            }
            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
