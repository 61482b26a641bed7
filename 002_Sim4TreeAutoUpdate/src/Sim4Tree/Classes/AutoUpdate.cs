/*
 * Checks an online update configuration against the running executable's file version, downloads
 * the queued zip files into an AutoUpdate subfolder and extracts them over the application
 * directory. The calls must run in order: CheckForUpdates fills LocalFolder, the description list
 * and DownLoadList; ShowTasks displays the descriptions; Download replaces UnzipList with what it
 * fetched; Unzip extracts that list. Errors in checking and unzipping become a false result, with
 * an optional message box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using Util_Library;

namespace Sim4Tree.Classes
{
    public class AutoUpdate
    {
        /// <summary>
        /// Goes up by three on each check that finds a newer application; nothing clears the lists,
        /// so a second positive check adds three more entries.
        /// </summary>
        public int NumberOfUpdatesAvailable { get; private set; } = 0;
        private List<string> UpdatesAvailableDescriptionList { get; set; }
        private string LocalFolder { get; set; }
        private List<string> DownLoadList { get; set; }
        public List<string> UnzipList { get; set; }
        /// <summary>
        /// Set when the updater zip was queued, so that Unzip leaves that zip in the download
        /// folder.
        /// </summary>
        private bool ToDoAutoupdateApplication { get; set; }
        public Utils.ApplicationFile ApplicationFile { get; set; }

        public AutoUpdate()
        {
            this.UpdatesAvailableDescriptionList = new List<string>();
            this.LocalFolder = "";
            this.DownLoadList = new List<string>();
            this.UnzipList = new List<string>();
            this.ToDoAutoupdateApplication = false;
            this.NumberOfUpdatesAvailable = 0;
        }

        /// <summary>
        /// Returns true whenever the online configuration could be read, even if no update was
        /// queued; callers check NumberOfUpdatesAvailable for that.
        /// </summary>
        public bool CheckForUpdates(bool check_for_exceptions = false)
        {
            try
            {
                if (this.ApplicationFile == null)
                    this.ApplicationFile = new Utils.ApplicationFile();
                if (AutoUpdateOnlineConfig.Instance.ReadConfigFile(Config.Instance.Autoupdate_UpdateXml, Config.Instance.Autoupdate_ProxyServer))
                {
                    this.LocalFolder = Util.ApplicationDirectory() + "AutoUpdate\\";
                    string AssemblyName = this.ApplicationFile.ApplicationName();
                    string version = FileVersionInfo.GetVersionInfo(AssemblyName).FileVersion;
                    Version currentversion = new Version(version);

                    if (AutoUpdateOnlineConfig.Instance.Application_Latest_Version > currentversion &&    // NUR WANN ER EEN APPLICATION ZIPFILE IS (IN GEVAL DE LAATSTE VERSIE ENKEL EEN NIEUWE DATABASE BEVAT, WORDT ER GEEN AUTOUPDATE DOORGEVOERD)
                        AutoUpdateOnlineConfig.Instance.Application_Latest_Zipfile != "")
                    {
                        NumberOfUpdatesAvailable++;
                        UpdatesAvailableDescriptionList.Add("Nieuwe versie " + AutoUpdateOnlineConfig.Instance.Application_Latest_Version.ToString() + " van de Sim4Tree applicatie");
                        DownLoadList.Add(AutoUpdateOnlineConfig.Instance.Application_Latest_Zipfile);

                        NumberOfUpdatesAvailable++;
                        UpdatesAvailableDescriptionList.Add("Nieuwe versie " + AutoUpdateOnlineConfig.Instance.Database_Latest_Version.ToString() + " van de Sim4Tree database");
                        DownLoadList.Add(AutoUpdateOnlineConfig.Instance.Database_Latest_Zipfile);

                        NumberOfUpdatesAvailable++;
                        UpdatesAvailableDescriptionList.Add("Nieuwe versie " + AutoUpdateOnlineConfig.Instance.Autoupdate_Application_Latest_Version.ToString() + " van de Sim4Tree auto-update");
                        DownLoadList.Add(AutoUpdateOnlineConfig.Instance.Autoupdate_Application_Latest_Zipfile);

                        this.ToDoAutoupdateApplication = true;

                    }

                    // True here means only that the configuration was read.
                    return true;
                }
                else
                    throw new Exception("Probleem met inlezen van online autoupdate configuratiebestand '" + AutoUpdateOnlineConfig.Instance.Url + "'.");
            }
            catch (Exception ex)
            {
                // Without this flag the failure stays silent and only the false result reports it.
                if (check_for_exceptions)
                    this.ShowError("Error: probleem bij het zoeken naar updates."+ Environment.NewLine + "Indien dit probleem zich herhaalt, zet indien mogelijk de autoupdate-optie af.", ex.Message);
                return false;
            }
        }

        public void ShowError(string firstline, string e_Message)
        {
            System.Windows.Forms.MessageBox.Show(firstline + Environment.NewLine + Environment.NewLine + 
                "Boodschap: "+ e_Message, "Sim4Tree Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// Clearing removes the columns too, so one headerless column is added again, 5 pixels
        /// narrower than the control.
        /// </summary>
        public void ShowTasks(ListView listView)
        {
            listView.Clear();
            listView.View = View.Details;
            listView.Columns.Add("", listView.Width - 5);

            foreach (string str in this.UpdatesAvailableDescriptionList)
            {
                listView.Items.Add(str);
            }
        }

        /// <summary>
        /// LocalFolder is set only by CheckForUpdates, so that call must come first; the list
        /// returned for the named files replaces UnzipList, and its count is the result.
        /// </summary>
        public int Download(ProgressBar downloadProgressBar = null, Label downloadProgressLabel = null)
        {
            this.UnzipList = Util.WebDownloadFileList(AutoUpdateOnlineConfig.Instance.Download_Folder.Trim(), this.LocalFolder, this.DownLoadList, Config.Instance.Autoupdate_ProxyServer, downloadProgressBar, downloadProgressLabel);
            Application.DoEvents();
            return this.UnzipList.Count;
        }

        public bool Unzip(ProgressBar unzipProgressBar = null, Label unzipProgressLabel = null, bool check_for_exceptions = false)
        {
            try
            {
                if (unzipProgressBar != null)
                {
                    unzipProgressBar.Value = 0;
                }
                if (unzipProgressLabel != null)
                {
                    unzipProgressLabel.Text = "";
                }
                Application.DoEvents();


                // List.Remove drops only the first matching name; it runs before the bar's Maximum
                // is set, so the bar counts just the zips that will be extracted.
                if (this.ToDoAutoupdateApplication)
                    this.UnzipList.Remove(AutoUpdateOnlineConfig.Instance.Autoupdate_Application_Latest_Zipfile); // de laatste zipfile moet nog niet geupdate worden. (omdat Sim4Tree.EXE nog bezig is)

                if (unzipProgressBar != null)
                    unzipProgressBar.Maximum = this.UnzipList.Count;

                // An empty name, such as an empty database zip, is skipped but still advances the
                // bar, so Value ends at Maximum.
                foreach (string zipfile in this.UnzipList)
                {
                    if (zipfile != "")
                    {
                        if (unzipProgressLabel != null)
                        {
                            unzipProgressLabel.Text = zipfile;
                        }
                        Application.DoEvents();

                        Util_Library.Zipfile.Instance.UnzipFile(this.LocalFolder + zipfile, Util.ApplicationDirectory());
                    }
                    if (unzipProgressBar != null)
                        unzipProgressBar.Value++;

                    Application.DoEvents();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (check_for_exceptions)
                    this.ShowError("Error: probleem bij het installeren van de updates." + Environment.NewLine + "Indien dit probleem zich herhaalt, zet indien mogelijk de autoupdate-optie af.", ex.Message);
                return false;
            }
        }


    }
}
