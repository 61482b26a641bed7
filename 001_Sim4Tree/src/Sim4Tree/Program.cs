/*
 * Starts the application: it swaps in an updated config file, shows the splash screen, opens the
 * log and the database connection, then offers a PostgreSQL upgrade, runs the schema scripts,
 * loads cached tables, clears output data, resends stored registration data and opens the welcome
 * form, in that order. Every database step uses the shared DataUtil.Instance connection, and
 * InstallDatabaseIfNeeded may close it and open a new one before the scripts run. The
 * SplashScreen.SetStatus calls between steps move the splash progress bar, which paces itself on
 * those calls. If the first connection fails, an error box is shown and Main ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using Sim4Tree.Classes;
using Util_Library;
using Sim4Tree.Classes.Utils.Controls;
using System.Windows.Forms;
using System.Linq;
using Sim4Tree.Database.Scripts;
using System.Collections.Generic;
using Sim4Tree.Classes.Utils.Registratie;
using Sim4Tree.Utils;
using Sim4Tree.Database.Laden;

namespace Sim4Tree
{
    static class Program
    {
        /// <summary>
        /// Answer to the upgrade question. It starts as Yes and is set to No when the user declines
        /// or when the new server directory is missing after installation.
        /// </summary>
        private static DialogResult dialogResult = DialogResult.Yes;
        /// <summary>
        /// Starts true, so the paths that skip the upgrade count as connected. It only changes when
        /// the upgrade reopens the connection, and Main stops with an error when that attempt
        /// fails.
        /// </summary>
        private static bool databaseVerbonden = true;
        private static Forms.frmWelkom mStartupForm;
        /// <summary>
        /// Read-only access to the welcome form. It is null until Main creates the form just before
        /// Application.Run.
        /// </summary>
        public static Forms.frmWelkom StartupForm
        {
            get
            {
                return mStartupForm;
            }
        }

        [STAThread]
        static void Main()
        {
            // An update leaves a new config in AutoUpdate, and each XML file found there is moved
            // over the application's config.xml before the config is read. The old file is deleted
            // first because FileInfo.MoveTo throws when the target exists. When there are several
            // XML files, the one moved last wins. Moving the file empties the folder, so this swap
            // happens once per update.
            if (File.Exists(Util.ApplicationDirectory() + @"AutoUpdate\config.xml"))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(Util.ApplicationDirectory() + @"AutoUpdate\");

                foreach (FileInfo fileInfo in dirInfo.GetFiles("*.xml"))
                {
                    if (File.Exists(Util.ApplicationDirectory() + @"config.xml"))
                        File.Delete(Util.ApplicationDirectory() + @"config.xml");

                    fileInfo.MoveTo(Util.ApplicationDirectory() + @"config.xml");
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The config is read before anything else because the log settings and the connection
            // string below come from it.
            Config.Instance.ReadConfigFile();
            SplashScreen.ShowSplashScreen("versie " + Util.ApplicationProductVersion());
            // Startup blocks this thread, so DoEvents between the steps lets pending window
            // messages be handled.
            Application.DoEvents();
            SplashScreen.SetStatus("Create log file");
            LogFile.Instance = new LogFile(Config.Instance.LogFile_Enabled,
                Config.Instance.LogFile_Filepath,
                Config.Instance.LogFile_DeletePreviousLogfile,
                Config.Instance.LogFile_CreateIPaddressSubfolder
                );
            LogFile.Instance.Write("--Sim4Tree started", true, true);
            Application.DoEvents();
            SplashScreen.SetStatus("Opening database connection");
            string connectionString = Config.Instance.Create_Database_ConnectionString;
            // Failure is reported as false and leads to the else branch at the end, which points
            // the user to the database section of config.xml.
            bool Success = DataUtil.Instance.OpenConnection(connectionString);
            Application.DoEvents();
            if (Success)
            {
                //migrate database
                InstallDatabaseIfNeeded();
                // This is only false when the upgrade reopened the connection on the new port and
                // that failed.
                if (!databaseVerbonden)
                {
                    new QUAVONIXMessageBox("Error: probleem bij connecteren met de database.").ToonError();
                    return;
                }

                // The scripts run after a possible upgrade so that they apply to the restored
                // database.
                OverloopAlleScripts();


                SplashScreen.SetStatus("Loading frequently used tables from database");
                // The tables are cached only after the scripts have run, so the cached data
                // reflects the updated schema.
                DataSim4Tree.Instance.LoadFrequentlyUsedDatatables();
                DataSim4Tree.Instance.Load_Forest_DataTable_Full();
                DataSim4Tree.Instance.Load_Zone_DataTable_Full();
                DataSim4Tree.Instance.Load_Stand_DataTable_Full();

                Application.DoEvents();
                SplashScreen.SetStatus("Empty output tables");
                // Output tables and pixels left from an earlier run are cleared before any form
                // opens.
                DataSim4Tree.Instance.Output_Tables_Clear_All();
                Bebossing.Instance.Delete_Alle_Pixels();

                VerzendRegistratieOpnieuwIndienNodig(); /* De registratiegegevens die we hebben opgeslagen moete verzonden worden */

                // The NPH pixel clearing only runs when the pixel table has the pxl_nph column, so
                // a database without that column is left untouched.
                if (DataUtil.Instance.CheckColumnExistsInTable("pixel", "pxl_nph"))
                {
                    Parameters.NPH.ClearPixelsAndList();
                }

                Application.DoEvents();

                //Show startup form
                mStartupForm = new Forms.frmWelkom();
                // Mono posts the quit message to the welcome form's window: a DoEvents after it closed takes it and Application.Exit's is dropped, so Run would not return.
                Application.Idle += (sender, e) => { if (mStartupForm.IsDisposed) Environment.Exit(0); };
                // Blocks until the welcome form's message loop ends. The Idle handler above also
                // ends the process once that form is disposed.
                Application.Run(mStartupForm);
            }
            else
            {
                new QUAVONIXMessageBox("Error: probleem bij connecteren met de database." + Util.NL(2) +
                    "Controleer configuratiebestand '" + Util.ApplicationDirectory() + "config.xml'" + Util.NL(2) +
                    "Controleer onderdeel <database> (check o.a. het wachtwoord)").ToonError();
            }
        }

        /// <summary>
        /// Runs each script from LijstMetScripts, in list order, when its CanExecute is true and
        /// its Script text is not null, and tracks the highest Version among the scripts that
        /// actually ran. If scripts with versions A &lt; B both run, B is written to the parameters
        /// table. If no script runs, nothing is written.
        /// </summary>
        private static void OverloopAlleScripts()
        {
            SplashScreen.SetStatus("Updating new tables, running scripts ...");

            DatabaseVersion highestVersion = null;

            foreach (AbstractScript script in LijstMetScripts())
            {
                if (script.CanExecute() && script.Script() != null)
                {
                    DataUtil.Instance.ExecuteScript(script.Script());
                    // The first script that runs sets the value. After that, DatabaseVersion's <
                    // operator decides whether the current script's version replaces it.
                    highestVersion = highestVersion == null || highestVersion < script.Version() ? script.Version() : highestVersion;
                }
            }

            if (highestVersion == null)
            {
                return;
            }

            // The version is written once, after all scripts, so the stored database version is
            // that of the newest script run during this start.
            DataUtil.Instance.ExecuteSimpleUpdate(string.Format("update parameters set par_database_version = '{0}';",
                highestVersion.ToString()));
        }

        private static List<AbstractScript> LijstMetScripts()
        {
            // This list order is the execution order. CanExecute decides for each script whether
            // it still needs to run, so the whole list is walked on every start.
            return new List<AbstractScript>()
            {
                new SpeciesColorsScript(),
                new UpdateDbVersionTo3000(),
                new UpdateDbVersionTo3100(),
                new UpdateDbVersionTo3200(),
                new AddNulBeheerScript(),
                new ChangeModelManagementScenario(),
                new InitializeRandomPixelValues(),
                new CreateKostenBatenConfiguratie(),
                new OriginalColorScript(),
                new UpdateDbVersionTo3400(),
                new UpdateDbVersionTo3500(),
                new RemoveConstraints(),
                new UpdateDbVersionTo3600(),
                new CreateTabelRegistratie(),
                new UpdateDbVersionTo3700(),
                new AddTweedeRegistratieScript(),
                new UpdateDbVersionTo3800(),
                new ZetTweedeRegistratieOpFalse(),
                new UpdateDbVersionTo3900(),
                new UpdateDbVersionTo31000(),
                new ExecuteIxneZaScript01(),
                new ExecuteIxneZaScript02(),
                new ExecuteIxneZaScript03(),
                new UpdatePixel2020RasterScript(),
                new UpdateDbVersionTo31100(),
                new RemoveConstraintsScenarioDerivedData(),
                new UpdateDbVersionTo4100(),
                new UpdateDbVersionTo4200(),
            };
        }

        /// <summary>
        /// Resends stored registration data when MoetMailVerstuurdWorden asks for it; a null result
        /// from Laad means nothing is sent. After sending, the flags are set to registered, second
        /// registration and not first time, then saved with an insert when IsNieuw is true and with
        /// an update otherwise.
        /// </summary>
        private static void VerzendRegistratieOpnieuwIndienNodig()
        {
            RegistratieDto registratieDto = new LaadRegistratie().Laad();

            if (registratieDto != null && registratieDto.MoetMailVerstuurdWorden())
            {
                SendEmail sendEmail = new SendEmail(registratieDto);
                sendEmail.Send();

                registratieDto.IsTweedeRegistratie = true;
                registratieDto.IsGeregistreerd = true;
                registratieDto.IsEersteKeer = false;

                if (registratieDto.IsNieuw())
                {
                    DataUtil.Instance.ExecuteSimpleInsert(registratieDto.InsertRegistratieString());
                }
                else
                {
                    DataUtil.Instance.ExecuteSimpleUpdate(registratieDto.UpdateRegistratieString());
                }
            }
        }

        /// <summary>
        /// Offers an in-place PostgreSQL upgrade when the server reports a 9 or 10 version and the
        /// backup batch file is installed. The steps are: ask the user, close the shared
        /// connection, run the backup, install and restore batch files in turn, check for the new
        /// server directory, set port 5432 in the config, reread the config and reconnect. The
        /// result of the reconnect is stored in databaseVerbonden.
        /// </summary>
        private static void InstallDatabaseIfNeeded()
        {
            SplashScreen.SetStatus("Verifying Database version to upgrade to the newest version");
            //get current version of the database
            string version = DataSim4Tree.Instance.GetDatabaseVersion();
            PostgreSQLVersion postgreSQLVersion = new PostgreSQLVersion(version);

            if (!IsOlderVersion(postgreSQLVersion.GetVersion()))
            {
                //if 11 or 12 don't do anything
                return;
            }

            if (!File.Exists(Util.ApplicationDirectory() + @"Install_PostgreSQL_en_Database\BackupDatabase.bat"))
            {
                //If the batch files isn't found, don't ask anything and don't do anything
                return;
            }

            dialogResult = new QUAVONIXMessageBox(
"Een oudere versie van PostgreSQL werd gedetecteerd. Een Nieuwe versie wordt nu geïnstalleerd.\n" +
"Volgende stappen worden ondernomen.\n\n" +
"1) Een backup van de huidige database.\n" +
"2) Installatie PostgreSQL 12.7 (klik ja wanneer u gevraagd wordt om deze te installeren).\n" +
"3) Een restore van de backup.\n" +
"\n" +
"Indien u geen administratieve rechten heeft klikt u best op 'Nee' tot iemand u kan assisteren of verder helpen om de database te installeren.\n" +
"Als u programma's kan installeren kan u hier verder gaan.\n" +
"\n" +
"Tijdens de installatie zal u soms gevraagd worden op een toets te drukken om verder te gaan."
).ToonVraag();

            if (dialogResult == DialogResult.No)
            {
                return;
            }

            // The shared connection is closed and disposed before the server is replaced. A new
            // connection is opened at the end from the rewritten config.
            DataUtil.Instance.Connection.Close();
            DataUtil.Instance.Connection.Dispose();

            SplashScreen.SetStatus("Updating new database, a taking backup ...");
            ExecuteBatchFile("BackupDatabase.bat");
            SplashScreen.SetStatus("Updating new database, installing new database version 12.7 ...");
            ExecuteBatchFile("InstallDatabase.bat");
            SplashScreen.SetStatus("Updating new databse, restoring your Sim4Tree database ...");
            ExecuteBatchFile("RestoreDatabase.bat");

            // Success is judged only by whether this directory exists. On failure the method
            // returns without trying to reconnect.
            if (Directory.Exists(@"C:\Sim4Tree\PostgreSQL12"))
            {
                new QUAVONIXMessageBox(
                    "Er werd een nieuwe versie van PostgreSQL Database geïnstalleerd." +
                    "\nDe nieuwe scripts met tabellen zullen uitgevoerd worden." +
                    "\nDit kan even duren.").ToonBericht();
            }
            else
            {
                new QUAVONIXMessageBox(
                    "Er werd een fout gedetecteerd bij de installatie. De nieuwe databaseversie blijkt niet geïnstalleerd te zijn.").ToonBericht();
                dialogResult = DialogResult.No;
                return;
            }

            SplashScreen.SetStatus("Updating config file to new port");
            Config.Instance.SetDatabasePort("5432");
            // The config is reread so that Create_Database_ConnectionString picks up the new port.
            Config.Instance.ReadConfigFile();
            string connectionString = Config.Instance.Create_Database_ConnectionString;
            databaseVerbonden = DataUtil.Instance.OpenConnection(connectionString);

        }

        /// <summary>
        /// Runs one batch file from the install folder and waits for it to finish, so the backup,
        /// install and restore steps never overlap.
        /// </summary>
        private static void ExecuteBatchFile(string batchFile)
        {
            Process proc = Process.Start(string.Format(Util.ApplicationDirectory() + @"Install_PostgreSQL_en_Database\{0}", batchFile));
            proc.WaitForExit();
        }

        /// <summary>
        /// Matches on the leading text only. "9.6" and "10.3" give true; "11.2" and "12.7" give
        /// false.
        /// </summary>
        private static bool IsOlderVersion(string version)
        {
            return version.StartsWith("9") || version.StartsWith("10");
        }
    }
}
