/*
 * Finds, downloads and installs updates in three steps that share this object's state.
 * CheckForUpdates reads the online configuration through the AutoUpdateOnlineConfig singleton and
 * compares its latest application version with the file version of the local executable. When the
 * online version is newer, it queues the application, database and auto-update zip files, with a
 * description for each. ShowTasks lists those descriptions, Download fetches the queued files into
 * LocalFolder and keeps what it returns in UnzipList, and Unzip extracts that list into the
 * application directory while holding back the auto-update zip. Download and Unzip rely on
 * LocalFolder and the lists that CheckForUpdates fills, so CheckForUpdates must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Util_Library;
using Sim4Tree.Classes.Utils;

namespace Sim4Tree.Classes
{
    public class AutoUpdate
    {
        // ********************************** Fields & Properties *******************************************************
        public int NumberOfUpdatesAvailable { get; private set; }
        /// <summary>
        /// User-facing text for each queued zip, in the same order as DownLoadList; only ShowTasks
        /// reads it.
        /// </summary>
        private List<string> UpdatesAvailableDescriptionList { get; set; }
        private string LocalFolder { get; set; }
        /// <summary>
        /// Zip file names relative to the online download folder; CheckForUpdates fills it and
        /// Download consumes it.
        /// </summary>
        private List<string> DownLoadList { get; set; }
        /// <summary>
        /// File names returned by Download, which Unzip extracts; Unzip may remove the auto-update
        /// entry from this list.
        /// </summary>
        public List<string> UnzipList { get; set; }
        /// <summary>
        /// Set when the auto-update zip was queued, so that Unzip knows to leave it out.
        /// </summary>
        private bool ToDoAutoupdateApplication { get; set; }
        /// <summary>
        /// Created by CheckForUpdates when null; its ApplicationName() supplies the path whose file
        /// version counts as the local version.
        /// </summary>
        public ApplicationFile ApplicationFile { get; set; }

        // ********************************** constructors ***************************************************
        public AutoUpdate()
        {
            UpdatesAvailableDescriptionList = new List<string>();
            LocalFolder = "";
            DownLoadList = new List<string>();
            UnzipList = new List<string>();
            ToDoAutoupdateApplication = false;
            NumberOfUpdatesAvailable = 0;
        }

        // ********************************** Public functions **********************************************

        //-----------------------------------------------------------------------------------------
        // CheckForUpdates
        //-----------------------------------------------------------------------------------------
        // Input:         
        //      - Application folder with executable in root that has a custom namespace Sim4Tree.
        // Functionality: Read the latest version XML config file and build the list of zipfile(s) to download.
        // Output:        Returns true if the online configuration file could be read.
        //-----------------------------------------------------------------------------------------
        public bool CheckForUpdates(bool check_for_exceptions = false)
        {
            try
            {
                if (ApplicationFile == null)
                {
                    ApplicationFile = new ApplicationFile();
                }

                // A false result from reading the online config is turned into an exception below,
                // so every failure path ends in the same catch block and a false return.
                if (AutoUpdateOnlineConfig.Instance.ReadConfigFile(Config.Instance.Autoupdate_UpdateXml, Config.Instance.Autoupdate_ProxyServer))
                {
                    // Check versions and generate list of online files to be downloaded.
                    LocalFolder = Util.ApplicationDirectory() + "AutoUpdate\\";
                    // The local version comes from the executable's file version resource; a
                    // missing or malformed version string makes the Version constructor throw, and
                    // the catch turns that into a false return.
                    System.Version LocalVersion = new System.Version(FileVersionInfo.GetVersionInfo(ApplicationFile.ApplicationName()).FileVersion);
                    if ((AutoUpdateOnlineConfig.Instance.Application_Latest_Version > LocalVersion) && (AutoUpdateOnlineConfig.Instance.Application_Latest_Zipfile != ""))
                    {
                        NumberOfUpdatesAvailable++;
                        UpdatesAvailableDescriptionList.Add("Nieuwe versie " + AutoUpdateOnlineConfig.Instance.Application_Latest_Version.ToString() + " van de Sim4Tree applicatie");
                        DownLoadList.Add(AutoUpdateOnlineConfig.Instance.Application_Latest_Zipfile);
                        // The database and auto-update entries are queued whenever the application
                        // entry is, without comparing their own versions, so one newer application
                        // version yields three downloads and a count of 3.
                        NumberOfUpdatesAvailable++;
                        UpdatesAvailableDescriptionList.Add("Nieuwe versie " + AutoUpdateOnlineConfig.Instance.Database_Latest_Version.ToString() + " van de Sim4Tree database");
                        DownLoadList.Add(AutoUpdateOnlineConfig.Instance.Database_Latest_Zipfile);
                        NumberOfUpdatesAvailable++;
                        UpdatesAvailableDescriptionList.Add("Nieuwe versie " + AutoUpdateOnlineConfig.Instance.Autoupdate_Application_Latest_Version.ToString() + " van de Sim4Tree auto-update");
                        DownLoadList.Add(AutoUpdateOnlineConfig.Instance.Autoupdate_Application_Latest_Zipfile);
                        ToDoAutoupdateApplication = true;
                    }
                    // True means the config was read, not that updates exist;
                    // NumberOfUpdatesAvailable tells the caller whether there is anything to do.
                    return true;
                }
                else
                {
                    // Caught by this method's own catch below.
                    throw new Exception("Probleem met inlezen van online autoupdate configuratiebestand '" + AutoUpdateOnlineConfig.Instance.Url + "'.");
                }
            }
            catch (Exception e)
            {
                // Errors reach the user only when the caller asks for that; otherwise the failure
                // shows only in the return value.
                if (check_for_exceptions)
                {
                    ShowError("Error: probleem bij het zoeken naar updates." + Environment.NewLine + "Indien dit probleem zich herhaalt, zet indien mogelijk de autoupdate-optie af.", e.Message);
                }
                return false;
            }
        }


        //-----------------------------------------------------------------------------------------
        // ShowError
        //-----------------------------------------------------------------------------------------
        // Input: e original error message
        // Functionality: Show an error in the message dialogue.
        // Output: 
        //-----------------------------------------------------------------------------------------
        public void ShowError(string firstline, string e_Message)
        {
            MessageBox.Show(firstline + Environment.NewLine + Environment.NewLine +
                            "Boodschap: " + e_Message, "Sim4Tree Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        //-----------------------------------------------------------------------------------------
        // ShowTasks
        //-----------------------------------------------------------------------------------------
        // Input: listView: The listview with a task list of available updates
        // Functionality: Show the text descriptions of the downloadable update zipfiles.
        // Output: 
        //-----------------------------------------------------------------------------------------
        public void ShowTasks(ListView listView)
        {
            // Clear removes columns as well as items, so repeated calls don't stack columns; the
            // single headerless column is sized just under the control's width.
            listView.Clear();
            listView.View = System.Windows.Forms.View.Details;
            listView.Columns.Add("", (listView.Width - 5));

            foreach (string description in UpdatesAvailableDescriptionList)
            {
                listView.Items.Add(description);
            }
        }



        //-----------------------------------------------------------------------------------------
        // Download
        //-----------------------------------------------------------------------------------------
        // Input:       ProgressBar downloadProgressBar: optional progressbar
        //              Label downloadProgressLabel: optional label
        //
        // Functionality: Download the updates listed in the DonwLoadList.
        // Output:        Returns the number of files to be unzipped for update.
        //-----------------------------------------------------------------------------------------
        public int Download(ProgressBar downloadProgressBar = null, Label downloadProgressLabel = null)
        {
            // The returned list replaces UnzipList outright; the download folder name is trimmed
            // before use, and LocalFolder comes from CheckForUpdates.
            UnzipList = Util.WebDownloadFileList(AutoUpdateOnlineConfig.Instance.Download_Folder.Trim(), 
                                                 LocalFolder, 
                                                 DownLoadList, 
                                                 Config.Instance.Autoupdate_ProxyServer, 
                                                 downloadProgressBar, 
                                                 downloadProgressLabel);
            // Lets the form repaint its progress controls before control returns to the caller.
            System.Windows.Forms.Application.DoEvents();
            return UnzipList.Count;
        }



        //-----------------------------------------------------------------------------------------
        // Unzip
        //-----------------------------------------------------------------------------------------
        // Input: 
        // Functionality: Unzip all downloaded files.
        // Output:        True if succesful.
        //-----------------------------------------------------------------------------------------
        public bool Unzip(ProgressBar unzipProgressBar = null, Label unzipProgressLabel = null, bool check_for_exceptions = false)
        {
            try
            {
                // Both progress controls are optional and each use is guarded, so Unzip also runs
                // without a UI.
                if (unzipProgressBar != null) { unzipProgressBar.Value = 0;}              
                if (unzipProgressLabel != null) {unzipProgressLabel.Text = "";}              
                System.Windows.Forms.Application.DoEvents();

                // Don't unzip the autoupdate application yet.
                if (ToDoAutoupdateApplication)
                {
                    // List.Remove drops the first matching entry and does nothing if that entry is
                    // absent. Example: [app, db, au] becomes [app, db], so the progress maximum
                    // set next is 2.
                    UnzipList.Remove(AutoUpdateOnlineConfig.Instance.Autoupdate_Application_Latest_Zipfile);
                }

                // initialize progress bar and progresslabel        
                if (unzipProgressBar != null) { unzipProgressBar.Maximum = UnzipList.Count;}

                // Unzip the latest Sim4Tree application and database
                foreach (string filename in UnzipList)
                {
                    // Each file is read from LocalFolder and extracted into the application
                    // directory. Empty names, such as a blank database or auto-update zip name
                    // from the config, are skipped but still advance the progress bar, so the bar
                    // still reaches its Maximum.
                    if (filename != "")
                    {
                        if (unzipProgressLabel != null) {unzipProgressLabel.Text = filename;}              
                        System.Windows.Forms.Application.DoEvents();

                        // do the unzipping
                        Zipfile.Instance.UnzipFile(LocalFolder + filename, Util.ApplicationDirectory());
                    }
                    if (unzipProgressBar != null) { unzipProgressBar.Value++; }                  
                    System.Windows.Forms.Application.DoEvents();
                } // end 'foreach'
                // Reached only when every entry has been processed; an exception from any file
                // stops the loop, which leaves earlier files extracted and later ones not.
                return true;
            }
            catch (Exception e)
            {
                if (check_for_exceptions)
                {
                    ShowError("Error: probleem bij het installeren van de updates." + Environment.NewLine + "Indien dit probleem zich herhaalt, zet indien mogelijk de autoupdate-optie af.", e.Message);
                }
                return false;
            }
        }
    }
}
