/*
 * Holds one shared instance that downloads an XML settings file and exposes the values read from
 * it. ReadConfigFile must be called first: it fetches the file with WebClient, then reads the
 * download folder, the latest version and zip file for the application, the database and the
 * autoupdate application, and the numbered support-file sets. The properties only return what that
 * call stored, with Version values staying null when their element is absent.
 * Support_Files_Delete_Before_DateTime prunes the two support-file lists together.
 */
namespace Util_Library
{
	using System;
	using System.Net;
	using System.IO;
	using System.Xml;
    using Sim4Tree.Classes.Utils.Controls;
	using System.Security.Cryptography.X509Certificates;
	using System.Net.Security;
    using System.Windows.Forms;
    using System.Collections.Generic;

	/// <summary>
	/// Wrapper class for handling reading AutoUpdateOnlineConfig.xml
	/// This is a singleton class.
	/// </summary>	
	public class AutoUpdateOnlineConfig
	{

		// Singleton variable
		private static AutoUpdateOnlineConfig instance = new AutoUpdateOnlineConfig();


		// Protected instance variables
		private string mUrl = "";
		/// <summary>
		/// After a successful read this always ends in "/".
		/// </summary>
		private string mDownload_Folder { get; set; }           = "";
		private Version mApplication_Latest_Version { get; set; }
        private string mApplication_Latest_Zipfile = "";

        private Version mDatabase_Latest_Version;
		private string mDatabase_Latest_Zipfile = "";

		private Version mAutoupdate_Application_Latest_Version;
		private string mAutoupdate_Application_Latest_Zipfile = "";

		/// <summary>
		/// Parallel lists: the same index refers to the same set, and only sets whose date parses
		/// are added.
		/// </summary>
		private List<DateTime> mSupport_Files_Date_List;
		private List<string> mSupport_Files_Zipfile_List;


		// XML handling
		private XmlDocument xmlDoc;
		/// <summary>
		/// Set by ReadConfigFile; GetValue dereferences it, so GetValue works only after a file has
		/// been loaded.
		/// </summary>
		private XmlNode rootNode;

		// Constants that define XPATH expression to the AutoUpdateConfig.xml file
		// --> NEVER change the name of the elements in the xml file --> always add a new element with the new name
		//     e.g. support_files_linux, support_files_standalone, support_files_C34... 
		//     AND NEVER change the structure in the 'support_files' node (including node name of 'support_files' and 'set' and 'date' and 'zipfile'
		private const string xpath_Download_Folder                = "/settings/download_folder";
		
		/// <summary>
		/// The trailing slash is concatenated with element names; the support-file paths below then
		/// contain "//", which XPath treats as a descendant step.
		/// </summary>
		private const string xpath_Application                    = "/settings/application/";
		private const string xpath_Database                       = "/settings/database/";

		private const string xpath_Autoupdate_Application         = "/settings/autoupdate_application/";
		private const string xpath_Support_Files                  = "/settings/support_files/";
    

