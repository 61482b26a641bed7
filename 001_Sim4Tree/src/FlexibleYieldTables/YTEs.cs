/*
 * Builds a table of simulated values for five curve classes. Hoofd takes one value at age 50 per
 * class. Htopt turns that value into a yearly ht curve and also returns the ages at which the
 * curve reaches 1.3 and 7.0. Perk steps along that curve one year at a time and calls Dunning
 * every fifth year to set the thinning target. Perk carries its running totals from year to year
 * in local variables, writes one rt row per year, derives increments from neighbouring rows and
 * returns every fifth row. Hoofd then rounds those rows into a [class, 5-year row, column] array.
 */
using System;

namespace FlexibleYieldTables
{
    /// <summary>
    /// Every method is static and there are no fields, so data passes only through arguments and
    /// returned tuples.
    /// </summary>
    public class YTEs
    {
        /// <summary>
        /// Returns table[sc, row, col] with sc from 1 to 5 and row from 1 to 20. Index 0 of the
        /// first two dimensions is never written and stays 0. Row r holds age 5·r, because Perk
        /// copies rt[5·r] into rkout[r].
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Stored in column 0 and incremented before each class, so class 1 gets 201 and class
            // 5 gets 205.
            double version = 200;
            // Coefficients are read by index and index 0 is unused. Htopt reads entries 1 to 3,
            // and Perk and Dunning read the rest. c[32] is Perk's starting count and c[33] is the
            // ht threshold that separates Perk's branches.
            double[] c = { 0, 1.7148893, 1587.7789596, 25.9558412, 1.0000000, 1.1860215, 0.1386738,
                         1.3875823, 25.5720860, 0.1015361, 16.7301886, 0.3924226, 0,
                           0.0466489, 1.1939833, -0.0351206, -0.0652929, 0, 0.1846652,
                           0.5915776, 0.0001627, 1.1550175, 0.0010071, 0.8000000, 0.9872113,
                           1.77681, 1.14282, -3.07536, 1.0414154, 0.9484433, 0.7454336, 0.0002929,
                         5000, 7 };
            // Indexed by sc, so only entries 1 to 5 are read; each is the value the Htopt curve
            // passes through at age 50.
            double[] ht50s = { 0, 27, 24, 21, 18, 15, 0, 0, 0 };
            int nt = 100;
            int maxsc = 5;
            // nt / 5 is integer division done before the conversion, giving 20. nt must stay at or
            // below 249, because Htopt fills ht up to index nt + 2 in a 252-slot array.
            double nr = nt / 5;
            int ir = (int)nr;
            // The third dimension of 30 matches columns 0 to 29 written below.
            double[,,] table = new double[maxsc + 1, ir + 1, 30];
            // Runs once, with j = 3; j is passed to Perk as ktgr and stored in column 2.
            for (int j = 3; j <= 3; j++)
            {
                for (int sc = 1; sc <= maxsc; sc++)
                {
                    double h50 = ht50s[sc];
                    var result = Htopt(c, nt, h50);
                    double dum = result.Item1;
                    double[] ht = result.Item2;
                    double ht130 = result.Item3;
                    double ht7 = result.Item4;
                    // Perk takes the curve and the two crossing ages from Htopt. Its first result
                    // is not written into the table.
                    var result2 = Perk(c, h50, nt, j, ht, ht130, ht7);
                    double cai18 = result2.Item1;
                    double[,] rkout = result2.Item2;
                    version++;
                    // Copies rkout columns 1 to 27 into table columns 3 to 29, shifted by two
                    // because columns 0 to 2 hold version, class and j.
                    for (int ir2 = 1; ir2 <= nr; ir2++)
                    {
                        double iage = rkout[ir2, 1];
                        double hdom = rkout[ir2, 2];
                        double ba = rkout[ir2, 3];
                        double hotr = rkout[ir2, 4];
                        double si = rkout[ir2, 5];
                        double basfnv = rkout[ir2, 6];
                        double g = rkout[ir2, 7];
                        double spf = rkout[ir2, 8];
                        double yield = rkout[ir2, 9];
                        double basn = rkout[ir2, 10];
                        double basnbas = rkout[ir2, 11];
                        double csspa = rkout[ir2, 12];
                        double spereg = rkout[ir2, 13];
                        double basnreg = rkout[ir2, 14];
                        double gsout = rkout[ir2, 15];
                        double spa = rkout[ir2, 16];
                        double spaavg = rkout[ir2, 17];
                        double spareg = rkout[ir2, 18];
                        double vscas = rkout[ir2, 19];
                        double regvsas = rkout[ir2, 20];
                        double regvsst = rkout[ir2, 21];
                        double regmar = rkout[ir2, 22];
                        double regmas = rkout[ir2, 23];
                        double avgba = rkout[ir2, 24];
                        double avgspa = rkout[ir2, 25];
                        double avgvsas = rkout[ir2, 26];
                        double avgvsst = rkout[ir2, 27];
                        table[sc, ir2, 0] = version;
                        table[sc, ir2, 1] = sc;
                        table[sc, ir2, 2] = j;
                        table[sc, ir2, 3] = iage;
                        // Math.Round uses round-half-to-even by default, so 12.25 rounded to one
                        // digit becomes 12.2.
                        table[sc, ir2, 4] = Math.Round(hdom,1);
                        table[sc, ir2, 5] = Math.Round(ba,1);
                        table[sc, ir2, 6] = Math.Round(hotr,1);
                        table[sc, ir2, 7] = Math.Round(si,1);
                        table[sc, ir2, 8] = Math.Round(basfnv,0);
                        table[sc, ir2, 9] = Math.Round(g,1);
                        table[sc, ir2, 10] = Math.Round(spf,1);
                        table[sc, ir2, 11] = Math.Round(yield,1);
                        table[sc, ir2, 12] = Math.Round(basn,0);
                        table[sc, ir2, 13] = Math.Round(basnbas,0);
                        table[sc, ir2, 14] = Math.Round(csspa,1);
                        table[sc, ir2, 15] = Math.Round(spereg,1);
                        table[sc, ir2, 16] = Math.Round(basnreg,0);
                        table[sc, ir2, 17] = Math.Round(gsout,0);
                        table[sc, ir2, 18] = Math.Round(spa,1);
                        table[sc, ir2, 19] = Math.Round(spaavg,1);
                        table[sc, ir2, 20] = Math.Round(spareg,1);
                        // With no digit count this rounds to a whole number, again half to even.
                        table[sc, ir2, 21] = Math.Round(vscas);
                        table[sc, ir2, 22] = Math.Round(regvsas,2);
                        table[sc, ir2, 23] = Math.Round(regvsst,2);
                        table[sc, ir2, 24] = Math.Round(regmar,1);
                        table[sc, ir2, 25] = Math.Round(regmas,1);
                        table[sc, ir2, 26] = Math.Round(avgba,0);
                        table[sc, ir2, 27] = Math.Round(avgspa,1);
                        table[sc, ir2, 28] = Math.Round(avgvsas,0);
                        table[sc, ir2, 29] = Math.Round(avgvsst,2);
                    }
                }
            }
            return table;
        }
        /// <summary>
        /// Builds ht(t) = h50·t^a·(ht2·50^a + b) / (50^a·(ht2·t^a + b)), which equals h50 at t = 50
        /// because the 50^a and (ht2·50^a + b) factors cancel there.
        /// </summary>
        public static Tuple<double, double[], double, double> Htopt(double[] c, int nt, double h50)
        {
            double a = c[1];
            double b = c[2];
            double c1 = c[3];
            double ATRAUN = Math.Pow(50.0, a);
            // ht2 is the root, with the plus sign, of a quadratic set by h50, b and c[3]. It
            // shapes the curve and also enters the limit on the next line.
            double ht2 = h50 - c1 + Math.Sqrt(Math.Pow(h50 - c1, 2) + 2 * b * h50 / ATRAUN);
            // ht2b is the value ht(t) approaches as t grows, since t^a/(ht2·t^a + b) tends to
            // 1/ht2.
            double ht2b = (h50 * (ht2 * ATRAUN + b)) / (ht2 * ATRAUN);
            // Inverts the curve. Setting ht(t) = 1.3 gives t^a = hg10·b/(1 − ht2·hg10), so hg130
            // is the age at which the curve reaches 1.3. The lines after it repeat this for 7.0 to
            // get hg7.
            double hg10 = 1.3 / h50 * (ATRAUN / (ATRAUN * ht2 + b));
            double hg130 = Math.Pow(-hg10 * b / ((ht2 * hg10) - 1),
                          1.0 / a);
            hg10 = 7.0 / h50 * (ATRAUN / (ATRAUN * ht2 + b));
            double hg7 = Math.Pow(-hg10 * b / ((ht2 * hg10) - 1), 1.0 / a);
            // Has 252 slots with index 0 unused. Entries 1 to nt + 2 are filled because Perk reads
            // ht[ipak + 1] for ipak up to nt + 1.
            double[] ht = new double[252];
            for (int t = 1; t <= (nt + 2); t++)
            {
                // t passes through float before Math.Pow; for whole numbers this small the value
                // is unchanged.
                float td1 = t;
                double httemp = h50 * Math.Pow(td1, a) * (ht2 * ATRAUN + b) /
                             (ATRAUN * (ht2 * Math.Pow(td1, a) + b));
                ht[t] = httemp;
            }
            // Returned in the order limit, curve, age at 1.3, age at 7.0. Hoofd passes Items 2 to
            // 4 to Perk as ht, t130 and t7.
            return Tuple.Create(ht2b, ht, hg130, hg7);
        }
        /// <summary>
        /// Steps one stand through ages 1 to nt + 1, using ht[age] as each year's hoitoh. Each year
        /// reads and overwrites shared locals, so statement order within a year matters. The branch
        /// is chosen by hoitoh: at most 1.3, up to c[33], the first year above c[33], or later
        /// years, where thinning happens every fifth year. Each year writes rt[age, 1..27], with
        /// rows indexed by age.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double hx, ke, dredu, ikahaku1, g, colmin;
            double bap1 = 0;
            double spern = 0;
            double[,] rkout = new double[52, 28];
            double[,] rt = new double[252, 28];
            double h100 = c[10];
            double kh = 1.0;
            double ktgr1 = ktgr;
            // Passed to Dunning as sper, its base value. Dunning maps its result back with (spern
            // − 10)/3, the inverse of this formula.
            double xhm = 3.0 * ktgr1 + 10;
            double pi = 3.141592653589;
            double bts = c[32];
            // ktgr of 6 or more starts from 60% of c[32], so 3000 instead of 5000.
            if (ktgr >= 6) { bts = 0.6 * c[32]; }
            double basfnv = bts;
            double hfnv = 107.457 / Math.Sqrt(basfnv);
            double gfnv = c[5] + c[6] * Math.Pow(7.0, 1.5) + c[7] * hfnv;
            // n·π·(d/200)² is the inverse of d = 200·sqrt(g/n/π), the formula used for cskuollut
            // and cs. So devbas is the total that gives per-stem value gfnv for bts stems.
            double devbas = bts * pi * Math.Pow(gfnv / 200.0, 2);
            double basn = bts;
            double devregn = 0;
            double chmo = 0;
            double regvsas = 0;
            double spereg = 0;
            double cskuollut = 0;
            double cs = 0;
            double harvdbh = 0;
            double gss = 0;
            double gss1 = 0;
            double deviso = 0;
            double newtableht = 0;
            double col = 0;
            double spf = 0;
            double pesat = 0;
            double yield = 0;
            // 107.457/sqrt(n) and n = (107.457/x)² convert a count to this spacing value and back.
            // 10745.7 is the same factor times 100, used for the percent-of-hoitoh form.
            double hspf = 107.457 / Math.Sqrt(bts);
            double hspfbas = 107.457 / Math.Sqrt(basn);
            double tgrold, tgr;
            int ipak;
            double iage, hoitoh, hoitov;
            double ikahaku, ala, hlmu1;
            double spaavg, spabas, vregkuutio, vregkuutio2;

