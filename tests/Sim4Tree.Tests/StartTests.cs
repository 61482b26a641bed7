using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Util_Library;
using Xunit;
using static Sim4Tree.Tests.DatabaseFixture;

namespace Sim4Tree.Tests
{
    /// <summary>The program's start: Program.Main, the migration scripts, the welcome screen and the registration.</summary>
    [Collection("Database")]
    public class StartTests
    {
        [Fact]
        public void Start_ReachesTheWelcomeForm_AndAFirstUserIsAskedToRegister()
        {
            DataUtil.Instance.ExecuteSimpleDelete("delete from registraties");
            // Program.Main runs its splash on a second UI thread and ends in Application.Run, so it runs as the
            // program itself; its windows are read from the X server.
            Process program = Process.Start(new ProcessStartInfo("mono", "Sim4Tree.exe") { WorkingDirectory = DatabaseFixture.Dir, UseShellExecute = false });
            try
            {
                string windows = "";
                for (int i = 0; i < 120 && !windows.Contains("\"Registratie module\""); i++)
                {
                    Thread.Sleep(500);
                    // A window that closes while xwininfo walks the tree fails that walk; the next one is taken.
                    try { windows = DatabaseFixture.Run("xwininfo", "-root -tree"); }
                    catch (Xunit.Sdk.TrueException) { }
                }
                Assert.Contains("\"Registratie module\"", windows);
                Assert.Contains("\"Sim4Tree versie " + Util.ApplicationProductVersion() + "\"", windows);
            }
            finally
            {
                program.Kill();
            }
        }

        [Fact]
        public void Afsluiten_OnTheWelcomeForm_EndsTheProgram()
        {
            // A registered user: no registration dialog before the welcome form.
            DataUtil.Instance.ExecuteSimpleDelete("delete from registraties");
            DataUtil.Instance.ExecuteSimpleInsert("insert into registraties (naam, voornaam, email, opmerking, eerstekeer, voorwaarden, geregistreerd) values ('', '', '', '', false, false, false)");
            Process program = Process.Start(new ProcessStartInfo("mono", "Sim4Tree.exe") { WorkingDirectory = DatabaseFixture.Dir, UseShellExecute = false });
            try
            {
                // Its welcome window is the one shown (this test process keeps hidden ones of the same name).
                string welkom = "search --onlyvisible --name \"^Sim4Tree versie " + Util.ApplicationProductVersion() + "$\"";
                bool getoond = false;
                for (int i = 0; i < 120 && !getoond; i++)
                {
                    Thread.Sleep(500);
                    try { DatabaseFixture.Run("xdotool", welkom); getoond = true; }
                    catch (Xunit.Sdk.TrueException) { }
                }
                Assert.True(getoond);
                Thread.Sleep(2000);
                // "Afsluiten" lies at the right end of the 1346 px toolbar: the window gets that width and moves left
                // until the button is on xvfb-run's 1280 px screen.
                DatabaseFixture.Run("xdotool", welkom + " windowsize 1346 715 windowmove -- -100 0");
                Thread.Sleep(1000);
                DatabaseFixture.Run("xdotool", "mousemove 1201 12 click 1");
                Assert.True(program.WaitForExit(20000), "the program still runs after Afsluiten");
            }
            finally
            {
                if (!program.HasExited) program.Kill();
            }
        }

        [Fact]
        public void Start_WithAWrongDatabasePassword_ShowsTheErrorAndEnds()
        {
            string config = File.ReadAllText(DatabaseFixture.Dir + "config.xml");
            try
            {
                File.WriteAllText(DatabaseFixture.Dir + "config.xml", config.Replace("<password>sim4tree</password>", "<password>fout</password>"));
                using (Dialogs dialogs = new Dialogs())
                {
                    DatabaseFixture.CallPrivate(typeof(Program), "Main");
                    Assert.Contains("probleem bij connecteren met de database", dialogs.All);
                }
                // Main leaves its splash to the end of the process; here it is closed.
                SplashScreen.CloseForm();
            }
            finally
            {
                File.WriteAllText(DatabaseFixture.Dir + "config.xml", config);
                Config.Instance.ReadConfigFile();
                DataUtil.Instance.OpenConnection(Config.Instance.Create_Database_ConnectionString);
            }
        }

