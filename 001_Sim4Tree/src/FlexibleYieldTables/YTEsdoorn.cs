/*
 * Builds yield tables for one tree species. Hoofd loops over five site classes, each given as a
 * top height at age 50, and over one thinning type. For each pair it calls Htopt to get a yearly
 * top-height curve and the ages at which height reaches 1.3 m and 7 m. It then calls Perk to
 * simulate the stand year by year. Perk calls Dunning once per year for a target spacing and a
 * thinning grade, and feeds both back into the next year, so the years must run in order. Perk
 * keeps every fifth year, and Hoofd copies those rows, rounded, into one array indexed by site
 * class, row and column.
 */
using System;
using System.Linq;


namespace FlexibleYieldTables
{
    public class YTEsdoorn
    {





        /// <summary>
        /// Returns YT[6, 25, 30]: the first index is the site class 1–5, the second the five-year
        /// row 1–24 (ages 5 to 120), the third the column. Index 0 of the first two dimensions
        /// stays zero.
        /// </summary>
        public static double[,,] Hoofd()
        {

            // Table ID base, incremented once per site class before its rows are written. The five
            // tables get IDs 201 to 205, and all 24 rows of one table share an ID.
            double myid = 200;

            // Coefficients indexed from 1: Htopt reads entries 1–3, Perk reads 4 and 6–33, and
            // Dunning reads 13. Entry 32 is the starting stem number and entry 33 the top height
            // where the juvenile basal-area curve hands over to yearly growth.
            double[] cpar = new double[34] { 0, 1.488143, 3236.6527913, 10.0831475, 0.9559997, 0, 4.1477682, 118.656826, 24.5929202, 0.0553978, 16.2815513, 0.4490588, 0.3243232, 0.0466489, 0.1829542, 0, 0, 0, 0.1829542, 0.8197956, -0.0007878, 1.0646815, 0, 0.8, 0.9960664, 1.77681, 1.14282, -3.07536, 0.6841748, 0.9648502, 0.9034014, -0.0006260, 5000, 7 };

            // Top height at age 50 for each site class, used at indices 1–5 only. Class 1 is the
            // tallest, and each class is 2.8 m lower.
            double[] H50index = new double[9] { 0, 25.4, 22.6, 19.8, 17.0, 14.2, 0, 0, 0 };

            // Simulated years. Htopt fills heights to age Ntime + 2 and Perk simulates to Ntime +
            // 1, so central-difference increments exist up to Ntime.
            int Ntime = 120;

            int Ntot = 5;

            // Integer division happens before the conversion, so 120 / 5 gives 24 five-year rows;
            // if Ntime were not a multiple of 5, the last partial period would be dropped.
            double Nrows = Ntime / 5;

            // One larger in the first two dimensions because site classes and rows are indexed
            // from 1.
            double[,,] YT = new double[Ntot + 1, (int)Nrows + 1, 30];

            int ktgrfirst;

            int ktgrlast;


            // Only thinning type 4 is produced. In Perk this sets the starting thinning grade and
            // the reference spacing 3·4 + 10 = 22.
            ktgrfirst = 4;
            ktgrlast = 4;


            for (int ktgr = ktgrfirst; ktgr <= ktgrlast; ktgr++)
            {

                for (int i = 1; i <= Ntot; i++)
                {

                    // The top height the curve must pass through at age 50.
                    double tgr = H50index[i];


                    //  calculate height/age curve and Age/top height curves
                    Tuple<double, double[], double, double> Ht = Htopt(cpar, Ntime, tgr);
                    double[] ht = Ht.Item2;
                    // Age at which the curve reaches 1.3 m; the next line gives the age at 7 m.
                    // Perk measures its age terms from these two ages.
                    double tge16 = Ht.Item3;
                    double tge7 = Ht.Item4;



                    // compute the yearly yield table
                    Tuple<double, double[,]> RA = Perk(cpar, tgr, Ntime, ktgr, ht, tge16, tge7);

                    // Rows 1–24 hold ages 5, 10, …, 120, with the columns as Perk writes them.
                    double[,] CAYT = RA.Item2;

                    myid++;



                    for (int j = 1; j <= Nrows; j++)
                    {

                //    here we write the output of the yield table in global variable YT

                        YT[i, j, 0] = myid;       // unique ID
                        YT[i, j, 1] = i;          // site class
                        YT[i, j, 2] = ktgr;   // thinning type indicator
                        YT[i, j, 3] = CAYT[j, 1]; // age

                        YT[i, j, 4] = Math.Round(CAYT[j, 2], 1); // top height in m
                        // Perk sets CAYT columns 3 and 4 to zero in every simulated year, so YT
                        // columns 5 and 6 are 0.
                        YT[i, j, 5] = Math.Round(CAYT[j, 3], 1);
                        YT[i, j, 6] = Math.Round(CAYT[j, 4], 1);
                        YT[i, j, 7] = Math.Round(CAYT[j, 5], 1); // spacing in % of top height
                        YT[i, j, 8] = Math.Round(CAYT[j, 6], 0); // number of stems before thinning
                        YT[i, j, 9] = Math.Round(CAYT[j, 7], 1); // basal area before thinning
                        YT[i, j, 10] = Math.Round(CAYT[j, 8], 1); // mean diameter before thinning
                        YT[i, j, 11] = Math.Round(CAYT[j, 9], 1); // form height
                        YT[i, j, 12] = Math.Round(CAYT[j, 10], 0); // volume before thinning
                        YT[i, j, 13] = Math.Round(CAYT[j, 11], 0); // stems removed
                        YT[i, j, 14] = Math.Round(CAYT[j, 12], 1); // basal area removed
                        YT[i, j, 15] = Math.Round(CAYT[j, 13], 1); // mean diameter of removed trees
                        YT[i, j, 16] = Math.Round(CAYT[j, 14], 0); // volume removed
                        YT[i, j, 17] = Math.Round(CAYT[j, 15], 0); // number of stems after thinning
                        YT[i, j, 18] = Math.Round(CAYT[j, 16], 1); // basal area after thinning
                        YT[i, j, 19] = Math.Round(CAYT[j, 17], 1); // mean diameter after thinning
                        YT[i, j, 20] = Math.Round(CAYT[j, 18], 1); // form height of the unthinned stand
                        YT[i, j, 21] = Math.Round(CAYT[j, 19]); // volume after thinning
                        YT[i, j, 22] = Math.Round(CAYT[j, 20], 2); // current annual basal area increment
                        YT[i, j, 23] = Math.Round(CAYT[j, 21], 2); // mean annual basal area increment
                        YT[i, j, 24] = Math.Round(CAYT[j, 22], 1); // current annual volume increment
                        YT[i, j, 25] = Math.Round(CAYT[j, 23], 1); // mean annual volume increment
                        // Perk stores the age a second time in column 24.
                        YT[i, j, 26] = Math.Round(CAYT[j, 24], 0); // age
                        YT[i, j, 27] = Math.Round(CAYT[j, 25], 1); // total basal area production
                        YT[i, j, 28] = Math.Round(CAYT[j, 26], 0); // total volume production
                        // Basal-area growth Perk computed in that year and adds in the following
                        // year.
                        YT[i, j, 29] = Math.Round(CAYT[j, 27], 2);

                    }
                }
            }
            return YT;
        } // Hoofd




