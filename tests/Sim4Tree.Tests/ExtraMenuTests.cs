/*
 * Clicks the start form's Extra menu items and toolbar buttons and checks what each one opens or
 * produces. Every test builds a fresh frmWelkom and wraps the click in a Dialogs scope. The
 * scope's handler receives each modal form, reads it or operates it through its own controls, and
 * answers with a DialogResult. Results are compared with the database reached through DataUtil,
 * with the config file in the fixture directory and with the backup file produced. The tests that
 * change the config or write a backup restore or delete it afterwards.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Util_Library;
using Xunit;
using static Sim4Tree.Tests.DatabaseFixture;

namespace Sim4Tree.Tests
{
    /// <summary>The wizard's toolbar and Extra menu (frmWizard, here on the start form frmWelkom).</summary>
    [Collection("Database")]
    public class ExtraMenuTests
    {

        [Fact]
        public void Boomsoortenlijst_ShowsTheSpecies_CopiesThemToTheClipboard_AndCloses()
        {
            string title = null, copied = null;
            int rows = 0;
            using (frmWelkom welkom = new frmWelkom())
            using (new Dialogs(f =>
            {
                title = Get<GroupBox>(f, "uxMainGroupBox").Text;
                rows = Get<DataGridView>(f, "uxInfoListDataGridView").Rows.Count;
                Get<ToolStripButton>(f, "uxCopyGridToClipboardToolStripButton").PerformClick();
                copied = Clipboard.GetText();
                Get<ToolStripButton>(f, "uxCloseToolStripButton").PerformClick();
                return DialogResult.None;
            }))
                Get<ToolStripMenuItem>(welkom, "uxBoomsoortenlijstToolStripMenuItem").PerformClick();

            // Only species with spc_id above 0 are counted. For example, 50 species means the
            // title must end "(50)", the grid must hold 50 rows and the copied text 51 non-empty
            // lines.
            int species = System.Convert.ToInt32(DataUtil.Instance.ExecuteSimpleQuery("t", "select count(*) from species where spc_id > 0").Rows[0][0]);
            Assert.Equal("Boomsoortnamen en synoniemen (" + species + ")", title);
            Assert.Equal(species, rows);
            // Trim also drops a line holding only "\r", so trailing line breaks from the clipboard
            // text don't count as rows; the extra line beyond the species count is the grid's
            // header.
            string[] lines = copied.Split('\n').Where(l => l.Trim() != "").ToArray();
            Assert.Equal(species + 1, lines.Length);
            Assert.Contains(lines, l => l.StartsWith("Beuk\tBeech\tFagus sylvatica"));
        }

        [Fact]
        public void Servicedesk_ShowsTheContactAddress()
        {
            string contact = null;
            using (frmWelkom welkom = new frmWelkom())
            using (Dialogs dialogs = new Dialogs(f =>
            {
                contact = Get<TextBox>(f, "uxContactTextBox").Text;
                Get<Button>(f, "uxSluitenButton").PerformClick();
                return DialogResult.None;
            }))
            {
                Get<ToolStripButton>(welkom, "uxFeedbackToolStripButton").PerformClick();
                Assert.Equal("Servicedesk", dialogs.All);
            }
            // The contact is read inside the handler while the window is open, and is checked only
            // once both using scopes have closed it.
            Assert.Equal("servicedesk@localhost", contact);
        }

        [Fact]
        public void Handleiding_OpensTheManualOnlyWhenAHelpUrlIsSet()
        {
            // The original config text is kept so the finally block can write it back unchanged.
            string config = File.ReadAllText(DatabaseFixture.Dir + "config.xml");
            using (frmWelkom welkom = new frmWelkom())
            {
                ToolStripButton help = Get<ToolStripButton>(welkom, "uxHelpToolStripButton");
                help.PerformClick(); // help_url empty: nothing is started
                try
                {
                    File.WriteAllText(DatabaseFixture.Dir + "config.xml", config.Replace("<help_url></help_url>", "<help_url>https://docs.example/</help_url>"));
                    // Config is read again after the file is rewritten, so the button's next click
                    // sees the new help_url.
                    Config.Instance.ReadConfigFile();
                    // The shell start of the manual's URL is attempted; Mono finds no program to open it here.
                    Assert.Throws<Win32Exception>(() => help.PerformClick());
                }
                finally
                {
                    // The file is restored and reread even when the assertion fails, so later
                    // tests in the shared Database collection see the original empty help_url.
                    File.WriteAllText(DatabaseFixture.Dir + "config.xml", config);
                    Config.Instance.ReadConfigFile();
                }
            }
        }

        [Fact]
        public void VolledigeBackup_DumpsTheConfiguredDatabaseIntoTheChosenFile()
        {
            // The path is rebuilt the way the save dialog proposes it, with today's reversed date
            // in the name.
            string file = DatabaseFixture.Dir + "Backup" + Path.DirectorySeparatorChar + "Sim4Tree_" + Util.DateNowReversedSimple() + ".backup";
            // A leftover file from an earlier run is deleted first, so the header check below can
            // only pass on a file this click wrote.
            File.Delete(file);
            using (frmWelkom welkom = new frmWelkom())
            using (Dialogs dialogs = new Dialogs(f =>
            {
                // The save dialog (Mono's own form) keeps the proposed name: click its Save button.
                Button save = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                // Forms without a Save button, such as the completion message box, are answered
                // OK.
                if (save == null) return DialogResult.OK;
                save.PerformClick();
                return DialogResult.None;
            }))
            {
                Get<ToolStripMenuItem>(welkom, "volledigeBackupDatabaseToolStripMenuItem").PerformClick();
                Assert.Contains("Back-up van de Sim4Tree database afgerond.", dialogs.All);
            }
            // A PostgreSQL custom-format dump begins with the bytes "PGDMP", so the first five
            // characters show that pg_dump wrote the file.
            Assert.Equal("PGDMP", new string(File.ReadAllText(file).Take(5).ToArray()));
            File.Delete(file);
        }
    }
}
