/*
 * Builds growth-and-yield tables for five site indices by running a yearly stand model and keeping
 * every fifth year. For each site class, Htopt turns the site index into a yearly top-height curve
 * and the ages at which heights 1.3 and 7 are reached. Perk walks through the years with that
 * curve. Each year it grows basal area, diameter and volume, and in years divisible by five it
 * asks Dunning for a target spacing and thins to it. Hoofd copies Perk's five-yearly rows into one
 * three-dimensional array with rounding. The coefficient array is passed to all methods, and Htopt
 * must fill heights two years past the run length because Perk and Dunning read one year ahead.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTFijnspar
    {
        /// <summary>
        /// Runs the model for grade 3 and site classes 1 to 5 over 90 years and returns
        /// result[siteClass, row, column]. Rows 1..18 hold ages 5, 10, ..., 90, and the 30 columns
        /// carry table id, site class and grade, then summary columns 1..27 shifted up by two.
        /// Index 0 in the first two dimensions is never written and stays zero.
        /// </summary>
        public static double[,,] Hoofd()
        {
            double tableId = 200;
            // Coefficients shared by Htopt, Perk and Dunning; index 0 is not read, so coefficients
            // are addressed from 1. Index 44 is the starting stem count, index 45 the height that
            // separates Perk's early and later growth branches, and index 46 the minimum ratio of
            // form height to top height.
            double[] parameters = { 0, 1.7858753, 2181.7777369, 29.2173181, 3.845471, 0.148559, 7.2516678, 120.4952596, 40.4054428, 0.0936135, 14.2873893, 0.3884765, 0.0536575, 10.9979202, 0.425425, 0.0742458, 5.1279158, 1.5644403, 0.0616198, 0, 0.6709309, 0, -0.1894587, 0, 0.0068872, 0.9934647, 6.1163245, 0.3880067, 60, 1.722515, 0.0520899, 1.3493317, 0.702044, 0.0005015, 1.1073394, 0.0012134, 0.9931394, 1.75055, 1.10897, -2.8610957, 0.7419436, 1.0031808, 0.8407194, 0, 5000, 7, 0.8 };
            // Only positions 1 to 5 are read, one per site class; Htopt's curve passes through
            // this height at age 50.
            double[] siteIndices = { 0, 24.2, 21.2, 18.2, 15.2, 12.2, 0, 0, 0 };
            int years = 90;
            int siteClassCount = 5;
            // Integer division happens before the conversion: 90 / 5 = 18 summary rows, one per
            // five-year step.
            double rowCount = years / 5;
            double[,,] result = new double[siteClassCount + 1, (int)rowCount + 1, 30];
            // Only grade 3 is produced; the grade sets Perk's initial relative spacing (3 * 3 + 10
            // = 19) and its thinning response.
            for (int grade = 3; grade <= 3; grade++)
            {
                for (int siteClass = 1; siteClass <= siteClassCount; siteClass++)
                {
                    double siteIndex = siteIndices[siteClass];
                    double topHeight = siteIndex;
                    // topHeight ends up equal to siteIndex, because Htopt returns its site-index
                    // argument as the fourth item.
                    var heightCurve = Htopt(parameters, siteIndex, years);
                    double[] heights = heightCurve.Item1;
                    double ageAt130 = heightCurve.Item2;
                    double ageAt7 = heightCurve.Item3;
                    topHeight = heightCurve.Item4;
                    // Only Item2, the summary, is used; the mean volume increment at age 50 in
                    // Item1 is dropped.
                    var growth = Perk(parameters, topHeight, years, grade, heights, ageAt130, ageAt7);
                    double[,] summary = growth.Item2;
                    // Incremented before any row is written, so site classes 1..5 get table ids
                    // 201..205.
                    tableId++;
                    for (int row = 1; row <= rowCount; row++)
                    {
                        double age = summary[row, 1];
                        double height = summary[row, 2];
                        double meanHeight = summary[row, 3];
                        double topDiameter = summary[row, 4];
                        double relativeSpacing = summary[row, 5];
                        double stemsBefore = summary[row, 6];
                        double basalAreaBefore = summary[row, 7];
                        double diameterBefore = summary[row, 8];
                        double formHeightBefore = summary[row, 9];
                        double volumeBefore = summary[row, 10];
                        double stemsRemoved = summary[row, 11];
                        double removedBasalArea = summary[row, 12];
                        double removedDiameter = summary[row, 13];
                        double removedVolume = summary[row, 14];
                        double stemsAfter = summary[row, 15];
                        double basalAreaAfter = summary[row, 16];
                        double diameterAfter = summary[row, 17];
                        double formHeightAfter = summary[row, 18];
                        double volumeAfter = summary[row, 19];
                        double basalAreaIncrement = summary[row, 20];
                        double meanBasalAreaIncrement = summary[row, 21];
                        double volumeIncrement = summary[row, 22];
                        double meanVolumeIncrement = summary[row, 23];
                        double ageColumn = summary[row, 24];
                        double totalBasalArea = summary[row, 25];
                        double totalVolume = summary[row, 26];
                        double increment = summary[row, 27];
                        // Summary column k lands in result column k + 2. Most height, diameter,
                        // spacing and basal-area columns are rounded to one decimal, stem counts
                        // and volumes to whole numbers, and basal-area increments and column 29 to
                        // two decimals.
                        result[siteClass, row, 0] = tableId;
                        result[siteClass, row, 1] = siteClass;
                        result[siteClass, row, 2] = grade;
                        result[siteClass, row, 3] = age;
                        result[siteClass, row, 4] = Math.Round(height, 1);
                        result[siteClass, row, 5] = Math.Round(meanHeight, 1);
                        result[siteClass, row, 6] = Math.Round(topDiameter, 1);
                        result[siteClass, row, 7] = Math.Round(relativeSpacing, 1);
                        result[siteClass, row, 8] = Math.Round(stemsBefore, 0);
                        result[siteClass, row, 9] = Math.Round(basalAreaBefore, 1);
                        result[siteClass, row, 10] = Math.Round(diameterBefore, 1);
                        result[siteClass, row, 11] = Math.Round(formHeightBefore, 1);
                        result[siteClass, row, 12] = Math.Round(volumeBefore, 0);
                        result[siteClass, row, 13] = Math.Round(stemsRemoved, 0);
                        result[siteClass, row, 14] = Math.Round(removedBasalArea, 1);
                        result[siteClass, row, 15] = Math.Round(removedDiameter, 1);
                        result[siteClass, row, 16] = Math.Round(removedVolume, 0);
                        result[siteClass, row, 17] = Math.Round(stemsAfter, 0);
                        result[siteClass, row, 18] = Math.Round(basalAreaAfter, 1);
                        result[siteClass, row, 19] = Math.Round(diameterAfter, 1);
                        result[siteClass, row, 20] = Math.Round(formHeightAfter, 1);
                        result[siteClass, row, 21] = Math.Round(volumeAfter);
                        result[siteClass, row, 22] = Math.Round(basalAreaIncrement, 2);
                        result[siteClass, row, 23] = Math.Round(meanBasalAreaIncrement, 2);
                        result[siteClass, row, 24] = Math.Round(volumeIncrement, 1);
                        result[siteClass, row, 25] = Math.Round(meanVolumeIncrement, 1);
                        result[siteClass, row, 26] = Math.Round(ageColumn, 0);
                        result[siteClass, row, 27] = Math.Round(totalBasalArea, 1);
                        result[siteClass, row, 28] = Math.Round(totalVolume, 0);
                        result[siteClass, row, 29] = Math.Round(increment, 2);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the top-height curve H(t) = s·t^b·(X·50^b + a) / (50^b·(X·t^b + a)) with b = c[1]
        /// and a = c[2]. At t = 50 the numerator and denominator cancel, so H(50) = s. Returns
        /// heights for ages 1..nt+2, the ages at heights 1.3 and 7, and s itself. The array has 252
        /// slots, so nt + 2 must not exceed 251; index 0 stays 0.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] c, double s, int nt)
        {
            double shape = c[1];
            double scale = c[2];
            double offset = c[3];

            double base50 = Math.Pow(50, shape);
            double siteIndex = s;

            // X is the larger root of X² − 2(s − c[3])X − 2·a·s/50^b = 0, which ties the curve to
            // the given site index.
            double asymptote = siteIndex - offset + (Math.Sqrt(Math.Pow(siteIndex - offset, 2) + (2 * scale * siteIndex / base50)));
            // Inverting H(t) = 1.3 with r = 1.3/s · 50^b/(50^b·X + a) gives t^b = r·a/(1 − r·X);
            // raising that to 1/b gives the age. The same inversion with 7 gives ageAt7.
            double ratio = 1.3 / siteIndex * (base50 / (base50 * asymptote + scale));
            double ageAt130 = Math.Pow((-ratio * scale / ((asymptote * ratio) - 1)), (1 / shape));
            ratio = 7 / siteIndex * (base50 / (base50 * asymptote + scale));
            double ageAt7 = Math.Pow((-ratio * scale / ((asymptote * ratio) - 1)), (1 / shape));
            var heights = new double[252];
            // Filled two steps past nt because Perk loops to nt + 1 and reads ht[year + 1].
            for (int age = 1; age <= nt + 2; age++)
            {
                float ageValue = (age);
                double height = siteIndex * (Math.Pow(ageValue, shape)) * (asymptote * base50 + scale) / (base50 * (asymptote * (Math.Pow(ageValue, shape)) + scale));
                heights[age] = height;
            }
            return new Tuple<double[], double, double, double>(heights, ageAt130, ageAt7, siteIndex);
        }

        /// <summary>
        /// Simulates the stand from age 1 to nt + 1 and returns the mean volume increment at age 50
        /// plus every fifth year's row. Each year it picks a regime by top height: at or below 1.3,
        /// up to c[45], the first year past c[45], and later years. In the later years, basal area
        /// grows by the previous year's increment, and in years divisible by five the stand is
        /// thinned to Dunning's spacing. ht must reach index nt + 2, and t130 and t7 are Htopt's
        /// ages for heights 1.3 and 7.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7)
        {
            double spacingClass, reduction, heightTerm, ageTerm, grossIncrement, minFormHeight,
             increment = 0,
             currentSpacing = 0;

            var summary = new double[52, 28]; // starting at index 1, because Fortran arrays start at 1.
            // Per-year rows indexed by age. Column 1 is age, 2 top height, 3 mean height, 4 top
            // diameter and 5 relative spacing. Columns 6–10 hold stems, basal area, diameter, form
            // height and volume before thinning, 11–14 the stems, basal area, diameter and volume
            // removed, and 15–19 the after-thinning set. Columns 20–23 are increments, 24 is age,
            // 25–26 are totals including removals, and 27 is next year's basal-area increment.
            var table = new double[252, 28];

            double topDiameter, weibullTerm;
            double spacingThreshold = c[10];
            double heightLimit = c[13];
            double factor = 1;
            double thinningGrade = ktgr;
            // Relative spacing in percent of top height implied by the grade: 3 · grade + 10, so
            // grade 3 gives 19. Dunning inverts this with (spacing − 10) / 3.
            double initialSpacing = 3 * thinningGrade + 10;
            const double pi = 3.141592653589;
            double stemsBefore = c[44];
            // Grades 6 and up start with 60 % of c[44] stems, for example 3000 instead of 5000.
            if (ktgr >= 6)
            {
                stemsBefore = 0.6 * c[44];
            }

            double initialStems = stemsBefore;
            // Diameter the early curve reaches at height 7; more stems give a smaller value. With
            // 5000 stems: 7.2517 + 120.4953 / 70.71 ≈ 8.96.
            double initialDiameter = c[6] + c[7] / Math.Sqrt(initialStems);
            // N stems of diameter d have basal area N·π·(d/200)², the area of a circle of diameter
            // d/100 per stem; the transition branch starts from this value.
            double initialBasalArea = stemsBefore * pi * Math.Pow(initialDiameter / 200, 2);
            double stemsAfter = stemsBefore;
            double stemsRemoved = 0,
             removedVolumeTotal = 0,
             removedBasalAreaTotal = 0,
             diameterBefore = 0,
             diameterAfter = 0,
             removedDiameter = 0,
             basalAreaBefore = 0,
             basalAreaAfter = 0,
             removedBasalArea = 0,
             formHeightBefore = 0,
             formHeightAfter = 0,
             volumeBefore = 0,
             volumeAfter = 0,
             removedVolume = 0,
             spacingAfter = 0;

            // Initial spacing before and after thinning
            double spacingBefore = 107.4570 / Math.Sqrt(stemsBefore);
            spacingAfter = 107.4570 / Math.Sqrt(stemsAfter);

            // Initialize the arrays
            for (int j = 1; j <= 251; j++)
            {
                for (int i2 = 1; i2 <= 27; i2++)
                {
                    table[j, i2] = 0;
                }
            }
            for (int j = 1; j <= 51; j++)
            {
                for (int i2 = 1; i2 <= 26; i2++)
                {
                    summary[j, i2] = 0;
                }
            }

            double previousGrade = thinningGrade;
            double grade = thinningGrade;

            int firstRow = 1;
            double age = 1;
            double height = ht[firstRow];
            // Row 1 is seeded here, but the loop's first year rewrites every one of these columns.
            double meanHeight = height - c[24] * Math.Pow(height, c[25]);

            table[firstRow, 1] = age;
            table[firstRow, 2] = height;
            table[firstRow, 3] = meanHeight;
            table[firstRow, 5] = 10745.700 / (height * Math.Sqrt(stemsAfter));
            table[firstRow, 6] = stemsBefore;
            table[firstRow, 9] = height * c[46];
            table[firstRow, 15] = stemsAfter;
            table[firstRow, 18] = height * c[46];
            table[firstRow, 26] = age;

            // Runs one year past nt so row nt + 1 exists for the central difference at row nt.
            for (int year = 1; year <= nt + 1; year++)
            {
                height = ht[year];
                double heightNow = height;
                double heightNext = ht[year + 1];
                // year / 5 is integer division, so this is year mod 5: year 35 gives 0 and year 37
                // gives 2. Only years 5, 10, 15, ... are thinning years.
                double remainder = year - 5 * (year / 5);
                double thinningYear = 0;
                if (remainder == 0)
                {
                    thinningYear = 1;
                }
                grade = previousGrade;

                // Dunning returns a target relative spacing and the grade it implies, and both
                // carry into the next year. Stems change only in thinning years, so in a thinning
                // year stemsBefore still holds the count left by the previous thinning.
                var dunning = Dunning(c, year, thinningYear, initialSpacing, currentSpacing, grade, previousGrade, ht, stemsBefore);
                currentSpacing = dunning.Item1;
                grade = dunning.Item2;

                age = year;
                // Negative while the curve is below height 1.3; the top-diameter step then gives
                // 0.
                double ageSinceBreastHeight = age - t130;
                double ageNow = age;
                double ageNext = age + 1;
                stemsBefore = stemsAfter;
                basalAreaBefore = basalAreaAfter;
                // Blends between top height at 100 stems or fewer and h − c[24]·h^c[25] above 250
                // stems; at 175 stems each side gets weight 0.5.
                if (stemsAfter <= 100)
                {
                    meanHeight = height;
                }
                else if (stemsAfter <= 250)
                {
                    meanHeight = (height - c[24] * Math.Pow(height, c[25])) * (stemsAfter - 100) / 150 + height * (250 - stemsAfter) / 150;
                }
                else
                {
                    meanHeight = height - c[24] * Math.Pow(height, c[25]);
                }

                // The common row write after the branches overwrites these cells. This branch's
                // lasting effect is zero diameters and a zero increment.
                if (height <= 1.3)
                {
                    diameterAfter = 0;
                    diameterBefore = 0;
                    table[year, 1] = age;
                    table[year, 2] = height;
                    table[year, 3] = meanHeight;
                    table[year, 5] = 10745.7 / (height * (Math.Sqrt(stemsAfter)));
                    table[year, 6] = stemsBefore;
                    table[year, 9] = height * c[46];
                    table[year, 15] = stemsAfter;
                    table[year, 18] = height * c[46];
                    table[year, 24] = age;
                    increment = 0;
                }
                else if (height <= c[45])
                {
                    // Between heights 1.3 and c[45], diameter follows a Gompertz-type curve in
                    // height − 1.3, divided by its value at 5.7 so that it equals initialDiameter
                    // at height 7. No thinning occurs, so before equals after.
                    diameterBefore = initialDiameter * Math.Exp(-c[4] * Math.Exp(-c[5] * (height - 1.3))) / Math.Exp(-c[4] * Math.Exp(-c[5] * 5.7));
                    basalAreaBefore = stemsBefore * pi * Math.Pow(diameterBefore / 200, 2);
                    basalAreaAfter = basalAreaBefore;
                    diameterAfter = diameterBefore;
                    increment = 0;

                    // Reduction for wide spacing: 1 up to spacing class c[10], otherwise 1 −
                    // c[9]·√(class − c[10]). For grade 3 this is 1 − 0.0936·√(19 − 14.287) ≈ 0.80.
                    spacingClass = 3 * grade + 10;
                    if (spacingClass <= spacingThreshold)
                    {
                        reduction = 1;
                    }
                    else
                    {
                        reduction = 1 - c[9] * Math.Sqrt(spacingClass - spacingThreshold);
                    }
                    double heightDeficit = heightLimit - heightNow;
                    if (heightDeficit < 0)
                    {
                        heightDeficit = 0;
                    }

                    // The exponent falls as top height approaches c[13]. With the shown
                    // coefficients it is about 0.496 at or below height 7 and 0.388 once height
                    // reaches c[13].
                    double exponent = c[11] + c[12] * Math.Sqrt(heightDeficit);
                    if (heightNow <= 7)
                    {
                        exponent = c[11] + c[12] * Math.Sqrt(c[13] - 7);
                    }

                    // Measured from the height-7 point (5.7 above 1.3) and age t7 rather than from
                    // this year, so the value is cumulative growth since height 7. In the last
                    // year below c[45], this is what the transition branch adds to
                    // initialBasalArea.
                    heightTerm = Math.Pow(heightNext - 1.3, exponent) - Math.Pow(5.7, exponent);
                    ageTerm = Math.Pow(ageNext - t130, exponent) - Math.Pow(t7 - t130, exponent);
                    // c[14] weights the height-driven term against the age-driven term, and c[8]
                    // scales the sum into a basal-area increment.
                    grossIncrement = c[8] * (c[14] * heightTerm + (1 - c[14]) * ageTerm);

                    increment = factor * reduction * grossIncrement;
                    // Form height from age and height, floored at c[46] times top height.
                    formHeightAfter = (c[32] + c[33] * age) * Math.Pow(height, (c[34] - c[35] * height));
                    minFormHeight = c[46] * height;
                    if (formHeightAfter <= minFormHeight)
                    {
                        formHeightAfter = minFormHeight;
                    }
                    formHeightBefore = formHeightAfter;
                    if (stemsRemoved < .001)
                    {
                        formHeightBefore = formHeightAfter;
                    }
                    // Tree-level volume is stems · e^c[39] · d^c[37] · fh^c[38] / 1000. If this
                    // gives a negative removal, the stand-level formula from basal area and height
                    // replaces both values.
                    volumeBefore = stemsBefore * Math.Exp(c[39]) * Math.Pow(diameterBefore, c[37]) * Math.Pow(formHeightBefore, c[38]) / 1000;
                    volumeAfter = stemsAfter * Math.Exp(c[39]) * Math.Pow(diameterAfter, c[37]) * Math.Pow(formHeightAfter, c[38]) / 1000;
                    removedVolume = volumeBefore - volumeAfter;
                    if (removedVolume < 0)
                    {
                        volumeBefore = c[40] * Math.Pow(basalAreaBefore, c[41]) * Math.Pow(height, c[42] + c[43] * ageSinceBreastHeight);
                        volumeAfter = c[40] * Math.Pow(basalAreaAfter, c[41]) * Math.Pow(height, c[42] + c[43] * ageSinceBreastHeight);
                        removedVolume = volumeBefore - volumeAfter;
                    }
                }
                else if (height > c[45] && ht[year - 1] < c[45])
                {
                    // In the first year past c[45], basal area is the initial basal area plus the
                    // cumulative increment left by the previous year, and diameter is back-solved
                    // from basal area and stems. ht[year − 1] is in range even at year 1, because
                    // ht[0] is 0.
                    basalAreaBefore = initialBasalArea + increment;
                    basalAreaAfter = basalAreaBefore;
                    diameterBefore = 200 * Math.Sqrt(basalAreaBefore / stemsBefore / pi);
                    diameterAfter = diameterBefore;
                    removedBasalArea = 0;
                    removedDiameter = 0;
                    removedVolume = 0;
                    stemsAfter = stemsBefore;
                    spacingAfter = 107.4570 / Math.Sqrt(stemsAfter);
                    stemsRemoved = 0;

                    spacingClass = 3 * grade + 10;
                    if (spacingClass <= spacingThreshold)
                    {
                        reduction = 1;
                    }
                    else
                    {
                        reduction = 1 - c[9] * Math.Sqrt(spacingClass - spacingThreshold);
                    }
                    double heightDeficit = heightLimit - heightNow;
                    if (heightDeficit < 0)
                    {
                        heightDeficit = 0;
                    }

                    double exponent = c[11] + c[12] * Math.Sqrt(heightDeficit);
                    if (heightNow <= 7)
                    {
                        exponent = c[11] + c[12] * Math.Sqrt(c[13] - 7);
                    }
                    // From here on the terms are annual differences between this year and the
                    // next, unlike the cumulative form in the early branch.
                    heightTerm = Math.Pow(heightNext - 1.3, exponent) - Math.Pow(heightNow - 1.3, exponent);
                    ageTerm = Math.Pow(ageNext - t130, exponent) - Math.Pow(ageNow - t130, exponent);
                    grossIncrement = c[8] * (c[14] * heightTerm + (1 - c[14]) * ageTerm);
                    increment = factor * reduction * grossIncrement;
                    formHeightAfter = (c[32] + c[33] * age) * Math.Pow(height, c[34] - c[35] * height);
                    minFormHeight = c[46] * height;
                    if (formHeightAfter <= minFormHeight)
                    {
                        formHeightAfter = minFormHeight;
                    }
                    formHeightBefore = formHeightAfter;
                    if (stemsRemoved < .001)
                    {
                        formHeightBefore = formHeightAfter;
                    }
                    volumeBefore = stemsBefore * Math.Exp(c[39]) * Math.Pow(diameterBefore, c[37]) * Math.Pow(formHeightBefore, c[38]) / 1000;
                    volumeAfter = stemsAfter * Math.Exp(c[39]) * Math.Pow(diameterAfter, c[37]) * Math.Pow(formHeightAfter, c[38]) / 1000;
                    removedVolume = volumeBefore - volumeAfter;
                    if (removedVolume < 0)
                    {
                        volumeBefore = c[40] * Math.Pow(basalAreaBefore, c[41]) * Math.Pow(height, c[42] + c[43] * ageSinceBreastHeight);
                        volumeAfter = c[40] * Math.Pow(basalAreaAfter, c[41]) * Math.Pow(height, c[42] + c[43] * ageSinceBreastHeight);
                        removedVolume = volumeBefore - volumeAfter;
                    }
                }
                else
                {
                    // In later years basal area grows by the increment computed the year before,
                    // and diameter is the quadratic mean implied by basal area and stems.
                    basalAreaBefore = basalAreaAfter + increment;
                    basalAreaAfter = basalAreaBefore;
                    diameterBefore = 200 * Math.Sqrt(basalAreaBefore / stemsBefore / pi);

                    spacingClass = 3 * grade + 10;
                    if (spacingClass <= spacingThreshold)
                    {
                        reduction = 1;
                    }
                    else
                    {
                        reduction = 1 - c[9] * Math.Sqrt(spacingClass - spacingThreshold);
                    }

                    double heightDeficit = heightLimit - heightNow;
                    if (heightDeficit < 0)
                    {
                        heightDeficit = 0;
                    }

                    double exponent = c[11] + c[12] * Math.Sqrt(heightDeficit);
                    if (heightNow <= 7)
                    {
                        exponent = c[11] + c[12] * Math.Sqrt(c[13] - 7);
                    }

                    heightTerm = Math.Pow(heightNext - 1.3, exponent) - Math.Pow(heightNow - 1.3, exponent);
                    ageTerm = Math.Pow(ageNext - t130, exponent) - Math.Pow(ageNow - t130, exponent);
                    grossIncrement = c[8] * (c[14] * heightTerm + (1 - c[14]) * ageTerm);

                    increment = factor * reduction * grossIncrement;
                    spacingBefore = 107.4570 / Math.Sqrt(stemsBefore);
                    stemsAfter = stemsBefore;
                    stemsRemoved = 0;
                    removedBasalArea = 0;
                    diameterAfter = diameterBefore;
                    removedDiameter = 0;
                    volumeAfter = volumeBefore;
                    removedVolume = 0;
                    // In a thinning year, Dunning's relative spacing times top height / 100 gives
                    // the absolute spacing, and the stem count follows from the same spacing
                    // relation used elsewhere.
                    if (thinningYear == 1)
                    {
                        spacingAfter = height * currentSpacing / 100;
                        // The weight w sets how far diameter rises with spacing: d_after =
                        // d_before·(1 + w·(s_after/s_before − 1)), floored at d_before. With the
                        // shown coefficients w = 0.6709 − 0.1895·√grade, about 0.343 for grade 3,
                        // so a 20 % wider spacing raises diameter by about 6.9 %.
                        double thinningWeight = c[20] + c[21] * h50 + c[22] * Math.Sqrt(grade) + c[23] * age;
                        diameterAfter = diameterBefore * (thinningWeight * spacingAfter / spacingBefore + 1 - thinningWeight);
                        if (diameterAfter <= diameterBefore)
                        {
                            diameterAfter = diameterBefore;
                        }
                        stemsAfter = Math.Pow(107.4570 / spacingAfter, 2);
                        double stemLimit = 0.9 * stemsBefore;
                        // For ktgr 7, a thinning that would leave more than 90 % of the stems is
                        // skipped, and the stand carries over unchanged.
                        if (stemsAfter > stemLimit && ktgr == 7)
                        {
                            stemsAfter = stemsBefore;
                            basalAreaAfter = basalAreaBefore;
                            diameterAfter = diameterBefore;
                            removedDiameter = 0;
                            removedBasalArea = 0;
                            stemsRemoved = 0;
                        }
                        else
                        {
                            thinningWeight = c[20] + c[21] * h50 + c[22] * Math.Sqrt(grade) + c[23] * age;
                            diameterAfter = diameterBefore * (thinningWeight * spacingAfter / spacingBefore + 1 - thinningWeight);
                            if (diameterAfter <= diameterBefore)
                            {
                                diameterAfter = diameterBefore;
                            }

                            // A removed diameter is derived only when both removed stems and
                            // removed basal area are positive; otherwise it stays 0.
                            stemsRemoved = stemsBefore - stemsAfter;
                            basalAreaAfter = stemsAfter * pi * Math.Pow(diameterAfter / 200, 2);
                            removedBasalArea = basalAreaBefore - basalAreaAfter;
                            if (removedBasalArea > 0 && stemsRemoved > 0)
                            {
                                removedDiameter = 200 * Math.Sqrt(removedBasalArea / stemsRemoved / pi);
                            }
                        }
                    }
                    formHeightAfter = (c[32] + c[33] * age) * Math.Pow(height, c[34] - c[35] * height);
                    // In a year with removal, the before form height is c[36] times the after
                    // value; otherwise the two are equal.
                    formHeightBefore = c[36] * formHeightAfter;
                    if (stemsRemoved < .001)
                    {
                        formHeightBefore = formHeightAfter;
                    }

                    // Later years use only the stand-level formula c[40]·G^c[41]·h^(c[42] +
                    // c[43]·age since height 1.3).
                    volumeBefore = c[40] * Math.Pow(basalAreaBefore, c[41]) * Math.Pow(height, c[42] + c[43] * ageSinceBreastHeight);
                    volumeAfter = c[40] * Math.Pow(basalAreaAfter, c[41]) * Math.Pow(height, c[42] + c[43] * ageSinceBreastHeight);
                    removedVolume = volumeBefore - volumeAfter;
                }

                // The large-tree diameter is the after-thinning diameter plus a Weibull-shaped
                // addition in d/c[28], scaled by h50^c[27] and reduced by c[30] per grade unit.
                double densityFactor = 1;
                if (stemsAfter > 80)
                {
                    densityFactor = stemsAfter / 80;
                }
                double relativeDiameter = diameterAfter / c[28];
                weibullTerm = c[26] * Math.Pow(h50, c[27]) * Math.Pow(relativeDiameter, (c[29] - 1)) * Math.Exp(-1 * Math.Pow(relativeDiameter, c[29]));
                double diameterAddition = weibullTerm * (1 - c[30] * ktgr);
                if (ktgr == 7)
                {
                    diameterAddition = weibullTerm * (1 - c[30] * 7);
                }
                // At 160 stems or fewer, the addition is scaled by √(stems/80 − 1). This gives 0
                // at 80 stems or fewer, about 0.71 at 120 and 1 at 160, so it meets the unscaled
                // value at 160.
                if (stemsAfter <= 160)
                {
                    diameterAddition = diameterAddition * Math.Sqrt(densityFactor - 1);
                }
                double largeDiameter = diameterAfter + diameterAddition;
                double smallDiameter = diameterAfter * c[31];
                double relativeSpacing;
                // Top diameter moves from the small estimate at height 7, through thirds-weighted
                // blends up to height 11, to the large estimate. Stands of 80 stems or fewer use
                // the mean diameter instead.
                if (height <= 1.3 || ageSinceBreastHeight <= 0)
                {
                    topDiameter = 0;
                }
                else if (height <= 7)
                {
                    topDiameter = smallDiameter;
                }
                else if (height <= 9)
                {
                    topDiameter = (2 * smallDiameter + 1 * largeDiameter) / 3;
                }
                else if (height <= 11)
                {
                    topDiameter = (1 * smallDiameter + 2 * largeDiameter) / 3;
                }
                else if (stemsAfter <= 80)
                {
                    topDiameter = diameterAfter;
                }
                else
                {
                    topDiameter = largeDiameter;
                }
                // Recomputed from the stems left, so column 5 is the relative spacing after any
                // thinning.
                spacingAfter = 107.4570 / Math.Sqrt(stemsAfter);
                relativeSpacing = 100 * spacingAfter / height;
                removedVolumeTotal = removedVolumeTotal + removedVolume;
                removedBasalAreaTotal = removedBasalAreaTotal + removedBasalArea;
                // Totals add back everything removed so far.
                double totalBasalArea = basalAreaAfter + removedBasalAreaTotal;
                double totalVolume = volumeAfter + removedVolumeTotal;
                table[year, 1] = age;
                table[year, 2] = height;
                table[year, 3] = meanHeight;
                table[year, 4] = topDiameter;
                table[year, 5] = relativeSpacing;
                table[year, 6] = stemsBefore;
                table[year, 7] = basalAreaBefore;
                table[year, 8] = diameterBefore;
                table[year, 9] = formHeightBefore;
                table[year, 10] = volumeBefore;
                table[year, 11] = stemsRemoved;
                table[year, 12] = removedBasalArea;
                table[year, 13] = removedDiameter;
                table[year, 14] = removedVolume;
                table[year, 15] = stemsAfter;
                table[year, 16] = basalAreaAfter;
                table[year, 17] = diameterAfter;
                table[year, 18] = formHeightAfter;
                table[year, 19] = volumeAfter;
                table[year, 25] = totalBasalArea;
                table[year, 26] = totalVolume;
                table[year, 24] = age;
                table[year, 27] = increment;
                // The next year starts from this grade.
                previousGrade = grade;
            } // END OF T-LOOP

            // Returned as Item1: the mean total-volume increment at age 50, or 0 when nt is below
            // 50.
            double incrementAt50 = 0;
            // Calculate current and mean annual increments
            for (int row = 2; row <= nt; row++)
            {
                age = row;
                // Central difference over two years: a total of 30 at row 29 and 31 at row 31
                // gives 0.5 at row 30. Row 1 keeps zeros in these columns.
                table[row, 20] = (table[row + 1, 25] - table[row - 1, 25]) / 2.0000;
                table[row, 21] = table[row, 25] / age;
                table[row, 22] = (table[row + 1, 26] - table[row - 1, 26]) / 2.0000;
                table[row, 23] = table[row, 26] / age;
                if (age == 50)
                {
                    incrementAt50 = table[row, 23];
                }
            }
            // Copies columns 1..27 of every fifth year into the summary, including the increment in
            // column 27.
            for (int yearIndex = 5; yearIndex <= nt; yearIndex += 5)
            {
                // Row k holds year 5·k, so nt = 90 fills rows 1..18.
                int summaryRow = yearIndex / 5;
                for (int column = 1; column <= 27; column++)
                {
                    summary[summaryRow, column] = table[yearIndex, column];
                }
            }
            return new Tuple<double, double[,]>(incrementAt50, summary);
        }
        // Dunning's site equation
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {

            // The stand's current spacing from fnv stems, as a percent of this year's top height.
            double spacing = 107.4570 / Math.Sqrt(fnv);
            double spacingPercent = 100 * spacing / ht[i];
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }
            // When the curve crosses height 7 this year, the grade comes from the actual spacing.
            // The final else below then resets the returned spacing to sper, so only the grade
            // reflects the actual spacing.
            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                spern = spacingPercent;
            }
            tgrnew = (spern - 10) / 3;
            if (ht[i] > 7 && kpr == 1)
            {
                // Up to age 50 the target is the larger of the current and starting spacing.
                if (i <= 50 && spacingPercent >= sper)
                {
                    spern = spacingPercent;
                }
                else if (i <= 50 && spacingPercent < sper)
                {
                    spern = sper;
                }
                else if (i > 50)
                {
                    // After age 50 the target widens by c[15] per year: for grade 3, 19 + 0.0742 ·
                    // 10 ≈ 19.74 at age 60.
                    spern = sper + c[15] * (i - 50);
                }
                // If the target would leave fewer than 80 stems, it is pulled back to the spacing
                // of exactly 80 stems.
                double stems = Math.Pow(10745.7 / spern / ht[i], 2);
                if (stems < 80)
                {
                    stems = 80;
                    double limitSpacing = 107.4570 / Math.Sqrt(stems);
                    spern = 100 * limitSpacing / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // Non-thinning years above height 7 keep the old grade and pass spern through.
                tgrnew = tgrold;
            }
            else
            {
                // Heights up to 7 return the starting spacing.
                spern = sper;
            }
            return new Tuple<double, double>(spern, tgrnew);
        }
    }
}
