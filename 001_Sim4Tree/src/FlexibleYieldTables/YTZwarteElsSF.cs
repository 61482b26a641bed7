/*
 * Builds a year-by-year stand yield table for one site class and keeps only the thinning years.
 * Hoofd takes a top height from sciDI. Htopt turns it into a height for every age from 1 to nt+2,
 * plus the ages at which 1.3 m and 7 m are reached. Perk walks the ages and calls Dunning each
 * year for the thinning value, filling in basal area, stem count, volume and increments. Hoofd
 * then copies Perk's rows into a DataTable. Arrays are used one-based with index 0 left at zero,
 * so the thinning list needs at least nt+2 entries and nt can be at most 249.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTZwarteElsSF
    {
        /// <summary>
        /// Stelt de opbrengsttabel op voor boniteit nb over nt jaren; enkel de jaren met een dunning worden opgenomen.
        /// </summary>
        /// <param name="nb">boniteit (kbon)</param>
        /// <param name="nt">aantal jaren</param>
        /// <param name="yearsBetweenThinningListAllYears">per jaar een waarde groter dan 0 als er gedund wordt</param>
        /// <returns>de opbrengsttabel</returns>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears )
        {
            // Columns are added by name only, so each one is a string column and the rounded
            // doubles passed to Rows.Add are stored as text.
            DataTable myYieldTable = new DataTable();
            myYieldTable.Clear();
            myYieldTable.Columns.Add("mms_id");
            myYieldTable.Columns.Add("kbon");
            myYieldTable.Columns.Add("ktgr");
            myYieldTable.Columns.Add("iage");
            myYieldTable.Columns.Add("htop");
            myYieldTable.Columns.Add("hdom");
            myYieldTable.Columns.Add("ddom");
            myYieldTable.Columns.Add("spn");
            myYieldTable.Columns.Add("fnv");        // stamgetal
            myYieldTable.Columns.Add("gv");         // stamgrondvlak
            myYieldTable.Columns.Add("dv");
            myYieldTable.Columns.Add("hgv");
            myYieldTable.Columns.Add("vv");
            myYieldTable.Columns.Add("fnd");        // aantal dunningsbomen
            myYieldTable.Columns.Add("gx");         // grondvlak dunningsbomen
            myYieldTable.Columns.Add("dd");
            myYieldTable.Columns.Add("vd");
            myYieldTable.Columns.Add("fnnd");       // stamgetal onderstandsbomen
            myYieldTable.Columns.Add("gnd");        // stamgrondvlak onderstandsbomen
            myYieldTable.Columns.Add("dnd");
            myYieldTable.Columns.Add("hnd");
            myYieldTable.Columns.Add("vnd");
            myYieldTable.Columns.Add("icg");
            myYieldTable.Columns.Add("img");
            myYieldTable.Columns.Add("icv");
            myYieldTable.Columns.Add("imv");
            myYieldTable.Columns.Add("t");
            myYieldTable.Columns.Add("Gtot");
            myYieldTable.Columns.Add("Vtot");
            myYieldTable.Columns.Add("deltaD");

            double htop;

            double[,] yra;

            // Indexed by the site class nb. Only indices 1 to 5 hold nonzero values, and Htopt
            // divides by the chosen value and needs it above 7, so nb must pick one of those.
            double[] sciDI = { 0.00, 28.803, 25.776, 22.619, 19.317, 15.857, 0.00d, 0.00d, 0.00d };

            double beta01 = 200;

            double h50New;
            double h130New = 0;
            double htopExt;
            // outer loop is tree species
            double[] aat = new double[] { 0, 0.0311964, 1.6808743, 0.0315163, 0.6086381, 0.8440306,
                    6.5082786, 0.0000000, 8.4270304, 0.1552461, 15.6655711, 0.6000504,
                    0.0000000, 0.0661381, 0.2817561, 0.0000000, 0.0000000, 0.0000000,
                    0.2817561, 0.6605342, 0.0000000, 1.1158148, 0.0000000, 0.8000, 0.9928610,
                    1.9019300, 0.8448800, -2.5507, 0.9115378, 1.0049721, 0.7388343,
                    0.0000000, 5000, 7 };

            // Both loops run exactly once. ig is fixed at 3 and becomes Perk's ktgr, so Perk's
            // ktgr >= 6 and ktgr == 7 cases are not reached from here, and id takes only the value
            // nb. aat is read from index 1 upwards: Htopt uses entries 1 to 4, Dunning uses 13,
            // and Perk uses most of the rest up to 33.
            for (int ig = 3; ig <= 3; ig++)
            {
                //middle loop is bonitering (kbon)
                for (int id = nb; id <= nb; id++)
                {
                    htopExt = sciDI[id];
                    // Htopt returns the height at age 50, the heights by age and two ages. Item3
                    // is the age at which the lower curve gives 1.3 m and Item4 the age at 7 m;
                    // they go into Perk as t130 and t7 respectively.
                    Tuple<double, double[], double, double> myTuple1 = Htopt(aat, nt, htopExt);
                    htop = myTuple1.Item1;
                    double[] yfa = myTuple1.Item2;
                    h50New = myTuple1.Item3;
                    h130New = myTuple1.Item4;

                    // htop (the height at age 50) becomes Perk's h50, which is used only in the
                    // thinning diameter formula. Perk returns column 23 at age 50 (total volume
                    // including removals divided by 50, or 0 when nt < 50) and the rows 1..nt.
                    Tuple<double, double[,]> myTuple2 = Perk(aat, htop, nt, ig, yfa, h50New, h130New, yearsBetweenThinningListAllYears);
                    double s50 = myTuple2.Item1;
                    yra = myTuple2.Item2;

                    beta01++;
                    //inner loop is the actual age
                    for (int ir = 1; ir <= nt; ir++)
                    {
                        // Row ir of yra holds age ir, and its columns 1 to 27 are copied in order
                        // into the table columns that follow mms_id, kbon and ktgr.
                        double iAge = yra[ir, 1]; 
                        htop = yra[ir, 2];
                        double hdom = yra[ir, 3];
                        double ddom = yra[ir, 4];
                        double spn = yra[ir, 5];
                        double fnv = yra[ir, 6];
                        double gv = yra[ir, 7];
                        double dv = yra[ir, 8];
                        double hgv = yra[ir, 9];
                        double vv = yra[ir, 10];
                        double fnd = yra[ir, 11];
                        double gx = yra[ir, 12];
                        double dd = yra[ir, 13];
                        double vd = yra[ir, 14];
                        double fnnd = yra[ir, 15];
                        double gnd = yra[ir, 16];
                        double dnd = yra[ir, 17];
                        double hnd = yra[ir, 18];
                        double vnd = yra[ir, 19];
                        double icg = yra[ir, 20];
                        double img = yra[ir, 21];
                        double icv = yra[ir, 22];
                        double imv = yra[ir, 23];
                        double t = yra[ir, 24];
                        double Gtot = yra[ir, 25];
                        double Vtot = yra[ir, 26];
                        double deltaD = yra[ir, 27];

                        // only the years with a thinning
                        if (yearsBetweenThinningListAllYears[ir] > 0)
                        {
                            // Uses the same > 0 test as Perk's thinning flag, so each written row
                            // is a year in which Perk applied a thinning. Math.Round without
                            // digits rounds to whole numbers, with midpoints going to the even
                            // number.
                            myYieldTable.Rows.Add(new object[] {
                                        24,
                                        id, // site index (kbon)
                                        ig,
                                        iAge,
                                        Math.Round(htop, 1),
                                        Math.Round(hdom, 1),
                                        Math.Round(ddom, 1),
                                        Math.Round(spn, 1),
                                        Math.Round(fnv),
                                        Math.Round(gv, 1),
                                        Math.Round(dv, 1),
                                        Math.Round(hgv, 1),
                                        Math.Round(vv),
                                        Math.Round(fnd),
                                        Math.Round(gx, 1),
                                        Math.Round(dd, 1),
                                        Math.Round(vd),
                                        Math.Round(fnnd),
                                        Math.Round(gnd, 1),
                                        Math.Round(dnd, 1),
                                        Math.Round(hnd, 1),
                                        Math.Round(vnd),
                                        Math.Round(icg, 2),
                                        Math.Round(img, 2),
                                        Math.Round(icv, 1),
                                        Math.Round(imv, 1),
                                        Math.Round(t),
                                        Math.Round(Gtot, 1),
                                        Math.Round(Vtot, 0),
                                        Math.Round(deltaD,2)
                            });
                        }
                    }
                }
            }
            // When no year in 1..nt is flagged, the table has columns but no rows.
            return myYieldTable;
        }

        /// <summary>
        ///  hoogte topt
        /// </summary>
        public static Tuple<double, double[], double, double> Htopt(double[] aat, int nt, double bei0)
        { 
            double rhoogte, bet, beu, yhorn;
            // yfa is indexed by age and filled for ages 1..nt+2; its size of 252 caps nt at 249.
            double[] yfa = new double[252];

            beu = aat[1];
            // The curve's shape exponent depends on the top height itself: bet = aat[2] −
            // aat[3]·bei0.
            bet = aat[2] - aat[3] * bei0;
            yhorn = aat[4];
            // Height at age 50 on the upper curve h(t) = bei0·(1 − e^(−beu·t))^bet. It is returned
            // first and used as h50.
            rhoogte = bei0 * Math.Pow(1 - Math.Exp(-beu * 50), bet);

            double numera = 7;

            // ta solves h(ta) = 7 on the upper curve, giving ta = −ln(1 − (7/bei0)^(1/bet))/beu.
            // When bei0 ≤ 7 the log argument is not positive and ta is not a finite number.
            double ta = Math.Log(1 - Math.Pow(numera / bei0, 1/ bet)) / -beu;

            // The upper curve's slope at ta divided by its height there (7), i.e. its relative
            // growth rate at the 7 m point.
            double dea = beu * bet * (bei0 / numera) * Math.Exp(-beu * ta) * Math.Pow(1 - Math.Exp(-beu * ta), bet - 1);
            // dn makes the lower curve 7·e^(−dn(t^−yhorn − ta^−yhorn)) have the same relative
            // growth rate dn·yhorn·t^(−yhorn−1) at ta, so the two curves join without a kink at 7
            // m.
            double dn = dea / (yhorn * Math.Pow(ta, -yhorn - 1));
            double napa = (1.3 / 7);
            // Inverts the lower curve at 1.3 m: setting it to 1.3 gives t^−yhorn = ta^−yhorn −
            // ln(1.3/7)/dn.
            double ors = Math.Pow(Math.Pow(ta, -yhorn) - Math.Log(napa) / dn, -1 / yhorn);

            for (int i = 1; i <= nt + 2; i++)
            {
                // The lower curve, scaled so it equals exactly 7 at age ta.
                double trri = 7 * Math.Exp(-dn * Math.Pow(i, -yhorn)) / Math.Exp(-dn * Math.Pow(ta, -yhorn));
                double ky = bei0 * Math.Pow(1 - Math.Exp(-beu * i), bet);
                // Above 7 m the upper curve is used, below it the lower one; because both pass
                // through 7 m at age ta, the sequence has no jump there.
                if (ky > 7)
                {
                    yfa[i] = ky;
                }
                else
                {
                    yfa[i] = trri;
                }
            }

            // Tuple order: height at 50, heights by age, age at 1.3 m, age at 7 m.
            return new Tuple<double, double[], double, double>(rhoogte, yfa, ors, ta);
        }

        /// <summary>
        /// Perk function
        /// </summary>
        /// <param name="aat">inputfile met parameters</param>
        /// <param name="h50">average height, h50</param>
        /// <param name="nt">aantal jaren</param>
        /// <param name="ktgr">Tree species, k = tgr</param>
        /// <param name="ht">yfa</param>
        /// <param name="t130">age of achieving 1,3m height</param>
        /// <param name="t7">age of achieving 7m height</param>
        /// <param name="yearsBetweenThinningListAllYears">per jaar een waarde groter dan 0 als er gedund wordt</param>
        public static Tuple<double, double[,]> Perk(double[] aat, double h50, int nt, int ktgr,
            double[] ht, double t130, double t7, List<int> yearsBetweenThinningListAllYears)
        {
            double hg2 = 0;
            double esp = 0;
            double[,] yra = new double[260, 28];
            // Rows 1..nt+1 of yTable are written and row 0 stays zero. The central differences at
            // the end read row 0 for age 1 and row nt+1 for age nt.
            double[,] yTable = new double[1260, 28];

            double h50Limit = aat[10];
            double g0 = 1;
            double k = ktgr;                // Tree species, k = tgr
            // fd = 3k + 10 is the starting value passed to Dunning as sper. Dunning maps a value s
            // back with (s − 10)/3, so for k = 3, fd = 19 and esp2 starts at 3 while heights stay
            // below 7 m.
            double fd = 3 * k + 10;
            double pi = 3.141592653589;
            double supper = aat[32];        // initial density
            // Species classes 6 and above start at 60 % of aat[32].
            if (ktgr >= 6)
                supper = 0.6 * aat[32];
            double yrond = aat[6];
            // π·(d/200)² is the area in m² of a circle d cm across, so B0 is the basal area of
            // supper stems each yrond cm thick. The juvenile formula below gives exactly B0 at a
            // height of 7 m.
            double B0 = supper * pi * Math.Pow(yrond / 200, 2);
            double sIn2 = supper;           // dichtheid
            double gyfg = 0;
            double icg = 0;
            double yg = 0;
            double yh = 0;
            double gg = 0;
            double gxt = 0;
            double dd = 0;
            double gv = 0;
            double gvg = 0;
            double gyvfg = 0;
            double img = 0;
            double imv = 0;
            double Vtot = 0;
            double vv = 0;
            double vd = 0;
            double gvafg = 0;               // totaal grondvlak incl. afgang
            double vvafg = 0;               // totaal volume incl. afgang
            // Current spacing from density by the same 107.457/√N relation as spn; the thinning
            // formula uses the ratio spn/vhIf2 of target spacing to current spacing.
            double vhIf2 = 107.457 / Math.Sqrt(supper);
            double spn;
            double hgv_groeiparameter, esp2;

            spn = 107.457 / Math.Sqrt(sIn2);

            // initialiseer temporary array
            for (int i = 1; i <= 251; i++)
            {
                for (int j = 1; j <= 27; j++)
                {
                    yTable[i, j] = 0;
                }
            }

            //  initialiseer resulting array
            for (int i = 1; i <= 51; i++)
            {
                for (int j = 1; j <= 26; j++)
                {
                    yra[i, j] = 0;
                }
            }

            // hgv_groeiparameter carries esp2 from one year into the next, where Dunning receives
            // it as tgrold.
            hgv_groeiparameter = k; // assigment since parameter is also used on local level
            esp2 = k;

            // NOTE: Delphi uses an essentially one-based array - mimicking it here
            int ii = 1;
            double iage = 1;
            double Fuku = ht[ii];
            double vdt = 0;
            yTable[ii, 1] = iage;  //start with 1 instead of 1.5
            yTable[ii, 2] = Fuku;
            yTable[ii, 3] = vdt;
            yTable[ii, 5] = 100 * 107.457 / (Fuku * Math.Sqrt(sIn2));
            yTable[ii, 6] = supper;
            yTable[ii, 9] = Fuku * aat[23];
            yTable[ii, 15] = sIn2;
            yTable[ii, 18] = Fuku * aat[23];
            yTable[ii, 26] = iage;


            // One pass per age from 1 to nt+1; the extra year only supplies row nt+1 for the
            // central differences. Each pass reads ht[ir+1], so ht needs values up to nt+2.
            for (int ir = 1; ir <= nt + 1; ir++)
            {

                Fuku = ht[ir];
                double Fuk1 = Fuku;
                // Fuk2 is next year's height. The increment hg2 computed this year is the
                // basal-area growth up to that height, and it is added to gv on the next pass.
                double Fuk2 = ht[ir + 1];
                double thinning = 0;

                if (yearsBetweenThinningListAllYears[ir] > 0)
                {
                    thinning = 1;
                }
                
                esp2 = hgv_groeiparameter;
                // Arguments map to Dunning's sper = fd, spern = esp (last year's result), tgrnew =
                // esp2, tgrold = hgv_groeiparameter and fnv = supper. supper is read before it is
                // reset to sIn2 below, so Dunning sees the value supper received on the previous
                // pass.
                Tuple<double, double> myTuple3 = Dunning(aat, ir, thinning, fd, esp, esp2, hgv_groeiparameter, ht, supper);
                esp = myTuple3.Item1;
                esp2 = myTuple3.Item2;

                iage = ir;
                // Years since the 1.3 m age; this enters the exponent of the power-function volume
                // formula.
                double ds = iage - t130;
                double Fuk1n = iage;
                double Fuk2n = iage + 1;

                // supper takes the density left after any thinning last year, so thinnings carry
                // forward, and gv starts from last year's remaining basal area.
                supper = sIn2;
                gv = gvg;
                vdt = 0;
                

                // Below breast height there is no basal area or diameter, and hg2 is zeroed so no
                // increment carries into the next year.
                if (Fuku <= 1.3)  // below breast height (1.3 m)
                {
                    // no dunning yet
                    gxt = 0;
                    gg = 0;

                    yTable[ir, 1] = iage;
                    yTable[ir, 2] = Fuku;
                    yTable[ir, 3] = vdt;
                    yTable[ir, 5] = 100 * 107.457 / (Fuku * Math.Sqrt(sIn2));
                    yTable[ir, 6] = supper;
                    yTable[ir, 9] = Fuku * aat[23];
                    yTable[ir, 15] = sIn2;
                    yTable[ir, 18] = Fuku * aat[23];
                    yTable[ir, 24] = iage;
                    hg2 = 0;

                }
                else // Fuku > 1.3
                {
                    if (Fuku <= aat[33]) // parameter 33 is a height threshold
                    {
                        // Squaring Math.Pow(x, aat[5]) gives x^(2·aat[5]), with x = (Fuku −
                        // 1.3)/5.7, which equals 1 at 7 m. For example, Fuku = 4.15 gives x = 0.5
                        // and, with aat[5] ≈ 0.844, gv ≈ 0.31·B0.
                        gv = B0 * Math.Pow(Math.Pow((Fuku - 1.3) / 5.7, aat[5]), 2);
                        // Inverse of the basal-area formula: the diameter in cm of the stem with
                        // mean basal area, 200·√(G/N/π).
                        gg = 200 * Math.Sqrt(gv / supper / pi);
                        gvg = gv;
                        gxt = gg;
                        hg2 = 0;
                        // b = 3·esp2 + 10 recovers the thinning value from esp2. Above h50Limit
                        // the increment is cut by aat[9]·√(b − h50Limit); for example, 4 over the
                        // limit takes off 2·aat[9].
                        double b = 3 * esp2 + 10;
                        double spn3;
                        if (b <= h50Limit)
                        {
                            spn3 = 1;
                        }
                        else
                        {
                            spn3 = 1 - aat[9] * Math.Sqrt(b - h50Limit);
                        }
                        // In this phase the height term spn1 and the age term spn2 measure growth
                        // from the 7 m point (height 1.3 + 5.7, age t7) to next year, so hg2 is
                        // the basal-area gain accumulated since 7 m. aat[12] weights height
                        // against age, and aat[8] scales the result.
                        double spn1 = (Math.Pow(Fuk2 - 1.3, aat[11])) - (Math.Pow(5.7, aat[11]));
                        double spn2 = (Math.Pow(Fuk2n - t130, aat[11])) - (Math.Pow((t7 - t130), aat[11]));
                        double spn4 = aat[8] * ((aat[12] * spn1) + (1 - aat[12]) * spn2);
                        hg2 = g0 * spn3 * spn4;
                        // Special! after 1.3 we dunn straight at the 2nd year
                        if (thinning == 1)
                        {
                            gyfg = supper - sIn2;
                            gyvfg = gyfg * pi * Math.Pow((dd / 200), 2);
                            gvg = gv - gyvfg;

                            // Falls back to the full basal area when the removed basal area would
                            // use it all up.
                            if (gvg <= 0)
                                gvg = gv;

                            gxt = 200 * Math.Sqrt(gvg / sIn2 / pi);
                        }

                        imv = (aat[19] + aat[20] * iage) * (Math.Pow(Fuku, (aat[21] - aat[22] * Fuku)));
                        // imv is not allowed below aat[23]·Fuku.
                        double minimumIMV = aat[23] * Fuku;
                        if (imv <= minimumIMV)
                        {
                            imv = minimumIMV;
                        }
                        img = imv;
                        // img is scaled by aat[24] only in flagged years, and it is reset to imv
                        // when fewer than 0.001 stems were removed, so a flagged year without
                        // removals is treated as unthinned.
                        if (thinning == 1)
                        {
                            img = aat[24] * imv;
                        }
                        if (gyfg < 0.001)
                        {
                            img = imv;
                        }
                        // totale volume-berekening obv DL3 functies
                        Vtot = supper * Math.Exp(aat[27]) * Math.Pow(gg, (aat[25])) * Math.Pow(img, aat[26]) / 1000;
                        vv = sIn2 * Math.Exp(aat[27]) * Math.Pow(gxt, aat[25]) * Math.Pow(imv, aat[26]) / 1000;
                        vd = Vtot - vv;

                        if (vd < 0) // error: vd cannot be negative
                        {
                            // Both totals switch formula, not only vd, so Vtot and vv in such a
                            // year come from a different function than in neighbouring years.
                            Vtot = aat[28] * Math.Pow(gv, aat[29]) * Math.Pow(Fuku, (aat[30] + aat[31] * ds));   // backup function to calculate volume
                            vv = aat[28] * Math.Pow(gvg, aat[29]) * Math.Pow(Fuku, (aat[30] + aat[31] * ds));    // backup function to calculate volume                        
                            vd = Vtot - vv; // need to recalculate due to the backup function
                        }
                    }
                    else if (Fuku > aat[33] && ht[ir - 1] < aat[33])
                    {
                        // This is the year the height first passes aat[33]. Basal area becomes B0
                        // plus last year's hg2, which the juvenile branch computed as growth from
                        // 7 m up to this height, and all thinning values are reset to an unthinned
                        // stand. A previous height exactly equal to aat[33] skips this branch and
                        // goes to the last one.
                        gv = B0 + hg2;
                        gvg = gv;
                        gg = 200 * Math.Sqrt(gv / supper / pi);
                        gxt = gg;
                        gyvfg = 0;
                        dd = 0;
                        vd = 0;
                        sIn2 = supper;
                        spn = 107.457 / Math.Sqrt(sIn2);
                        gyfg = 0;
                        double b = 3 * esp2 + 10;
                        double spn3;
                        if (b <= h50Limit)
                        {
                            spn3 = 1;
                        }
                        else
                        {
                            spn3 = 1 - aat[9] * Math.Sqrt(b - h50Limit);
                        }
                        // From here on, spn1 and spn2 are the increments between this year's
                        // height and age and next year's.
                        double spn1 = (Math.Pow(Fuk2 - 1.3, aat[11])) - (Math.Pow(Fuk1 - 1.3, aat[11]));
                        double spn2 = (Math.Pow(Fuk2n - t130, aat[11])) - (Math.Pow((Fuk1n - t130), aat[11]));
                        double spn4 = aat[8] * ((aat[12] * spn1) + (1 - aat[12]) * spn2);
                        hg2 = g0 * spn3 * spn4;
                        if (thinning == 1)
                        {
                            gyfg = supper - sIn2;
                            gyvfg = gyfg * pi * Math.Pow((dd / 200), 2);
                            gvg = gv - gyvfg;

                            if (gvg <= 0)
                                gvg = gv;

                            gxt = 200 * Math.Sqrt(gvg / sIn2 / pi);
                        }

                        imv = (aat[19] + aat[20] * iage) * (Math.Pow(Fuku, (aat[21] - aat[22] * Fuku)));
                        double minimumIMV = aat[23] * Fuku;
                        if (imv <= minimumIMV)
                        {
                            imv = minimumIMV;
                        }
                        img = imv;
                        if (thinning == 1)
                        {
                            img = aat[24] * imv;
                        }
                        if (gyfg < 0.001)
                        {
                            img = imv;
                        }
                        // totale volume-berekening obv DL3 functies
                        Vtot = supper * Math.Exp(aat[27]) * Math.Pow(gg, (aat[25])) * Math.Pow(img, aat[26]) / 1000;
                        vv = sIn2 * Math.Exp(aat[27]) * Math.Pow(gxt, aat[25]) * Math.Pow(imv, aat[26]) / 1000;
                        vd = Vtot - vv;

                        if (vd < 0) // error: vd cannot be negative
                        {
                            Vtot = aat[28] * Math.Pow(gv, aat[29]) * Math.Pow(Fuku, (aat[30] + aat[31] * ds));   // backup function to calculate volume
                            vv = aat[28] * Math.Pow(gvg, aat[29]) * Math.Pow(Fuku, (aat[30] + aat[31] * ds));    // backup function to calculate volume                        
                            vd = Vtot - vv; // need to recalculate due to the backup function
                        }

                    }
                    else
                    {
                        // Established phase: basal area grows by the increment computed on the
                        // previous pass, and a new increment is then computed for the next.
                        gv = gvg + hg2;
                        gvg = gv;
                        gg = 200 * Math.Sqrt(gv / supper / pi);
                        
                        double b = 3 * esp2 + 10;
                        double spn3;
                        if (b <= h50Limit)
                        {
                            spn3 = 1;
                        }
                        else
                        {
                            spn3 = 1 - aat[9] * Math.Sqrt(b - h50Limit);
                        }
                        double spn1 = (Math.Pow(Fuk2 - 1.3, aat[11])) - (Math.Pow(Fuk1 - 1.3, aat[11]));
                        double spn2 = (Math.Pow(Fuk2n - t130, aat[11])) - (Math.Pow((Fuk1n - t130), aat[11]));
                        double spn4 = aat[8] * ((aat[12] * spn1) + (1 - aat[12]) * spn2);
                        hg2 = g0 * spn3 * spn4;
                        // Spacing and sIn2 are first reset to the unthinned density; a thinning
                        // below then lowers sIn2.
                        vhIf2 = 107.457 / Math.Sqrt(supper);
                        sIn2 = supper;
                        gyfg = 0;
                        gyvfg = 0;
                        gxt = gg;
                        dd = 0;
                        vv = Vtot;
                        vd = 0;
                        // Second cut, aka dominance reducing
                        if (thinning == 1)
                        {
                            // esp, from Dunning, is a percentage of height; multiplying by
                            // height/100 gives the target spacing, the inverse of spn5 below.
                            spn = Fuk1 * esp / 100;
                            // formula for increasing basal area
                            double calcuTemp = aat[14] + aat[15] * h50 + aat[16] * Math.Sqrt(esp2) + aat[17] * iage;
                            // Mean diameter after thinning rises with the ratio of target spacing
                            // to current spacing. When the target equals the current spacing the
                            // bracket is 1 and gxt = gg.
                            gxt = gg * (calcuTemp * spn / vhIf2 + 1 - calcuTemp);

                            // From esp2 ≥ 7 onwards, the fixed coefficient aat[18] replaces the
                            // fitted one.
                            if (esp2 >= 7)
                            {
                                gxt = gg * (aat[18] * spn / vhIf2 + 1 - aat[18]);
                            }

                            // A thinning never leaves a smaller mean diameter than the stand had
                            // before it.
                            if (gxt <= gg)
                            {
                                gxt = gg;
                            }

                            // New density from the target spacing, the inverse of 107.457/√N. For
                            // example, spn = 2.5 gives (107.457/2.5)² ≈ 1847.
                            sIn2 = Math.Pow((107.457 / spn), 2);
                            double par_max_dom = 0.9 * supper;
                            // This test is false for calls from Hoofd, which pass ktgr = 3.
                            if (sIn2 > par_max_dom && ktgr == 7) // dunning completely irrelevant due to lack of dominance, re-calculate height growth based on full carrying capacity
                            {
                                sIn2 = supper;
                                gvg = gv;
                                gxt = gg;
                                dd = 0;
                                gyvfg = 0;
                                gyfg = 0;
                            }
                            else
                            {
                                calcuTemp = aat[14] + aat[15] * h50 + aat[16] * Math.Sqrt(esp2) + aat[17] * iage;
                                gxt = gg * (calcuTemp * spn / vhIf2 + 1 - calcuTemp);

                                if (esp2 >= 7)
                                {
                                    gxt = gg * (aat[18] * spn / vhIf2 + 1 - aat[18]);
                                }

                                if (gxt <= gg)
                                {
                                    gxt = gg;
                                }

                                // Removed stems and removed basal area are before-minus-after; gvg
                                // is rebuilt from the new density and the new diameter.
                                gyfg = supper - sIn2;
                                gvg = sIn2 * pi * Math.Pow((gxt / 200), 2);
                                gyvfg = gv - gvg;

                                // The mean diameter of removed stems is set only when both
                                // removals are positive; otherwise it stays at the 0 set above.
                                if (gyvfg > 0 && gyfg > 0)
                                {
                                    dd = 200 * Math.Sqrt(gyvfg / gyfg / pi);
                                }
                            }
                        }

                        imv = (aat[19] + aat[20] * iage) * (Math.Pow(Fuku, (aat[21] - aat[22] * Fuku)));
                        // img is scaled by aat[24] every year in this phase, then reset to imv
                        // when no stems were removed.
                        img = aat[24] * imv;

                        if (gyfg < 0.001)
                        {
                            img = imv;
                        }

                        // In this phase volumes always come from the basal-area/height power
                        // function, with vd being the volume of the removed basal area.
                        Vtot = aat[28] * Math.Pow(gv, aat[29]) * Math.Pow(Fuku, (aat[30] + aat[31] * ds));
                        vv = aat[28] * Math.Pow(gvg, aat[29]) * Math.Pow(Fuku, (aat[30] + aat[31] * ds));
                        vd = Vtot - vv;
                    }
                } // end Fuku > 1.3;

                // Recomputed from the final sIn2, so it reflects the density after any thinning;
                // spn5 expresses it as a percentage of height.
                spn = 107.457 / Math.Sqrt(sIn2); // yield class
                double spn5 = 100 * spn / Fuku;

                // update dunningstotaal en onderstandstotaal
                yg += vd;
                yh += gyvfg;
                gvafg = gvg + yh;
                vvafg = vv + yg;

                yTable[ir, 1] = iage;
                yTable[ir, 2] = Fuku;
                yTable[ir, 3] = vdt;
                yTable[ir, 4] = 0;
                yTable[ir, 5] = spn5;
                yTable[ir, 6] = supper;
                yTable[ir, 7] = gv;
                yTable[ir, 8] = gg;
                yTable[ir, 9] = img;
                yTable[ir, 10] = Vtot;
                yTable[ir, 11] = gyfg;
                yTable[ir, 12] = gyvfg;
                yTable[ir, 13] = dd;
                yTable[ir, 14] = vd;
                yTable[ir, 15] = sIn2;
                yTable[ir, 16] = gvg;
                yTable[ir, 17] = gxt;
                yTable[ir, 18] = imv;
                yTable[ir, 19] = vv;
                yTable[ir, 25] = gvafg;
                yTable[ir, 26] = vvafg;
                yTable[ir, 24] = iage;
                yTable[ir, 27] = hg2;
                // The next pass hands this year's esp2 to Dunning as tgrold, which Dunning keeps
                // in non-thinning years above 7 m.
                hgv_groeiparameter = esp2;
            }

            icg = 0;

            // Columns 20 and 22 are central differences, (next − previous)/2, of total basal area
            // and total volume; columns 21 and 23 are those totals divided by age.
            for (int i = 1; i <= nt; i++)
            {
                iage = i;
                yTable[i, 20] = (yTable[i + 1, 25] - yTable[i - 1, 25]) / 2;
                yTable[i, 21] = yTable[i, 25] / iage;
                yTable[i, 22] = (yTable[i + 1, 26] - yTable[i - 1, 26]) / 2;
                yTable[i, 23] = yTable[i, 26] / iage;
                // The age-50 value is returned separately and stays 0 when nt < 50.
                if (iage == 50)
                    icg = yTable[i, 23];
            }

            // Only rows 1..nt are returned; row nt+1 served only the differences.
            for(int i = 1; i <= nt; i++)
            {
                for (int col = 1; col <= 27; col++)
                {
                    yra[i, col] = yTable[i, col];
                }
            }

            return new Tuple<double, double[,]> (icg, yra);
        }

        public static Tuple<double, double> Dunning(double[] aat, int i, double kpr, double sper,
            double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            // Spacing for density fnv, and nlg is that spacing as a percentage of this year's
            // height.
            double g0m = 107.457 / Math.Sqrt(fnv);
            double nlg = 100 * g0m / ht[i];

            // While both heights are below 7 m, the starting value sper is kept. When 7 m is
            // crossed between this year and next, the value switches to nlg for the current
            // density.
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }

            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                spern = nlg;
            }
            
            // (spern − 10)/3 inverts sper = 3k + 10; for example, spern = 25 gives 5. A height of
            // exactly 7 m matches none of the later branches, so the result is this value with
            // spern unchanged.
            tgrnew = (spern - 10) / 3;

            if (ht[i] > 7 && kpr == 1)
            {
                // Up to age 50, a thinning keeps the larger of nlg and sper. After 50 the value
                // grows by aat[13] per year; for example, age 60 gives sper + 10·aat[13].
                if ((i <= 50) && (nlg >= sper))
                    spern = nlg;
                else if ((i <= 50) && (nlg < sper))
                    spern = sper;
                else if (i > 50)
                {
                    spern = sper + aat[13] * (i - 50);
                }

                // Density for spacing spern at this height, the inverse of nlg. For example, spern
                // = 25 at 10 m gives (10745.7/250)² ≈ 1847.
                double sIn2 = Math.Pow(10745.7 / spern / ht[i], 2);
                
                // A thinning cannot raise density above the current fnv, so spern is recomputed to
                // match fnv.
                if (sIn2 > fnv)
                {
                    sIn2 = fnv;
                    double vhIf2 = 107.457 / Math.Sqrt(sIn2);
                    spern = 100 * vhIf2 / ht[i];
                }

                // Density is floored at 80, and spern is again recomputed to match.
                if (sIn2 < 80)
                {
                    sIn2 = 80;
                    double g0r = 107.457 / Math.Sqrt(sIn2);
                    spern = 100 * g0r / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }

            // Without a thinning above 7 m, tgrold is kept and spern is returned as it was passed
            // in.
            if (ht[i] > 7 && kpr == 0)
            {
                tgrnew = tgrold;
            }

            // Item1 becomes Perk's esp and Item2 its esp2.
            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
