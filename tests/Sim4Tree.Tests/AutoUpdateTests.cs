/*
 * Drives the updater form and the main program's update checks against a local python3
 * http.server, from the first search to the restart. The constructor picks a free port, points the
 * config at it and writes two small shell scripts under the updater's and the program's names.
 * Each script writes its own word to gestart.txt, so a test can tell which one was started. Server
 * writes the update.xml and files a test asks for and starts the server. Wait pumps the WinForms
 * message loop while it polls, so form events run on the test thread. Dispose stops the server,
 * deletes what the jobs wrote, restores config.xml and reopens the database connection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Sim4Tree_AutoUpdate;
using Util_Library;
using Xunit;
using static Sim4Tree.Tests.DatabaseFixture;

namespace Sim4Tree.Tests
{
    /// <summary>
    /// The updater (frmAutoUpdate) and the update checks of the main program, against python3's http.server
    /// over a folder that each test fills. The updater and the restarted program are small scripts in the
    /// test folder; config.xml and the files the jobs write there are put back afterwards.
    /// </summary>
    [Collection("Database")]
    public class AutoUpdateTests : IDisposable
    {
        /// <summary>
        /// Read once per test instance, so Dispose can write back the config exactly as it was
        /// before the test changed it.
        /// </summary>
        private readonly string mConfigXml = File.ReadAllText(Dir + "config.xml");
        /// <summary>
        /// A fresh folder per instance; the "N" format gives a GUID with no dashes, so the folder
        /// name stays one plain word.
        /// </summary>
        private readonly string mServerDir = Path.Combine(Path.GetTempPath(), "sim4tree_update_" + Guid.NewGuid().ToString("N"));
        // The auto-update entry is the updater program itself (config autoupdate/updateapp), downloaded as is.
        private readonly string[] mZips = { "Sim4Tree_App_v4_3.zip", "Sim4Tree_DB_v4_3.zip", "Nep_AutoUpdate.exe" };
        /// <summary>
        /// A port the system had free at construction time; update.xml and the download folder both
        /// point to it.
        /// </summary>
        private readonly int mPort;
        /// <summary>
        /// Stays null in tests that never call Server, and Dispose only kills a server that was
        /// started.
        /// </summary>
        private Process mServer;

        public AutoUpdateTests()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped again at
            // once so python can bind that same port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            mPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Directory.CreateDirectory(mServerDir);
            // From here on the updater and the welcome screen read their update.xml from the local
            // server.
            Config.Instance.Autoupdate_UpdateXml = "http://127.0.0.1:" + mPort + "/update.xml";
            Config.Instance.Autoupdate_UpdateApp = "Nep_AutoUpdate.exe";
            Config.Instance.Autoupdate_AppToRestart = "Nep_Sim4Tree.exe";
            Config.Instance.Autoupdate_ProcessToKill = "Nep_Sim4Tree";
            // Off by default, so the welcome screens in other tests skip the online check; the
            // tests that need it switch it on.
            Config.Instance.Autoupdate_CheckForupdates = false;
            // The scripts run under the names the config gives, so starting "the updater" or "the
            // program" leaves a recognisable word in gestart.txt.
            Script("Nep_AutoUpdate.exe", "echo updatetool > gestart.txt");
            Script("Nep_Sim4Tree.exe", "echo sim4tree > gestart.txt");
        }

        public void Dispose()
        {
            // The server is stopped before its folder is deleted, and WaitForExit makes sure the
            // process is gone first.
            if (mServer != null) { mServer.Kill(); mServer.WaitForExit(); }
            Directory.Delete(mServerDir, true);
            if (Directory.Exists(Dir + "AutoUpdate")) Directory.Delete(Dir + "AutoUpdate", true);
            // The files the tests leave behind: the text file extracted from each zip, both
            // scripts, the copied sleep binary, the start marker and the database backup file.
            foreach (string file in mZips.Select(z => z + ".txt").Concat(new[] { "Nep_AutoUpdate.exe", "Nep_Sim4Tree.exe", "Nep_Sim4Tree", "gestart.txt", "Backup_Database_Sim4Tree_v2_6.backup" }))
                File.Delete(Dir + file);
            File.WriteAllText(Dir + "config.xml", mConfigXml);
            // Rereads the restored file, because the tests changed Config.Instance directly.
            Config.Instance.ReadConfigFile();
            // Some tests let the program close the database connection as it exits; it is reopened
            // here for the rest of the collection.
            if (DataUtil.Instance.Connection.State != System.Data.ConnectionState.Open)
                Assert.True(DataUtil.Instance.OpenConnection(Config.Instance.Create_Database_ConnectionString));
        }

        /// <summary>Serves update.xml with this application (and database) version and, if asked, the two zips (each holds "zipname.txt") and the new updater.</summary>
        private void Server(string applicationVersion, bool zips = true, string databaseVersion = "4.3")
        {
            // The download folder is the server root, so every latest_zipfile resolves to a file
            // in mServerDir. Only the application and database versions vary per test; the updater
            // entry always offers version 1.2.
            File.WriteAllText(mServerDir + "/update.xml", "<settings><download_folder>http://127.0.0.1:" + mPort + "</download_folder>" +
                "<application><latest_version>" + applicationVersion + "</latest_version><latest_zipfile>" + mZips[0] + "</latest_zipfile></application>" +
                "<database><latest_version>" + databaseVersion + "</latest_version><latest_zipfile>" + mZips[1] + "</latest_zipfile></database>" +
                "<autoupdate_application><latest_version>1.2</latest_version><latest_zipfile>" + mZips[2] + "</latest_zipfile></autoupdate_application></settings>");
            // The updater entry is downloaded as a file and not unzipped, so plain text is enough
            // to recognise it after it has been copied into place.
            if (zips) File.WriteAllText(mServerDir + "/" + mZips[2], "nieuwe updatetool");
            // With zips false only update.xml is served, so every download fails while the search
            // still finds the updates.
            foreach (string zip in zips ? mZips.Take(2) : new string[0])
            {
                // Each zip packs a folder named zip + "_inhoud" that holds one file named zip +
                // ".txt". Once the application zip is extracted, that file appears in Dir.
                string content = Directory.CreateDirectory(mServerDir + "/" + zip + "_inhoud").FullName;
                File.WriteAllText(content + "/" + zip + ".txt", zip);
                new FastZip().CreateZip(mServerDir + "/" + zip, content, false, "");
            }
            // Output is redirected so the server's request log stays out of the test output.
            mServer = Process.Start(new ProcessStartInfo("python3", "-m http.server " + mPort + " --bind 127.0.0.1 --directory " + mServerDir) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // The server starts asynchronously; the first download must not be tried until a TCP
            // connect succeeds.
            Wait(() => { try { new TcpClient("127.0.0.1", mPort).Close(); return true; } catch (SocketException) { return false; } });
        }

        private static void Script(string name, string command)
        {
            // The shebang lets Process.Start run the file directly, as it would run an executable.
            File.WriteAllText(Dir + name, "#!/bin/sh\n" + command + "\n");
            DatabaseFixture.Run("chmod", "+x " + name);
        }

        private static bool Wait(Func<bool> condition)
        {
            // At most 200 rounds of 50 ms, about 10 seconds. DoEvents in each round lets Shown
            // handlers, clicks and dialogs run on this thread.
            for (int i = 0; i < 200 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            // The condition is checked once more after the loop, so the caller can assert on the
            // result.
            return condition();
        }


        /// <summary>Shows the updater and waits until its Shown handler has searched for updates.</summary>
        private static frmAutoUpdate Updater()
        {
            frmAutoUpdate form = new frmAutoUpdate();
            form.Show();
            Label status = Get<Label>(form, "uxStatusLabel");
            // The label first shows one of these two texts. Any other text means the search has
            // ended, whether it succeeded or failed.
            Assert.True(Wait(() => status.Text != "Status: OK" && status.Text != "Zoeken naar updates..."));
            return form;
        }

        [Theory]
        [InlineData("4.3.0.0", "Updates gevonden: 3 update(s) beschikbaar", 3)]
        [InlineData("4.2.0.0", "Geen nieuwe updates beschikbaar.", 0)]
        [InlineData(null, "Zoeken naar updates mislukt!", 0)]
        public void Updater_ZoektUpdates(string serverVersion, string status, int tasks)
        {
            if (serverVersion != null) Server(serverVersion);
            using (Dialogs dialogs = new Dialogs())
            using (frmAutoUpdate form = Updater())
            {
                Assert.Equal(status, Get<Label>(form, "uxStatusLabel").Text);
                Assert.Equal(tasks, Get<ListView>(form, "uxUpdateTaksListView").Items.Count);
                Assert.Equal(tasks > 0, Get<Button>(form, "uxDownloadAndInstallButton").Enabled);
                // Only the failed search shows a dialog; the other two report through the status
                // label alone.
                Assert.Equal(serverVersion == null ? 1 : 0, dialogs.Seen.Count);
            }
        }

        [Fact]
        public void Updater_DownloadEnInstalleer()
        {
            Server("4.3.0.0");
            File.Copy("/bin/sleep", Dir + "Nep_Sim4Tree", true);
            Process running = Process.Start(Dir + "Nep_Sim4Tree", "60");
            using (frmAutoUpdate form = Updater())
            {
                Get<Button>(form, "uxDownloadAndInstallButton").PerformClick();

                Assert.Equal("Updates geïnstalleerd!", Get<Label>(form, "uxStatusLabel").Text);
            }
            Assert.True(running.HasExited);
            // All three downloads land in AutoUpdate, in the order of mZips.
            Assert.Equal(mZips, mZips.Where(z => File.Exists(Dir + "AutoUpdate/" + z)));
            Assert.True(File.Exists(Dir + mZips[0] + ".txt"));
            // A successful install stamps today's date into config.xml.
            Assert.Contains("<last_successful_update>" + DateTime.Now.ToString("yyyy-MM-dd"), File.ReadAllText(Dir + "config.xml"));

            // The next start of the program puts the new updater in place of the old one.
            using (new Dialogs())
            using (frmWelkom welkom = new frmWelkom())
            {
                welkom.Show();
                Application.DoEvents();
            }
            Assert.Equal("nieuwe updatetool", File.ReadAllText(Dir + "Nep_AutoUpdate.exe"));
            Assert.Empty(Directory.GetFiles(Dir + "AutoUpdate", "*.exe"));
        }

        [Fact]
        public void Updater_ZipsOntbrekenOpServer_NietsGedownload()
        {
            // No zips and no updater on the server, so every download of the three tasks fails.
            Server("4.3.0.0", false);
            using (frmAutoUpdate form = Updater())
            {
                Get<Button>(form, "uxDownloadAndInstallButton").PerformClick();

                Assert.Equal("Mislukt: 0 bestanden gedownload", Get<Label>(form, "uxStatusLabel").Text);
            }
            // A failed download leaves nothing behind in AutoUpdate.
            Assert.Empty(Directory.GetFiles(Dir + "AutoUpdate"));
        }

        [Fact]
        public void Updater_Heropstarten_StartProgrammaEnSluit()
        {
            // With no update found, the form offers to restart the program through its link.
            Server("4.2.0.0");
            using (frmAutoUpdate form = Updater())
            {
                LinkLabel link = Get<LinkLabel>(form, "uxAppToRestartLinkLabel");
                Assert.True(link.Visible);

                Raise(link, "OnClick");

                Assert.True(form.IsDisposed);
            }
            // The script writes the word asynchronously once it has started, so the test polls for
            // it.
            Assert.True(Wait(() => File.Exists(Dir + "gestart.txt")));
            Assert.Equal("sim4tree", File.ReadAllText(Dir + "gestart.txt").Trim());
        }

        [Fact]
        public void Updater_KlikOpAfbeelding_OpentWhatsChangedDoc()
        {
            Server("4.2.0.0");
            // The "document" is the program's script, so opening it leaves the word "sim4tree" in
            // gestart.txt. Seeing that file proves the document was opened.
            Config.Instance.Autoupdate_WhatsChangedDoc = "Nep_Sim4Tree.exe";
            using (frmAutoUpdate form = Updater())
            {
                Raise(Get<PictureBox>(form, "uxAutoUpdatePictureBox"), "OnClick");
            }
            Assert.True(Wait(() => File.Exists(Dir + "gestart.txt")));
        }

        /// <summary>
        /// Welcome screen with check_for_updates: the database check finds no backup file and does nothing,
        /// the application check offers the updater, Yes starts it and ends the program; the new updater
        /// waiting in AutoUpdate\ then replaces the old one.
        /// </summary>
        [Fact]
        public void Welkom_NieuwereVersie_StartUpdatetool()
        {
            Server("4.3.0.0");
            Config.Instance.Autoupdate_CheckForupdates = true;
            Directory.CreateDirectory(Dir + "AutoUpdate");
            File.WriteAllText(Dir + "AutoUpdate/Nep_AutoUpdate.exe", "nieuwe updatetool");
            // Only the question that starts the updater gets Yes; every other dialog is cancelled.
            using (Dialogs dialogs = new Dialogs(f => Dialogs.Text(f).Contains("Updatetool Opstarten?") ? DialogResult.Yes : DialogResult.Cancel))
            {
                // Not in a using block: the form must dispose itself when it ends the program, and
                // Wait checks for that.
                frmWelkom form = new frmWelkom();
                form.Show();

                Assert.True(Wait(() => form.IsDisposed));
                Assert.StartsWith("3 update(s) voor Sim4Tree gevonden.", dialogs.Seen[0]);
                // No backup file exists in this test, so the database check stays silent.
                Assert.DoesNotContain("Update van de Sim4Tree database", dialogs.All);
            }
            Assert.True(Wait(() => File.Exists(Dir + "gestart.txt")));
            Assert.Equal("updatetool", File.ReadAllText(Dir + "gestart.txt").Trim());
            // The copy waiting in AutoUpdate has replaced the old updater script, and AutoUpdate
            // is empty afterwards.
            Assert.Equal("nieuwe updatetool", File.ReadAllText(Dir + "Nep_AutoUpdate.exe"));
            Assert.Empty(Directory.GetFiles(Dir + "AutoUpdate"));
            // The program closes the database connection before it starts the updater; Dispose
            // opens it again.
            Assert.NotEqual(System.Data.ConnectionState.Open, DataUtil.Instance.Connection.State);
        }

        /// <summary>The welcome screen offers the database backup of the expected version only when the online database is newer than the local one (4.2), whatever the application version.</summary>
        [Theory]
        [InlineData("4.2", false)]
        [InlineData("4.3", true)]
        public void Welkom_DatabaseUpdate_AlleenBijEenNieuwereDatabase(string databaseVersion, bool aangeboden)
        {
            // No zips are needed, because only the offers are checked and every dialog is
            // cancelled.
            Server("4.3.0.0", false, databaseVersion);
            Config.Instance.Autoupdate_CheckForupdates = true;
            // A backup file named with the expected version, so the database check has something
            // to offer.
            File.WriteAllText(Dir + "Backup_Database_Sim4Tree_v2_6.backup", "");
            using (Dialogs dialogs = new Dialogs(f => DialogResult.Cancel))
            using (frmWelkom form = new frmWelkom())
            {
                form.Show();

                // The application check's message ends with "gevonden.", and the database check's
                // message would come before it.
                Assert.True(Wait(() => dialogs.All.Contains("gevonden.")));
                Assert.Equal(aangeboden, dialogs.All.Contains("Update van de Sim4Tree database gevonden (versie 2.6)."));
            }
        }

        [Fact]
        public void Extra_UpdateSoftware_StartUpdatetoolEnSluitAf()
        {
            // No Show and no using block: clicking the menu item closes the form itself.
            frmWelkom form = new frmWelkom();

            Get<ToolStripMenuItem>(form, "uxUpdateSoftwareToolStripMenuItem").PerformClick();

            Assert.True(Wait(() => File.Exists(Dir + "gestart.txt")));
            Assert.True(form.IsDisposed);
            Assert.NotEqual(System.Data.ConnectionState.Open, DataUtil.Instance.Connection.State);
        }

        [Fact]
        public void Extra_UpdateSoftware_ZonderUpdatetool_ToontFout()
        {
            // A name with no file behind it, so the menu item reports an error instead of starting
            // anything.
            Config.Instance.Autoupdate_UpdateApp = "Bestaat_Niet.exe";
            using (Dialogs dialogs = new Dialogs())
            using (frmWelkom form = new frmWelkom())
            {
                Get<ToolStripMenuItem>(form, "uxUpdateSoftwareToolStripMenuItem").PerformClick();

                Assert.StartsWith("De update-applicatie '" + Dir + "Bestaat_Niet.exe' bestaat niet.", dialogs.Seen.Single());
                // After the error the program keeps running.
                Assert.False(form.IsDisposed);
            }
        }
    }
}
