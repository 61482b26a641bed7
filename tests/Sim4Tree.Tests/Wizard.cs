using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Util_Library;

namespace Sim4Tree.Tests
{
    /// <summary>
    /// Walks the what-if wizard through the program's own forms as a user does: each step is the form that
    /// "Volgende stap" opened (welcome → step 1 … step 6, the run → the results form). Close() cleans up.
    /// </summary>
    public static class Wizard
    {
        /// <summary>The welcome form that Program.Main keeps as StartupForm (Herbegin shows it again).</summary>
        public static frmWelkom Welkom()
        {
            FieldInfo field = typeof(Program).GetField("mStartupForm", BindingFlags.NonPublic | BindingFlags.Static);
            frmWelkom welkom = (frmWelkom)field.GetValue(null);
            if (welkom == null || welkom.IsDisposed) field.SetValue(null, welkom = new frmWelkom());
            return welkom;
        }

        /// <summary>The open form of type T: the step the program showed last.</summary>
        public static T Step<T>() where T : Form
        {
            T step = Application.OpenForms.OfType<T>().SingleOrDefault();
            if (step == null) throw new InvalidOperationException(typeof(T).Name + " is not open; open: " + string.Join(", ", Application.OpenForms.OfType<Form>().Select(f => f.Name)));
            return step;
        }

        /// <summary>Clicks a toolbar button of the form (e.g. "uxVorigeStapToolStripButton") and lets the forms it opens show.</summary>
        public static void Click(Form form, string button)
        {
            DatabaseFixture.Get<ToolStripButton>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>"Volgende stap" on the form; returns the step the program opened next.</summary>
        public static T Next<T>(Form form) where T : Form
        {
            Click(form, "uxVolgendeStapToolStripButton");
            return Step<T>();
        }

        /// <summary>
        /// Welcome → step 1 with "Wat indien", level 1 (or level 2 with the forest bosId), the scenario name and
        /// a land-use scenario (its id, picked in frmScenarioLandUse; 0 = none). Its dialogs need a Dialogs (see Answer).
        /// </summary>
        public static frmUitgangssituatie Uitgangssituatie(int bosId = int.MinValue, string naam = "Test", int scenarioLandUseId = 0)
        {
            frmWelkom welkom = Welkom();
            welkom.Show();
            Application.DoEvents();
            frmUitgangssituatie stap1 = Next<frmUitgangssituatie>(welkom);
            DatabaseFixture.Get<RadioButton>(stap1, "uxWatIndienRadioButton").Checked = true;
            DatabaseFixture.Get<RadioButton>(stap1, bosId == int.MinValue ? "uxVlaanderenRadioButton" : "uxBosRadioButton").Checked = true;
            if (bosId != int.MinValue) DatabaseFixture.Get<ComboBox>(stap1, "uxBosComboBox").SelectedValue = bosId;
            DatabaseFixture.Get<TextBox>(stap1, "uxScenarioNaamTextBox").Text = naam;
            if (scenarioLandUseId > 0) DatabaseFixture.Get<Button>(stap1, "uxScenarioLandUseButton").PerformClick();
            return stap1;
        }

        /// <summary>
        /// The answers Run gives: frmScenarioLandUse picks the land-use scenario, a "Weet u zeker ..." question
        /// gets Yes, any other dialog OK.
        /// </summary>
        public static Func<Form, DialogResult> Answer(int scenarioLandUseId = 0)
        {
            return f =>
            {
                if (!(f is frmScenarioLandUse)) return Dialogs.Text(f).StartsWith("Weet u zeker") ? DialogResult.Yes : DialogResult.OK;
                DataGridView grid = DatabaseFixture.Get<DataGridView>(f, "uxScenarioLandUseDataGridView");
                Util.DataGridViewSetCurrentRow(grid, Util.DataGridViewSearchRow(grid, grid.Columns["slu_id"].Index, scenarioLandUseId.ToString()));
                DatabaseFixture.Get<ToolStripButton>(f, "uxOKToolStripButton").PerformClick();
                return DialogResult.None;
            };
        }

        /// <summary>Step 1 → step 2 with the region type (its radio button) and the region ids checked, and the end year.</summary>
        public static frmInit Init(frmUitgangssituatie stap1, string regioType = "uxProvincies_Bestand_RadioButton", int[] regios = null, int tot = 2030)
        {
            frmInit stap2 = Next<frmInit>(stap1);
            DatabaseFixture.Get<RadioButton>(stap2, regioType).Checked = true;
            Util.CheckedListBoxSetCheckStateUsingIntListValues(DatabaseFixture.Get<CheckedListBox>(stap2, "uxRegioCheckedListBox"), (regios ?? new[] { 1 }).ToList());
            DatabaseFixture.Get<ComboBox>(stap2, "uxSimulatieduurComboBox").Text = tot.ToString();
            return stap2;
        }

        /// <summary>
        /// A short what-if run through every step: at level 1 province 1 (or the regions given), at level 2 the
        /// whole forest bosId; the run ends in tot (time step 5 years). set, if given, gets each step form
        /// (step 1 … step 5) before its "Volgende stap", to change more. Dialogs are answered by dialogs, else as
        /// Answer says. Returns the results form that the run opened.
        /// </summary>
        public static frmResultsTable Run(int bosId = int.MinValue, int[] regios = null, int tot = 2030, bool kostenBaten = false,
            int scenarioLandUseId = 0, Action<Form> set = null, Dialogs dialogs = null)
        {
            using (dialogs == null ? new Dialogs(Answer(scenarioLandUseId)) : null)
            {
                Form stap = Uitgangssituatie(bosId, "Test", scenarioLandUseId);
                set?.Invoke(stap);
                stap = Init((frmUitgangssituatie)stap, bosId == int.MinValue ? "uxProvincies_Bestand_RadioButton" : "uxVlaanderen_Bos_RadioButton", regios, tot);
                set?.Invoke(stap);
                if (bosId == int.MinValue)
                {
                    stap = Next<frmNPHtoekennen>(stap);
                    set?.Invoke(stap);
                }
                stap = Next<frmBeheerInit>(stap);
                set?.Invoke(stap);
                stap = Next<frmKostenBatenBedragen>(stap);
                DatabaseFixture.Get<CheckBox>(stap, "uxKostenBatenBerekenTijdensSimulatieCheckBox").Checked = kostenBaten;
                set?.Invoke(stap);
                return Next<frmResultsTable>(stap);
            }
        }

        /// <summary>Closes and disposes every form left open, hides the welcome form and clears Parameters (as Herbegin).</summary>
        public static void Close()
        {
            foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
            {
                if (f == Welkom()) f.Hide();
                else { f.Close(); f.Dispose(); }
            }
            Application.DoEvents();
            Parameters.Dispose();
        }
    }
}