        /// <summary>
        /// Returns a tuple: the height the curve approaches as age grows, the heights ht[1..nt+2]
        /// by whole year, the age at 1.3 m and the age at 7 m. ht has 252 slots, so nt + 2 must not
        /// exceed 251.
        /// </summary>
        public static Tuple<double, double[], double, double> Htopt(double[] cpar, int nt, double h50)
        {

            //'   This procedure estimates the function that fits to the pair of 
            //'   points chwn in the graph. The procedure deducts the parameters
            //'   from the model by a non-linear algorithm. The functional form 
            //'    is Michealis-Menton.

            double a1 = cpar[1];
            double a2 = cpar[2];
            double a3 = cpar[3];
            double pt50 = Math.Pow(50, a1);
            // asymp is the positive root of x² − 2(h50 − a3)x − 2·a2·h50/pt50 = 0, so the curve's
            // shape changes with the site index.
            double asymp = h50 - a3 + Math.Sqrt(Math.Pow((h50 - a3), 2) + 2 * a2 * h50 / pt50);
            // Limit of the height curve below as age grows: h50·(asymp·pt50 + a2)/(asymp·pt50).
            double slope40 = h50 * (asymp * pt50 + a2) / (asymp * pt50);
            double slopet7 = 1.3 / h50 * pt50 / ((asymp * pt50) + a2);
            // Inverts h(t) = H. With s = H·pt50/(h50·(asymp·pt50 + a2)), t^a1 = −s·a2/(asymp·s −
            // 1). Here H = 1.3, so slopet09 is the age at which top height reaches 1.3 m.
            double slopet09 = Math.Pow( (-slopet7* a2 / (asymp * slopet7 - 1)), (1/ a1));
            double slopetbh = 7 / h50 * pt50 / ((asymp * pt50) + a2); // used for the onset of selection
            // The same inversion with H = 7 gives the age at which top height reaches 7 m.
            double TGEbh = Math.Pow((-slopetbh * a2 / (asymp * slopetbh - 1)), (1 / a1));
            double[] ht = new double[252];


            // Fills up to nt + 2 because Perk reads ht[i + 1] for i up to nt + 1; ht[0] stays 0.
            for  (int i = 1; i <= nt+2; i++)
            {
                float a = i;
                // At a = 50 the factors cancel and z = h50 exactly, so each site class's curve
                // passes through its index height at age 50.
                double z = h50 * Math.Pow(a, a1) * (asymp * pt50 + a2) / (pt50 * (asymp * Math.Pow(a, a1) + a2));
                ht[i] = z;
            }
            return new Tuple<double, double[], double, double>(slope40, ht, slopet09, TGEbh);
        } // function


