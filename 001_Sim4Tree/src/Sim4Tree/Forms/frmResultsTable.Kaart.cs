/*
 * Builds and drives the map tab of the results form, plus a few buttons that open other forms or
 * save scenarios. ConfigureUI_Kaart decides, from the decision level, whether a map can be shown
 * and fills the variable and base-layer lists. uxKaartToonButton_Click then clears the map and
 * loads the base shapefile. At level 1 it paints a temporary raster from per-pixel output; at
 * level 2 it colours the forest's stand polygons by a per-stand result. Changing either list
 * clears the map, and the label, font and toolbar handlers act on the layers already added. The
 * scenario handlers copy the current parameters into a Scenario and hand it to DataSim4Tree for
 * storage or CSV export.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using ICSharpCode.SharpZipLib.Zip;
using Util_Library;
using Util = Util_Library;
using Sim4Tree.Classes;


namespace Sim4Tree.Forms
{
	public partial class frmResultsTable : frmWizard
	{
		/// <summary>
		/// Prepares the map tab. At level 2 the forest's shapefile name is looked up by
		/// Parameters.BosId, and an empty name marks the tab as unusable. At level 1 mOk stays true
		/// and the base layers come from the configured basemap list.
		/// </summary>
		private void ConfigureUI_Kaart()
		{
			bool mOk = true;
			uxMapToolStrip.Visible = true;
			
			// load variabele combobox
			if (Parameters.IsBeslissingsNiveau2())
			{
				// Only at level 2 is a stand-name column read, and only when a shapefile exists.
				// It stays whatever it was before when the shapefile name is empty.
				mForest_shapefile_name = Util.DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Forest_DataTable_Full, "for_id", Parameters.BosId, "for_shapefile_name", "");
				if (mForest_shapefile_name == "")
					mOk = false;
				else
					mForest_column_name_stands = Util.DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Forest_DataTable_Full, "for_id", Parameters.BosId, "for_column_name_stands", "");
				
				// The variable list holds derived variables with dva_id above 1, sorted by
				// mdv_viewing_order, with names in the application language. At level 1 this
				// method does not fill the list.
				DataTable mCopy = Util.DataUtil.Instance.CopyDataTable(DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id > 1", "mdv_viewing_order");
				Util.DataUtil.Instance.LoadComboBox(uxKaartVariabeleComboBox, mCopy, false, false, "dva_id", "dva_name_" + Config.Instance.Application_Language);
			}
			
			// The class-count control is used only for the level-2 polygon classification, so it
			// is hidden at level 1.
			uxKaartAantalKlassenNumericUpDown.Visible = Parameters.Beslissingsniveau > 1;
			uxKaartAantalKlassenLabel.Visible = Parameters.Beslissingsniveau > 1;
			
			if (uxKaartVariabeleComboBox.Items.Count > 0)
				uxKaartVariabeleComboBox.SelectedIndex = 0;

			if (mOk)
			{
				fontDialog1.Font = new Font("Tahoma", 8);
				fontDialog1.Color = Color.Black;

				// load basiskaart combobox
				uxKaartBasislaagComboBox.Items.Clear();
				if (Parameters.IsBeslissingsNiveau2())
				{
					uxKaartBasislaagComboBox.Items.Add(mForest_shapefile_name);
					uxKaartBasislaagComboBox.Enabled = false;
					
					// Labels can only be shown when the import recorded a stand-name column, so
					// the checkbox is disabled and unticked without one.
					if (mForest_column_name_stands == "")
					{
						uxKaartToonLabelsCheckBox.Enabled = false;
						uxKaartToonLabelsCheckBox.Checked = false;
					}
					else
					{
						uxKaartToonLabelsCheckBox.Enabled = true;
						uxKaartToonLabelsCheckBox.Checked = true;
					}
				}
				else
				{
					// Items are added in list order, so a combobox index maps straight back to
					// Config.Instance.Basemaps_List in the display and label handlers.
					foreach (BaseMap map in Config.Instance.Basemaps_List)
		            {
						uxKaartBasislaagComboBox.Items.Add(map.Name);
					}
				}
				
	            if (uxKaartBasislaagComboBox.Items.Count > 0)
				{
					uxKaartBasislaagComboBox.SelectedIndex = 0;
				}
			}
			else
			{
				// With no shapefile every map control is hidden and only the explanatory label
				// remains.
				uxKaartGroupBox.Visible = false;
				uxKaartFocusPanel.Visible = false;
                uxMainMap.Visible = false;
				uxMapToolStrip.Visible = false;
				uxMainLegend.Visible = false;
				uxKaartTabNietActiefLabel.Visible = true;
				
				if (Parameters.IsBeslissingsNiveau2())
					uxKaartTabNietActiefLabel.Text = "Geen kaarten ingeladen bij het importeren (op niveau N2) van bos '" + Parameters.BosNaam + "'.";
				else
					uxKaartTabNietActiefLabel.Text = "Geen kaarten beschikbaar.";
			}
		}
		
		/// <summary>
		/// Shared click handler for six toolbar buttons, told apart by sender. Four set a
		/// persistent mouse mode and two run a one-off zoom action.
		/// </summary>
		private void uxPanToolStripButton_Click(object sender, EventArgs e)
		{
			if (sender == this.uxPanToolStripButton)
				uxMainMap.FunctionMode = FunctionMode.Pan;
			else if (sender == this.uxZoomInToolStripButton)
				uxMainMap.FunctionMode = FunctionMode.ZoomIn;
			else if (sender == this.uxZoomOutToolStripButton)
				uxMainMap.FunctionMode = FunctionMode.ZoomOut;
			else if (sender == this.uxIdentifyToolStripButton)
				uxMainMap.FunctionMode = FunctionMode.Info;
			else if (sender == this.uxZoomFullExtentToolStripButton)
				uxMainMap.ZoomToMaxExtent();
			else if (sender == this.uxZoomLastToolStripButton)
				uxMainMap.ZoomToPrevious();
		}
		
		/// <summary>
		/// Opens a non-modal print layout that works on the live map control, not a copy.
		/// </summary>
		private void uxMapPrintToolStripButton_Click(object sender, EventArgs e)
		{
			LayoutForm form = new LayoutForm();
			form.MapControl = uxMainMap;
			form.Show();
		}
		
		/// <summary>
		/// Maps the selected item's integer value onto the map-variable enum. -99 means nothing
		/// selected and 0 to 5 pick a variable. Any other value leaves mKaartVariabele unchanged,
		/// and the map is cleared in every case.
		/// </summary>
		private void uxKaartVariabeleComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int mItemValue = Util.Util.ComboBoxGetSelectedIntValue(uxKaartVariabeleComboBox);
			
			if (mItemValue == -99)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.NotSelected;
			else if (mItemValue == 0)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.Soortenverdeling;
			else if (mItemValue == 1)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.Leeftijd;
			else if (mItemValue == 2)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.Groeiplaats;
			else if (mItemValue == 3)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.Diameterklasse;
			else if (mItemValue == 4)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.Loofhout;
			else if (mItemValue == 5)
				mKaartVariabele = DataSim4Tree.ResultsData_KaartVariabele_enum.Inheems;
			
			KaartClear();
		}
		
		private void uxKaartBasislaagComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// de kaartinstellingen worden nooit bewaard, dus bv. wanneer ondertussen soniet een kaart ingeladen wordt, moet zelfs codevoor een index opnieuw de kaart getekend worden
			KaartClear();
		}
		
		/// <summary>
		/// Redraws the whole map from scratch: clear, reload the base layer, then add the result
		/// layer for the current level. Any exception, including a non-numeric year in the
		/// time-step box, ends in the error message below.
		/// </summary>
		private void uxKaartToonButton_Click(object sender, EventArgs e)
		{
			try
			{
				ZetWaitCursor();
				KaartClear();
				uxKaartVariabeleComboBox_SelectedIndexChanged(null, null);	// nodig omdat mKaartVariabele niet steeds bijwerkt, bv. bij maar kaart reeds geinladen is (uxKaartBasislaagComboBox_SelectedIndexChanged is dan onbruikbaar)
				
				// The year typed or chosen in the time-step box is turned into a model time step.
				// Convert.ToInt32 throws on text that is not a whole number.
				int mTimeStep = Parameters.YearToTimeStep(Convert.ToInt32(uxKaartTijdstapComboBox.Text));
				// int.MinValue is passed on as "no focus" for species and region value.
				int mSpeciesIdFocus = int.MinValue;
				int mRegioStatuutValueFocus = int.MinValue;
				
				// Index 0 of the species list counts as no species focus, so only later items set
				// a species id.
				if (uxKaartFocusSoortComboBox.SelectedIndex > 0)
					mSpeciesIdFocus = Util.Util.ComboBoxGetSelectedIntValue(uxKaartFocusSoortComboBox);
				// The region-value focus is read only while its combobox is visible and has a
				// selection.
				if (uxKaartFocusRegioStatuutValueComboBox.Visible && uxKaartFocusRegioStatuutValueComboBox.SelectedIndex > -1)
					mRegioStatuutValueFocus = Util.Util.ComboBoxGetSelectedIntValue(uxKaartFocusRegioStatuutValueComboBox);
				
				if (uxKaartBasislaagComboBox.SelectedIndex > -1)
				{
					BaseMap mChosenMap;
					// At level 2 the base layer is built from the forest's imported shapefile
					// under the basemap folder's Import subfolder, named after the forest.
					if (Parameters.IsBeslissingsNiveau1())
						mChosenMap = Config.Instance.Basemaps_List[uxKaartBasislaagComboBox.SelectedIndex];
					else
						mChosenMap = new BaseMap() { Name = Parameters.BosNaam, Filepath = Util.Util.AppendBackSlash(Config.Instance.Basemaps_Mainfolder) + "Import\\" + mForest_shapefile_name};
					
					PolygonSymbolizer mSymbolizer = new PolygonSymbolizer(Color.Transparent, Color.Black); // kleurt de eigenlijke shp file (niet de labels)
					DotSpatialUtil.Instance.MapAddPolygonShapeFile(uxMainMap, mChosenMap.Filepath, mChosenMap.Name, mSymbolizer);
					// Applies or clears labels on the freshly added base layer according to the
					// checkbox.
					uxKaartToonLabelsCheckBox_Click(null, null);
				}
				
				int mRecords = 0;	// nodig voor de melding 'geen data'
				if (Parameters.IsBeslissingsNiveau1())
				{
					// *************************************
					// Op niveau 1, raster file
					// *************************************
					DataTable mTable = DataSim4Tree.Instance.OutputHardData_Map_DataTable( mTimeStep, mSpeciesIdFocus, mRegioStatuutFocus, mRegioStatuutValueFocus);
					mRecords = mTable.Rows.Count;
									
				    // The raster is written to raster.bgd in the temp folder on every display. Its
				    // bounds and row and column counts come from the configuration, its cells are
				    // int, and it uses the map's projection.
				    IRaster mRaster = DotSpatialUtil.Instance.MapRasterCreateNew(Util.Util.AppendBackSlash(Path.GetTempPath()) + "raster.bgd", 
				                                                                  Config.Instance.Mapraster_XMin, Config.Instance.Mapraster_YMin, 
				                                                                  Config.Instance.Mapraster_XMax, Config.Instance.Mapraster_YMax, 
				                                                                  Config.Instance.Mapraster_NumberOfRows, Config.Instance.Mapraster_NumberOfCols, 
				                                                                  typeof(int), uxMainMap.Projection);
				    if (mRaster != null)
				    {
				    	ColorScheme mScheme = null;
							
						// Each variable fills the raster from a different column of mTable keyed
						// on pxl_raster_id. Species use a per-row name and hex colour; the other
						// variables use a two-colour ramp, or two named classes for
						// broadleaf/conifer and native/exotic.
						if (mKaartVariabele == DataSim4Tree.ResultsData_KaartVariabele_enum.Soortenverdeling)
						{
							mScheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(mRaster, mTable, "pxl_raster_id", "ohd_species_id", "spc_name_"+Config.Instance.Application_Language, "col_hex_code");
						}
						else if (mKaartVariabele == DataSim4Tree.ResultsData_KaartVariabele_enum.Leeftijd)
						{
							mScheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(mRaster, mTable, "pxl_raster_id", "ohd_age", Color.Cornsilk, Color.Maroon);
						}
						else if (mKaartVariabele == DataSim4Tree.ResultsData_KaartVariabele_enum.Groeiplaats)
						{
							mScheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(mRaster, mTable, "pxl_raster_id", "ohd_soil_suitability_id", Color.Green, Color.Red);
							// The growth-site legend is taken from the soil-suitability table (see
							// GroeiplaatsKleurenSchema).
							mScheme = GroeiplaatsKleurenSchema();
						}
						else if (mKaartVariabele == DataSim4Tree.ResultsData_KaartVariabele_enum.Diameterklasse)
						{
							mScheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(mRaster, mTable, "pxl_raster_id", "ohd_diameter_class_id", Color.Cornsilk, Color.Maroon);
						}
						else if (mKaartVariabele == DataSim4Tree.ResultsData_KaartVariabele_enum.Loofhout)
						{
							mScheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(mRaster, mTable, "pxl_raster_id", "spc_broad_leaved_tree", Color.Green, Color.Red,"Loofhout", "Naaldhout");
						}
						else if (mKaartVariabele == DataSim4Tree.ResultsData_KaartVariabele_enum.Inheems)
						{
							mScheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(mRaster, mTable, "pxl_raster_id", "spc_indigenous", Color.Green, Color.Red,"Inheems", "Exoot");
						}
						
						// When no scheme was built, for example with NotSelected, the layer keeps
						// its default symbology. WriteBitmap renders the raster before the two top
						// layers are swapped.
						IMapRasterLayer mLayer = (IMapRasterLayer) uxMainMap.Layers.Add(mRaster);
						mLayer.LegendText = uxKaartVariabeleComboBox.Text.Trim();
						if (mScheme != null)
							mLayer.Symbolizer.Scheme = mScheme;
						mLayer.Symbolizer.Refresh();
						mLayer.WriteBitmap();
						Application.DoEvents();
						DotSpatialUtil.Instance.MapSwapLayers(uxMainMap, 0, 1);
				    }
				}
				else
				{
					// *************************************
					// Op niveau 2, shapefile
					// *************************************
					string mFocusRegioStatuutFieldName = Util.Util.StringToColumnName(uxKaartVariabeleComboBox.Text);
					
					// At level 2 the ecosystem-service results are fetched per stand for the
					// chosen time step and focus. The value column is found by turning the
					// variable's display text into a column name.
					DataTable mStandsData = DataSim4Tree.Instance.ResultsData(Parameters.Beslissingsniveau, Parameters.Model, DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten, DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut, DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bestand,
					                                                          "", mTimeStep, mSpeciesIdFocus, mRegioStatuutFocus, mRegioStatuutValueFocus, false);
					mStandsData = Util.DataUtil.Instance.DataTableRoundDoubleValues(mStandsData, 2, true, new string[]{mFocusRegioStatuutFieldName});
					
					mRecords = mStandsData.Rows.Count;
					
					// A classification needs both result rows and the base shapefile layer loaded
					// above; otherwise only the no-data check below runs.
					if (mRecords > 0 && uxMainMap.Layers.Count > 0)
					{
					    PolygonScheme mPolyScheme = new PolygonScheme();
				        // The breaks are computed from the results table with the class count from
				        // the numeric box, rounded to 2 digits, on the same field name later added
				        // to the shapefile.
				        mPolyScheme.EditorSettings.ClassificationType = ClassificationType.Quantities;
				        mPolyScheme.EditorSettings.NumBreaks = Convert.ToInt32(uxKaartAantalKlassenNumericUpDown.Value);
						mPolyScheme.EditorSettings.IntervalRoundingDigits = 2;
						mPolyScheme.EditorSettings.FieldName = mFocusRegioStatuutFieldName;
						mPolyScheme.CreateCategories(mStandsData);
						
						// Each category's fill is set to its own generated colour, so every class
						// gets a distinct fill.
						foreach (var mCategory in mPolyScheme.Categories)
						{
						    PolygonCategory mPoly = (PolygonCategory)mCategory;
							mPoly.Symbolizer.SetFillColor(mPoly.GetColor());
						}

						MapPolygonLayer mLayer = (MapPolygonLayer)uxMainMap.Layers[0];  // toevoegen extra scores kolom
						DataTable mX = mLayer.DataSet.DataTable;
						// The layer's attribute table must not already contain this column,
						// because DataTable.Columns.Add throws on a duplicate name and that would
						// end in the catch below.
						mX.Columns.Add(mFocusRegioStatuutFieldName, typeof(Double));
						foreach (DataRow mRow in mX.Rows)
						{
							// Stands are matched by name between the shapefile's stand column and
							// sta_name in the results; a stand with no result yields -99 and keeps
							// a null cell, so it falls outside every class. Without a stand-name
							// column (an import may leave it out) no stand is matched.
							string mStandName = mForest_column_name_stands == "" ? "" : mRow[mForest_column_name_stands].ToString();
							// Values are rounded to 2 digits to match the rounding of the table
							// the breaks were built from.
							double mValue = Math.Round(Util.DataUtil.Instance.GetColumnDoubleValue(mStandsData, "sta_name", mStandName, mFocusRegioStatuutFieldName), 2);
							if (mValue != -99d)
								mRow[mFocusRegioStatuutFieldName] = mValue;
						}
						
						// Assigning the scheme makes the layer classify its polygons by the column
						// just filled.
						mLayer.Symbology = mPolyScheme;
						mLayer.Symbology.LegendText = uxKaartVariabeleComboBox.Text;
						
						DotSpatialUtil.Instance.MapSwapLayers(uxMainMap, 0, 1);
					}
				}

				// The cursor is reset before the message box so the user is not left with a wait
				// cursor while reading it.
				ZetDefaultCursor();
				
				// Zero rows still leaves the base layer on the map (and at level 1 an empty
				// raster); only the message tells the user no data was found.
				if (mRecords == 0)
					MessageBox.Show("Geen pixelgegevens gevonden.", "Sim4Tree - Geen data");
			}
		    catch (Exception ex)
		    {
				this.Cursor = Cursors.Default;
		        MessageBox.Show("Error: probleem bij het tonen van de kaart."
		                        + Util.Util.NL(2) + "Boodschap: " + ex.Message,
		                        "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		    }
		}
		
		/// <summary>
		/// Builds one single-colour category per soil-suitability row, using the row's colour id
		/// and its description in the application language. A row with sls_id 3 gives a category
		/// from 1 to 2, so each category is offset two below its id.
		/// </summary>
		private ColorScheme GroeiplaatsKleurenSchema()
		{
			ColorScheme mScheme = new ColorScheme();
			foreach (DataRow mRow in DataSim4Tree.Instance.Soil_suitability_DataTable_Full.Rows)	
			{
				int mOhdSoilSuitabilityId = Convert.ToInt32(mRow["sls_id"]);
				int mColorId = Convert.ToInt32(mRow["sls_color_id"]);
				string mDescription = mRow["sls_description_"+Config.Instance.Application_Language].ToString();
				Color mColor = Util.Util.ColorCreateFromHexcode(DataSim4Tree.Instance.ColorTableHexCode(mColorId));
				ColorCategory mCategory = new ColorCategory(mOhdSoilSuitabilityId-2, mOhdSoilSuitabilityId-1, mColor, mColor);
				mCategory.LegendText = mDescription;
				mScheme.AddCategory(mCategory);
			}
			return mScheme;
		}
		
		/// <summary>
		/// Shows or clears labels on the base layer; also called directly after loading a layer and
		/// after a font change. When two or more layers exist, labels go to the layer at index 1.
		/// </summary>
		private void uxKaartToonLabelsCheckBox_Click(object sender, EventArgs e)
		{
			if (uxKaartBasislaagComboBox.SelectedIndex > -1 && uxMainMap.Layers.Count > 0)
			{
				int mLayerIndex = (uxMainMap.Layers.Count == 1 ? 0 : 1);
				if (uxKaartToonLabelsCheckBox.Checked)
				{				
					string mFieldNameContainingLabel = "";
					// Level 1 takes the label field from the chosen basemap's configuration; level
					// 2 uses the stand-name column of the imported forest. An empty field name
					// shows no labels.
					if (Parameters.IsBeslissingsNiveau1())
						mFieldNameContainingLabel = Config.Instance.Basemaps_List[uxKaartBasislaagComboBox.SelectedIndex].FieldNameContainingLabel;
					else
						mFieldNameContainingLabel = mForest_column_name_stands;
					
					if (mFieldNameContainingLabel != "")
						DotSpatialUtil.Instance.MapShowLabels(uxMainMap, mLayerIndex, mFieldNameContainingLabel, fontDialog1.Font, fontDialog1.Color);
					
				}
				else
				{
					((IFeatureLayer)uxMainMap.GetFeatureLayers()[0]).ClearLabels();
				}
			}
		}

		/// <summary>
		/// After a font is picked, labels are re-applied so the new font and colour take effect at
		/// once. Cancel changes nothing.
		/// </summary>
		private void uxLabelsFontButton_Click(object sender, EventArgs e)
		{
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				uxKaartToonLabelsCheckBox_Click(null, null);
			}
		}

		/// <summary>
		/// Lets the user add their own map file. A null layer means nothing was added, and the
		/// method then does nothing.
		/// </summary>
		private void uxAddLayerToolStripButton_Click(object sender, EventArgs e)
		{
			try
            {
			    IMapLayer mLayer = uxMainMap.AddLayer();
	            
			    if (mLayer != null)
			    {
				    ZetWaitCursor();
		            // The new layer is moved from the top to the bottom of the layer list before
		            // any styling.
		            DotSpatialUtil.Instance.MapMoveTopLayerToBotom(uxMainMap);
	            	
				    if (mLayer.GetType() == typeof(MapPolygonLayer))
				    {
	           			// Polygon layers get a transparent fill with a black outline, so layers
	           			// beneath stay visible.
	           			MapPolygonLayer mPolyLayer = (MapPolygonLayer)mLayer;
	           			
					    PolygonSymbolizer mSymbolizer = new PolygonSymbolizer(Color.Transparent, Color.Black);
	           			mPolyLayer.Symbolizer = mSymbolizer;
	           			Application.DoEvents();

	           			// labels
						
					    frmResults_MapAddLabel mForm = new frmResults_MapAddLabel();
					    foreach (DataColumn mColumn in mPolyLayer.DataSet.DataTable.Columns)
					    {
							mForm.uxColumnsComboBox.Items.Add(mColumn.ColumnName);
						}
					    if (mForm.uxColumnsComboBox.Items.Count > 0)
						{
							mForm.uxColumnsComboBox.SelectedIndex = 0;
						}
					    mForm.ShowDialog();
					    
					    if (mForm.uxShowLabelsCheckBox.Checked && mForm.uxColumnsComboBox.SelectedIndex > -1)
						{
							DotSpatialUtil.Instance.MapShowLabels(uxMainMap, 0, mForm.uxColumnsComboBox.Text, fontDialog1.Font, fontDialog1.Color);
						}
				    }
	           			
	           		Application.DoEvents();
			    	ZetDefaultCursor();
			    }
            }
		    catch (Exception ex)
		    {
				this.Cursor = Cursors.Default;
		        MessageBox.Show("Error: probleem bij het toevoegen van eigen kaartbestand."
		                        + Util.Util.NL(2) + "Boodschap: " + ex.Message,
		                        "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		    }
		}
		
		/// <summary>
		/// Fills the explanation grid with the derived-variable table and shows only name, unit and
		/// description, in that order. The name and description columns follow the application
		/// language, and every other column is hidden.
		/// </summary>
		private void ConfigureUI_Uitleg()
		{
            DataUtil.Instance.LoadDataGridView(this.uxBetekenisVariabelenDataGridView, DataSim4Tree.Instance.Derived_variable_view_DataTable);

			foreach (DataGridViewColumn mCol in this.uxBetekenisVariabelenDataGridView.Columns)
			{
				if (mCol.DataPropertyName == "dva_name_" + Config.Instance.Application_Language)
				{
                    mCol.HeaderText = "Naam variabele";
                    mCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    mCol.DisplayIndex = 0;	
				}
				else if (mCol.DataPropertyName == "dva_measurement_unit")
				{
					mCol.HeaderText = "Meeteenheid";
                    mCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    mCol.DisplayIndex = 1;
				}
				else if (mCol.DataPropertyName == "dva_description_" + Config.Instance.Application_Language)
				{
					mCol.HeaderText = "Omschrijving";
					// The description column has a fixed width with wrapping, so long texts grow
					// the row height instead of the column.
					mCol.Width = 750;
                    mCol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    mCol.DisplayIndex = 2;
				}
				else
					mCol.Visible = false;
			}
		}
		
		private void uxRuweDataToonButton_Click(object sender, EventArgs e)
		{
			frmRuweDataToon mFrm = new frmRuweDataToon();
			mFrm.Show();
		}
		
		private void uxDataExportButton_Click(object sender, EventArgs e)
		{
			frmDataExport mFrm = new frmDataExport();
			mFrm.ShowDialog();
		}
		
		/// <summary>
		/// Saves the current parameters as a scenario. A new scenario takes its name and
		/// description from the text boxes; overwriting takes id, name and description from the
		/// selected grid row.
		/// </summary>
		private void uxScenarioBewaar_Click(object sender, EventArgs e)
		{
			frmScenarioSave mFrm = new frmScenarioSave();
			if (mFrm.ShowDialog() == DialogResult.OK)
			{
				ZetWaitCursor();
				
				Scenario mScenario = new Scenario();
				if (mFrm.uxNieuwRadioButton.Checked)
				{
					mScenario.Naam = mFrm.uxNaamTextBox.Text.Trim();
					mScenario.Beschrijving = mFrm.uxBeschrijvingTextBox.Text.Trim();
				}
				else
				{
					int mRowIndex = Util.Util.DataGridViewCurrentRow(mFrm.uxScenarioDataGridView);
					mScenario.Id = Convert.ToInt32(mFrm.uxScenarioDataGridView.Rows[mRowIndex].Cells["sce_id"].Value);
					mScenario.Naam = mFrm.uxScenarioDataGridView.Rows[mRowIndex].Cells["sce_name"].Value.ToString();
					mScenario.Beschrijving = mFrm.uxScenarioDataGridView.Rows[mRowIndex].Cells["sce_description"].Value.ToString();
				}

                // Apostrophes are removed from the name, including names read from an existing
                // row.
                mScenario.Naam = mScenario.Naam.Trim().Replace("'", "");
				// Scenario_Save runs before the two derived-data calls, which receive the same
				// Scenario object.
				mScenario.ParametersToScenario();
				DataSim4Tree.Instance.Scenario_Save(mScenario);
				Application.DoEvents();
				DataSim4Tree.Instance.Scenario_derived_data_Insert(mScenario);
				DataSim4Tree.Instance.Scenario_Output_Derived_Data_Save(mScenario);
				
				ZetDefaultCursor();
                MessageBox.Show("Gelukt, scenario '" + mScenario.Naam + "' bewaard.", "Sim4Tree");
			}
		}

		/// <summary>
		/// Exports the current scenario to a CSV file. It is saved to the database first so the CSV
		/// methods can read it back, then deleted again by id and decision level. Cancelling the
		/// file dialog stops before anything is saved.
		/// </summary>
		private void btnBewaarScenarioOpDisk_Click(object sender, EventArgs e)
		{
			var mDialog = new SaveFileDialog();
			mDialog.Filter = "CSV Files (*.csv) | *.csv";
			if (mDialog.ShowDialog() != DialogResult.OK)
			{
                return;
			}
			
			var mScenario = new Scenario()
			{
				Naam = "Bewaard scenario " + DateTime.Now.ToString("dd/MM/yyyy hh:mm"),
				Beschrijving = "Scenario uit excel bestand"
			};
			
			mScenario.ParametersToScenario();
			DataSim4Tree.Instance.Scenario_Save(mScenario);
			DataSim4Tree.Instance.Scenario_derived_data_Insert(mScenario);
			DataSim4Tree.Instance.Scenario_Output_Derived_Data_Save(mScenario);
			
			// The object returned by ScenarioNaarCSV is handed to each further CSV call, and its
			// text is written to the file at the end.
			var mString = mScenario.ScenarioNaarCSV();
			DataSim4Tree.Instance.ScenarioDerivedDataNaarCSV(mString, mScenario);
			DataSim4Tree.Instance.ScenarioOutputDerivedDataNaarCSV(mString, mScenario);
			
			// Forest, pixel, zone and stand data exist only for an imported forest, so they are
			// exported only at level 2.
			if (Parameters.IsBeslissingsNiveau2())
			{
				DataSim4Tree.Instance.BosDataNaarCSV(mString);
				DataSim4Tree.Instance.BosPixelsNaarCSV(mString);
				DataSim4Tree.Instance.ZoneNaarCSV(mString);
				DataSim4Tree.Instance.StandNaarCSV(mString);
			}
			File.WriteAllText(mDialog.FileName, mString.ToString());
			
			DataSim4Tree.Instance.ScenarioDelete(mScenario.Id, mScenario.Beslissingsniveau);
			System.Windows.Forms.Application.DoEvents();

			MessageBox.Show($"Scenario bewaart in {mDialog.FileName}.");
		}
	}
}
