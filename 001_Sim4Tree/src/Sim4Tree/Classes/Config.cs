/*
 * Loads the application's settings from an XML file into a Config object, which is also available
 * through the static Instance. It exposes the settings as properties and writes them back into the
 * same XML document. ReadConfigFile loads the document and keeps it with its root element. It then
 * fills the fields group by group through GetValue, and several empty numeric values fall back to
 * built-in defaults. SaveConfigfile pushes the fields back through SetValue, which only updates
 * nodes that already exist, and then saves the document; it writes nothing until a document has
 * been loaded. Load and save failures are shown in a message box and returned as false.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using Util_Library;
using Sim4Tree.Classes.Utils;
using Sim4Tree.Classes.Utils.Controls;

namespace Sim4Tree.Classes {
	/// <summary>
	/// Each setting pairs an XPath constant with a backing field. The field initializer only holds
	/// until the first read, because ReadConfigFile assigns every field it reads.
	/// </summary>
	public class Config {

		/// <summary>
		/// These defaults are applied by the loaders when an element is empty. The port default is
		/// also compared against in SaveConfigfile, so that the default port is stored as an empty
		/// element.
		/// </summary>
		private const int _standard_database_port = 5439;
		private const string _standard_language   = "nl";
		private const int _standard_pixel_reference_year = 2020;
		private const double _standard_pixel_area_level1 = 1;
		private const double _standard_pixel_area_level2 = 0.1;
		private const double _standard_pixel_area_level3 = 0.01;
		/// <summary>
		/// mCommandTimeout_Sim4Tree is the value appended as CommandTimeout by
		/// Create_Database_ConnectionString.
		/// </summary>
		private const int mCommandTimeout_Standard = 20;
		private const int mCommandTimeout_Sim4Tree = 900;

		/// <summary>
		/// Created once when the type is initialized. The constructor loads nothing, so settings
		/// keep their field initializers until ReadConfigFile is called on this instance.
		/// </summary>
		private static readonly Config instance = new Config();
        public static Config Instance { get { return instance; } }
		/// <summary>
		/// Path used by the parameterless ReadConfigFile; it can be changed before that call to
		/// read another file.
		/// </summary>
		public string         _standard_configPath { get; set; } = Util.ApplicationDirectory() + "config.xml";
		/// <summary>
		/// Assigned by ReadConfigFile before loading, so the error message and the parameterless
		/// SaveConfigfile use it even when the load fails.
		/// </summary>
		private string       mConfigPath = "";
        /// <summary>
        /// The loaded document is kept so SaveConfigfile can update its nodes in place. rootNode is
        /// its document element and is null until a load succeeds; GetValue, SetValue and
        /// SetDatabasePort all need it set.
        /// </summary>
        private XmlDocument  xmlDoc;
        private XmlNode      rootNode;


        public Config() {
		}


        //-------------- parameter BEGIN ---------------------------

		#region Application

			private const string            xpath_Application_Title             = "/settings/application/title";
			private       string            mApplication_Title                   = "";
			private const string            xpath_Application_Language          = "/settings/application/language";
		/// <summary>
		/// Two-letter code that selects which name_&lt;code&gt; element LaadBasemapsIn reads for
		/// each basemap, and which one SaveConfigfile writes.
		/// </summary>
		private       string            mApplication_Language                = _standard_language;
			private const string            xpath_Application_WebsiteUrl        = "/settings/application/website_url";
			private       string            mApplication_WebsiteUrl              = "";
			private const string            xpath_Application_HelpUrl        = "/settings/application/help_url";
			private       string            mApplication_HelpUrl              = "";
			private const string xpath_Application_ContactEmail = "/settings/application/contactemail";
			private string       mApplication_ContactEmail = "";

			private const string xpath_Application_ScientificVersion = "/settings/application/scientific_version";
			private	    bool             mApplication_ScientificVersion       = false;

		#endregion
		#region LogFile

			private const string            xpath_LogFile_Enabled                     = "/settings/logfile/enabled";
			private       bool              mLogFile_Enabled                          = false;
			private const string            xpath_LogFile_Filepath                    = "/settings/logfile/filepath";
			private       string            mLogFile_Filepath                         = "";
			private const string            xpath_LogFile_DeletePreviousLogfile       = "/settings/logfile/delete_previous_logfile";
			private 	      bool            mLogFile_DeletePreviousLogfile            = true;
			private const string            xpath_LogFile_CreateIPaddressSubfolder    = "/settings/logfile/create_IPaddress_subfolder";
			private       bool              mLogFile_CreateIPaddressSubfolder         = false;

		#endregion

		#region email
		private const string xpath_email_authorization = "/settings/email/authorization";
		/// <summary>
		/// The email values are read by LaadEmail but never written back by SaveConfigfile, so
		/// changes made through these setters only last for the session.
		/// </summary>
		public string EmailAuthorization { get; set; } = "";

		private const string xpath_email_sendgrid = "/settings/email/sendgrid";
		public string EmailSendgridUrl { get; set; }
		#endregion
		#region Database

			private const string            xpath_Database_Hostname                        = "/settings/database/hostname";
			private 	  string            mDatabase_Hostname                             = "";
			private const string            xpath_Database_Databasename                    = "/settings/database/databasename";
			private		  string            mDatabase_Databasename                         = "";
			private const string            xpath_Database_Port                            = "/settings/database/port";
			private			  int             mDatabase_Port                                 = _standard_database_port;
			private const string            xpath_Database_Username                        = "/settings/database/username";
			private       	  string          mDatabase_Username                             = "";
			private const string            xpath_Database_Password                        = "/settings/database/password";
			private 		  string          mDatabase_Password                             = "";

			private const string            xpath_Database_PixelReferenceYear           = "/settings/database/pixel/pixel_reference_year";
			private 		  int             mDatabase_PixelReferenceYear                = _standard_pixel_reference_year;
			private const string            xpath_Database_PixelAreaLevel1              = "/settings/database/pixel/area_in_hectares/level1";
			private 		  double          mDatabase_PixelAreaLevel1;
			private const string            xpath_Database_PixelAreaLevel2              = "/settings/database/pixel/area_in_hectares/level2";
			private 		  double          mDatabase_PixelAreaLevel2;
			private const string            xpath_Database_PixelAreaLevel3              = "/settings/database/pixel/area_in_hectares/level3";
			private 		  double          mDatabase_PixelAreaLevel3;
		#endregion
		#region Autoupdate
			private const string            xpath_Autoupdate_CheckForupdates              = "/settings/autoupdate/check_for_updates";
			private 	  bool              mAutoupdate_CheckForupdates                = true;
			private const string            xpath_Autoupdate_UpdateApp                    = "/settings/autoupdate/updateapp";
			private       string            mAutoupdate_UpdateApp                         = "";
			private const string            xpath_Autoupdate_UpdateXml                    = "/settings/autoupdate/updatexml";
			private       string            mAutoupdate_UpdateXml                         = "";
			private const string            xpath_Autoupdate_ProxyServer                  = "/settings/autoupdate/proxyserver";
			private       string            mAutoupdate_ProxyServer                       = "";
			private const string            xpath_Autoupdate_ProcessToKill                = "/settings/autoupdate/process_to_kill";
			private       string            mAutoupdate_ProcessToKill                     = "";
			private const string            xpath_Autoupdate_WhatsChangedDoc              = "/settings/autoupdate/whats_changed_doc";
			private       string            mAutoupdate_WhatsChangedDoc                   = "";
			private const string            xpath_Autoupdate_AppToRestart                 = "/settings/autoupdate/app_to_restart";
			private       string            mAutoupdate_AppToRestart                      = "";
			private const string            xpath_Autoupdate_LastSuccessfulUpdate         = "/settings/autoupdate/last_successful_update";
			/// <summary>
			/// Stays DateTime.MinValue while the element is empty. It is stored and parsed with the
			/// exact pattern below.
			/// </summary>
			private 	  DateTime          mAutoupdate_LastSuccessfulUpdate              = DateTime.MinValue;
			private const string            format_Autoupdate_LastSuccessfulUpdate        = "yyyy-MM-dd H:mm:ss";
      #endregion
		#region Basemaps
			private const string            xpath_Basemaps                                = "/settings/basemaps";
			private 	  string            mBasemaps_Mainfolder                          = "";
			private const string            xpath_Basemaps_Mainfolder                     = "/settings/basemaps/mainfolder";
			/// <summary>
			/// Filled by LaadBasemapsIn and null until a read reaches that step. SaveConfigfile
			/// iterates it.
			/// </summary>
			private       List<BaseMap>     mBasemaps_List;
		#endregion
		#region Map raster
			private const string            xpath_Mapraster                             = "/settings/mapraster";
			private const string            xpath_Mapraster_XMin                        = "/settings/mapraster/xmin";
			private       double            mMapraster_XMin;
				/// <summary>
				/// Fallbacks used by LaadHetMapRasterIn for each empty raster element.
				/// </summary>
				private const double          _standard_Mapraster_XMin                  = 22215.44921875;
			private const string            xpath_Mapraster_YMin                        = "/settings/mapraster/ymin";
			private 	  double            mMapraster_YMin;
				private const double          _standard_Mapraster_YMin                  = 153112.59375;
			private const string            xpath_Mapraster_NumberOfRows                = "/settings/mapraster/number_of_rows";
			private  	  int               mMapraster_NumberOfRows;
				private const int             _standard_Mapraster_NumberOfRows          = 910;
			private const string            xpath_Mapraster_NumberOfCols                = "/settings/mapraster/number_of_cols";
			private       int               mMapraster_NumberOfCols;
				private const int             _standard_Mapraster_NumberOfCols          = 2367;
			private const string            xpath_Mapraster_CellSize                    = "/settings/mapraster/cellsize";
			private 	  int               mMapraster_CellSize;
				private const int             _standard_Mapraster_CellSize              = 100;
		#endregion
		#region Cost-Benefit
			private const string            xpath_CostBenefit                           = "/settings/cost_benefit";
			private const string            xpath_CostBenefit_InterestRate              = "/settings/cost_benefit/interest_rate";
			private 	  double            mCostBenefit_InterestRate;
				private const double          _standard_CostBenefit_InterestRate          = 3.0;
		#endregion
        //-------------- parameter END ---------------------

    #region xml related functions
    private string GetValue(string xpath) {
			//afkappen van whitespace vooraan en achteraan
			if (rootNode.SelectSingleNode(xpath) != null) {
				// The paths are absolute, so they resolve from the document whatever node they are
				// evaluated on. A missing node yields an empty string, which the numeric loaders
				// replace with their defaults.
				return rootNode.SelectSingleNode(xpath).InnerText.Trim();
			}
			return "";
		}
		/// <summary>
		/// Only elements that already exist are updated; a missing one is skipped, so the file
		/// never gains new settings. the_value is trimmed, so it must not be null.
		/// </summary>
		private void SetValue(string xpath, string the_value){
			if(rootNode.SelectSingleNode(xpath) != null){
				rootNode.SelectSingleNode(xpath).InnerText = the_value.Trim();
			}
		}
		#endregion
        /// <summary>
        /// The field changes only when the port element exists, but the whole file is saved either
        /// way, and int.Parse throws on non-numeric text before anything is written. SaveConfigfile
        /// stores 5439 as empty, so "5439" is first written and then replaced by ""; another port
        /// such as "5432" stays in the file.
        /// </summary>
        public void SetDatabasePort(string port) {
			if (rootNode.SelectSingleNode(xpath_Database_Port) != null) {
				mDatabase_Port = int.Parse(port);
				rootNode.SelectSingleNode(xpath_Database_Port).InnerText = port;
			}
			SaveConfigfile();
		}
		public bool ReadConfigFile(){
			return ReadConfigFile(_standard_configPath);
      }
		public bool ReadConfigFile(string configPath){
			try{
				xmlDoc = new XmlDocument();
                // Keeps the file's original formatting, so a later save changes only element text.
                xmlDoc.PreserveWhitespace = true;
                mConfigPath = configPath;
				xmlDoc.Load(mConfigPath);
				rootNode = xmlDoc.DocumentElement;
				
				#region Application
          mApplication_Title                     = GetValue(xpath_Application_Title);
          // Lowercased before the length check below, so "NL" becomes "nl". Anything not exactly
          // two characters, including a missing element, falls back to _standard_language.
          mApplication_Language                  = GetValue(xpath_Application_Language).ToLower();
		  mApplication_WebsiteUrl                = GetValue(xpath_Application_WebsiteUrl);
			// One specific old website URL is replaced by a newer one at load time. Since
			// SaveConfigfile writes this field back, the replacement is persisted on the next
			// save.
			if (mApplication_WebsiteUrl == "http://legacy-site.example/sim4tree/") {
				mApplication_WebsiteUrl = "http://forest-portal.example/sim4tree";
			}
		  mApplication_HelpUrl                   = GetValue(xpath_Application_HelpUrl);
		  mApplication_ContactEmail = GetValue(xpath_Application_ContactEmail);
            if (mApplication_Language == "" || mApplication_Language.Length != 2) {
            			  mApplication_Language = _standard_language;
            }
            // Convert.ToBoolean accepts "true" or "false" in any case. An empty or missing element
            // throws a FormatException, which the catch below turns into a false return, so every
            // boolean setting must be present.
            mApplication_ScientificVersion         = Convert.ToBoolean(GetValue(xpath_Application_ScientificVersion));
			
			#endregion

			// The Application block runs first because LaadBasemapsIn builds its XPaths from the
			// language read above. If a loader throws, the later ones are skipped, while fields
			// already assigned keep their new values.
			LaadLogFileIn();
			LaadDatabaseIn();
			LaadEmail();
			LaadAutoupdateIn();
			LaadBasemapsIn();
			LaadHetMapRasterIn();
			LaadKostenEnBatenIn();

			return true;
			} catch (Exception ex){
				new B2BMessageBox("Error: probleem met inlezen van configuratiebestand '" + mConfigPath + "'." + Environment.NewLine + "Boodschap: " + ex.Message).ToonError();
				return false;
			}
		}

		private void LaadLogFileIn(){
			mLogFile_Enabled                  = Convert.ToBoolean(GetValue(xpath_LogFile_Enabled));
			mLogFile_Filepath = GetValue(xpath_LogFile_Filepath);
      // The same rule as for the scientific-version flag applies here: each of these three
      // elements must hold true or false.
      mLogFile_DeletePreviousLogfile    = Convert.ToBoolean(GetValue(xpath_LogFile_DeletePreviousLogfile));
      mLogFile_CreateIPaddressSubfolder = Convert.ToBoolean(GetValue(xpath_LogFile_CreateIPaddressSubfolder));   
		}
		private void LaadEmail() {
			EmailAuthorization = GetValue(xpath_email_authorization);
			EmailSendgridUrl = GetValue(xpath_email_sendgrid);
		}
		private void LaadDatabaseIn(){
			mDatabase_Hostname = GetValue(xpath_Database_Hostname);
			mDatabase_Databasename = GetValue(xpath_Database_Databasename);
			// Empty falls back to the default. Otherwise Convert.ToInt32 parses with the current
			// culture and throws on text that is not a whole number, which fails the whole read.
			string Database_Port = GetValue(xpath_Database_Port);
			if (Database_Port == "") {
				mDatabase_Port = _standard_database_port;
            } else {
				mDatabase_Port = Convert.ToInt32(Database_Port);
			}
			mDatabase_Username = GetValue(xpath_Database_Username);
      mDatabase_Password = GetValue(xpath_Database_Password);

			string Database_PixelReferenceYear = GetValue(xpath_Database_PixelReferenceYear);
			if (Database_PixelReferenceYear == "") {
				mDatabase_PixelReferenceYear = _standard_pixel_reference_year;
            } else {
				// Convert.ToInt16 limits the year to the Int16 range, so a value above 32767
				// throws OverflowException and fails the read.
				mDatabase_PixelReferenceYear = Convert.ToInt16(Database_PixelReferenceYear);
			}
			string Database_PixelAreaLevel1 = GetValue(xpath_Database_PixelAreaLevel1);
			string Database_PixelAreaLevel2 = GetValue(xpath_Database_PixelAreaLevel2);
			string Database_PixelAreaLevel3 = GetValue(xpath_Database_PixelAreaLevel3);
			if (Database_PixelAreaLevel1 == "") {
				mDatabase_PixelAreaLevel1 = _standard_pixel_area_level1;
            } else {
				// Non-empty areas are converted by StringToDoubleUtil; empty ones take 1, 0.1 and
				// 0.01 for levels 1 to 3.
				mDatabase_PixelAreaLevel1 = new StringToDoubleUtil(Database_PixelAreaLevel1).Convert();
			}
			if (Database_PixelAreaLevel2 == "") {
				mDatabase_PixelAreaLevel2 = _standard_pixel_area_level2;
            } else {
				mDatabase_PixelAreaLevel2 = new StringToDoubleUtil(Database_PixelAreaLevel2).Convert();
			}
			if (Database_PixelAreaLevel3 == "") {
				mDatabase_PixelAreaLevel3 = _standard_pixel_area_level3;
            } else {
				mDatabase_PixelAreaLevel3 = new StringToDoubleUtil(Database_PixelAreaLevel3).Convert();
			}
		}
		private void LaadAutoupdateIn(){
			mAutoupdate_CheckForupdates      = Convert.ToBoolean(GetValue(xpath_Autoupdate_CheckForupdates));
			mAutoupdate_UpdateApp            = GetValue(xpath_Autoupdate_UpdateApp);
			mAutoupdate_UpdateXml            = GetValue(xpath_Autoupdate_UpdateXml);
			mAutoupdate_ProxyServer          = GetValue(xpath_Autoupdate_ProxyServer);
      mAutoupdate_ProcessToKill        = GetValue(xpath_Autoupdate_ProcessToKill);
      mAutoupdate_WhatsChangedDoc      = GetValue(xpath_Autoupdate_WhatsChangedDoc);
      mAutoupdate_AppToRestart         = GetValue(xpath_Autoupdate_AppToRestart);
      string lastSuccessfulUpdate      = GetValue(xpath_Autoupdate_LastSuccessfulUpdate);
			if (lastSuccessfulUpdate != "") {
				// The text must match the pattern exactly; H allows a one-digit hour. On a
				// mismatch TryParseExact sets the field to DateTime.MinValue instead of throwing,
				// while an empty element leaves the field as it was.
				DateTime.TryParseExact(lastSuccessfulUpdate, format_Autoupdate_LastSuccessfulUpdate, CultureInfo.InvariantCulture, DateTimeStyles.None, out mAutoupdate_LastSuccessfulUpdate);
			}    	
		}
		private void LaadBasemapsIn(){
			mBasemaps_Mainfolder = GetValue(xpath_Basemaps_Mainfolder);
			// A folder that Util.CheckIsValidDirectory rejects is taken as relative to the
			// application directory. SaveConfigfile strips that directory again before writing.
			if(!Util.CheckIsValidDirectory(mBasemaps_Mainfolder)){
				mBasemaps_Mainfolder = Util.ApplicationDirectory() + mBasemaps_Mainfolder;
			}
			mBasemaps_List = new List<BaseMap>();
			int nr = 1;
			// Basemaps are numbered from 1 and read until the first number whose name in the
			// current language is empty. So with basemap1, basemap2 and basemap4 only two are
			// loaded, and a basemap lacking a name in this language ends the list.
			string name = GetValue("/settings/basemaps/basemap" + nr.ToString() + "/name_" + mApplication_Language);
			while (name != ""){
				BaseMap b = new BaseMap();
				b.Name = name;
				b.Filepath = GetValue("/settings/basemaps/basemap" + nr.ToString() + "/filepath");
				// A path containing neither ":\" nor a double backslash is taken as relative to
				// the main folder. For example, "roads.shp" becomes the main folder, then a
				// backslash, then "roads.shp".
				if (!b.Filepath.Contains(":\\") && !b.Filepath.Contains("\\\\")) {
					b.Filepath = Util.AppendBackSlash(mBasemaps_Mainfolder) + b.Filepath;
				}
				b.FieldNameContainingLabel = GetValue("/settings/basemaps/basemap" + nr.ToString() + "/field_name_containing_label");
				mBasemaps_List.Add(b);
				nr++;
				name = GetValue("/settings/basemaps/basemap" + nr.ToString() + "/name_" + mApplication_Language);
			}
		}
		private void LaadHetMapRasterIn(){
			string xmin        = GetValue(xpath_Mapraster_XMin);
			string ymin        = GetValue(xpath_Mapraster_YMin);
			string numberOfRows = GetValue(xpath_Mapraster_NumberOfRows);
			string numberOfCols = GetValue(xpath_Mapraster_NumberOfCols);
			string cellSize     = GetValue(xpath_Mapraster_CellSize);

			if (xmin != ""){
				// XMin and YMin are parsed with the invariant culture, so a dot is the decimal
				// separator on any locale. The row, column and cell-size integers use the current
				// culture.
				mMapraster_XMin = Convert.ToDouble(xmin, CultureInfo.InvariantCulture);
			} else {
				mMapraster_XMin = _standard_Mapraster_XMin;
			}
			if (ymin != ""){
				mMapraster_YMin = Convert.ToDouble(ymin, CultureInfo.InvariantCulture);
			} else {
				mMapraster_YMin = _standard_Mapraster_YMin;
			}
			if (numberOfRows != ""){
				mMapraster_NumberOfRows = Convert.ToInt32(numberOfRows);
			} else {
				mMapraster_NumberOfRows = _standard_Mapraster_NumberOfRows;
			}
			if (numberOfCols != ""){
				mMapraster_NumberOfCols = Convert.ToInt32(numberOfCols);
			} else {
				mMapraster_NumberOfCols = _standard_Mapraster_NumberOfCols;
			}
			if (cellSize != "") {
				mMapraster_CellSize = Convert.ToInt32(cellSize);
			} else {
				mMapraster_CellSize = _standard_Mapraster_CellSize;
			}
		}
		private void LaadKostenEnBatenIn(){
			string interestrate = GetValue(xpath_CostBenefit_InterestRate);
			if (interestrate != "") {
				// Uses the invariant culture, as the raster coordinates do; an empty element gives
				// 3.0.
				mCostBenefit_InterestRate = Convert.ToDouble(interestrate, CultureInfo.InvariantCulture);
			} else {
				mCostBenefit_InterestRate = _standard_CostBenefit_InterestRate;
			}
		}
		//-------------- parameter einde ----------------
		public bool SaveConfigfile() {
			// Saves to the path given to the last ReadConfigFile call.
			return SaveConfigfile(mConfigPath);
		}
		public bool SaveConfigfile(string configPath) {
			try{
				// Before any document has been loaded there is nothing to update, so false is
				// returned without writing.
				if (xmlDoc != null && rootNode != null) {
					#region Application
						// Title, website, help URL and contact address have no setters. They are
						// written back as loaded, including a website URL replaced during the
						// read.
						SetValue(xpath_Application_Title, mApplication_Title);
						// Mirrors the load rule, so a language set through the property that is
						// not two characters is saved as the default.
						if (mApplication_Language != "" && mApplication_Language.Length == 2) {
							SetValue(xpath_Application_Language, mApplication_Language.ToLower());
            } else {
							SetValue(xpath_Application_Language, _standard_language);
						}
            SetValue(xpath_Application_WebsiteUrl, mApplication_WebsiteUrl);
            SetValue(xpath_Application_HelpUrl, mApplication_HelpUrl);
            SetValue(xpath_Application_ContactEmail, mApplication_ContactEmail);
            // Booleans are stored as lowercase "true" or "false", which Convert.ToBoolean reads
            // back.
            SetValue(xpath_Application_ScientificVersion, Convert.ToString(mApplication_ScientificVersion).ToLower());					
					#endregion

					#region LogFile
						SetValue(xpath_LogFile_Enabled, Convert.ToString(mLogFile_Enabled).ToLower());
            SetValue(xpath_LogFile_Filepath, mLogFile_Filepath);
            SetValue(xpath_LogFile_DeletePreviousLogfile, Convert.ToString(mLogFile_DeletePreviousLogfile).ToLower());
            SetValue(xpath_LogFile_CreateIPaddressSubfolder, Convert.ToString(mLogFile_CreateIPaddressSubfolder).ToLower());
					#endregion

					#region Database
            SetValue(xpath_Database_Hostname, mDatabase_Hostname);
            SetValue(xpath_Database_Databasename, mDatabase_Databasename);
            // The default port is stored as an empty element, which LaadDatabaseIn turns back into
            // the default.
            if (mDatabase_Port != _standard_database_port) {
							SetValue(xpath_Database_Port, mDatabase_Port.ToString());
            } else {
							SetValue(xpath_Database_Port, "");
						}
            SetValue(xpath_Database_Username, mDatabase_Username);
            SetValue(xpath_Database_Password, mDatabase_Password);
            SetValue(xpath_Database_PixelReferenceYear, mDatabase_PixelReferenceYear.ToString());
            // The pixel areas are formatted with the current culture, while the raster and
            // interest values below use the invariant culture.
            SetValue(xpath_Database_PixelAreaLevel1, mDatabase_PixelAreaLevel1.ToString());
            SetValue(xpath_Database_PixelAreaLevel2, mDatabase_PixelAreaLevel2.ToString());
            SetValue(xpath_Database_PixelAreaLevel3, mDatabase_PixelAreaLevel3.ToString());					
					#endregion

					#region Autoupdate
            SetValue(xpath_Autoupdate_CheckForupdates, Convert.ToString(mAutoupdate_CheckForupdates).ToLower());
            SetValue(xpath_Autoupdate_UpdateApp, mAutoupdate_UpdateApp);
            SetValue(xpath_Autoupdate_UpdateXml, mAutoupdate_UpdateXml);
            SetValue(xpath_Autoupdate_ProxyServer, mAutoupdate_ProxyServer );
            SetValue(xpath_Autoupdate_ProcessToKill, mAutoupdate_ProcessToKill);
            SetValue(xpath_Autoupdate_WhatsChangedDoc, mAutoupdate_WhatsChangedDoc);
            SetValue(xpath_Autoupdate_AppToRestart, mAutoupdate_AppToRestart);
            // Formatted with the same pattern that LaadAutoupdateIn parses, so the value
            // round-trips. A never-set value is written as DateTime.MinValue in that pattern.
            SetValue(xpath_Autoupdate_LastSuccessfulUpdate, mAutoupdate_LastSuccessfulUpdate.ToString(format_Autoupdate_LastSuccessfulUpdate));
					#endregion
              
          #region Basemaps
            // Removing the application directory stores a folder that was made absolute on load as
            // relative again.
            SetValue(xpath_Basemaps_Mainfolder, mBasemaps_Mainfolder.Replace(Util.ApplicationDirectory(), ""));
            // Writes only to basemap elements that already exist, and names go under the current
            // language's element. Each filepath loses the main folder plus backslash, reversing
            // the prefix added on load. A null list throws here, which the catch reports as a
            // failed save.
            for (int i = 1; i <= mBasemaps_List.Count; i++){
              SetValue("/settings/basemaps/basemap" + i.ToString() + "/name_" + mApplication_Language, mBasemaps_List[i-1].Name);
              SetValue("/settings/basemaps/basemap" + i.ToString() + "/filepath", mBasemaps_List[i-1].Filepath.Replace(Util.AppendBackSlash(mBasemaps_Mainfolder), ""));
              SetValue("/settings/basemaps/basemap" + i.ToString() + "/field_name_containing_label", mBasemaps_List[i-1].FieldNameContainingLabel);
            }            
          #endregion

					#region Mapraster
            SetValue(xpath_Mapraster_XMin,        mMapraster_XMin.ToString(CultureInfo.InvariantCulture));
            SetValue(xpath_Mapraster_YMin,        mMapraster_YMin.ToString(CultureInfo.InvariantCulture));
            SetValue(xpath_Mapraster_NumberOfRows, mMapraster_NumberOfRows.ToString());
            SetValue(xpath_Mapraster_NumberOfCols, mMapraster_NumberOfCols.ToString());
            SetValue(xpath_Mapraster_CellSize,     mMapraster_CellSize.ToString());
					#endregion
				
          #region Cost-Benefit
            SetValue(xpath_CostBenefit_InterestRate, mCostBenefit_InterestRate.ToString(CultureInfo.InvariantCulture));
					#endregion
				
					// configPath may differ from the loaded file, and mConfigPath is not changed,
					// so the parameterless overload still targets the original file.
					xmlDoc.Save(configPath);
					return  true;
				}
				return false;
			} catch (Exception ex){
				new B2BMessageBox("Error: probleem met het bewaren van het configuratiebestand '" + configPath + "'." + Environment.NewLine + "Boodschap: " + ex.Message).ToonError();
				return false;
			}
		}
		#region getters en setters
		public string ConfigPath { get { return mConfigPath; } }
		#region Application
      public string Application_Title       { get { return mApplication_Title; } }
		/// <summary>
		/// Setting this after a read changes which name_&lt;code&gt; elements SaveConfigfile writes
		/// the basemap names to.
		/// </summary>
		public string Application_Language { get { return mApplication_Language; } set { mApplication_Language = value; } }
		public string Application_WebsiteUrl   { get { return mApplication_WebsiteUrl; } }
		public string Application_HelpUrl   { get { return mApplication_HelpUrl; } }
		public string Application_ContactEmail {
			get { return mApplication_ContactEmail; }
		}
		public bool Application_ScientificVersion { get { return mApplication_ScientificVersion; } }
		#endregion
    #region LogFile   
			public bool   LogFile_Enabled { get { return mLogFile_Enabled; } set { mLogFile_Enabled = value; } }
			public string LogFile_Filepath { get { return mLogFile_Filepath; } set { mLogFile_Filepath = value; } }
			public bool   LogFile_DeletePreviousLogfile { get { return mLogFile_DeletePreviousLogfile; } set { mLogFile_DeletePreviousLogfile = value; } }
			public bool   LogFile_CreateIPaddressSubfolder { get { return mLogFile_CreateIPaddressSubfolder; } set { mLogFile_CreateIPaddressSubfolder = value; } }
		#endregion
    #region Database
			public string Database_Hostname     { get { return mDatabase_Hostname; } set { mDatabase_Hostname = value; } }
			public string Database_Databasename { get { return mDatabase_Databasename; } set { mDatabase_Databasename = value; } }
			public int    Database_Port         { get { return mDatabase_Port; } set { mDatabase_Port = value; } }
			public string Database_Username     { get { return mDatabase_Username; } set { mDatabase_Username = value; } }
			public string Database_Password     { get { return mDatabase_Password; } set { mDatabase_Password = value; } }
			/// <summary>
			/// Built on each access from the current property values, so changed settings apply
			/// immediately. For example, host "db", port 5439, user "u", password "p" and database
			/// "d" give
			/// Server=db;Port=5439;Uid=u;Password=p;Database=d;Sslmode=Prefer;CommandTimeout=900.
			/// </summary>
			public string Create_Database_ConnectionString { 
				get {
					string connectionstring = "Server=" + Database_Hostname +
											  ";Port=" + Database_Port.ToString() +
											  ";Uid=" + Database_Username +
											  ";Password=" + Database_Password +
											  ";Database=" + Database_Databasename +
											  ";Sslmode=Prefer";
					connectionstring += ";CommandTimeout=" + mCommandTimeout_Sim4Tree.ToString();
					return connectionstring;
	}
			}

			public int    Database_PixelReferenceYear { get { return mDatabase_PixelReferenceYear; } set { mDatabase_PixelReferenceYear = value; } }	
			public double Database_PixelAreaLevel1    {	get { return mDatabase_PixelAreaLevel1; } set { mDatabase_PixelAreaLevel1 = value; } }
			public double Database_PixelAreaLevel2    { get { return mDatabase_PixelAreaLevel2; } set { mDatabase_PixelAreaLevel2 = value; } }
			public double Database_PixelAreaLevel3    { get { return mDatabase_PixelAreaLevel3; } set { mDatabase_PixelAreaLevel3 = value; } }
			/// <summary>
			/// Maps level 1, 2 or 3 to its stored area. Any other level returns int.MinValue as a
			/// double, -2147483648, so callers must check for that value.
			/// </summary>
			public double Database_PixelArea(int level) {
				if (level == 1) {
					return mDatabase_PixelAreaLevel1;
				} else if (level == 2) {
					return mDatabase_PixelAreaLevel2;
				} else if (level == 3) {
					return mDatabase_PixelAreaLevel3;
				} 
				return int.MinValue;
			}
		#endregion
		#region Autoupdate
			public bool Autoupdate_CheckForupdates    { get { return mAutoupdate_CheckForupdates; } set { mAutoupdate_CheckForupdates = value; } }
			public string Autoupdate_UpdateApp        { get { return mAutoupdate_UpdateApp; } set { mAutoupdate_UpdateApp = value; } }
			public string Autoupdate_UpdateXml        { get { return mAutoupdate_UpdateXml; } set { mAutoupdate_UpdateXml = value; } }
			public string Autoupdate_ProxyServer      { get { return mAutoupdate_ProxyServer; } set { mAutoupdate_ProxyServer = value; } }
			public string Autoupdate_ProcessToKill    { get { return mAutoupdate_ProcessToKill; } set { mAutoupdate_ProcessToKill = value; } }
			public string Autoupdate_WhatsChangedDoc  { get { return mAutoupdate_WhatsChangedDoc; } set { mAutoupdate_WhatsChangedDoc = value; } }
			public string Autoupdate_AppToRestart     { get { return mAutoupdate_AppToRestart; } set { mAutoupdate_AppToRestart = value; } }
			public DateTime Autoupdate_LastSuccessfulUpdate { get { return mAutoupdate_LastSuccessfulUpdate; } set { mAutoupdate_LastSuccessfulUpdate = value; } }
		#endregion
    #region Basemaps
			public string Basemaps_Mainfolder { get { return mBasemaps_Mainfolder; } set { mBasemaps_Mainfolder = value; } }
			/// <summary>
			/// Replacing the list changes what SaveConfigfile writes, but entries beyond the
			/// existing basemap elements are not saved.
			/// </summary>
			public List<BaseMap> Basemaps_List { get { return mBasemaps_List; } set { mBasemaps_List = value; } }
		#endregion
		#region Mapraster
    	public double Mapraster_XMin        { get { return mMapraster_XMin; } set { mMapraster_XMin = value; } }
    	public double Mapraster_YMin        { get { return mMapraster_YMin; } set { mMapraster_YMin = value; } }
			/// <summary>
			/// Derived, not stored: the left edge plus cell size times column count. With the
			/// defaults, 22215.44921875 + 100 × 2367 = 258915.44921875; YMax uses the row count the
			/// same way, giving 153112.59375 + 100 × 910 = 244112.59375.
			/// </summary>
			public double Mapraster_XMax        { get { return mMapraster_XMin + mMapraster_CellSize * mMapraster_NumberOfCols; } }
			public double Mapraster_YMax        { get { return mMapraster_YMin + mMapraster_CellSize * mMapraster_NumberOfRows; } }
			public int    Mapraster_NumberOfRows { get { return mMapraster_NumberOfRows; } set { mMapraster_NumberOfRows = value; } }
			public int    Mapraster_NumberOfCols { get { return mMapraster_NumberOfCols; } set { mMapraster_NumberOfCols = value; } }
    	public int    Mapraster_CellSize    { get { return mMapraster_CellSize; } set { mMapraster_CellSize = value; } }
		#endregion
		#region Cost-Benefit
			public double CostBenefit_InterestRate { get { return mCostBenefit_InterestRate; } set { mCostBenefit_InterestRate = value; } }
		#endregion
		#endregion
	}
}