            // initialize to zero
            for (int ir = 1; ir <= 251; ir++)
            {
                for (int co = 1; co <= 27; co++)
                {
                    rt[ir, co] = 0.0;
                }
            }
            for (int ir = 1; ir <= 51; ir++)
            {
                for (int co = 1; co <= 26; co++)
                {
                    rkout[ir, co] = 0.0;
                }
            }

            // The age-1 row is written before the loop, which starts at age 2.
            tgrold = ktgr1;
            tgr = ktgr1;
            ipak = 1;
            iage = 1;
            hoitoh = ht[ipak];
            hoitov = 0;
            rt[ipak, 1] = iage;
            rt[ipak, 2] = hoitoh;
            rt[ipak, 3] = hoitov;
            rt[ipak, 5] = 10745.7 / (hoitoh * Math.Sqrt(basn));
            rt[ipak, 6] = bts;
            rt[ipak, 9] = hoitoh * c[23];
            rt[ipak, 15] = basn;
            rt[ipak, 18] = hoitoh * c[23];
            rt[ipak, 26] = iage;
            // ipak == stand age
            for (ipak = 2; ipak <= (nt + 1); ipak++)
            {
                // Runs for ages 2 to nt + 1. The extra row nt + 1 lets the central differences
                // after the loop read a row above nt.
                hoitoh = ht[ipak];
                double htnow = hoitoh;
                double ht12 = ht[ipak + 1];
                // Computes ipak mod 5 by integer division: 12 − 5·2 = 2 and 15 − 5·3 = 0.
                int test1 = ipak - 5 * ((ipak / 5));
                double test2 = 0; if (test1 == 0) test2 = 1.0; // test2 == 1.0 when year is divisible by 5
                // tgr restarts from last year's value, and only Dunning changes it. For ktgr above
                // 6, Dunning is never called, so tgr stays at ktgr throughout.
                tgr = tgrold;
                if (ktgr <= 6)
                {
                    // fnv receives bts as last year left it, before the bts = basn step below
                    // runs.
                    var Duntuple = Dunning(c, ipak, test2, xhm, spern, tgr, tgrold, ht, bts);
                    spern = Duntuple.Item1;
                    tgr = Duntuple.Item2;
                }
                iage = ipak;
                // ikahaku is age minus the age at which ht reached 1.3. hlmu1 is next year's age,
                // used with t130 in ikahaku1.
                ikahaku = iage - t130;
                ala = iage;
                hlmu1 = iage + 1;
                // bts takes the count left after last year's thinning. Within the year bts stays
                // the pre-thinning count, and basn becomes the post-thinning count.
                bts = basn;
                gss = gss1;
                hoitov = 0;
                // Until hoitoh passes 1.3 no totals are computed and bap1 is reset. The shared
                // block after the branches writes these rt columns again.
                if (hoitoh <= 1.3)
                {
                    cs = 0;
                    cskuollut = 0;
                    rt[ipak, 1] = iage;
                    rt[ipak, 2] = hoitoh;
                    rt[ipak, 3] = hoitov;
                    rt[ipak, 5] = 10745.7 / (hoitoh * Math.Sqrt(basn));
                    rt[ipak, 6] = bts;
                    rt[ipak, 9] = hoitoh * c[23];
                    rt[ipak, 15] = basn;
                    rt[ipak, 18] = hoitoh * c[23];
                    rt[ipak, 24] = iage;
                    bap1 = 0;
                }
                else if (hoitoh <= c[33])
                {
                    // gss grows as ((hoitoh − 1.3)/5.7)^c[4], squared. It is 0 at 1.3 and exactly
                    // devbas at 7.0, the value the crossing branch starts from.
                    gss = devbas * Math.Pow(Math.Pow((hoitoh - 1.3) / 5.7, c[4]), 2);
                    cskuollut = 200.0 * Math.Sqrt(gss / bts / pi);
                    gss1 = gss;
                    cs = cskuollut;
                    bap1 = 0;
                    // ke scales the increment. It is 1 while hx is at most h100 and drops by
                    // c[9]·sqrt(hx − h100) above that. For example, tgr 3 gives hx 19 and, with
                    // Hoofd's c, a ke of about 0.847.
                    hx = 3.0 * tgr + 10;
                    if (hx <= h100)
                    {
                        ke = 1;
                    }
                    else
                    {
                        ke = 1 - c[9] * Math.Sqrt(hx - h100);
                    }

                    // Here dredu and ikahaku1 are measured from the 7.0 mark (5.7 + 1.3) and from
                    // t7, so bap1 is a total since that point rather than one year's step. Only
                    // the value from this branch's last year is used, by the crossing branch. With
                    // Hoofd's c[12] of 0, only ikahaku1 counts.
                    dredu = Math.Pow(ht12 - 1.3, c[11]) -
                            Math.Pow(5.7, c[11]);
                    ikahaku1 = Math.Pow(hlmu1 - t130, c[11]) - Math.Pow(t7 - t130, c[11]);
                    g = c[8] * (c[12] * dredu + (1 - c[12]) * ikahaku1);
                    bap1 = kh * ke * g;
                    if (test2 == 1.0)
                    {
                        devregn = bts - basn;
                        deviso = devregn * pi * Math.Pow(harvdbh / 200.0, 2);
                        gss1 = gss - deviso;
                        if (gss1 <= 0)
                        {
                            gss1 = gss;
                        }
                        cs = 200 * Math.Sqrt(gss1 / basn / pi);
                    }
                    // calculate htalaraja
                    col = (c[19] + c[20] * iage) * Math.Pow(hoitoh, c[21] - c[22] * hoitoh);
                    colmin = c[23] * hoitoh;
                    if (col <= colmin)
                    {
                        col = colmin;
                    }
                    newtableht = col;

                    // In 5-year years newtableht is scaled by c[24], but only when stems were
                    // removed; a devregn below 0.001 sets it back to col.
                    if (test2 == 1.0)
                    {
                        newtableht = c[24] * col;
                    }

                    if (devregn < 0.001)
                    {
                        newtableht = col;
                    }

                    // spf uses the pre-thinning count with cskuollut and newtableht, and pesat
                    // uses the post-thinning count with cs and col. yield is their difference.
                    spf = bts * Math.Exp(c[27]) * Math.Pow(cskuollut, c[25]) * Math.Pow(newtableht, c[26]) / 1000.0;
                    pesat = basn * Math.Exp(c[27]) * Math.Pow(cs, c[25]) * Math.Pow(col, c[26]) / 1000.0;
                    yield = spf - pesat;

                    // A negative difference switches both to the second form, based on gss and
                    // gss1. When gss1 equals gss, the two match and yield is 0.
                    if (yield < 0)
                    {
                        spf = c[28] * Math.Pow(gss, c[29]) * Math.Pow(hoitoh, c[30] + c[31] * ikahaku);
                        pesat = c[28] * Math.Pow(gss1, c[29]) * Math.Pow(hoitoh, c[30] + c[31] * ikahaku);
                        yield = spf - pesat;
                    }
                }
                else if (hoitoh > c[33] && ht[ipak - 1] < c[33])
                {
                    // Runs only in the first year hoitoh exceeds c[33]. If the previous year is
                    // exactly c[33], this test fails and the year goes to the last branch. gss
                    // starts from devbas plus the bap1 left by the last year of the previous
                    // branch.
                    gss = devbas + bap1;
                    gss1 = gss;
                    cskuollut = 200 * Math.Sqrt(gss / bts / pi);
                    cs = cskuollut;
                    deviso = 0;
                    // Harvest values are reset, so the first year above c[33] records no removal.
                    harvdbh = 0;
                    yield = 0;
                    basn = bts;
                    hspfbas = 107.457 / Math.Sqrt(basn);
                    devregn = 0;
                    hx = 3.0 * tgr + 10;

                    if (hx <= h100)
                    {
                        ke = 1;
                    }
                    else
                    {
                        ke = 1 - c[9] * Math.Sqrt(hx - h100);
                    }
                    // From here on, dredu and ikahaku1 are one-year steps from this year to the
                    // next, so bap1 becomes the increment added to gss next year.
                    dredu = Math.Pow(ht12 - 1.3, c[11]) - Math.Pow(htnow - 1.3, c[11]);
                    ikahaku1 = Math.Pow(hlmu1 - t130, c[11]) - Math.Pow(ala - t130, c[11]);
                    g = c[8] * (c[12] * dredu + (1 - c[12]) * ikahaku1);
                    bap1 = kh * ke * g;
                    if (test2 == 1.0)
                    {
                        devregn = bts - basn;
                        deviso = devregn * pi * Math.Pow(harvdbh / 200.0, 2);
                        gss1 = gss - deviso;
                        if (gss1 <= 0)
                        {
                            gss1 = gss;
                        }
                        cs = 200 * Math.Sqrt(gss1 / basn / pi);
                    }
                    // calculate htalaraja
                    col = (c[19] + c[20] * iage) * Math.Pow(hoitoh, c[21] - c[22] * hoitoh);
                    colmin = c[23] * hoitoh;
                    if (col <= colmin)
                    {
                        col = colmin;
                    }
                    newtableht = col;
                    if (test2 == 1.0)
                    {
                        newtableht = c[24] * col;
                    }

                    if (devregn < 0.001)
                    {
                        newtableht = col;
                    }

                    spf = bts * Math.Exp(c[27]) * Math.Pow(cskuollut, c[25]) * Math.Pow(newtableht, c[26]) / 1000.0;
                    pesat = basn * Math.Exp(c[27]) * Math.Pow(cs, c[25]) * Math.Pow(col, c[26]) / 1000.0;

                    yield = spf - pesat;

                    if (yield < 0)
                    {
                        spf = c[28] * Math.Pow(gss, c[29]) * Math.Pow(hoitoh, c[30] + c[31] * ikahaku);
                        pesat = c[28] * Math.Pow(gss1, c[29]) * Math.Pow(hoitoh, c[30] + c[31] * ikahaku);
                        yield = spf - pesat;
                    }
                }
                else
                {
                    // gss is last year's post-thinning total plus last year's bap1. gss1 starts
                    // equal to it and changes only in a thinning year.
                    gss = gss1 + bap1;
                    gss1 = gss;
                    cskuollut = 200 * Math.Sqrt(gss / bts / pi);
                    hx = 3.0 * tgr + 10;
                    if (hx <= h100)
                    {
                        ke = 1;
                    }
                    else
                    {
                        ke = 1 - c[9] * Math.Sqrt(hx - h100);
                    }
                    dredu = Math.Pow(ht12 - 1.3, c[11]) - Math.Pow(htnow - 1.3, c[11]);
                    ikahaku1 = Math.Pow(hlmu1 - t130, c[11]) - Math.Pow(ala - t130, c[11]);
                    g = c[8] * (c[12] * dredu + (1 - c[12]) * ikahaku1);
                    bap1 = kh * ke * g;

                    // Spacing for the pre-thinning count bts; the thinning block compares hspfbas
                    // with it.
                    hspf = 107.457 / Math.Sqrt(bts);
                    basn = bts;
                    devregn = 0;
                    deviso = 0;
                    cs = cskuollut;
                    harvdbh = 0;
                    pesat = spf;
                    yield = 0;
                    if (test2 == 1.0)
                    {
                        // Spacing after thinning
                        hspfbas = hoitoh * spern / 100.0;
                        double nimi = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgr) + c[17] * iage;
                        // Equals cskuollut·(1 + nimi·(hspfbas/hspf − 1)), so equal spacings leave
                        // cs at cskuollut. For tgr 7 or more, c[18] takes nimi's place.
                        cs = cskuollut * (nimi * hspfbas / hspf + 1 - nimi);
                        if (tgr >= 7)
                        {
                            cs = cskuollut * (c[18] * hspfbas / hspf + 1 - c[18]);
                        }

                        // Keeps cs from falling below cskuollut.
                        if (cs <= cskuollut)
                        {
                            cs = cskuollut;
                        }

                        // The count matching hspfbas; for example, hspfbas 3.0 gives (107.457/3)²,
                        // about 1283.
                        basn = Math.Pow(107.457 / hspfbas, 2);
                        double bmax = 0.90 * bts;
                        // Only for ktgr 7: if thinning would leave more than 90% of bts, the year
                        // is treated as unthinned and every removal value is reset.
                        if (basn > bmax && ktgr == 7)
                        {
                            basn = bts; gss1 = gss; cs = cskuollut; harvdbh = 0; deviso = 0; devregn = 0;
                        }
                        else
                        {
                            nimi = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgr) + c[17] * iage;
                            cs = cskuollut * (nimi * hspfbas / hspf + 1 - nimi);
                            if (tgr >= 7)
                            {
                                cs = cskuollut * (c[18] * hspfbas / hspf + 1 - c[18]);
                            }

                            if (cs <= cskuollut)
                            {
                                cs = cskuollut;
                            }
                            // Number of removed stems
                            devregn = bts - basn;
                            // Basal area after thinning
                            gss1 = basn * pi * Math.Pow(cs / 200.0, 2);
                            // Basal area of removed wood
                            deviso = gss - gss1;
                            // Diameter of removed trees
                            if (deviso > 0 && devregn > 0)
                            {
                                // Guarded so that a zero or negative removal leaves harvdbh at the
                                // 0 set earlier this year, avoiding a division by zero or the root
                                // of a negative.
                                harvdbh = 200 * Math.Sqrt(deviso / devregn / pi);
                            }
                        }
                    }
                    // In this branch col has no c[23]·hoitoh floor. newtableht is c[24]·col in
                    // every year, not only 5-year years, unless devregn is below 0.001.
                    col = (c[19] + c[20] * iage) * Math.Pow(hoitoh, c[21] - c[22] * hoitoh);
                    newtableht = c[24] * col;
                    if (devregn < 0.001)
                    {
                        newtableht = col;
                    }