        /// <summary>
        /// Simulates one stand each year from age 1 to nt + 1. Returns the mean annual volume
        /// increment at age 50 and the five-yearly table. Stem number, post-thinning basal area and
        /// next year's growth carry over between iterations in locals. Expects ht from Htopt filled
        /// to nt + 2, and t130 and t7 as the ages at 1.3 m and 7 m.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] cpar, double h50, int nt, int ktgr, double[] ht, double t130, double t7)
        {

            double thinGrade, reduction, heightTerm, ageTerm, potGrowth, minFormHeight;

            double BAgrowth = 0;
            double sperN = 0;


            double[,] yt = new double[52, 28];
            double[,] CAYT = new double[252, 28];


            double gradeLimit = cpar[10];

            double rtg = 1;
            // The thinning type doubles as the initial thinning grade. Geq = 3·EF + 10 is the
            // spacing, in % of top height, that Dunning uses below 7 m; for type 4 it is 22.
            double EF = ktgr;

            double Geq = 3 * EF + 10;
            double Pi = 3.141592653589;
            double GA = cpar[32];

            // Types 6 and above start with 60% of the stem number: 3000 instead of 5000 with
            // Hoofd's cpar.
            if (ktgr >= 6)
            {
                GA = 0.6 * cpar[32];
            }

            double GASt = GA;

            // Mean diameter at 7 m top height, smaller for denser stands. The next line turns it
            // into basal area with N·π·(d/200)², the relation the Dg lines below invert.
            double tgl = cpar[6] + cpar[7] / Math.Sqrt(GASt);

            // basal area at a top height of 7 m
            double G130Timber = GA * Pi * Math.Pow((tgl / 200), 2);

            // number of stems after thinning
            double G130T = GA;

            double Nremoved = 0;
            double tgr50 = 0;
            double cumVolRemoved = 0;
            double cumBARemoved = 0;
            double Dg = 0;
            double DgAfter = 0;
            double DgRemoved = 0;
            double BA = 0;
            double BAAfter = 0;
            double BARemoved = 0;
            double formHeight = 0;
            double formHeightFull = 0;
            double Vol = 0;
            double VolAfter = 0;
            double VolRemoved = 0;
            // Spacing from stem number is 107.457/√N. The thinning code inverts this as N =
            // (107.457/spacing)².
            double spacingBefore = 107.457 / Math.Sqrt(GA);
            double spacingAfter = 107.457 / Math.Sqrt(G130T);

            double tgrold, tgre;
            double age, gtr;

            for (int i = 1; i <= 251; i++)
            {
                for (int j = 1; j <= 27; j++)
                {
                    CAYT[i, j] = 0;
                }
            }
            for (int i = 1; i <= 51; i++)
            {
                for (int j = 1; j <= 26; j++)
                {
                    yt[i, j] = 0;
                }
            }

            // tgrold carries the previous year's thinning grade into Dunning.
            tgrold = EF;
            tgre = EF;

            int i_start_index = 1;
            age = 1;
            // The age-1 row holds only stem number, spacing percentage and a minimal form height
            // of cpar[23]·height; there is no basal area yet.
            gtr = ht[i_start_index];

            CAYT[i_start_index, 1] = age;
            CAYT[i_start_index, 2] = gtr;
            CAYT[i_start_index, 3] = 0;
            // 10745.7 = 100·107.457, so this is the spacing as a percentage of top height, like
            // spacingPct below.
            CAYT[i_start_index, 5] = 10745.7 / (gtr * Math.Sqrt(G130T));
            CAYT[i_start_index, 6] = GA;
            CAYT[i_start_index, 9] = gtr * cpar[23];
            CAYT[i_start_index, 15] = G130T;
            CAYT[i_start_index, 18] = gtr * cpar[23];
            CAYT[i_start_index, 26] = age;


            // Runs to nt + 1 so the central differences below have a following year at age nt.
            for (int i = 2; i <= nt + 1; i++)
            {
                gtr = ht[i];
                double htNow = gtr;
                double htNext = ht[i + 1];
                // i / 5 is integer division, so this is i mod 5. For i = 10 it gives 0 (a thinning
                // year, jan0 = 1); for i = 12 it gives 2.
                double dminusnu = i - 5 * (i / 5);
                double jan0 = 0;
                if (dminusnu == 0)
                {
                    jan0 = 1;
                }

                tgre = tgrold;
                if (ktgr <= 6)
                {
                    // GA still holds the stems left after the previous year. Dunning returns the
                    // target spacing percentage, which persists in sperN, and this year's thinning
                    // grade.
                    Tuple<double, double> dunout = Dunning(cpar, i, jan0, Geq, sperN, tgre, tgrold, ht, GA);
                    sperN = dunout.Item1;
                    tgre = dunout.Item2;
                }

                age = i;
                // Years since reaching 1.3 m; it shifts the height exponent in the
                // basal-area/height volume model.
                double ageSince130 = age - t130;
                double ageNow = age;
                double ageNext = age + 1;

                // At the start of the year, stems and basal area equal last year's post-thinning
                // values.
                GA = G130T;
                BA = BAAfter;

                // Below breast height there is no diameter or basal area, only stems, spacing and
                // minimal form height.
                if (gtr <= 1.3)
                {
                    DgAfter = 0;
                    Dg = 0;

                    CAYT[i, 1] = age;
                    CAYT[i, 2] = gtr;
                    CAYT[i, 3] = 0;
                    CAYT[i, 5] = 10745.7 / (gtr * Math.Sqrt(G130T));
                    CAYT[i, 6] = GA;
                    CAYT[i, 9] = gtr * cpar[23];
                    CAYT[i, 15] = G130T;
                    CAYT[i, 18] = gtr * cpar[23];
                    CAYT[i, 24] = age;
                    BAgrowth = 0;
                }
                else if (gtr <= cpar[33])
                {
                    // Juvenile phase up to cpar[33] m. Basal area follows a power curve scaled so
                    // that at 7 m it equals G130Timber. For example, at 4.15 m the factor is
                    // (2.85/5.7)^(2·0.956) ≈ 0.27.
                    BA = G130Timber * Math.Pow(Math.Pow((gtr - 1.3) / 5.7, cpar[4]), 2);
                    Dg = 200 * Math.Sqrt(BA / GA / Pi);  // diameter of mean ba
                    BAAfter = BA;
                    DgAfter = Dg;
                    BAgrowth = 0;

                    // Converts the grade to spacing %. Above gradeLimit, growth is cut by
                    // cpar[9]·√excess. For tgre = 4: 22 − 16.28 = 5.72, √5.72 ≈ 2.39, so reduction
                    // ≈ 1 − 0.0554·2.39 ≈ 0.87.
                    thinGrade = 3 * tgre + 10;
                    if (thinGrade <= gradeLimit)
                    {
                        reduction = 1;
                    }
                    else
                    {
                        reduction = 1 - cpar[9] * Math.Sqrt(thinGrade - gradeLimit);
                    }
                    // Both terms are measured from 7 m height and from age t7, so BAgrowth here is
                    // cumulative growth from 7 m to next year's height. The year the stand crosses
                    // 7 m uses it as it is.
                    heightTerm = Math.Pow(htNext - 1.3, cpar[11]) - Math.Pow(5.7, cpar[11]);
                    ageTerm = Math.Pow(ageNext - t130, cpar[11]) - Math.Pow(t7 - t130, cpar[11]);
                    // cpar[12] weights the height-driven term against the age-driven term.
                    potGrowth = cpar[8] * (cpar[12] * heightTerm + (1 - cpar[12]) * ageTerm);
                    BAgrowth = rtg * reduction * potGrowth;

                    if (jan0 == 1)
                    {
                        // GA was set to G130T at the start of the year, so Nremoved is 0 here and
                        // BAAfter stays equal to BA.
                        Nremoved = GA - G130T;
                        BARemoved = Nremoved * Pi * Math.Pow(DgRemoved / 200, 2);
                        BAAfter = BA - BARemoved;
                        if (BAAfter <= 0) { BAAfter = BA; }
                        DgAfter = 200 * Math.Sqrt(BAAfter / G130T / Pi);
                    }

                    // form height
                    formHeightFull = (cpar[19] + cpar[20] * age) * Math.Pow(gtr, (cpar[21] - cpar[22] * gtr));
                    // Form height is floored at cpar[23] times top height.
                    minFormHeight = cpar[23] * gtr;
                    if (formHeightFull <= minFormHeight) { formHeightFull = minFormHeight; }

                    formHeight = formHeightFull;
                    // In a thinning year the standing form height is scaled by cpar[24]. It is
                    // reset when fewer than 0.001 stems are removed.
                    if (jan0 == 1) { formHeight = cpar[24] * formHeightFull; }
                    if (Nremoved < 0.001) { formHeight = formHeightFull; }

                    // Volume from stem number, mean diameter and form height. VolRemoved is the
                    // difference between the before and after estimates.
                    Vol = GA * Math.Exp(cpar[27]) * Math.Pow(Dg, cpar[25]) * Math.Pow(formHeight, cpar[26]) / 1000;
                    VolAfter = G130T * Math.Exp(cpar[27]) * Math.Pow(DgAfter, cpar[25]) * Math.Pow(formHeightFull, cpar[26]) / 1000;
                    VolRemoved = Vol - VolAfter;

                    // If this diameter-based estimate gives a negative removal, both volumes are
                    // recomputed with the basal-area/height model used above 7 m.
                    if (VolRemoved < 0)
                    {
                        Vol = cpar[28] * Math.Pow(BA, cpar[29]) * Math.Pow(gtr, cpar[30] + cpar[31] * ageSince130);
                        VolAfter = cpar[28] * Math.Pow(BAAfter, cpar[29]) * Math.Pow(gtr, cpar[30] + cpar[31] * ageSince130);
                        VolRemoved = Vol - VolAfter;
                    }
                }
                else if (gtr > cpar[33] && ht[i - 1] < cpar[33])
                {
                    // First year above cpar[33]: basal area at 7 m plus last year's cumulative
                    // growth from 7 m to the current height. The strict < on the previous height
                    // sends a year that ended exactly at 7 m to the next branch instead.
                    BA = G130Timber + BAgrowth;
                    BAAfter = BA;
                    Dg = 200 * Math.Sqrt(BA / GA / Pi);
                    DgAfter = Dg;
                    BARemoved = 0;
                    DgRemoved = 0;
                    VolRemoved = 0;
                    // No thinning in this year: all stems remain.
                    G130T = GA;
                    spacingAfter = 107.457 / Math.Sqrt(G130T);
                    Nremoved = 0;

                    thinGrade = 3 * tgre + 10;
                    if (thinGrade <= gradeLimit)
                    {
                        reduction = 1;
                    }
                    else
                    {
                        reduction = 1 - cpar[9] * Math.Sqrt(thinGrade - gradeLimit);
                    }
                    // From here on the terms are yearly differences between this year's and next
                    // year's height and age.
                    heightTerm = Math.Pow(htNext - 1.3, cpar[11]) - Math.Pow(htNow - 1.3, cpar[11]);
                    ageTerm = Math.Pow(ageNext - t130, cpar[11]) - Math.Pow(ageNow - t130, cpar[11]);
                    potGrowth = cpar[8] * (cpar[12] * heightTerm + (1 - cpar[12]) * ageTerm);
                    BAgrowth = rtg * reduction * potGrowth;

                    if (jan0 == 1)
                    {
                        // As in the juvenile branch, GA equals G130T, so nothing is removed.
                        Nremoved = GA - G130T;
                        BARemoved = Nremoved * Pi * Math.Pow(DgRemoved / 200, 2);
                        BAAfter = BA - BARemoved;
                        if (BAAfter <= 0) { BAAfter = BA; }
                        DgAfter = 200 * Math.Sqrt(BAAfter / G130T / Pi);
                    }

                    // form height
                    formHeightFull = (cpar[19] + cpar[20] * age) * Math.Pow(gtr, (cpar[21] - cpar[22] * gtr));
                    minFormHeight = cpar[23] * gtr;
                    if (formHeightFull <= minFormHeight) { formHeightFull = minFormHeight; }

                    formHeight = formHeightFull;
                    if (jan0 == 1) { formHeight = cpar[24] * formHeightFull; }
                    if (Nremoved < 0.001) { formHeight = formHeightFull; }

                    Vol = GA * Math.Exp(cpar[27]) * Math.Pow(Dg, cpar[25]) * Math.Pow(formHeight, cpar[26]) / 1000;
                    VolAfter = G130T * Math.Exp(cpar[27]) * Math.Pow(DgAfter, cpar[25]) * Math.Pow(formHeightFull, cpar[26]) / 1000;
                    VolRemoved = Vol - VolAfter;

                    if (VolRemoved < 0)
                    {
                        Vol = cpar[28] * Math.Pow(BA, cpar[29]) * Math.Pow(gtr, cpar[30] + cpar[31] * ageSince130);
                        VolAfter = cpar[28] * Math.Pow(BAAfter, cpar[29]) * Math.Pow(gtr, cpar[30] + cpar[31] * ageSince130);
                        VolRemoved = Vol - VolAfter;
                    }
                }
                else
                {
                    // Later years: last year's computed growth is added to last year's
                    // post-thinning basal area.
                    BA = BAAfter + BAgrowth;
                    BAAfter = BA;
                    Dg = 200 * Math.Sqrt(BA / GA / Pi);

                    thinGrade = 3 * tgre + 10;
                    if (thinGrade <= gradeLimit)
                    {
                        reduction = 1;
                    }
                    else
                    {
                        reduction = 1 - cpar[9] * Math.Sqrt(thinGrade - gradeLimit);
                    }
                    heightTerm = Math.Pow(htNext - 1.3, cpar[11]) - Math.Pow(htNow - 1.3, cpar[11]);
                    ageTerm = Math.Pow(ageNext - t130, cpar[11]) - Math.Pow(ageNow - t130, cpar[11]);
                    potGrowth = cpar[8] * (cpar[12] * heightTerm + (1 - cpar[12]) * ageTerm);
                    BAgrowth = rtg * reduction * potGrowth;

                    // Defaults for a year without thinning.
                    spacingBefore = 107.457 / Math.Sqrt(GA);
                    G130T = GA;
                    Nremoved = 0;
                    BARemoved = 0;
                    DgAfter = Dg;
                    DgRemoved = 0;
                    VolAfter = Vol;
                    VolRemoved = 0;

                    if (jan0 == 1)
                    {
                        // thinning year
                        spacingAfter = gtr * sperN / 100;
                        // The previous line gives the target spacing in metres from Dunning's
                        // percentage. With Hoofd's cpar, entries 15–17 are 0, so k ≈ 0.183. A
                        // spacing ratio of 1.2 then raises the mean diameter by 0.183·0.2 ≈ 3.7%.
                        // Grades of 7 and above use cpar[18] instead.
                        double k = cpar[14] + cpar[15] * h50 + cpar[16] * Math.Sqrt(tgre) + cpar[17] * age;
                        DgAfter = Dg * (k * spacingAfter / spacingBefore + 1 - k);
                        if (tgre >= 7)
                        {
                            DgAfter = Dg * (cpar[18] * spacingAfter / spacingBefore + 1 - cpar[18]);
                        }
                        // Thinning never lowers the mean diameter.
                        if (DgAfter <= Dg) { DgAfter = Dg; }

                        // Stem number that matches the target spacing.
                        G130T = Math.Pow(107.457 / spacingAfter, 2);
                        double limit = 0.9 * GA;
                        // For type 7, a thinning that would leave more than 90% of the stems is
                        // skipped.
                        if (G130T > limit && ktgr == 7)
                        {
                            G130T = GA;
                            BAAfter = BA;
                            DgAfter = Dg;
                            DgRemoved = 0;
                            BARemoved = 0;
                            Nremoved = 0;
                        }
                        else
                        {
                            // The diameter response is the same as above. Stems and basal area
                            // after thinning then follow from the target stem count and the new
                            // diameter. DgRemoved is set only when both removals are positive;
                            // otherwise it stays 0.
                            k = cpar[14] + cpar[15] * h50 + cpar[16] * Math.Sqrt(tgre) + cpar[17] * age;
                            DgAfter = Dg * (k * spacingAfter / spacingBefore + 1 - k);
                            if (tgre >= 7)
                            {
                                DgAfter = Dg * (cpar[18] * spacingAfter / spacingBefore + 1 - cpar[18]);
                            }
                            if (DgAfter <= Dg) { DgAfter = Dg; }

                            Nremoved = GA - G130T;
                            BAAfter = G130T * Pi * Math.Pow(DgAfter / 200, 2);
                            BARemoved = BA - BAAfter;
                            if (BARemoved > 0 && Nremoved > 0)
                            {
                                DgRemoved = 200 * Math.Sqrt(BARemoved / Nremoved / Pi);
                            }
                        }
                    }

                    // form height
                    formHeightFull = (cpar[19] + cpar[20] * age) * Math.Pow(gtr, (cpar[21] - cpar[22] * gtr));
                    // This branch has no floor at cpar[23]·height. formHeight is only recorded,
                    // because volume here uses basal area and height alone.
                    formHeight = cpar[24] * formHeightFull;
                    if (Nremoved < 0.001) { formHeight = formHeightFull; }

                    // Volume = cpar[28]·BA^cpar[29]·h^(cpar[30] + cpar[31]·years since 1.3 m).
                    Vol = cpar[28] * Math.Pow(BA, cpar[29]) * Math.Pow(gtr, cpar[30] + cpar[31] * ageSince130);
                    VolAfter = cpar[28] * Math.Pow(BAAfter, cpar[29]) * Math.Pow(gtr, cpar[30] + cpar[31] * ageSince130);
                    VolRemoved = Vol - VolAfter;
                }

                // Spacing for the output is recomputed from the post-thinning stem count.
                spacingAfter = 107.457 / Math.Sqrt(G130T);
                double spacingPct = 100 * spacingAfter / gtr;
                cumVolRemoved += VolRemoved;
                cumBARemoved += BARemoved;
                // Total production: what stands after thinning plus everything removed so far.
                double BAtotal = BAAfter + cumBARemoved;
                double Voltotal = VolAfter + cumVolRemoved;

                CAYT[i, 1] = age;
                CAYT[i, 2] = gtr;
                CAYT[i, 3] = 0;
                CAYT[i, 4] = 0;
                CAYT[i, 5] = spacingPct;
                CAYT[i, 6] = GA;
                CAYT[i, 7] = BA;
                CAYT[i, 8] = Dg;
                CAYT[i, 9] = formHeight;
                CAYT[i, 10] = Vol;
                CAYT[i, 11] = Nremoved;
                CAYT[i, 12] = BARemoved;
                CAYT[i, 13] = DgRemoved;
                CAYT[i, 14] = VolRemoved;
                CAYT[i, 15] = G130T;
                CAYT[i, 16] = BAAfter;
                CAYT[i, 17] = DgAfter;
                CAYT[i, 18] = formHeightFull;
                CAYT[i, 19] = VolAfter;
                CAYT[i, 25] = BAtotal;
                CAYT[i, 26] = Voltotal;
                CAYT[i, 24] = age;
                // Growth computed this year, added to next year's basal area.
                CAYT[i, 27] = BAgrowth;

                // Carries this year's grade into the next Dunning call.
                tgrold = tgre;
            }


            tgr50 = 0;
            for (int i = 2; i <= nt; i++)
            {
                age = i;
                // Central difference: the current annual increment at age i is half the change in
                // total production from i−1 to i+1. The mean annual increment is the total divided
                // by age.
                CAYT[i, 20] = (CAYT[i + 1, 25] - CAYT[i - 1, 25]) / 2;
                CAYT[i, 21] = CAYT[i, 25] / age;
                CAYT[i, 22] = (CAYT[i + 1, 26] - CAYT[i - 1, 26]) / 2;
                CAYT[i, 23] = CAYT[i, 26] / age;
                // Returned as the first tuple item.
                if (age == 50) { tgr50 = CAYT[i, 23]; }
            }


            // Keeps every fifth year: age 5 goes to yt row 1 and age 120 to row 24.
            for (int i = 5; i <= nt; i += 5)
            {
                int p = i / 5;
                for (int j = 1; j <= 27; j++)
                {
                    yt[p, j] = CAYT[i, j];
                }
            }


            return new Tuple<double, double[,]>(tgr50, yt);
        }