        [Fact]
        public void Migrations_RunFromAnOlderVersion_AndNotOnACurrentDatabase()
        {
            // UpdatePixel2020RasterScript (3.11) recomputes every raster id; on a current database it must not run.
            DataUtil.Instance.ExecuteSimpleUpdate("update pixel_2020 set pxl_raster_id = -1");
            DatabaseFixture.CallPrivate(typeof(Program), "OverloopAlleScripts");
            Assert.Equal("4.2", Scalar("select par_database_version from parameters where par_id = 1"));
            Assert.Equal("-1", Scalar("select max(pxl_raster_id) from pixel_2020"));

            DataUtil.Instance.ExecuteSimpleUpdate("update parameters set par_database_version = '3.9'");
            DatabaseFixture.CallPrivate(typeof(Program), "OverloopAlleScripts");
            Assert.Equal("4.2", Scalar("select par_database_version from parameters where par_id = 1"));
            Assert.NotEqual("-1", Scalar("select max(pxl_raster_id) from pixel_2020"));
        }

        /// <summary>The mail stand-in on the configured port, writing into a fresh outbox.</summary>
        private static Process StartMailServer(string outbox)
        {
            if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
            Uri url = new Uri(Config.Instance.EmailSendgridUrl);
            Process server = Process.Start(new ProcessStartInfo("python3", "mail_server.py " + url.Port + " " + outbox) { WorkingDirectory = DatabaseFixture.Dir, UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", url.Port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
            }
            return server;
        }

        private static DialogResult FillIn(Form f, string naam)
        {
            if (!(f is RegistratieForm)) return DialogResult.OK;
            f.Controls.Find("txtNaam", true)[0].Text = naam;
            f.Controls.Find("txtVoornaam", true)[0].Text = "Jan";
            f.Controls.Find("txtEmail", true)[0].Text = "jan@bos.test";
            ((CheckBox)f.Controls.Find("chkRegistrieUitvoeren", true)[0]).Checked = true;
            ((Button)f.Controls.Find("btnRegistreer", true)[0]).PerformClick();
            // An incomplete form stays open after the refusal: leave it with Annuleren.
            if (naam == "") ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
            return DialogResult.None;
        }

        [Fact]
        public void Registration_FromTheExtraMenu_SendsTheMailAndStoresTheUser_AndIsResentWhenNeeded()
        {
            string outbox = DatabaseFixture.Dir + "outbox";
            DataUtil.Instance.ExecuteSimpleDelete("delete from registraties");
            Process server = StartMailServer(outbox);
            try
            {
                frmWelkom welkom = new frmWelkom();
                using (Dialogs dialogs = new Dialogs(f => FillIn(f, "")))
                {
                    DatabaseFixture.Get<ToolStripMenuItem>(welkom, "registratieSoftwareToolStripMenuItem").PerformClick();
                    Assert.Contains("Niet alle velden (*) werden ingevuld.", dialogs.All);
                }
                Assert.Empty(Directory.Exists(outbox) ? Directory.GetFiles(outbox) : new string[0]);

                using (new Dialogs(f => FillIn(f, "Peeters")))
                    DatabaseFixture.Get<ToolStripMenuItem>(welkom, "registratieSoftwareToolStripMenuItem").PerformClick();
                welkom.Dispose();
                string mail = File.ReadAllText(Directory.GetFiles(outbox).Single());
                Assert.Contains("Naam: Peeters", mail);
                Assert.Contains("\"personalizations\"", mail);
                Assert.Equal("Peeters|true|true|false", Scalar("select naam || '|' || geregistreerd || '|' || tweederegistratie || '|' || eerstekeer from registraties"));

                // A database update resets tweederegistratie: the next start sends the registration again.
                DataUtil.Instance.ExecuteSimpleUpdate("update registraties set tweederegistratie = false");
                DatabaseFixture.CallPrivate(typeof(Program), "VerzendRegistratieOpnieuwIndienNodig");
                Assert.Equal(2, Directory.GetFiles(outbox).Length);
                Assert.Equal("True", Scalar("select tweederegistratie from registraties"));
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
