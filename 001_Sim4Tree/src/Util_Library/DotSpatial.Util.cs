/*
 * Provides map helpers for a DotSpatial map. They copy the map image to the clipboard, reorder
 * layers, add polygon shapefiles and labels, turn a table with coordinate columns into point
 * features, and build and fill rasters from table rows. Reordering suspends layer events and locks
 * each moved layer against disposal while it is out of the collection. The raster path first
 * writes values into cells chosen by a 1-based, row-major cell id, then returns one of three color
 * scheme kinds. Species colors come from the species_colors table through DataUtil. The class has
 * no fields apart from the shared Instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using Sim4Tree.Classes;

namespace Util_Library
{
    class DotSpatialUtil
    {
        /// <summary>
        /// Selects which color scheme the private MapRasterSetValueFromDataTable overload builds
        /// after filling the raster.
        /// </summary>
        public enum Raster_ColorScheme_enum
        {
            TrueFalseValues
            ,ValueRange
            ,UniqueValues
        }    

        /// <summary>
        /// Created eagerly; since the class keeps no fields, sharing this one instance carries no
        /// per-call state.
        /// </summary>
        private static readonly DotSpatialUtil instance = new DotSpatialUtil();
        public static DotSpatialUtil Instance { get { return instance; } }

        /////////////////////////////////////////// MAP FUNCTIONS ///////////////////////////////////////////

        public void MapCopyToClipboard(Map map)
        {
            try
            {
                // The clipboard is cleared before the null check, so a null map leaves the
                // clipboard empty.
                Clipboard.Clear();
                if (map != null)
                {
                    Clipboard.SetImage(map.BufferedImage);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Any clipboard failure is reported to the user in a Dutch error dialog instead of
                // being rethrown.
                MessageBox.Show("Error: probleem bij kopieren van kaart naar klembord." + Util.NL(2) + "Procedure: MapCopyToClipboard" + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Sorteert de map lagen op basis van de LegendText eigenschap
        public void MapSortLayersByLegendText(Map map)
        {
            // The sorted list is captured before the layers are removed. Re-adding in this order
            // puts the highest LegendText at index 0. For example, "A","C","B" sorts to
            // "C","B","A", so "C" ends up at index 0.
            List<IMapLayer> sortedLayers = map.Layers.OrderByDescending(l => l.LegendText).ToList();
            // Events stay suspended for the whole remove-and-re-add cycle and are resumed only at
            // the end.
            map.Layers.SuspendEvents();
            while (map.Layers.Any())
            {
                // LockDispose keeps DotSpatial from disposing the layer when it is removed;
                // UnlockDispose after re-adding releases that lock.
                map.Layers[0].LockDispose();
                map.Layers.RemoveAt(0);
            }
            foreach (IMapLayer layer in sortedLayers)
            {
                map.Layers.Add(layer);
                layer.UnlockDispose();
            }
            map.Layers.ResumeEvents();
        }

        // Verwisseld twee map lagen
        public void MapSwapLayers(Map map, int layerIndexFirst, int layerIndexSecond)
        {
            // Equal or out-of-range indexes make the call a silent no-op.
            if (layerIndexFirst < 0 || layerIndexSecond < 0 || (layerIndexFirst == layerIndexSecond)
                || layerIndexFirst > map.Layers.Count - 1 || layerIndexSecond > map.Layers.Count - 1)
            {
                return;
            }
            // Ordering the pair so first < second is what the remove/insert sequence below relies
            // on.
            if (layerIndexSecond < layerIndexFirst)
            {
                int temp = layerIndexFirst;
                layerIndexFirst = layerIndexSecond;
                layerIndexSecond = temp;
            }
            map.Layers.SuspendEvents();
            IMapLayer firstLayer = map.Layers[layerIndexFirst];
            IMapLayer secondLayer = map.Layers[layerIndexSecond];
            firstLayer.LockDispose();
            secondLayer.LockDispose();
            // The higher index is removed first so the lower index still points at the right
            // layer, and insertion runs low then high. For example, swapping 1 and 3 in [A,B,C,D]
            // gives [A,C], then [A,D,C], then [A,D,C,B].
            map.Layers.RemoveAt(layerIndexSecond);
            map.Layers.RemoveAt(layerIndexFirst);
            map.Layers.Insert(layerIndexFirst, secondLayer);
            map.Layers.Insert(layerIndexSecond, firstLayer);
            firstLayer.UnlockDispose();
            secondLayer.UnlockDispose();
            map.Layers.ResumeEvents();
        }

        // Verplaatst de bovenste map laag naar de onderste positie
        public void MapMoveTopLayerToBotom(Map map)
        {
            if (map == null || map.Layers.Count <= 1)
            {
                return;
            }
            map.Layers.SuspendEvents();
            // The last index is the top layer; inserting it at 0 makes it the bottom, so [A,B,C]
            // becomes [C,A,B].
            IMapLayer topLayer = map.Layers[map.Layers.Count - 1];
            topLayer.LockDispose();
            map.Layers.RemoveAt(map.Layers.Count - 1);
            map.Layers.Insert(0, topLayer);
            topLayer.UnlockDispose();
            map.Layers.ResumeEvents();
        }

        // Voegt een polygoon shapefile toe aan de map. Geeft resultaat terug als true / false.
        public bool MapAddPolygonShapeFile(Map map, string filepath, string legendText = "", PolygonSymbolizer polygonSymbolizer = null)
        {
            MapPolygonLayer polygonlayer;
            // The path must be non-blank and point to an existing file; otherwise nothing is added
            // and false is returned.
            if (map != null && filepath != null && filepath.Trim() != "" && System.IO.File.Exists(filepath))
            {
                try
                {
                    // Legend text and symbolizer are only set when supplied. Any exception while
                    // loading or setting them yields false.
                    polygonlayer = map.Layers.Add(filepath) as MapPolygonLayer;
                    if (legendText != "")
                    {
                        polygonlayer.LegendText = legendText;
                    }
                    if (polygonSymbolizer != null)
                    {
                        polygonlayer.Symbolizer = polygonSymbolizer;
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        // Toont op de map layer labels van een bepaald veld
        public void MapShowLabels(Map map, int layerIndex, string fieldNameContainingLabel, Font font, Color color)
        {
            // Calls with a bad index or a null font do nothing; nothing is returned to the caller.
            if (map != null && layerIndex > -1 && layerIndex < map.Layers.Count &&
                fieldNameContainingLabel.Trim() != "" && font != null)
            {
                try
                {
                    var layer = (FeatureLayer)map.Layers[layerIndex];
                    layer.ClearLabels();
                    // Square brackets make DotSpatial read the label expression as a field
                    // reference. Existing labels are cleared first so labels do not pile up on
                    // repeated calls.
                    layer.AddLabels("[" + fieldNameContainingLabel + "]", font, color);
                }
                catch (Exception)
                {
                }
            }
        }

        // Maakt uit een tabel een point featureset
        public FeatureSet DataTableToPointFeatureSet(DataTable dataTable, string columnName_X, string columnName_Y, ProjectionInfo projectionInfo)
        {
            // Stays null when the table has no rows or columns, or a coordinate column name is
            // empty.
            FeatureSet fs = null;
            if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Columns.Count > 0 &&
                columnName_X != "" && columnName_Y != "")
            {
                fs = new FeatureSet(FeatureType.Point);
                fs.Projection = projectionInfo;

                // Columns are copied in source order so the index-wise copy of row values below
                // lines up.
                foreach (DataColumn dc in dataTable.Columns)
                {
                    fs.DataTable.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType));
                }

                // c counts only features actually added, because rows missing X or Y are skipped.
                // If row 2 of 3 lacks X, rows 1 and 3 become features 0 and 1.
                int c = 0;
                int nCols = dataTable.Columns.Count;
                foreach (DataRow mijnDataRow in dataTable.Rows)
                {
                    if (mijnDataRow[columnName_X] != null && mijnDataRow[columnName_X] != System.DBNull.Value
                        && mijnDataRow[columnName_Y] != null &&
                        mijnDataRow[columnName_Y] != System.DBNull.Value)
                    {
                        double xCoord = Convert.ToDouble(mijnDataRow[columnName_X]);
                        double yCoord = Convert.ToDouble(mijnDataRow[columnName_Y]);
                        var coord = new Coordinate(xCoord, yCoord);
                        fs.Features.Add(coord);
                        for (int i = 0; i < nCols; i++)
                        {
                            fs.Features[c].DataRow[i] = mijnDataRow[i];
                        }
                        c++;
                    }
                }
            }
            return fs;
        }

        // Maakt een nieuw raster voor een bepaalde (grid)extentie in een bepaald aantal rijen en kolommen
        // Geeft null terug bij een ongeldig pad of aantal rijen / kolommen
        public IRaster MapRasterCreateNew(string filePath,
            double XMin, double YMin, double XMax, double YMax,
            int numberOfRows, int numberOfCols, Type valueDataType, ProjectionInfo projection)
        {
            // Returns null when Util.CheckIsValidPath rejects the path or either dimension is zero
            // or negative.
            if (Util.CheckIsValidPath(filePath) && numberOfRows > 0 && numberOfCols > 0)
            {
                var extentie = new Extent(XMin, YMin, XMax, YMax);
                // CreateRaster takes columns before rows; the raster gets a single band with an
                // empty option string.
                var raster = Raster.CreateRaster(filePath, "", numberOfCols, numberOfRows, 1,
                    valueDataType, new string[]
                {
                    ""
                });
                // The bounds spread the given rows and columns over the extent, which fixes each
                // cell's size.
                raster.Bounds = new RasterBounds(numberOfRows, numberOfCols, extentie);
                raster.NoDataValue = -99;
                raster.Projection = projection;
                // Every cell starts as NoDataValue (-99), so cells not later filled from a table
                // stay no-data.
                for (int row = 0; row < numberOfRows; row++)
                {
                    for (int col = 0; col < numberOfCols; col++)
                    {
                        raster.Value[row, col] = raster.NoDataValue;
                    }
                }
                return raster;
            }
            return null;
        }

        /// <summary>
        /// Ids are 1-based and row-major. With 10 columns, id 25 gives row ceil(2.5)-1 = 2 and col
        /// 25-20-1 = 4. Id 20 gives row 1 and col 9, the last cell of that row.
        /// </summary>
        private void MapRasterCalulateRowColFromId(IRaster raster, int rasterId, out int row, out int col)
        {
            row = Convert.ToInt32(Math.Ceiling((double)rasterId / raster.NumColumns)) - 1;
            col = Convert.ToInt32(rasterId - (row * raster.NumColumns)) - 1;
        }

        // Wijzigt de waardes in het raster op basis van de waardes in de datatabel
        public ColorScheme MapRasterSetValueFromDataTable(IRaster raster,
            DataTable dataTable, string rasterid_field_name, string value_field_name,
             Color trueColor, Color falseColor, 
             string truelegendText, string falselegendText)
        {
            // Two-color overload; the value field is mapped through the fixed categories in
            // HaalColorSchemeVoorTrueFalseValues.
            return MapRasterSetValueFromDataTable(raster, dataTable, rasterid_field_name, value_field_name, "", "", Raster_ColorScheme_enum.TrueFalseValues, trueColor, falseColor     
            , truelegendText, falselegendText);
        }

        /// <summary>
        /// Gradient overload; colors run from lowColor at the raster minimum to highColor at the
        /// maximum.
        /// </summary>
        public ColorScheme MapRasterSetValueFromDataTable(IRaster raster, DataTable dataTable,
            string rasterid_field_name, string value_field_name,
            Color lowColor, Color highColor)
        {
            return MapRasterSetValueFromDataTable(raster, dataTable, rasterid_field_name, value_field_name, "", "", Raster_ColorScheme_enum.ValueRange, lowColor, highColor, "", "");
        }

        /// <summary>
        /// Per-value overload; the legend and color field names are optional and default to empty.
        /// </summary>
        public ColorScheme MapRasterSetValueFromDataTable(IRaster raster, DataTable dataTable,
            string rasterid_field_name, string value_field_name,
            string legend_field_name = "", string color_hex_code_field_name = "")
        {
            return MapRasterSetValueFromDataTable(raster, dataTable, rasterid_field_name, value_field_name, legend_field_name, color_hex_code_field_name, Raster_ColorScheme_enum.UniqueValues, Color.Empty, Color.Empty, "", "");
        }


        private ColorScheme MapRasterSetValueFromDataTable(IRaster raster, DataTable dataTable,
            string rasterid_field_name, string value_field_name,
            string legend_field_name, string color_hex_code_field_name,
            Raster_ColorScheme_enum rasterColorSchemeType,
            Color true_or_low_color, Color false_or_high_color,
            string truelegendText, string falselegendText)
        {
            // Returns null without touching the raster when any input is missing or empty. It also
            // returns null if the scheme type matches none of the branches.
            if (raster != null && dataTable != null && dataTable.Rows.Count > 0 && dataTable.Columns.Count > 0 &&
                    !string.IsNullOrEmpty(rasterid_field_name) && !string.IsNullOrEmpty(value_field_name))
            {
                // The raster is filled before the scheme is built; the ValueRange case reads the
                // raster's Minimum and Maximum.
                VulHetRasterOp(raster, dataTable, rasterid_field_name, value_field_name);
                if (rasterColorSchemeType == Raster_ColorScheme_enum.TrueFalseValues)
                {
                    return HaalColorSchemeVoorTrueFalseValues(true_or_low_color, false_or_high_color, truelegendText, falselegendText);
                }
                else if (rasterColorSchemeType == Raster_ColorScheme_enum.ValueRange)
                {
                    return HaalColorSchemeVoorValueRange(raster, true_or_low_color, false_or_high_color);
                }
                else if (rasterColorSchemeType == Raster_ColorScheme_enum.UniqueValues)
                {
                    return HaalColorSchemeVoorUniqueValues(dataTable, value_field_name, legend_field_name, color_hex_code_field_name);
                }
            }
            return null;
        }


        private void VulHetRasterOp(IRaster raster, DataTable dataTable, string rasterid_field_name, string value_field_name)
        {
            double rasterValue;
            int rasterId;
            // Species colors are loaded once per call and reused for every row.
            var kleurCollectie = new SoortKleurCollectie(DataUtil.Instance.ExecuteSimpleQuery("species_colors", @"select sc.id as Id, sc.color as Kleur, sc.speciesnaam as Naam, sc.speciesname as Name, s.spc_id as SpeciesId from species_colors sc inner join species s on s.spc_name_nl = sc.speciesnaam;"));
            foreach (DataRow mijnDataRow in dataTable.Rows)
            {
                // Rows with a null or DBNull id or value are skipped, so their cells keep whatever
                // they held.
                if (mijnDataRow[rasterid_field_name] != null &&
                    mijnDataRow[rasterid_field_name] != System.DBNull.Value &&
                    mijnDataRow[value_field_name] != null &&
                    mijnDataRow[value_field_name] != System.DBNull.Value)
                {
                    rasterId = Convert.ToInt32(mijnDataRow[rasterid_field_name]);
                    // Only ids from 1 to NumRows*NumColumns are written; other ids are ignored.
                    if (rasterId > 0 &&
                        rasterId <= raster.NumRows * raster.NumColumns)
                    {
                        int row, col;
                        MapRasterCalulateRowColFromId(raster, rasterId, out row, out col);
                        rasterValue = Convert.ToDouble(mijnDataRow[value_field_name]);
                        raster.Value[row, col] = rasterValue;
                        // The source table must contain a "col_hex_code" column. The lookup
                        // compares each entry's SpeciesId with the cell value, and ?. gives null
                        // when no entry matches.
                        mijnDataRow["col_hex_code"] = kleurCollectie.FirstOrDefault(kleur => kleur.SpeciesId == rasterValue)?.AlsARGB();
                    }
                }
            }
        }


        /// <summary>
        /// Builds two fixed categories: the false color covers -2 to -1 and the true color covers
        /// -1 to 0, so the raster values are read against these ranges.
        /// </summary>
        private ColorScheme HaalColorSchemeVoorTrueFalseValues(Color true_or_low_color, Color false_or_high_color, string truelegendText, string falselegendText)
        {
            var colorScheme = new ColorScheme();
            var colorCategoryFalse = new ColorCategory(-2, -1, false_or_high_color, false_or_high_color);
            var colorCategoryTrue = new ColorCategory(-1, 0, true_or_low_color, true_or_low_color);
            colorScheme.AddCategory(colorCategoryFalse);
            colorScheme.AddCategory(colorCategoryTrue);
            colorCategoryFalse.LegendText = falselegendText;
            colorCategoryTrue.LegendText = truelegendText;
            return colorScheme;
        }

        private ColorScheme HaalColorSchemeVoorValueRange(IRaster raster, Color true_or_low_color, Color false_or_high_color)
        {
            var colorScheme = new ColorScheme();
            // A single gradient category is padded beyond the data: a minimum of 3 and a maximum
            // of 10 give a range from 1 to 11.
            var colorCategory = new ColorCategory(raster.Minimum - 2, raster.Maximum + 1, true_or_low_color, false_or_high_color);
            colorScheme.AddCategory(colorCategory);
            return colorScheme;
        }

        private ColorScheme HaalColorSchemeVoorUniqueValues(DataTable dataTable, string value_field_name, string legend_field_name, string color_hex_code_field_name)
        {
            var colorScheme = new ColorScheme();
            // The distinct key is the optional legend field, the value field, then the optional
            // color field, in that order.
            var legendFields = new List<string>();
            if (legend_field_name != "")
            {
                legendFields.Add(legend_field_name);
            }
            legendFields.Add(value_field_name);
            if (color_hex_code_field_name != "")
            {
                legendFields.Add(color_hex_code_field_name);
            }
            // Produces one row per distinct combination, so a value paired with two legend texts
            // yields two categories for the same value.
            var distinctView = DataUtil.Instance.DistinctDataTable(dataTable, legendFields.ToArray());
            if (distinctView.Rows.Count > 0)
            {
                foreach (DataRow mijnDataRow in distinctView.Rows)
                {
                    var value = Convert.ToDouble(mijnDataRow[value_field_name]);
                    // The color always comes from the species lookup; the color field only affects
                    // which rows are distinct.
                    var color = ZoekKleurVoorSpeciesId(value);
                    // Stored as eight hex digits A,R,G,B; alpha 255 with green 128 gives
                    // "FF008000". The distinct table needs a "col_hex_code" column.
                    mijnDataRow["col_hex_code"] = $"{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";
                    var colorCategory = new ColorCategory(value, color);
                    // A non-blank legend field wins; otherwise the legend shows the numeric value.
                    if (legend_field_name != "" && mijnDataRow[legend_field_name] != null &&
                        mijnDataRow[legend_field_name] != System.DBNull.Value &&
                        mijnDataRow[legend_field_name].ToString().Trim() != "")
                    {
                        colorCategory.LegendText = mijnDataRow[legend_field_name].ToString().Trim();
                    }
                    else
                    {
                        colorCategory.LegendText = value.ToString();
                    }
                    colorScheme.AddCategory(colorCategory);
                }
            }
            return colorScheme;
        }

        private Color ZoekKleurVoorSpeciesId(double speciesId)
        {
            // Runs one query per call, filtered on the given species id.
            var kleurCollectie = new SoortKleurCollectie(DataUtil.Instance.ExecuteSimpleQuery("species_colors", $"select sc.id as Id, sc.color as Kleur, sc.speciesnaam as Naam, sc.speciesname as Name, s.spc_id as SpeciesId from species_colors sc inner join species s on s.spc_name_nl = sc.speciesnaam where s.spc_id = {speciesId}"));

            // With no match a random color is returned, so an unknown id can get a different color
            // on each call.
            return kleurCollectie == null || kleurCollectie.Count() == 0 ? Util.ColorCreateRandom() : kleurCollectie.FirstOrDefault().Color();
        }
    }
}
