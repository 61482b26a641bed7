/*
 * Computes growth tables for five site classes from a fixed 625-stem start and returns them as a
 * three-dimensional array. Hoofd derives a scale for each class t from 1 to 5 so the height curve
 * reaches e[t] at year 25. It asks Htopt for yearly heights plus two threshold years and passes
 * these to Perk. Perk steps year by year through basal area, diameter, volume and fifth-year
 * thinnings, adds running totals and smoothed increments, and hands back one row per fifth year.
 * Hoofd rounds those 27 columns into r[t, row, 3..29] beside an id, the class and the treatment
 * index, with c shared by all three methods.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTPopulierBos
    {
        /// <summary>
        /// Returns r indexed [class 1..5, five-year row 1..20, column 0..29], with index 0 of the
        /// first two dimensions left at 0. The array initializers build new c and e on every call,
        /// so the writes to c[37] and c[38] do not carry over between calls.
        /// </summary>
        public static double[,,] Hoofd()
        {
            // Running id, incremented once per class before that class's rows are written, so
            // classes 1 to 5 get ids 201 to 205 in column 0.
            double b = 200;
            double[] c = { 0, 0.0792991, 1.474476, 0.1395504, 0.1473802, 3.3086647, 7.2415115, 0.9174946, 3.8168994, 3.1055377, 0.3523936, 3.8076667, 0.5217543, 0.0230233, 29.1239557, 0.8324239, 0.5537234, 0.4030508, 1.9824409, 2.6989237, 0.0370773, 29.2339698, 0.3617466, 0.7463977, 1.0175848, 0.3287095, 0, 0, 0, 405.9037125, 18.7182591, -8.613693, 13.4781667, 0.1094051, 1.788649, 1.10597, -3.0719171, 400, 400, 7, 0.860648, 1.0123272, 0.7400628, 0, 1.5327788, 0.8877815, 0.9876775, 1.0087018, 0.9215519, 0.189169, 0.2125694 };
            // Target height at year 25 for each class; only entries 1 to 5 are read.
            double[] e = { 0, 31.8, 28.4, 25, 21.6, 18.2, 0, 0, 0 };
            int g = 100, i = 5;
            double l_ = 4;
            // 10000 / 4² = 625; Perk takes c[37] as its starting stem count, so this replaces the
            // 400 from the literal.
            double m_ = 10000 / Math.Pow(l_, 2);
            c[37] = m_;
            c[38] = m_;
            // Integer division 100 / 5 = 20 happens before the conversion to double: the number of
            // five-year rows Perk fills for g = 100 years.
            double p = g / 5;
            // Size 6 × 21 × 30 fits class t up to 5, row by up to 20 and the 30 output columns.
            double[,,] r = new double[i + 1, (int)p + 1, 30];
            for (int s = 1; s <= 1; s++)
            {
                for (int t = 1; t <= i; t++)
                {
                    double x = e[t];
                    p = g / 5;
                    double y = c[1], z = c[2], @as = 2, bs = 1.5;
                    // Chooses the scale so Htopt's curve passes through x at year 25: there the
                    // bracket term equals this denominator, giving 1.5 + (x − 1.5) = x, e.g. 31.8
                    // for class 1.
                    double bt = (x - bs) / Math.Pow(1 - Math.Exp(-y * (25 - @as)), z);
                    var da = Htopt(c, bt, g);
                    double[] bu = da.Item1;
                    double bv = da.Item2;
                    double bw = da.Item3;
                    // Perk receives Htopt's two threshold years as t130 and t7; its p result holds
                    // rows 1..20, one per fifth year.
                    var db = Perk(c, x, g, bu, bv, bw, t);
                    double dc = db.Item1;
                    double[,] bx = db.Item2;
                    b++;

                    for (int by = 1; by <= p; by++)
                    {
                        double bz = bx[by, 1];
                        double ca = bx[by, 2];
                        double cb = bx[by, 3];
                        double cc = bx[by, 4];
                        double cd = bx[by, 5];
                        double ce = bx[by, 6];
                        double cf = bx[by, 7];
                        double cg = bx[by, 8];
                        double ch = bx[by, 9];
                        double ci = bx[by, 10];
                        double cj = bx[by, 11];
                        double ck = bx[by, 12];
                        double cl = bx[by, 13];
                        double cm = bx[by, 14];
                        double cn = bx[by, 15];
                        double co = bx[by, 16];
                        double cp = bx[by, 17];
                        double cq = bx[by, 18];
                        double cr = bx[by, 19];
                        double cs = bx[by, 20];
                        double ct = bx[by, 21];
                        double cu = bx[by, 22];
                        double cv = bx[by, 23];
                        double cw = bx[by, 24];
                        double cx = bx[by, 25];
                        double cy = bx[by, 26];
                        double cz = bx[by, 27];
                        // Column 0 holds the id, 1 the class, 2 the treatment index (always 1), 3
                        // the unrounded year; the remaining Perk columns are rounded to 0, 1 or 2
                        // decimals with Math.Round's default round-half-to-even.
                        r[t, by, 0] = b;
                        r[t, by, 1] = t;
                        r[t, by, 2] = s;
                        r[t, by, 3] = bz;
                        r[t, by, 4] = Math.Round(ca, 1);
                        r[t, by, 5] = Math.Round(cb, 1);
                        r[t, by, 6] = Math.Round(cc, 1);
                        r[t, by, 7] = Math.Round(cd, 1);
                        r[t, by, 8] = Math.Round(ce, 0);
                        r[t, by, 9] = Math.Round(cf, 1);
                        r[t, by, 10] = Math.Round(cg, 1);
                        r[t, by, 11] = Math.Round(ch, 1);
                        r[t, by, 12] = Math.Round(ci, 0);
                        r[t, by, 13] = Math.Round(cj, 0);
                        r[t, by, 14] = Math.Round(ck, 1);
                        r[t, by, 15] = Math.Round(cl, 1);
                        r[t, by, 16] = Math.Round(cm, 0);
                        r[t, by, 17] = Math.Round(cn, 0);
                        r[t, by, 18] = Math.Round(co, 1);
                        r[t, by, 19] = Math.Round(cp, 1);
                        r[t, by, 20] = Math.Round(cq, 1);
                        r[t, by, 21] = Math.Round(cr);
                        r[t, by, 22] = Math.Round(cs, 2);
                        r[t, by, 23] = Math.Round(ct, 2);
                        r[t, by, 24] = Math.Round(cu, 1);
                        r[t, by, 25] = Math.Round(cv, 1);
                        r[t, by, 26] = Math.Round(cw, 0);
                        r[t, by, 27] = Math.Round(cx, 1);
                        r[t, by, 28] = Math.Round(cy, 0);
                        r[t, by, 29] = Math.Round(cz, 2);
                    }
                }
            }

            return r;

        }
        /// <summary>
        /// Returns yearly heights p[1..nt+10] and two years: l, where the straight start 1.5·x/2
        /// reaches 1.3 (1.3·2/1.5 ≈ 1.733), and m, where the curve reaches c[39], solved from 1.5 +
        /// s·(1 − e^(−b(m−2)))^e = c[39]. p has 252 slots, so nt + 10 must stay at most 251.
        /// </summary>
        public static System.Tuple<double[], double, double> Htopt(double[] c, double s, int nt) {
            double b = c[1];
            double e = c[2];
            double g = 2;
            double i = 1.5;
            double l = 1.3 * g / i;
            // If (c[39] − 1.5)/s is 1 or more, the log argument is 0 or negative and m becomes
            // infinity or NaN; with c[39] = 7 this needs s above 5.5.
            double m = g - Math.Log(1 - Math.Pow((c[39] - i) / s, 1 / e)) / b;
            double[] p = new double[252];
            for (int t = 1; t <= nt + 10; t++) {
                float x = t;
                double r;
                if (x > g) {
                    r = i + s * Math.Pow(1 - Math.Exp(-b * (x - g)), e);
                }
                else {
                    // Up to year 2, height rises linearly, so year 1 gives 0.75 and year 2 gives
                    // exactly the 1.5 offset the curve starts from, keeping both pieces
                    // continuous.
                    r = 1.5 * x / g;
                }
                p[t] = r;
            }
            return new Tuple<double[], double, double>(p, l, m);
        }

        /// <summary>
        /// Simulates one stand a year at a time in r (rows are years, columns 1..29). Returns the
        /// mean annual value of column 26 at year 25 and p, where row k copies year 5k.
        /// </summary>
        public static System.Tuple<double, double[,]> Perk(double[] c, double h25, int nt, double[] ht, double t130, double t7, int kbon)
        {
            double b = 0;
            double e, g, i;
            double l = 0, m = 0;
            // p holds up to 53 five-year rows; r needs rows up to nt + 4 for the forward
            // differences below, so nt + 4 must stay at most 253.
            double[,] p = new double[54, 28];
            double[,] r = new double[254, 31];
            double s = 0, t = 0, x = 1;
            double y = c[14];
            double pi = 3.141592653589;
            // Stem count before this year's thinning; it is reset to bv, the count left after
            // thinning, at the top of each year.
            double @as = c[37];
            double bs = @as;
            // Diameter when height first reaches c[39]: with 625 stems sqrt(10000/625) = 4, so bt
            // = c[6] + 4·c[7] ≈ 10.91.
            double bt = c[6] + c[7] * Math.Sqrt(10000 / bs);
            // Basal area of @as stems at diameter bt, using π·(d/200)² per stem; ca is later
            // recovered from cd by inverting this formula.
            double bu = @as * pi * Math.Pow(bt / 200, 2);
            double bv = @as;
            double bw = 0, bx = 0, by = 0, bz = 0, ca = 0, cb = 0, cc = 0, cd = 0, ce = 0, cf = 0, cg = 0, ch = 0, ci = 0, cj = 0, ck = 0, cl = 0;
            // Spacing 100/sqrt(stems), which is 4 for 625 stems.
            double cm = 100 / Math.Sqrt(@as);
            cl = 100 / Math.Sqrt(bv);
            for (int cr = 1; cr <= 253; cr++) {
                for (int cs = 1; cs <= 27; cs++) {
                    r[cr, cs] = 0;
                }
            }
            for (int ct = 1; ct <= 53; ct++) {
                for (int cu = 1; cu <= 26; cu++) {
                    p[ct, cu] = 0;
                }
            }
            // Latch set once height reaches c[39] and never cleared; it switches the yearly step
            // from height-driven diameter to basal-area growth.
            double cn = 0;
            int co = 1;
            double cp = 1;
            double cq = ht[co];
            r[co, 1] = cp;
            r[co, 2] = cq;
            r[co, 3] = cl;
            // Year-1 ratio 10000/(height·sqrt(stems)), e.g. 10000/(0.75·25) ≈ 533 for Htopt's
            // first height of 0.75.
            r[co, 5] = 10000 / (cq * Math.Sqrt(bv));
            r[co, 6] = @as;
            r[co, 9] = cq;
            r[co, 15] = bv;
            r[co, 18] = cq;
            r[co, 26] = cp;
            // Runs four years past nt so the increment smoothing can read up to row nt + 3; ht[cv
            // + 1] needs Htopt's heights up to nt + 5.
            for (int cv = 2; cv <= nt + 4; cv++) {
                cq = ht[cv];
                double cw = cq;
                double cx = ht[cv + 1];
                // Integer division makes dh equal cv mod 5, so cy marks years 5, 10, 15, … as
                // thinning years.
                double dh = (cv - 5 * (cv / 5));
                double cy = 0;
                if (dh == 0) {
                    cy = 1;
                }
                cp = cv;
                double cz = cp;
                double da = cp + 1;
                @as = bv;
                // Default basal area is last year's remaining value ce.
                cd = ce;
                if (cq >= c[39]) {
                    cn = 1;
                }
                // At or below 1.3 there is no diameter, so the diameter fields are zeroed and no
                // increment carries into the next year.
                if (cq <= 1.3) {
                    cb = 0;
                    ca = 0;
                    r[cv, 1] = cp;
                    r[cv, 2] = cq;
                    r[cv, 3] = cl;
                    r[cv, 5] = 10000 / (cq * Math.Sqrt(bv));
                    r[cv, 6] = @as;
                    r[cv, 9] = cq;
                    r[cv, 15] = bv;
                    r[cv, 18] = cq;
                    r[cv, 24] = cp;
                    l = 0;
                }
                else if (cn == 0) {
                    // Diameter scaled to equal bt exactly when cq reaches c[39], because numerator
                    // and denominator then match; lower heights give smaller diameters through the
                    // c[9], c[10] double exponential.
                    ca = bt * Math.Exp(-c[9] * Math.Exp(-c[10] * (cq - 1.3))) / Math.Exp(-c[9] * Math.Exp(-c[10] * (c[39] - 1.3)));
                    cd = @as * pi * Math.Pow(ca / 200, 2);
                    ce = cd;
                    cb = ca;
                    l = 0;
                    // When next year's height crosses c[39], the first basal-area increment l is
                    // computed here, and t = 1 tells the next year to start from bu instead of ce.
                    if (cx > c[39]) {
                        cm = 100 / Math.Sqrt(@as);
                        m = 100 * cm / c[39];
                        // Growth factor b stays 1 while the spacing-to-height ratio m is at most
                        // c[14]; above that it drops by c[13]·(m − c[14])^c[15].
                        if (m <= y) {
                            b = 1;
                        }
                        else {
                            b = 1 - c[13] * Math.Pow(m - y, c[15]);
                        }
                        // e and g measure progress in (height − 1.3)^c[17] and in (year −
                        // t130)^c[17] since the c[39] threshold; c[16] weights the two before
                        // scaling by c[11]·h25^c[12].
                        e = Math.Pow(cx - 1.3, c[17]) - Math.Pow(c[39] - 1.3, c[17]);
                        g = Math.Pow(da - t130, c[17]) - Math.Pow(t7 - t130, c[17]);
                        i = c[11] * Math.Pow(h25, c[12]) * (c[16] * e + (1 - c[16]) * g);
                        l = x * b * i;
                        t = 1;
                    }
                    cl = 100 / Math.Sqrt(bv);
                    ch = cq;
                    cg = ch;

                    if (cq > c[39]) {
                        ci = c[40] * Math.Pow(cd, c[41]) * Math.Pow(cq, c[42]);
                        cj = c[40] * Math.Pow(ce, c[41]) * Math.Pow(cq, c[42]);
                    }
                    else {
                        // Volume from stems, diameter and height; in this branch bv equals @as and
                        // cb equals ca, so ci equals cj and ck is 0.
                        ci = @as * Math.Exp(c[36]) * Math.Pow(ca, c[34]) * Math.Pow(cg, c[35]) / 1000;
                        cj = bv * Math.Exp(c[36]) * Math.Pow(cb, c[34]) * Math.Pow(ch, c[35]) / 1000;
                        ck = ci - cj;
                    }
                }
                else {

                    // Basal area is last year's remaining value plus the increment computed last
                    // year; the first year past c[39] starts from bu instead.
                    cd = ce + l;
                    if (t == 1) {
                        cd = bu + l;
                    }
                    if (t == 1) {
                        t = 0;
                    }
                    ce = cd;
                    // Inverse of the basal-area formula: mean diameter from cd spread over @as
                    // stems.
                    ca = 200 * Math.Sqrt(cd / @as / pi);
                    cm = 100 / Math.Sqrt(@as);
                    m = 100 * cm / cq;
                    if (m <= y) {
                        b = 1;
                    }
                    else {
                        b = 1 - c[13] * Math.Pow(m - y, c[15]);
                    }
                    // The next year's increment uses this year's and next year's heights (cw, cx)
                    // and years (cz, da).
                    e = Math.Pow(cx - 1.3, c[17]) - Math.Pow(cw - 1.3, c[17]);
                    g = Math.Pow(da - t130, c[17]) - Math.Pow(cz - t130, c[17]);
                    i = c[11] * Math.Pow(h25, c[12]) * (c[16] * e + (1 - c[16]) * g);
                    s = c[16] * e + (1 - c[16]) * g;
                    l = x * b * i;
                    //perkgroei
                    cm = 100 / Math.Sqrt(@as);
                    bv = @as;
                    // These defaults mean nothing is removed; only a marked year below changes
                    // them.
                    bw = 0;
                    cf = 0;
                    cb = ca;
                    cc = 0;
                    cj = ci;
                    ck = 0;
                    if (cy == 1) {
                        // With 625 stems the spacing is 4, so m = 400/cq and the first halving
                        // needs height of about 19.5; after halving to 312.5 stems it needs about
                        // 27.6.
                        if (m <= 20.5) {
                            // Halves basal area and stems; bw and cf record the removed part, and
                            // cc gives it the stand's diameter.
                            ce = cd / 2;
                            cb = ca;
                            bv = @as / 2;
                            cc = ca;
                            bw = @as - bv;
                            cf = cd - ce;
                        }
                        else {
                            bv = @as;
                            ce = cd;
                            cb = ca;
                            cc = 0;
                            cf = 0;
                            bw = 0;
                        }
                    }
                    ch = cq;
                    cg = ch;
                    // Volumes from basal area and height before (ci) and after (cj) thinning; ck
                    // is the removed volume.
                    ci = c[40] * Math.Pow(cd, c[41]) * Math.Pow(cq, c[42]);
                    cj = c[40] * Math.Pow(ce, c[41]) * Math.Pow(cq, c[42]);
                    ck = ci - cj;
                }
                // Spacing and the column-5 ratio are recomputed with the stems left after
                // thinning.
                cl = Math.Sqrt(10000 / bv);
                m = 100 * cl / cq;
                by += ck;
                // bz accumulates removed basal area and by, updated just above, accumulates
                // removed volume, so db and dc add every removal so far to what stands.
                bz += cf;
                double db = ce + bz;
                double dc = cj + by;
                r[cv, 1] = cp;
                r[cv, 2] = cq;
                r[cv, 3] = cl;
                r[cv, 5] = m;
                r[cv, 6] = @as;
                r[cv, 7] = cd;
                r[cv, 8] = ca;
                r[cv, 9] = cg;
                r[cv, 10] = ci;
                r[cv, 11] = bw;
                r[cv, 12] = cf;
                r[cv, 13] = cc;
                r[cv, 14] = ck;
                r[cv, 15] = bv;
                r[cv, 16] = ce;
                r[cv, 17] = cb;
                r[cv, 18] = ch;
                r[cv, 19] = cj;
                r[cv, 25] = db;
                r[cv, 26] = dc;
                r[cv, 24] = cp;
                r[cv, 27] = l;
                r[cv, 28] = b;
                r[cv, 29] = s;
            }
            bx = 0;
            for (int dd = 4; dd <= nt; dd++) {
                cp = dd;
                // Averages two central slopes of column 25, over 4 years (÷4, halved) and 6 years
                // (÷6, halved); starting at dd = 4 keeps dd − 3 at row 1 or later.
                r[dd, 20] = (r[dd + 2, 25] - r[dd - 2, 25]) / 8 + (r[dd + 3, 25] - r[dd - 3, 25]) / 12;
                // Mean annual value: the total to date divided by age.
                r[dd, 21] = r[dd, 25] / cp;
                r[dd, 22] = (r[dd + 2, 26] - r[dd - 2, 26]) / 8 + (r[dd + 3, 26] - r[dd - 3, 26]) / 12;
                r[dd, 23] = r[dd, 26] / cp;
                // Year 25's mean annual value of column 26 becomes the returned scalar; it stays 0
                // if nt is below 25.
                if (cp == 25) {
                    bx = r[dd, 23];
                }
            }
            //naar een 5jrswaarde
            for (int de = 5; de <= nt; de += 5) {
                int df = de / 5;
                for (int dg = 1; dg <= 27; dg++) {
                    p[df, dg] = r[de, dg];
                }
            }
            return new Tuple<double, double[,]>(bx, p);
        }
    }
}
