/*
 * Downloads an XML settings document from a URL, optionally through a proxy, and stores the values
 * it needs. These are the download folder; the latest version and zip file for the application,
 * the database and the updater; and a numbered run of dated support-file sets. One shared instance
 * is exposed through Instance, and ReadConfigFile must succeed before the getters hold useful
 * values. Fields are not reset between reads, so an element missing on a later read leaves its
 * earlier value in place. Support_Files_Delete_Before_DateTime then narrows the support-file sets
 * by date.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Net;
using System.Globalization;
using System.Windows.Forms;

namespace Util_Library
{
    public class AutoUpdateOnlineConfig
    {
        // Attributes
        private string mUrl = "";
        public string Url { get { return mUrl; } }
        private string mDownload_Folder { get; set; } = "";
        public string Download_Folder { get { return mDownload_Folder; } }
        /// <summary>
        /// Set by ReadConfigFile; GetValue needs rootNode, so it can only be used during or after a
        /// read.
        /// </summary>
        private XmlDocument xmlDoc;
        private XmlNode rootNode;
        private const string xpath_Download_Folder = "/settings/download_folder";
        private string mApplication_Latest_Zipfile = "";
        /// <summary>
        /// The only version property with a public setter; it stays null until a read finds
        /// latest_version.
        /// </summary>
        public Version Application_Latest_Version
        {
            get { return mApplication_Latest_Version; }
            set { mApplication_Latest_Version = value; }
        }
        private Version mApplication_Latest_Version { get; set; }
        public string Application_Latest_Zipfile { get { return mApplication_Latest_Zipfile; } }
        /// <summary>
        /// The prefixes end in "/", so appending "latest_version" gives
        /// "/settings/application/latest_version".
        /// </summary>
        private const string xpath_Application = "/settings/application/";
        private string mDatabase_Latest_Zipfile = "";
        private Version mDatabase_Latest_Version;
        public Version Database_Latest_Version { get { return mDatabase_Latest_Version; } }
        public string Database_Latest_Zipfile { get { return mDatabase_Latest_Zipfile; } }
        private const string xpath_Database = "/settings/database/";
        private string mAutoupdate_Application_Latest_Zipfile = "";
        private Version mAutoupdate_Application_Latest_Version;
        public Version Autoupdate_Application_Latest_Version { get { return mAutoupdate_Application_Latest_Version; } }
        public string Autoupdate_Application_Latest_Zipfile { get { return mAutoupdate_Application_Latest_Zipfile; } }
        private const string xpath_Autoupdate_Application = "/settings/autoupdate_application/";
        /// <summary>
        /// The loop appends "/set1/date", giving "/settings/support_files//set1/date"; the "//"
        /// matches set1 at any depth below support_files.
        /// </summary>
        private const string xpath_Support_Files = "/settings/support_files/";
        /// <summary>
        /// Parallel lists in which index i of both belongs to the same set; both are null until a
        /// read reaches the support-file step.
        /// </summary>
        private List<DateTime> mSupport_Files_Date_List = null;
        public List<DateTime> Support_Files_Date_List { get { return (mSupport_Files_Date_List); } }
        private List<string> mSupport_Files_Zipfile_List = null;
        public List<string> Support_Files_Zipfile_List { get { return (mSupport_Files_Zipfile_List); } }

        /// <summary>
        /// Returns the trimmed text of the first match, or "" when nothing matches, so an empty
        /// element and a missing one look the same.
        /// </summary>
        private string GetValue(string xpath)
        {
            if (rootNode.SelectSingleNode(xpath) != null)
            {
                return (rootNode.SelectSingleNode(xpath).InnerText.Trim());
            }
            else
            {
                return ("");
            }
        }
        /// <summary>
        /// Returns false for an empty URL, a missing download_folder or any exception; exceptions
        /// are also shown in a message box.
        /// </summary>
        public bool ReadConfigFile(string url, string proxy = "")
        {
            try
            {
                // A null url throws here and ends in the catch block.
                mUrl = url.Trim();
                if(mUrl != "")
                {
                    // maak de xml hande;
                    xmlDoc = new XmlDocument();
                    xmlDoc.PreserveWhitespace = true;
                    // With no resolver, external resources such as DTDs referenced by the document
                    // are not fetched.
                    xmlDoc.XmlResolver = null;
                    WebClient client = new WebClient();
                    // An empty proxy leaves WebClient on its default proxy settings.
                    if(proxy != "")
                    {
                        client.Proxy = new WebProxy(proxy);
                    }
// Url
                    Stream stream = new MemoryStream(client.DownloadData(mUrl));
                    xmlDoc.Load(stream);
                    rootNode = xmlDoc.DocumentElement;
                    mDownload_Folder = GetValue(xpath_Download_Folder);
                    // download_folder is the only required element; without it the read fails
                    // before any versions are read.
                    if(mDownload_Folder == "")
                    {
                        return(false);
                    }
                    mDownload_Folder = Util.StringAppendIfNotPresentAtTheEnd(mDownload_Folder, @"/");
// application
                    string tmp = GetValue(xpath_Application + "latest_version");
                    if(tmp != "")
                    {
                        // The Version constructor needs at least major.minor: "3.6" parses, "3"
                        // throws, and the exception fails the whole read.
                        mApplication_Latest_Version = new Version(tmp);
                        mApplication_Latest_Zipfile = GetValue(xpath_Application + "latest_zipfile");
                    }
// database
                    tmp = GetValue(xpath_Database + "latest_version");
                    if(tmp != "")
                    {
                        mDatabase_Latest_Version = new Version(tmp);
                        mDatabase_Latest_Zipfile = GetValue(xpath_Database + "latest_zipfile");
                    }
// autoupdate application
                    tmp = GetValue(xpath_Autoupdate_Application + "latest_version");
                    if(tmp != "")
                    {
                        mAutoupdate_Application_Latest_Version = new Version(tmp);
                        mAutoupdate_Application_Latest_Zipfile = GetValue(xpath_Autoupdate_Application + "latest_zipfile");
                    }
// support files
                    mSupport_Files_Date_List = new List<DateTime>();
                    mSupport_Files_Zipfile_List = new List<string>();
                    // Sets are numbered from 1, and the loop stops at the first number whose date
                    // or zipfile is empty, so with set1 and set3 only set1 is read.
                    int cnt = 1;
                    string tmpDate = GetValue(xpath_Support_Files + "/set" + cnt.ToString() + "/date");
                    string tmpZip = GetValue(xpath_Support_Files + "/set" + cnt.ToString() + "/zipfile");
                    while(tmpDate != "" && tmpZip != "")
                    {
                        DateTime dateTime;
                        // A set whose date is not exactly year-month-day in digits is skipped, but
                        // counting continues past it.
                        if(DateTime.TryParseExact(tmpDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
                        {
                            mSupport_Files_Date_List.Add(dateTime);
                            mSupport_Files_Zipfile_List.Add(tmpZip);
                        }
                        cnt++;
                        tmpDate = GetValue(xpath_Support_Files + "/set" + cnt.ToString() + "/date");
                        tmpZip = GetValue(xpath_Support_Files + "/set" + cnt.ToString() + "/zipfile");
                    }
                    return(true);
                }
                else
                {
                    return(false);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem met inlezen van online autoupdate configuratiebestand '" + mUrl + "'." + Environment.NewLine + "Boodschap: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return(false);
            }
        }

        /// <summary>
        /// Removes sets dated strictly before the given time and keeps equal dates; walking
        /// backwards keeps the remaining indexes valid and both lists aligned.
        /// </summary>
        public void Support_Files_Delete_Before_DateTime(DateTime dateTimeToCheck)
        {
            if(mSupport_Files_Date_List != null && mSupport_Files_Date_List.Count > 0)
            {
                // van achteraf naar voren: verwijderen van achteraf
                for(int i = mSupport_Files_Date_List.Count - 1; i > -1; i--)
                {
                    if(mSupport_Files_Date_List[i] < dateTimeToCheck)
                    {
                        mSupport_Files_Date_List.RemoveAt(i);
                        mSupport_Files_Zipfile_List.RemoveAt(i);
                    }
                }
            }
        }
// singleton
        public static AutoUpdateOnlineConfig Instance    // For singleton behavior
        {
            get { return instance; }
            set { instance = value; }
        }
        /// <summary>
        /// Created when the class is first used; the public setter lets callers replace the shared
        /// instance.
        /// </summary>
        private static AutoUpdateOnlineConfig instance = new AutoUpdateOnlineConfig();
    }
}