                    // Above c[33] only the second form is used. pesat equals spf whenever gss1
                    // equals gss, so yield is nonzero only in thinning years.
                    spf = c[28] * Math.Pow(gss, c[29]) * Math.Pow(hoitoh, c[30] + c[31] * ikahaku);
                    pesat = c[28] * Math.Pow(gss1, c[29]) * Math.Pow(hoitoh, c[30] + c[31] * ikahaku);
                    yield = spf - pesat;
                }
                spaavg = 0;
                // Recomputed from the year's final basn, so spabas reflects the post-thinning
                // count whichever branch ran.
                hspfbas = 107.457 / Math.Sqrt(basn);
                spabas = 100 * hspfbas / hoitoh;
                // regvsas and spereg accumulate over every year from age 2. vregkuutio adds the
                // removed total back to gss1, and vregkuutio2 does the same for pesat with yield.
                regvsas = regvsas + yield;
                spereg = spereg + deviso;
                vregkuutio = gss1 + spereg;
                vregkuutio2 = pesat + regvsas;
                // Row ipak gets columns 1 to 19 and 24 to 27. Columns 20 to 23 are filled by the
                // increment loop once every year is done.
                rt[ipak, 1] = iage;
                rt[ipak, 2] = hoitoh;
                rt[ipak, 3] = hoitov;
                rt[ipak, 4] = spaavg;
                rt[ipak, 5] = spabas;
                rt[ipak, 6] = bts;
                rt[ipak, 7] = gss;
                rt[ipak, 8] = cskuollut;
                rt[ipak, 9] = newtableht;
                rt[ipak, 10] = spf;
                rt[ipak, 11] = devregn;
                rt[ipak, 12] = deviso;
                rt[ipak, 13] = harvdbh;
                rt[ipak, 14] = yield;
                rt[ipak, 15] = basn;
                rt[ipak, 16] = gss1;
                rt[ipak, 17] = cs;
                rt[ipak, 18] = col;
                rt[ipak, 19] = pesat;
                rt[ipak, 25] = vregkuutio;
                rt[ipak, 26] = vregkuutio2;
                rt[ipak, 24] = iage;
                rt[ipak, 27] = bap1;

                // Becomes next year's starting tgr.
                tgrold = tgr;
            }

            // current and mean annual increments
            chmo = 0;
            // Columns 20 and 22 are central differences of columns 25 and 26, halved; columns 21
            // and 23 are those columns divided by age. For example, ir 10 uses rows 9 and 11 and
            // divides by 10. ir stops at nt, so ir + 1 stays within the filled rows.
            for (int ir = 2; ir <= nt; ir++)
            {
                ala = ir;
                double rt20 = rt[ir + 1, 25] - rt[ir - 1, 25];
                rt[ir, 20] = rt20 / 2;
                rt[ir, 21] = rt[ir, 25] / ala;
                rt[ir, 22] = (rt[ir + 1, 26] - rt[ir - 1, 26]) / 2;
                rt[ir, 23] = rt[ir, 26] / ala;
                // chmo is column 23 at age 70; if nt is below 70 it stays 0.
                if (ala == 70)
                {
                    chmo = rt[ir, 23];
                }
            }

            // put stand characteristics to rkout table at 5y intervals
            for (int ir = 5; ir <= nt; ir += 5)
            {
                // Maps ages 5, 10, …, nt to rows 1 to nt/5, so rkout row 0 stays 0.
                int ijk = ir / 5;
                for (int co = 1; co <= 27; co++)
                {
                    rkout[ijk, co] = rt[ir, co];
                }
            }

            // Returns chmo and the 5-year rows; Hoofd reads rows 1 to 20.
            return Tuple.Create(chmo, rkout);
        }

        /// <summary>
        /// Sets spern and a matching tgrnew only when ht[i] exceeds 7 and kpr is 1. When ht[i]
        /// exceeds 7 and kpr is 0, tgrnew falls back to tgrold. Otherwise spern and tgrnew come
        /// back unchanged.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            double hregfnv = 107.457 / Math.Sqrt(fnv);
            // The spacing of fnv stems, as a percent of ht[i].
            double spa = 100.0 * hregfnv / ht[i];
            if (ht[i] > 7 && kpr == 1)
            {
                // if period < 51
                if (i <= 50 && spa >= sper)
                {
                    // Up to i = 50, spern is the larger of spa and sper, so it never drops below
                    // sper. For example, sper 19 with spa 17 gives 19.
                    spern = spa;
                }
                else if (i <= 50 && spa < sper)
                {
                    spern = sper;
                }
                else if (i > 50)
                {
                    // if period is over 50
                    spern = sper + c[13] * (i - 50);
                }
                // The count whose spacing at ht[i] is spern, from n = (10745.7/(spern·h))².
                double test = Math.Pow(10745.7 / spern / ht[i], 2);
                if (test > fnv)
                {
                    // upper limit for the stem number
                    test = fnv;
                    double hregfnv2 = 107.457 / Math.Sqrt(test);
                    spern = 100.0 * hregfnv2 / ht[i];
                }
                // Checked after the upper clamp, so if fnv is below 80 the count still ends at 80.
                if (test < 80)
                {
                    // lower limit for the stem number
                    test = 80;
                    double hregfnv2 = 107.457 / Math.Sqrt(test);
                    spern = 100.0 * hregfnv2 / ht[i];
                }
                // Inverse of hx = 3·tgr + 10, so Perk's next hx equals spern.
                tgrnew = (spern - 10) / 3.0;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                tgrnew = tgrold;
            }
            return Tuple.Create(spern, tgrnew);
        }
    }
}
