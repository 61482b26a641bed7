using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sim4Tree;
using Sim4Tree.Classes;
using Util_Library;
using Xunit;

// The program keeps its state in static singletons (Config, DataUtil, Parameters) and drives WinForms,
// so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sim4Tree.Tests
{
    /// <summary>
    /// A test database made from the shipped SQL (create_database.sh), a config.xml in the test folder that
    /// points at it, and the loads that Program.Main does before it shows the welcome form.
    /// </summary>
    public class DatabaseFixture
    {
        public static readonly string Dir = Util.ApplicationDirectory();
        // One test database per checkout, so that test runs of two checkouts do not drop each other's.
        public static readonly string Database = "sim4tree_test_" + (Dir.GetHashCode() & 0xFFFF);

        public DatabaseFixture()
        {
            Run("bash", "Install_PostgreSQL_en_Database/create_database.sh " + Database);
            File.WriteAllText(Dir + "config.xml", System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(Dir + "config.xml"),
                "<databasename>.*</databasename>", "<databasename>" + Database + "</databasename>"));
            Config.Instance.ReadConfigFile();
            LogFile.Instance = new LogFile(false, "", false, false);
            Assert.True(DataUtil.Instance.OpenConnection(Config.Instance.Create_Database_ConnectionString));
            Start();
        }

        /// <summary>The loads of Program.Main between the migration scripts and the welcome form.</summary>
        public static void Start()
        {
            DataSim4Tree.Instance.LoadFrequentlyUsedDatatables();
            DataSim4Tree.Instance.Load_Forest_DataTable_Full();
            DataSim4Tree.Instance.Load_Zone_DataTable_Full();
            DataSim4Tree.Instance.Load_Stand_DataTable_Full();
            DataSim4Tree.Instance.Output_Tables_Clear_All();
            Bebossing.Instance.Delete_Alle_Pixels();
            Parameters.NPH.ClearPixelsAndList();
        }

        /// <summary>Runs a program in the test folder and fails on a non-zero exit code.</summary>
        public static string Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, file + " " + arguments + ": " + output);
                return output;
            }
        }

        /// <summary>A control or other field of a form, whatever its access (designer fields are private or protected).</summary>
        public static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>The first value of a query's first row.</summary>
        public static string Scalar(string sql)
        {
            return DataUtil.Instance.ExecuteSimpleQuery("t", sql).Rows[0][0].ToString();
        }

        /// <summary>Raises a control's event the way a user action does (e.g. "OnClick", "OnDoubleClick", "OnCellEndEdit").</summary>
        public static void Raise(Control control, string method, EventArgs e = null)
        {
            e = e ?? EventArgs.Empty;
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Calls a private static method of the program (e.g. Program.OverloopAlleScripts).</summary>
        public static object CallPrivate(Type type, string method, params object[] arguments)
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }

    /// <summary>
    /// Answers the modal dialogs (message boxes, ShowDialog forms) that the code under test opens while it
    /// runs: each new modal form is handed to answer once; the DialogResult it returns closes the form,
    /// DialogResult.None leaves it to the answer (e.g. after setting controls and clicking a button).
    /// Seen keeps the text of every dialog (a message box's message, else the form's caption).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly HashSet<Form> mShown = new HashSet<Form>(), mAnswered = new HashSet<Form>();
        private readonly Timer mTimer = new Timer() { Interval = 50 };

        public Dialogs(Func<Form, DialogResult> answer = null)
        {
            answer = answer ?? (f => DialogResult.OK);
            mTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
                {
                    // A dialog is answered on the tick after it shows, when its controls can be clicked too.
                    if (!f.Modal || !f.Visible || mAnswered.Contains(f) || mShown.Add(f)) continue;
                    mAnswered.Add(f);
                    Seen.Add(Text(f));
                    // Answered from the message queue, not inside Tick, so that a dialog the answer
                    // opens in turn is answered too. An answer that throws closes its dialog (Abort),
                    // so that the test goes on and fails instead of waiting for the dialog forever.
                    f.BeginInvoke(new Action(() =>
                    {
                        DialogResult result = DialogResult.Abort;
                        try { result = answer(f); }
                        finally { if (result != DialogResult.None) f.DialogResult = result; }
                    }));
                }
            };
            mTimer.Start();
        }

        public static string Text(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field != null ? (string)field.GetValue(f) : f.Text;
        }

        public string All { get { return string.Join(" | ", Seen); } }

        public void Dispose()
        {
            mTimer.Stop();
            mTimer.Dispose();
        }
    }
}