		/// <summary>
		/// First parameter of function is the url
		/// Second parameter of function is the proxy
		/// 
		/// First call this function to connect to the AutoUpdateOnlineConfig.xml file.
		/// Afterwards you can call the separate properties defined below to fetch all data
		/// </summary>
		/// <param name="url">full url to the AutoUpdateOnlineConfig.xml file</param>
		/// <param name="proxy">optional proxy address</param>
		/// <returns>true if the configuration file was read</returns>
		public bool ReadConfigFile(string url, string proxy = "")
		{
			// Any exception from the download, the XML parse or a Version parse ends here with a
			// message box and false.
			try {
				mUrl = url.Trim();

				if (!String.IsNullOrEmpty(mUrl))
				{
					xmlDoc = new XmlDocument();
					xmlDoc.PreserveWhitespace = true;
					// With no resolver, external DTDs and entities referenced by the file are not
					// fetched.
					xmlDoc.XmlResolver = null;

					// This sets the protocol for the whole process, not only for this download.
					ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

					WebClient webClient = new WebClient();
                    if (proxy != "")
                    {
                        webClient.Proxy = new WebProxy(proxy);
                    }
					
					// The whole response is held in memory before parsing.
					Stream instr = new MemoryStream(webClient.DownloadData(mUrl));
					xmlDoc.Load(instr);

					rootNode = xmlDoc.DocumentElement;

					mDownload_Folder = GetValue(xpath_Download_Folder);
					// A missing or empty download folder returns false before any version is read,
					// so those fields keep the values from any earlier call.
					if (mDownload_Folder == "")
						return false;
					else
						mDownload_Folder = Util.StringAppendIfNotPresentAtTheEnd(mDownload_Folder, "/");

					string application_latest_version = GetValue(xpath_Application + "latest_version");
					if (application_latest_version != "")
					{
						// A malformed version string throws here and is handled by the catch.
						mApplication_Latest_Version = new Version(application_latest_version);
						mApplication_Latest_Zipfile = GetValue(xpath_Application + "latest_zipfile");
					}

                    string database_version = GetValue(xpath_Database + "latest_version");
					if (database_version != "")
					{
						mDatabase_Latest_Version = new Version(database_version);
						mDatabase_Latest_Zipfile = GetValue(xpath_Database + "latest_zipfile");
					}

                   string support_autoupateversion = GetValue(xpath_Autoupdate_Application + "latest_version");
                   if (support_autoupateversion != "")
                   {
                        mAutoupdate_Application_Latest_Version = new Version(support_autoupateversion);
                        mAutoupdate_Application_Latest_Zipfile = GetValue(xpath_Autoupdate_Application + "latest_zipfile");
                    }

					mSupport_Files_Date_List    = new List<DateTime>();
					mSupport_Files_Zipfile_List = new List<string>();

					// Reads set1, set2 and so on, and stops at the first set missing either a date
					// or a zipfile. A set whose date is not in yyyy-MM-dd form is skipped, but the
					// loop continues to the next number.
					int intIndex = 1;
					string datestr = GetValue(xpath_Support_Files + "/set" + intIndex.ToString() + "/date");
					string zipstr  = GetValue(xpath_Support_Files + "/set" + intIndex.ToString() + "/zipfile");
					while ((datestr != "") && (zipstr != ""))
					{
						DateTime date;
						if (DateTime.TryParseExact(datestr, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
						{
							mSupport_Files_Date_List.Add(date);
							mSupport_Files_Zipfile_List.Add(zipstr);
						}

						intIndex++;
						datestr = GetValue(xpath_Support_Files + "/set" + intIndex.ToString() + "/date");
						zipstr  = GetValue(xpath_Support_Files + "/set" + intIndex.ToString() + "/zipfile");
					}
						
					return true;
				}
				return false;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error: probleem met inlezen van online autoupdate configuratiebestand '" + mUrl + "'." + System.Environment.NewLine +
								"Boodschap: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Returns the trimmed text of the first matching node, or "" when no node matches.
		/// </summary>
		private string GetValue(string xpath)
		{
			if (rootNode.SelectSingleNode(xpath) != null)
			{
				return rootNode.SelectSingleNode(xpath).InnerText.Trim();
			}

			return "";
		}

		private bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
		{

			// Accepts the certificate only when there are no policy errors; otherwise it shows the
			// subject and the errors, then rejects it.
			if (error == SslPolicyErrors.None)
			{
				return true;
			}

			string str = string.Format("X509Certificate [{0}] Policy Error: '{1}'",
				cert.Subject,
				error.ToString());

			var ab2bMessage = new B2BMessageBox(str);
			ab2bMessage.ToonError();

			return false;
		}


		/// <summary>
		/// The setter lets callers replace the shared instance.
		/// </summary>
		public static AutoUpdateOnlineConfig Instance {
			get {
				return instance;
			}

			set {
				instance = value;
			}
		}


		public string Url
		{
			get {
				return mUrl;
			}
		}

		public string Download_Folder
		{
			get {
				return mDownload_Folder;
			}
		}

		public Version Application_Latest_Version
		{
			get {
				return mApplication_Latest_Version;
			}
			set {
				mApplication_Latest_Version = value;
			}
		}

		public string Application_Latest_Zipfile
		{
			get {
				return mApplication_Latest_Zipfile;
			}
		}

        public Version Database_Latest_Version
		{
			get {
				return mDatabase_Latest_Version;
			}
		}

		public string Database_Latest_Zipfile
		{
			get {
				return mDatabase_Latest_Zipfile;
			}
		}

        public Version Autoupdate_Application_Latest_Version
        {
            get
            {
                return mAutoupdate_Application_Latest_Version;
            }
        }

        public string Autoupdate_Application_Latest_Zipfile
        {
            get
            {
                return mAutoupdate_Application_Latest_Zipfile;
            }
        }

        public List<DateTime> Support_Files_Date_List
		{
			get {
				return mSupport_Files_Date_List;
			}
		}

		public List<string> Support_Files_Zipfile_List
		{
			get {
				return mSupport_Files_Zipfile_List;
			}
		}

		// Verwijdert supportfiles met een datum vóór dateTimeToCheck
		public void Support_Files_Delete_Before_DateTime(DateTime dateTimeToCheck)
		{
			// Loops backwards so that RemoveAt does not shift entries not yet visited, and removes
			// from both lists at the same index to keep them aligned. Dates equal to
			// dateTimeToCheck are kept.
			if ((mSupport_Files_Date_List != null) && (mSupport_Files_Date_List.Count > 0))
			{
				for (int i = mSupport_Files_Date_List.Count - 1; i > -1; i--)
				{
					if (mSupport_Files_Date_List[i] < dateTimeToCheck)
					{
						mSupport_Files_Date_List.RemoveAt(i);
						mSupport_Files_Zipfile_List.RemoveAt(i);
					}
				}
			}
		}

	}

}
