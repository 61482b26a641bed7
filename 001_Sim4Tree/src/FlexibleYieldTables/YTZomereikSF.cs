/*
 * Computes a year-by-year stand table for one site class and returns the flagged years as rows of
 * a DataTable. Hoofd looks up a height at age 70 from SpN and passes it to Htopt, which builds the
 * height-over-age curve and finds the ages at 1.3 m and 7 m. Perk then steps through the years,
 * calling Dunning (or DunningJP when ktgr is 7) to get each year's relative spacing. It tracks
 * stem number, diameter, basal area, volume and removals in a 27-column array that Hoofd copies
 * into rows. Hoofd and Perk share yearsBetweenThinningListAllYears: its nonzero entries mark
 * thinning years in Perk and choose which years Hoofd outputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
namespace FlexibleYieldTables
{
    public class YTZomereikSF
    {
        #region energy hw zomereik

        /// <summary>
        /// nb selects the SpN entry and is written as kbon, and nt is the last year reported. The
        /// list must hold at least nt + 5 entries, because Perk reads it up to index nt + 4.
        /// </summary>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)

        {
           

            double b = 200;

            // The coefficients are read from index 1 upward. c[1] to c[3] shape the height curve,
            // c[45] (5000) is the starting stem number, and c[46] (7) is the height at which Perk
            // leaves the juvenile phase.
            double[] c = new double[] {

				0, 1.0690148, 1449.452337, 34.2038742, 0.8350627, 0.0, 5.7755376, 3.3131981, 199.1903247, 0.1084034, 21.8069577,
				0.3379663, 0.2848862, 0.0744043, 0.2197379, -0.0008247, 5.0448218, 1.6923339, 0.0368424, 0, 0.2767292, 0.0148319, -0.0737959, 0, 0.0147079,
				0.9647346, 16.6320669, -0.1571635, 44.4760156, 1.4345192, 0.0346566, 1.4781824, 0.5667058, 0.0002295, 1.2079038, 0.0019940, 0.9954797,
				1.8393200, 0.9724000, -2.6714957, 0.6910983, 0.9497215, 0.9092326, 0, 0.8, 5000, 7, 0.9196697, 1.0552271};

			// Heights at age 70 by class. Only indices 1 to 5 are nonzero. A zero here makes Htopt
			// divide by zero, and nb above 8 throws IndexOutOfRangeException.
			double[] SpN = new double[] { 0, 25.2, 22.0, 18.8, 15.6, 12.4, 0, 0, 0 };


            //  generate empty datatable to be filled
            DataTable dt = new DataTable();
            dt.Clear();
            // Columns added by name alone have string type, so every number below is stored as
            // text.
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

            // ktgr = 3
            for (int ij = 3; ij <= 3; ij++)
            {
                // Together with the outer loop this runs once: for ktgr 3 and the single class nb.
                for (int ii = nb; ii <= nb; ii++)
                {
                  
                    double SPN = SpN[ii];
                    double h70 = SPN;
                    // Item4 returns the same age-70 height that went in, so h70 does not change.
                    Tuple<double[], double, double, double> htoptResult = Htopt(c, SPN, nt);
                    double[] ht = htoptResult.Item1;
                    double hp = htoptResult.Item2;
                    double hx = htoptResult.Item3;
                    h70 = htoptResult.Item4;
                    Tuple<double, double[,]> perkResult = Perk(c, h70, nt, ij, ht, hp, hx, ii, yearsBetweenThinningListAllYears);
                    double[,] gektzomer = perkResult.Item2;
                    b = b + 1;
                    // Row i of gektzomer is year i, and column j holds the j-th value Perk stored
                    // for that year.
                    for (int i = 1; i <= nt; i++)
                    {
                        double age = gektzomer[i, 1];
                        double htop = gektzomer[i, 2];
                        double domH = gektzomer[i, 3];
                        double domD = gektzomer[i, 4];
                        double hOpt = gektzomer[i, 5];
                        double Nv = gektzomer[i, 6];
                        double gv = gektzomer[i, 7];
                        double dgv = gektzomer[i, 8];
                        double hgv = gektzomer[i, 9];
                        double vv = gektzomer[i, 10];
                        double Nx = gektzomer[i, 11];
                        double gx = gektzomer[i, 12];
                        double dgx = gektzomer[i, 13];
                        double vx = gektzomer[i, 14];
                        double Nn = gektzomer[i, 15];
                        double gn = gektzomer[i, 16];
                        double dgn = gektzomer[i, 17];
                        double hgn = gektzomer[i, 18];
                        double vn = gektzomer[i, 19];
                        double icg = gektzomer[i, 20];
                        double img = gektzomer[i, 21];
                        double icv = gektzomer[i, 22];
                        double imv = gektzomer[i, 23];
                        double t = gektzomer[i, 24];
                        double Gtot = gektzomer[i, 25];
                        double Vtot = gektzomer[i, 26];
                        double deltaD = gektzomer[i, 27];

                        // A year becomes a row only when its list entry is positive, so
                        // non-thinning years are left out of the table.
                        if (yearsBetweenThinningListAllYears[i] > 0)
                        {
                           
                            // Values are matched to columns by position, so this argument order
                            // must follow the Columns.Add sequence. 24 is written into mms_id for
                            // every row.
                            dt.Rows.Add(24, ii, ij, age, Math.Round(htop, 1), Math.Round(domH, 1), Math.Round(domD, 1), Math.Round(hOpt, 1), Math.Round(Nv, 0), Math.Round(gv, 1), Math.Round(dgv, 1), Math.Round(hgv, 1), Math.Round(vv, 0), Math.Round(Nx, 0), Math.Round(gx, 1), Math.Round(dgx, 1), Math.Round(vx, 0), Math.Round(Nn, 0), Math.Round(gn, 1), Math.Round(dgn, 1), Math.Round(hgn, 1), Math.Round(vn), Math.Round(icg, 2), Math.Round(img, 2), Math.Round(icv, 1), Math.Round(imv, 1), Math.Round(t, 0), Math.Round(Gtot, 1), Math.Round(Vtot, 0), Math.Round(deltaD, 2));

                        }
                    }


                }

            }

           return dt;

         
        }

        /// <summary>
        /// Fits a one-parameter height curve through (70, hdom70). XXXb1 is the positive root of X²
        /// − 2(hdom70 − W1)X − 2·V1·hdom70/70^U1 = 0. Inverting the curve gives the ages at which
        /// height reaches 1.3 m and 7 m.
        /// </summary>
        public static Tuple<double[], double , double , double > Htopt(double[] c, double hdom70, int nt)
        {
            double U1 = c[1];
            double V1 = c[2];
            double W1 = c[3];
            double hd70to = Math.Pow(70, U1);
            double pb2 = hdom70;
            double XXXb1 = pb2 - W1 + Math.Sqrt(Math.Pow((pb2 - W1), 2) + 2 * V1 * pb2 / hd70to);
            // Setting the curve equal to 1.3 and solving gives t^U1 = fB·V1/(1 − fB·XXXb1), which
            // the next line rearranges.
            double fB = 1.3 / pb2 * (hd70to / (hd70to * XXXb1 + V1));
            double htop130 = Math.Pow(-fB * V1 / (XXXb1 * fB - 1), 1 / U1);
            fB = 7.0 / pb2 * (hd70to / (hd70to * XXXb1 + V1));
            double htop7 = Math.Pow(-fB * V1 / (XXXb1 * fB - 1), 1 / U1);
            // With 252 elements and the curve filled to nt + 5, nt can be at most 246.
            double[] ht = new double[252];

            // The curve is filled five years past nt because Perk reads ht up to nt + 5, using
            // ht[i + 1] to get the height growth of the following year.
            for (int tt = 1; tt <= nt + 5; tt++)
            {
                float tf = tt;
                // At tt = 70 the factors reduce to 1 and htt equals hdom70, so the curve passes
                // through the input height.
                double htt = hdom70 * Math.Pow(tf, U1) * (XXXb1 * hd70to + V1) / (hd70to * (XXXb1 * Math.Pow(tf, U1) + V1));
                ht[tt] = htt;
            }

            return new Tuple<double[], double, double, double>(ht, htop130, htop7, hdom70);
        }

        /// <summary>
        /// Simulates the stand one year at a time. It returns the mean volume increment at age 70
        /// (0 if nt &lt; 70) and rows 1..nt of the year table. Columns 6–10 hold values before
        /// thinning, 11–14 the removal, 15–19 values after it, 20–23 increments, 25–26 totals and
        /// 27 the increment for the following year.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h70, int nt, int ktgr, double[] ht, double t130, double t7, int kbon, List<int> yearsBetweenThinningListAllYears)
        {
            double gOptAAI = 0;
            double spn = 0;
            double[,] gekzomer = new double[270, 28];
            double[,] Gek = new double[1270, 28];
            double icg, icv;
            double ploeg = 0;
            double mpe = c[48];
            double mpn = c[10];
            double ktgr1 = ktgr;
            // For ktgr 3 this is 19. It is the default relative spacing that Dunning returns
            // before height reaches c[46].
            double fdpc = 3 * ktgr1 + 10;
            double pi = 3.141592653589;
            double nNN = c[45];
            if (ktgr == 6) { nNN = 0.6 * c[45]; }
            double dtp = nNN;
            // With dtp = 5000: 5.7755 + 3.3132·(√2 − 1) ≈ 7.148. This is the diameter that gk
            // reaches when height is 7 m.
            double Na1 = c[6] + c[7] * (Math.Sqrt(10000 / dtp) - 1);
            // The basal area of nNN stems of diameter Na1 is 5000·π·(7.148/200)² ≈ 20.06. The
            // first year after 7 m restarts from this value.
            double spkStart = nNN * pi * Math.Pow((Na1 / 200), 2);
            double nn = nNN;
            double dda1 = 0;
            double gek = 0;
            double ilob = 0;
            double ddnn = 0;
            double gk = 0;
            double fnd = 0;
            double ddd = 0;
            double spka1 = 0;
            double spkn = 0;
            double ddn = 0;
            double gvn = 0;
            double ggv = 0;
            double spv = 0;
            double dk = 0;
            double nnn = 0;
            double ppd = 0;

            double ggd = 107.457 / Math.Sqrt(nNN);

            double rnZomer;

            ppd = 107.457 / Math.Sqrt(nn);


            // # 	     ------------------------
            // # 		 Initialiseren
            // #		 ------------------------

            for (int m = 1; m <= 253; m++)
            {
                for (int k = 1; k <= 27; k++)
                {
                    Gek[m, k] = 0;
                }

            }

            for (int m = 1; m <= 53; m++)
            {
                for (int k = 1; k <= 26; k++)
                {
                    gekzomer[m, k] = 0;
                }

            }

            // rnZomer becomes 1 once the curve height reaches c[46] and is never reset, so the
            // juvenile branch cannot run again.
            rnZomer = 0;
            int i = 1;
            double iage = i;
            double pp = ht[i];
            double fnnv = pp - c[24] * Math.Pow(pp, c[25]);
            Gek[i, 1] = iage;
            Gek[i, 2] = pp;
            Gek[i, 3] = fnnv;
            Gek[i, 5] = 10745.7 / (pp * Math.Sqrt(nn));
            Gek[i, 6] = nNN;
            Gek[i, 9] = pp * c[44];
            Gek[i, 15] = nn;
            Gek[i, 18] = pp * c[44];
            Gek[i, 26] = iage;

            // The loop runs to nt + 4 so that the increment step can read rows up to nt + 3.
            for (int i2 = 1; i2 <= nt + 4; i2++)
            {
                pp = ht[i2];
                double hd70 = pp;
                // ph is next year's height. Reading it is why Htopt fills the curve to nt + 5.
                double ph = ht[i2 + 1];

                double rpv = 0;
                if (yearsBetweenThinningListAllYears[i2] > 0) { rpv = 1; }



                #region DunnAAI
                // spn carries over from the previous year, so a year that is not a thinning year
                // keeps the last spacing.
                if (ktgr <= 6)
                {
                    spn = Dunning(c, i2, rpv, fdpc, spn, ht, ktgr).Item1;

                }
                #endregion


                #region DunnJP
                if (ktgr == 7)
                {
                    spn = DunningJP(c, i2, rpv, kbon, fdpc, spn, ht).Item1;
                }
                #endregion
                double spe = (spn - 10) / 3;

                i = i2;
                double iage1 = i;
                double sage = i + 1;
                double di130 = i - t130;

                // nNN holds the stem number before this year's thinning. nn becomes the number
                // after it.
                nNN = nn;

                spka1 = spkn;

                // Blends two height forms by stem number. For example, nn = 175 weights pp and pp
                // − c[24]·pp^c[25] at 0.5 each, and at 100 or fewer stems plain pp is used.
                if (nn <= 100)

                { fnnv = pp; }

                else if (nn <= 250)
                { fnnv = (pp - c[24] * Math.Pow(pp, c[25])) * (nn - 100) / 150 + pp * (250 - nn) / 150; }

                else { fnnv = pp - c[24] * Math.Pow(pp, c[25]); }





                if (pp >= c[46]) { rnZomer = 1; }// AAI

                // '		# --------------------------
                // #            i2 <= tYield
                // # --------------------------
                if (pp <= 1.3)
                {
                    // Below 1.3 m there is no diameter yet, so diameter, basal area and next
                    // year's increment are zero. The row is written again after the branches.
                    fnd = 0;
                    gk = 0;

                    Gek[i2, 1] = iage1;
                    Gek[i2, 2] = pp;
                    Gek[i2, 3] = fnnv;
                    Gek[i2, 5] = 10745.7 / (pp * Math.Sqrt(nn));
                    Gek[i2, 6] = nNN;
                    Gek[i2, 9] = pp * c[44];
                    Gek[i2, 15] = nn;
                    Gek[i2, 18] = pp * c[44];
                    Gek[i2, 24] = iage1;

                    gOptAAI = 0;

                }

                // # --------------------------
                // #      i2 <= tYield && age < 25
                // # --------------------------

                else if (rnZomer == 0)
                {


                    // Juvenile diameter grows from 0 at 1.3 m to exactly Na1 at 7 m, where (pp −
                    // 1.3)/5.7 = 1.
                    gk = Na1 * Math.Pow(((pp - 1.3) / 5.7), c[4]);


                    // Basal area of nNN stems of diameter gk. With no removals in this phase, spkn
                    // equals spka1.
                    spka1 = nNN * pi * Math.Pow((gk / 200), 2);
                    spkn = spka1;


                    fnd = gk;

                    gOptAAI = 0;


                    // This is the last year below c[46]. It computes the first increment and sets
                    // ploeg, so that next year starts from spkStart plus that increment.
                    if (ph > c[46])
                    {
                        double be;
                        // Spacings wider than mpn (21.81) reduce growth. For example, spn 25 gives
                        // 1 − 0.1084·√3.193 ≈ 0.806.
                        if (spn <= mpn) { be = 1; }
                        else { be = 1 - c[9] * Math.Sqrt(spn - mpn); }

                        double epDUN = Math.Pow((ph - 1.3), c[13]) - Math.Pow(5.7, c[13]);
                        double opDUN = Math.Pow((sage - t130), c[13]) - Math.Pow(t7 - t130, c[13]);
                        // Blends, weighted by c[12], the change in a power of height and in a
                        // power of age. Here the change runs from the 7 m point to next year.
                        double dDUN = c[11] + c[8] * (c[12] * epDUN + (1 - c[12]) * opDUN);
                        gOptAAI = mpe * be * dDUN;
                        // #--- Flag op 1 = gaat ploegen
                        ploeg = 1;

                    }



                    ppd = 107.457 / Math.Sqrt(nn);


                    // The volume-height term is kept at least c[44]·pp.
                    ggv = (c[32] + c[33] * iage1) * Math.Pow(pp, c[34] - c[35] * pp);
                    double vnn = c[44] * pp;

                    if (ggv <= vnn) { ggv = vnn; }

                    gvn = ggv;

                    // In a thinning year c[36] (< 1) lowers the value used for the before-thinning
                    // volume.
                    if (rpv == 1) { gvn = c[36] * ggv; }


                    // nn equals nNN and fnd equals gk here, so spv and dk differ only through gvn.
                    // In a thinning year nnn is negative, and the fallback below, with spka1 equal
                    // to spkn, sets it to 0.
                    spv = nNN * Math.Exp(c[39]) * Math.Pow(gk, c[37]) * Math.Pow(gvn, c[38]) / 1000;
                    dk = nn * Math.Exp(c[39]) * Math.Pow(fnd, c[37]) * Math.Pow(ggv, c[38]) / 1000;
                    nnn = spv - dk;


                    if (nnn < 0)
                    {
                        spv = c[40] * Math.Pow(spka1, c[41]) * Math.Pow(pp, c[42] + c[43] * di130);
                        dk = c[40] * Math.Pow(spkn, c[41]) * Math.Pow(pp, c[42] + c[43] * di130);
                        nnn = spv - dk;
                    }

                }

                //#	--------------------------
                //#	Diameters en ingroei < tYield && age > 25
                //#	--------------------------


                else
                {



                    // The basal area before thinning is last year's remaining area plus the
                    // increment computed last year.
                    spka1 = spkn + gOptAAI;

                    // In the first year past 7 m, the juvenile basal area is replaced by spkStart,
                    // and the flag is cleared so later years accumulate normally.
                    if (ploeg == 1) { spka1 = spkStart + gOptAAI; }
                    if (ploeg == 1) { ploeg = 0; }


                    spkn = spka1;

                    gk = 200 * Math.Sqrt(spka1 / nNN / pi);

                    double be;
                    if (spn <= mpn) { be = 1; }
                    else { be = 1 - c[9] * Math.Sqrt(spn - mpn); }



                    double epDUN = Math.Pow((ph - 1.3), c[13]) - Math.Pow(pp - 1.3, c[13]);
                    double opDUN = Math.Pow((sage - t130), c[13]) - Math.Pow((iage1 - t130), c[13]);
                    double dDUN = c[11] + c[8] * (c[12] * epDUN + (1 - c[12]) * opDUN);
                    gOptAAI = mpe * be * dDUN;
                    ggd = 107.457 / Math.Sqrt(nNN);
                    nn = nNN;
                    // Defaults for a year with no removal. They are kept unless the thinning below
                    // removes stems.
                    dda1 = 0;
                    ddd = 0;
                    fnd = gk;
                    ddn = 0;
                    dk = spv;
                    nnn = 0;



                    if (rpv == 1)
                    {
                        // The target spacing is spn percent of height. For example, pp 15 and spn
                        // 25 give 3.75.
                        ppd = pp * spn / 100;
                        double ggde = c[20] + c[21] * h70 + c[22] * Math.Sqrt(spn - 10) + c[23] * iage1;
                        // The diameter after thinning is scaled by how much the spacing widens,
                        // weighted by ggde.
                        fnd = gk * (ggde * ppd / ggd + 1 - ggde);
                        // The stem number matching the new spacing. For example, 3.75 gives
                        // (107.457/3.75)² ≈ 821.
                        nn = Math.Pow((107.457 / ppd), 2);


                        // If the target spacing would need more stems than stand now, the stand is
                        // left unthinned.
                        if (nn > nNN)
                        {
                            nn = nNN;
                            spkn = spka1;
                            fnd = gk;
                            ddn = 0;
                            ddd = 0;
                            dda1 = 0;
                            ppd = 107.457 / Math.Sqrt(nn);

                        }
                        else
                        {
                            ggde = c[20] + c[21] * h70 + c[22] * Math.Sqrt(spn - 10) + c[23] * iage1;
                            fnd = gk * (ggde * ppd / ggd + 1 - ggde);

                            // Removed stems, remaining basal area and removed basal area.
                            dda1 = nNN - nn;
                            spkn = nn * pi * Math.Pow((fnd / 200), 2);
                            ddn = spka1 - spkn;

                            // The mean diameter of removed stems is computed only when both counts
                            // are positive, which avoids a division by zero.
                            if (ddn > 0 && dda1 > 0) { ddd = 200 * Math.Sqrt(ddn / dda1 / pi); }
                        }
                    }


                    ggv = (c[32] + c[33] * iage1) * Math.Pow(pp, c[34] - c[35] * pp);


                    gvn = c[36] * ggv;
                    // Volumes before and after thinning use the same formula, so nnn is the volume
                    // removed this year.
                    spv = (c[40] * Math.Pow(spka1, c[41]) * Math.Pow(pp, c[42] + c[43] * di130));
                    dk = (c[40] * Math.Pow(spkn, c[41]) * Math.Pow(pp, c[42] + c[43] * di130));
                    nnn = spv - dk;
                }


                // #	--------------------------
                // #            Ingroeidiameters
                // #	--------------------------*/

                if (pp <= 1.3 || di130 <= 0)
                {
                    // There is no ingrowth diameter before 1.3 m or before the age at which the
                    // curve reaches 1.3 m.
                    icg = 0;

                }
                else if (pp <= 7.0)
                {
                    // Up to 7 m the ingrowth diameter is a fixed multiple, c[31], of the stand
                    // diameter.
                    icg = fnd * c[31];
                }
                else if (nn <= 115)
                {
                    icg = fnd;
                }


                else
                {

                    // This term has the form of a Weibull density in fnd, with scale c[28] and
                    // shape c[29].
                    icv = Math.Pow((fnd / c[28]), (c[29] - 1)) * Math.Exp(-Math.Pow((fnd / c[28]), c[29]));

                    icg = fnd + c[26] * Math.Pow(h70, c[27]) * icv * (1 - c[30] * spe);
                }




                // #--------------------------
                // #          Opstallen
                // #--------------------------
                double htop = 100 * ppd / pp;

                // htop is the spacing as a percentage of height. In a thinning year it equals spn,
                // for example 100·3.75/15 = 25. ilob and ddnn accumulate removed volume and basal
                // area over all years so far.
                ilob = ilob + nnn;
                ddnn = ddnn + ddn;

                // Total basal area produced equals what stands now plus everything removed so far.
                double dhgx = spkn + ddnn;

                // Total volume produced equals standing volume after thinning plus cumulative
                // removed volume.
                double dhgn1 = dk + ilob;


                // Hoofd reads this row layout by column number.
                Gek[i2, 1] = iage1;
                Gek[i2, 2] = pp;
                Gek[i2, 3] = fnnv;
                Gek[i2, 4] = icg;
                Gek[i2, 5] = htop;
                Gek[i2, 6] = nNN;
                Gek[i2, 7] = spka1;
                Gek[i2, 8] = gk;
                Gek[i2, 9] = gvn;
                Gek[i2, 10] = spv;
                Gek[i2, 11] = dda1;
                Gek[i2, 12] = ddn;
                Gek[i2, 13] = ddd;
                Gek[i2, 14] = nnn;
                Gek[i2, 15] = nn;
                Gek[i2, 16] = spkn;
                Gek[i2, 17] = fnd;
                Gek[i2, 18] = ggv;
                Gek[i2, 19] = dk;
                Gek[i2, 25] = dhgx;
                Gek[i2, 26] = dhgn1;
                Gek[i2, 24] = iage1;
                Gek[i2, 27] = gOptAAI;


            }


            gek = 0;
            //#	------------------------
            //#         Gemiddelde groei

            for (int i2 = 3; i2 <= nt; i2++)
            {
                iage = i2;
                // Current increment of total basal area by centred differences. For a linear G =
                // 2·i this gives 8/8 + 12/12 = 2. At i2 = 3 it reads row 0, which is never written
                // and reads as zero.
                Gek[i2, 20] = (Gek[i2 + 2, 25] - Gek[i2 - 2, 25]) / 8 + (Gek[i2 + 3, 25] - Gek[i2 - 3, 25]) / 12;
                // Mean annual increment: the total so far divided by age.
                Gek[i2, 21] = (Gek[i2, 25]) / iage;
                Gek[i2, 22] = (Gek[i2 + 2, 26] - Gek[i2 - 2, 26]) / 8 + (Gek[i2 + 3, 26] - Gek[i2 - 3, 26]) / 12;
                Gek[i2, 23] = (Gek[i2, 26]) / iage;

                // Only the mean volume increment at age 70 is returned as Item1.
                if (iage == 70)
                {
                    gek = Gek[i2, 23];

                }
            }

            // gekzomer has 270 rows, so nt must stay below 270. Htopt already limits nt to 246.
            for (int i3 = 1; i3 <= nt; i3++)
            {
                // Columns 1 to 27 are copied, including the deltaD that Hoofd reads from gekzomer.
                for (int m = 1; m <= 27; m++)
                {
                    gekzomer[i3, m] = Gek[i3, m];
                }

            }

            return new Tuple<double, double[,]>(gek, gekzomer);
        }

        /// <summary>
        /// Returns the relative spacing for year i. It is the default sper until the curve reaches
        /// c[46], a spacing matched to the starting stem number in the crossing year, and in
        /// thinning years above c[46] a quadratic in age from 20 onward. In every other case the
        /// incoming value is returned unchanged.
        /// </summary>
        public static Tuple<double> Dunning(double[] c, int i, double kpr, double sper, double spern, double[] ht, double ktgr)
        {
            if (ht[i] < c[46] && ht[i + 1] < c[46]) { spern = sper; }

            // In the year the height crosses c[46], the spacing is set to the starting spacing as
            // a percentage of height. For example, 100·1.52/6.5 ≈ 23.4.
            if (ht[i] < c[46] && ht[i + 1] >= c[46])
            {
                double nNN = c[45];
                if (ktgr == 6) { nNN = 0.6 * c[45]; }

                double faZomer = 107.457 / Math.Sqrt(nNN);
                spern = 100 * faZomer / ht[i];
            }
            // The value is built from sper, not from the previous spacing. For example, i = 30
            // gives 19 + 0.2197·10 − 0.000825·100 ≈ 21.11.
            if (ht[i] > c[46] && kpr == 1)
            {
                if (i <= 20) { spern = sper; }

                else if (i > 20) { spern = sper + c[14] * (i - 20) + c[15] * Math.Pow((i - 20), 2); }
            }

            return new Tuple<double>(spern);
        }



        /// <summary>
        /// Same as Dunning for the early years, but thinning-year spacings come from a fixed table
        /// by kbon and age. kbon outside 1 to 5 leaves the spacing unchanged.
        /// </summary>
        public static Tuple<double> DunningJP(double[] c, int i, double kpr, double kbon, double sper, double spern, double[] ht)
        {
            if (ht[i] < c[46] && ht[i + 1] < c[46]) { spern = sper; }

            if (ht[i] < c[46] && ht[i + 1] >= c[46])
            {
                double nNN = c[45];
                double faZomer = 107.457 / Math.Sqrt(nNN);
                spern = 100 * faZomer / ht[i];
            }
            // Only thinning years with height above 7 m use the table.
            if (ht[i] > 7 && kpr == 1)
            {
                // Between the listed ages (for example, kbon 1 at age 17), no branch matches and
                // the previous spacing is kept.
                if (kbon == 1 && i <= 15) { spern = 15.57; }
                else if (kbon == 1 && i == 20) { spern = 23.29; }
                else if (kbon == 1 && i == 25) { spern = 27.24; }
                else if (kbon == 1 && i == 30) { spern = 35.40; }
                else if (kbon == 1 && i == 35) { spern = 48.73; }
                else if (kbon == 1 && i == 40) { spern = 68.73; }
                else if (kbon == 1 && i == 45) { spern = 73.44; }
                else if (kbon == 1 && i >= 50) { spern = 40; }

                else if (kbon == 2 && i <= 20) { spern = 15.94; }
                else if (kbon == 2 && i == 25) { spern = 23.29; }
                else if (kbon == 2 && i == 30) { spern = 27.24; }
                else if (kbon == 2 && i == 35) { spern = 35.40; }
                else if (kbon == 2 && i == 40) { spern = 48.73; }
                else if (kbon == 2 && i == 45) { spern = 68.73; }
                else if (kbon == 2 && i == 50) { spern = 73.44; }
                else if (kbon == 2 && i >= 55) { spern = 40; }

                else if (kbon == 3 && i <= 25) { spern = 16.90; }
                else if (kbon == 3 && i == 30) { spern = 22.29; }
                else if (kbon == 3 && i == 35) { spern = 27.24; }
                else if (kbon == 3 && i == 40) { spern = 35.40; }
                else if (kbon == 3 && i == 45) { spern = 48.73; }
                else if (kbon == 3 && i == 50) { spern = 68.73; }
                else if (kbon == 3 && i == 55) { spern = 73.44; }
                else if (kbon == 3 && i >= 60) { spern = 40; }

                else if (kbon == 4 && i <= 30) { spern = 18.80; }
                else if (kbon == 4 && i == 35) { spern = 22.29; }
                else if (kbon == 4 && i == 40) { spern = 27.24; }
                else if (kbon == 4 && i == 45) { spern = 35.40; }
                else if (kbon == 4 && i == 50) { spern = 48.73; }
                else if (kbon == 4 && i == 55) { spern = 68.73; }
                else if (kbon == 4 && i == 60) { spern = 73.44; }
                else if (kbon == 4 && i >= 65) { spern = 40; }

                else if (kbon == 5 && i <= 35) { spern = 21.64; }
                else if (kbon == 5 && i == 40) { spern = 22.29; }
                else if (kbon == 5 && i == 45) { spern = 27.24; }
                else if (kbon == 5 && i == 50) { spern = 35.40; }
                else if (kbon == 5 && i == 55) { spern = 48.73; }
                else if (kbon == 5 && i == 60) { spern = 68.73; }
                else if (kbon == 5 && i == 65) { spern = 73.44; }
                else if (kbon == 5 && i >= 70) { spern = 40; }
            }
            // The result is wrapped in a one-item Tuple, and callers read Item1.
            return new Tuple<double>(spern);
        }
    }
    #endregion
}