        /// <summary>
        /// Returns the target spacing, as % of top height, and the thinning grade for year i. kpr =
        /// 1 marks a thinning year, sper is the reference spacing %, spern is the previous year's
        /// target and fnv the current stem number. The incoming tgrnew is always overwritten.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] cpar, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // nu is the current spacing, and sgod is that spacing as % of this year's top height.
            double nu = 107.457 / Math.Sqrt(fnv);
            double sgod = 100 * nu / ht[i];

            // Below 7 m the target stays at sper. In the year before crossing 7 m it is set to the
            // current spacing, so the first thinning starts from the actual density.
            if (ht[i] < 7 && ht[i + 1] < 7) { spern = sper; }
            if (ht[i] < 7 && ht[i + 1] >= 7) { spern = sgod; }
            // The grade inverts spacing = 3·grade + 10; a spern of 22 gives 4.
            tgrnew = (spern - 10) / 3;
            if (ht[i] > 7 && kpr == 1)
            {  // only in thinning year
                // Up to age 50 the target is the larger of the current and reference spacing.
                // After 50 it widens by cpar[13] per year; at age 60 it is 22 + 0.0466·10 ≈
                // 22.47%.
                if (i <= 50 && sgod >= sper) { spern = sgod; }
                else if ((i <= 50) && (sgod < sper)) { spern = sper; }
                else if (i > 50) { spern = sper + cpar[13] * (i - 50); }


                // Stem number that gives that spacing at this height.
                double newN = Math.Pow(10745.7 / spern / ht[i], 2);

                // Thinning cannot add stems: if the target needs more than fnv, fnv is kept and
                // the spacing is recomputed from it.
                if (newN > fnv)
                {
                    newN = fnv;
                    double n1 = 107.457 / Math.Sqrt(newN);
                    spern = 100 * n1 / ht[i];
                }
                // Floor of 80 stems. It runs after the upper clamp, so it wins when fnv is below
                // 80.
                if (newN < 80)
                {
                    newN = 80;
                    double n2 = 107.457 / Math.Sqrt(newN);
                    spern = 100 * n2 / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0) { tgrnew = tgrold; }
            // Above 7 m between thinnings, the previous grade is kept and spern comes back
            // unchanged. At exactly 7 m neither branch applies, and the grade comes from the
            // formula above.
            return new Tuple<double, double>(spern, tgrnew);
        }

    }
}
