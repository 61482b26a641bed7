/*
 * Runs the what-if simulation step of the wizard: ConfigureUI fills the read-only summary when the
 * form is built, and the Shown handler starts SimulatieUitvoeren once per form instance.
 * SimulatieUitvoeren calls the stages in a fixed order: rotation times at T0, ecosystem services
 * at T0, the yearly growth and cutting loop, the derived output variables, and optionally costs
 * and benefits. Each stage drives its own row of the task table through SetBezigMetLabel,
 * SetProgressBar and IncreaseProgressBarOneStep. All of them work on the shared output tables
 * through DataSim4Tree and DataUtil and read the mPixel_area and time_step fields. The Stop button
 * only sets StopSimulatie; the running stage sees it after its next Application.DoEvents, returns
 * early, and SimulatieUitvoeren then ends the run through SimulatieOnderbreken.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Globalization;

using Sim4Tree.Classes;
using Sim4Tree.Properties;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmSimulatieUitvoeren : frmWizard
    {
        /// <summary>
        /// Guard so the Shown handler starts the simulation at most once for this form instance.
        /// </summary>
        bool mForm_already_shown = false;
        /// <summary>
        /// Passed to the DataSim4Tree calls as the land-use change scenario. The same text also
        /// appears as a literal table name in the pixel count query in Run_Simulation, so the two
        /// must change together.
        /// </summary>
        String land_use_change_scenario = "pxl_s"; //#kl added 29.6.21
        /// <summary>
        /// Set by the Stop button while a stage runs. The stages test it after each
        /// Application.DoEvents and return early, and SimulatieUitvoeren tests it again between
        /// stages.
        /// </summary>
        bool StopSimulatie = false;
        /// <summary>
        /// Holds the value shown in the total-hectares box. It is filled once in ConfigureUI and is
        /// not read by the simulation stages.
        /// </summary>
        double mTotaalOppBos = 0.0;
        /// <summary>
        /// Replaced at the start of SimulatieUitvoeren by the configured pixel area for the
        /// decision level. It scales pixel counts to hectares, builds output pixel ids and is
        /// passed to the cost and benefit calculators.
        /// </summary>
        double mPixel_area = 1.0; // a pixel is 1 ha (10.000 m2)
        /// <summary>
        /// When true, SimulatieUitvoeren shows no message boxes and does not move on to the next
        /// wizard step.
        /// </summary>
        bool IsTest;
        /// <summary>
        /// Current simulation time step. Run_Simulation resets it to 1 and raises it each year,
        /// while TijdstapT0 reads whatever value it holds before that, which is 0 on a new form
        /// instance.
        /// </summary>
        int time_step;


        /// <summary>
        /// Normal entry for the wizard: a non-test form with message boxes and automatic
        /// navigation.
        /// </summary>
        public frmSimulatieUitvoeren() : this(false)
        {
        }


        /// <summary>
        /// InitializeComponent must run before ConfigureUI, because ConfigureUI writes into the
        /// controls it creates.
        /// </summary>
        public frmSimulatieUitvoeren(bool isTest)
        {
            IsTest = isTest;
            InitializeComponent();
            ConfigureUI();
        }

        /// <summary>
        /// Prepares the form before it is shown: it locks the wizard navigation for the length of
        /// the run and writes the chosen region, status, start year, yield table and scenario into
        /// the summary box.
        /// </summary>
        private void ConfigureUI()
        {
            StopSimulatie = false; // #kl op False zetten bij aanvang!

            // Navigation stays disabled until a stop re-enables it in SimulatieOnderbreken, or
            // until a successful run moves on by itself.
            uxVolgendeStapToolStripButton.Enabled = false;
            uxVorigeStapToolStripButton.Enabled = false;
            uxHerbeginToolStripButton.Enabled = false;
            uxStapTitelToolStripTextBox.Text = "Wat-indien vraag stap6: Uitvoeren simulatie";
            // The title shows the simulated year range, for example "Simulatie laten lopen 2020 -
            // 2050".
            uxTaak3TitelLabel.Text = "Simulatie laten lopen " + Parameters.StartYear.ToString() + " - " + Parameters.SimulatieduurTot.ToString(); //aangepast T0
            uxTaak6TitelLabel.Enabled = Parameters.KostenBatenBereken; //aangepast T0
            // Util.NL(1) adds one line break, so region, status, start year with yield table, and
            // land-use scenario each end up on their own line of the multiline box.
            uxRegiosStatutenTextBox.Text = Parameters.Regio.ToString() + Util.NL(1) + Parameters.Statuut.ToString() + Util.NL(1) 
                + "Startjaar: " + Parameters.StartYear.ToString() + "                         Opbrengsttabel: " + Parameters.YieldTableRegionYear.ToString() + Util.NL(1)
                + "Scenario voor landgebruik: " + Parameters.ScenarioLandUseName;
            // Counts the pixels that match the level, region, status and NPH choice. The null and
            // int.MinValue arguments leave the remaining filters open.
            mTotaalOppBos = DataSim4Tree.Instance.PixelsCount(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, null, null, null, int.MinValue, false);
            // Format "N" plus the configured decimal count; for example, 2 decimals gives "N2",
            // with digit grouping and two decimals in the current culture.
            uxTotaalOppTextBox.Text = mTotaalOppBos.ToString("N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen.ToString());
            this.Text = this.Text + " - Scenario: " + Parameters.ScenarioNaam;
        }


        /// <summary>
        /// Runs when the form first appears: it restores the shared window size and position and
        /// then either runs the simulation or, if a finished result still matches the settings and
        /// the user declines a rerun, goes straight to the next step.
        /// </summary>
        private void frmSimulatieUitvoeren_Shown(object sender, EventArgs e)
        {
            if (!mForm_already_shown)
            { 
                mForm_already_shown = true;
                // Size and location come from Parameters, so every wizard step opens in the same
                // place.
                this.Size = Parameters.FormSize;
                this.Location = Parameters.FormLocation;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Lets the form paint and show the wait cursor before the long synchronous work
                // begins on the UI thread.
                Application.DoEvents();

                bool mBool = true;
                if (Parameters.SimulatieUitgevoerd)
                {
                    // The cursor goes back to normal while the Yes/No question is open and returns
                    // to waiting afterwards.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    mBool = MessageBox.Show("Simulatie is reeds uitgevoerd (volgens de software hebt u niets gewijzigd)." + Util.NL(2) + 
                                            "Wilt u de simulatie opnieuw uitvoeren?" + Util.NL(2) +
                                            "Klik op <Neen> indien u direct naar het resultatenscherm wilt gaan.", "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    Application.DoEvents();
                }

                // mBool stays true when no earlier result exists, so a first visit always runs the
                // simulation.
                if (mBool)
                { 
                    SimulatieUitvoeren();
                }
                else
                {
                    // Answering No skips the run and calls the next-step handler directly, with
                    // null sender and arguments.
                    uxVolgendeStapToolStripButton_Click(null, null);
                }
                mForm_already_shown = true;
            }
            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ends an interrupted run: it turns the stage name into a log line, tells the user and
        /// re-enables Previous, Next and Restart so they can leave the form. An empty stage name,
        /// or one not listed, leaves the log text empty.
        /// </summary>
        private void SimulatieOnderbreken(string s_Stap)
        {
            string ReportingString = "";
            
            switch (s_Stap)
            {
                case "":
                {    
                    ReportingString = "";
                    break;
                }
                case "Bepalen Bedrijfstijd":
                {                   
                    ReportingString = "Simulatie onderbroken door gebruiker in fase: [Bepalen Bedrijfstijd].";
                    break;
                }
                case "Ecosysteemdiensten":
                {
                    ReportingString = "Simulatie onderbroken door gebruiker in fase: [Ecosysteemdiensten].";
                    break;
                }
                case "Simulatie":
                {
                    ReportingString = "Simulatie onderbroken door gebruiker in fase: [Simulatie].";
                    break;
                }
                case "Outputs Berekenen":
                {                    
                    ReportingString = "Simulatie onderbroken door gebruiker in fase: [Outputs Berekenen].";
                    break;
                }
                case "Duurzaam Bosbeheer":
                {
                    ReportingString = "Simulatie onderbroken door gebruiker in fase: [Duurzaam Bosbeheer].";
                    break;
                }
                case "Kosten en Baten analyse":
                {
                    ReportingString = "Simulatie onderbroken door gebruiker in fase: [Kosten en Baten analyse].";
                    break;
                }
            }
            
            
                // The hidden box receives the same marker text that BerichtStopSimulatie writes.
                t_StopSimul.Text = "Stop detected"; //#kl alleen t.b.v. testen
                Application.DoEvents();

                MessageBox.Show("Simulatie onderbroken door gebruiker", "Simulatie");
                LogFile.Instance.Write(ReportingString, true, true);

                // These three buttons were disabled in ConfigureUI; after a stop they are the only
                // way forward.
                uxVorigeStapToolStripButton.Enabled = true;
                uxVolgendeStapToolStripButton.Enabled = true;
                uxHerbeginToolStripButton.Enabled = true;

                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs the stages in order and tests StopSimulatie after each one, so a stop ends the run
        /// at the next stage boundary. Any exception in any stage lands in the catch block, which
        /// only resets the cursor and reports the error.
        /// </summary>
        public void SimulatieUitvoeren()
        {
            try
            {
                // Times the whole run for the success message.
                Stopwatch sw = Stopwatch.StartNew();
                LogFile.Instance.Write("--Start simulatie", true, true);

                // Read before any stage starts, because every stage uses mPixel_area.
                mPixel_area = Config.Instance.Database_PixelArea(Parameters.Beslissingsniveau);

                // T0 must come first: it clears the output tables and fills them with the starting
                // pixels that every later stage reads and updates.
                TijdstapT0();
                if (StopSimulatie)
                {
                    SimulatieOnderbreken("Bepalen Bedrijfstijd");
                    return;
                }

                TijdstapT0_EcoSystemServices();
                if (StopSimulatie)
                {
                    SimulatieOnderbreken("Ecosysteemdiensten");
                    return;
                }

                Run_Simulation();
                if (StopSimulatie)
                {
                    SimulatieOnderbreken("Simulatie");
                    return;
                }

                Calculate_Outputvars();
                if (StopSimulatie)
                {
                    SimulatieOnderbreken("Outputs Berekenen");
                    return;
                }

                // Costs and benefits are optional. The stop check after it still runs when they
                // are skipped, so a stop set during the output stage is caught here as well.
                if (Parameters.KostenBatenBereken)
                {
                    KostenBatenBerekenen();
                }
                if (StopSimulatie)
                {
                    SimulatieOnderbreken("Kosten en Baten analyse");
                    return;
                }

                // Marks the result as finished. The Shown handler uses this flag on a later visit
                // to offer to skip the rerun.
                Parameters.SimulatieUitgevoerd = true;

                LogFile.Instance.Write("--Einde simulatie", true, true);
                Application.DoEvents();

                sw.Stop();
                this.Cursor = Cursors.Default;
                // IsTest hides both the success message and the automatic move forward.
                // Parameters.TestMode hides only the message, so the form still moves on.
                if (!IsTest)
                {
                    if (!Parameters.TestMode)
                    {
                        // Turns the stopwatch into readable text in the configured application
                        // language.
                        string mSTotalTime = Util.TimeSpanTotalTime(sw, Config.Instance.Application_Language);
                        MessageBox.Show("Simulatie (" + Parameters.StartYear.ToString() + " - " + Parameters.SimulatieduurTot.ToString() + ") gelukt (in " + mSTotalTime + ") !" + Util.NL(2) +
                            "Druk op OK om naar de volgende stap te gaan en de resultaten te bekijken.", "Sim4Tree");
                    }
                    // A successful run opens the results step without further user action.
                    uxVolgendeStapToolStripButton_Click(null, null); // meteen doorgaan naar resultaten
                }
            }
            catch (Exception ex)
            {
                // In test mode the exception is swallowed without any message; otherwise the
                // message shows both the short text and the full exception with its stack trace.
                this.Cursor = Cursors.Default;
                if (!IsTest)
                    MessageBox.Show("Error: probleem met het uitvoeren van de simulatie." + Util.NL(2) + "Boodschap: " +
                            ex.Message + Util.NL(2) + "Error full message: " + ex.ToString(), "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows what a task is busy with in its row of the table. Only task numbers 1, 2, 3, 4 and
        /// 6 have a label, and any other number is ignored.
        /// </summary>
        private void SetBezigMetLabel(int taaknr, string tekst)
        {
            // Set again on every update, because the message boxes shown during the run reset the
            // cursor to normal.
            this.Cursor = Cursors.WaitCursor;
             
            // The text is trimmed before it is shown.
            if (taaknr == 1)
                this.uxTaak1BezigMetLabel.Text = tekst.Trim();
            else if (taaknr == 2)
                this.uxTaak2BezigMetLabel.Text = tekst.Trim();
            else if (taaknr == 3)
                this.uxTaak3BezigMetLabel.Text = tekst.Trim();
            else if (taaknr == 4)
                this.uxTaak4BezigMetLabel.Text = tekst.Trim();
            else if (taaknr == 6)
                this.uxTaak6BezigMetLabel.Text = tekst.Trim();

            // Repaints the label and also processes a pending Stop click, which is how
            // StopSimulatie can change while a stage runs.
            Application.DoEvents();
        }

        /// <summary>
        /// Sets a task's progress bar to a value, clamped to its maximum. taaknr must be 1, 2, 3, 4
        /// or 6, the only tasks with a bar.
        /// </summary>
        private void SetProgressBar(int taaknr, int waarde)
        {
            // Events are processed both before and after the update, so a Stop click is noticed
            // even between two quick progress steps.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            ProgressBar mProgressBar = null;
            if (taaknr == 1)
                mProgressBar = this.uxTaak1ProgressBar;
            else if (taaknr == 2)
                mProgressBar = this.uxTaak2ProgressBar;
            else if (taaknr == 3)
                mProgressBar = this.uxTaak3ProgressBar;
            else if (taaknr == 4)
                mProgressBar = this.uxTaak4ProgressBar;
            else if (taaknr == 6)
                mProgressBar = this.uxTaak6ProgressBar;
            // Clamping keeps extra steps from going past Maximum, since setting a value above the
            // maximum would throw. For example, a bar with maximum 36 given 37 stays at 36.
            if (waarde > mProgressBar.Maximum)
                waarde = mProgressBar.Maximum;
            mProgressBar.Value = waarde;

            Application.DoEvents();
        }

        /// <summary>
        /// Moves a task's bar forward by one. The new value goes through SetProgressBar, so it
        /// stops at the bar's maximum.
        /// </summary>
        private void IncreaseProgressBarOneStep(int taaknr)
        {
            int mWaarde = 0;
            if (taaknr == 1)
                mWaarde = this.uxTaak1ProgressBar.Value;
            else if (taaknr == 2)
                mWaarde = this.uxTaak2ProgressBar.Value;
            else if (taaknr == 3)
                mWaarde = this.uxTaak3ProgressBar.Value;
            else if (taaknr == 4)
                mWaarde = this.uxTaak4ProgressBar.Value;
            else if (taaknr == 6)
                mWaarde = this.uxTaak6ProgressBar.Value;

            // For example, a task 3 bar at 11 of 36 becomes 12.
            SetProgressBar(taaknr, mWaarde + 1);
        }

        /// <summary>
        /// For a rule whose rotation time is set by a target diameter, it finds for each management
        /// scenario and site class of the rule's T0 rows the tree age at which that diameter is
        /// reached, and writes it as the rotation time for those rows.
        /// </summary>
        private void TijdstapT0_Update_Bedrijfstijd_Voor_Doeldiameter(int index)
        {
            KapregimeVerjongingRegel mKVRegel = Parameters.KapregimeVerjongingRegels.List[index];
            // Only rules with a rotation-time object of type Doeldiameter and a positive target
            // diameter are processed; a zero or negative target skips the rule.
            if ((mKVRegel.Bedrijfstijd != null) && (mKVRegel.Bedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter) &&
                (mKVRegel.Bedrijfstijd.Doeldiameter > 0))
            {
                int mSpeciesId = mKVRegel.SpeciesId;
                int mDiameter = mKVRegel.Bedrijfstijd.Doeldiameter;               
                // Rows of the rule at time step 0, grouped by management scenario and site class.
                // The int.MinValue argument leaves one filter open.
                System.Data.DataTable mT0aDataTable = DataSim4Tree.Instance.Output_hard_data_Group_Soil_suitability_DataTable(mSpeciesId, 0, index, int.MinValue);
                // Diameter-by-age table for every management scenario of this species under the
                // chosen climate scenario.
                System.Data.DataTable mT0bDataTable = DataSim4Tree.Instance.TreeDiameter_All_Model_management_scenarios(Parameters.KlimaatscenarioId, mSpeciesId);
                
                foreach (DataRow mT0aDataRow in mT0aDataTable.Rows)
                {
                    
                    Int16 mOhdModelManagementScenario = Convert.ToInt16(mT0aDataRow["ohd_model_management_scenario_id"]);
                    Int16 mSssSoilSuitabilityId = Convert.ToInt16(mT0aDataRow["sss_soil_suitability_id"]);
                    // The label names the rule index and site class being processed, for example
                    // "Beuk (regel 2, boniteit 3)".
                    SetBezigMetLabel(1, mKVRegel.SpeciesName + " (regel " + index.ToString() + ", boniteit " + mSssSoilSuitabilityId.ToString() + ")");

                    // Selects the rows of this management scenario and site class whose diameter
                    // has reached the target. For example, with a target of 50, a row with
                    // diameter 48 at age 60 is left out and a row with diameter 52 at age 65 is
                    // kept.
                    string mFilter = "(model_management_scenario_id = " + mOhdModelManagementScenario.ToString() + ") AND " +
                                     "(soil_suitability_id = " + mSssSoilSuitabilityId.ToString() + ") AND " +
                                     "(tree_diameter >= " + mDiameter.ToString() + ")";
                    
                    // GetColumnIntValue picks the tree_age from the rows that match the filter.
                    int mTreeAge = DataUtil.Instance.GetColumnIntValue(mT0bDataTable, mFilter, "tree_age");

                    // -99 is what this code treats as "no age reaches the target diameter". In
                    // that case the species' maximum rotation time is written as the rotation
                    // time, unless that is -99 too.
                    if (mTreeAge == -99) // niet gevonden
                    {
                        mTreeAge = DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Parameters.Model.Id, mSpeciesId);
                    }
                    // If no age is found even after the fallback, the rows keep the rotation time
                    // they had.
                    if (mTreeAge != -99)
                    {
                        DataSim4Tree.Instance.Output_hard_data_Update_Rotation_time_Per_Soil_suitability(mSpeciesId, 0, index, mOhdModelManagementScenario, mSssSoilSuitabilityId, 
                                                                                                          mTreeAge, int.MinValue);
                        Application.DoEvents();
                    }
                    // Stopping here leaves the remaining site classes of this rule without an
                    // updated rotation time. TijdstapT0 then sees the same flag after finishing
                    // the rule.
                    if (StopSimulatie == true)
                    {
                        BerichtStopSimulatie();
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// For a rule with accelerated conversion it sets rotation times in two passes: first for
        /// the part of the rule that falls under the conversion, then for the remainder.
        /// </summary>
        private void TijdstapT0_Update_Bedrijfstijd_Voor_VersneldeOmvorming(int index)
        {
            KapregimeVerjongingRegel mKVRegel = Parameters.KapregimeVerjongingRegels.List[index];
            int mSpeciesId = mKVRegel.SpeciesId;
            // The caller runs this only for rules of type VersneldeOmvorming, so Bedrijfstijd is
            // not null here.
            int mTotaalJaartal = mKVRegel.Bedrijfstijd.VersneldeOmvormingJaartal;
            int mRange1 = mKVRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange1;
            int mRange2 = mKVRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange2;
            int MaxRotationTime = DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Parameters.Model.Id, mSpeciesId);

            SetBezigMetLabel(1, mKVRegel.SpeciesName + " (regel " + index.ToString() + ", versnelde omvorming)");
            // The conversion pass uses the target year, the two age range limits and the species'
            // maximum rotation time.
            DataSim4Tree.Instance.Output_hard_data_T0_Update_Rotation_time_Per_VersneldeOmvorming(mSpeciesId, index, mTotaalJaartal, mRange1, mRange2, MaxRotationTime);
            Application.DoEvents();

            // The remainder pass runs second and gives the rest of the rule the species' standard
            // rotation time.
            SetBezigMetLabel(1, mKVRegel.SpeciesName + " (regel " + index.ToString() + ", niet in versnelde omvorming)");
            DataSim4Tree.Instance.Output_hard_data_T0_Update_Rotation_time_Per_VersneldeOmvorming_Overschot(mSpeciesId, index, mKVRegel.SpeciesStandaardBedrijfstijd);
            Application.DoEvents();
        }

        /// <summary>
        /// Builds the starting state at T0: it clears the output tables, inserts the T0 rows for
        /// each management rule, sets rotation times and conversion targets per rule, and finally
        /// applies harvest restrictions when they are enabled.
        /// </summary>
        private void TijdstapT0()
        {
            // The land-use scenario's pixel table is selected before any other data step of the
            // run.
            DataSim4Tree.Instance.SwitchScenarioPixelTable(Parameters.ScenarioLandUseId);
            this.uxTaak1PlayPictureBox.Image = Resources.Play1Normal_24;
            this.uxTaak1BezigMetLabel.Text = "";
            this.uxTaak1ProgressBar.Value = 0;
            LogFile.Instance.Write("--Start simulatietaak1: " + this.uxTaak1TitelLabel.Text, true, true);
            Application.DoEvents();

            int aantalRules = Parameters.KapregimeVerjongingRegels.List.Count;
            // One progress step for clearing the tables plus one per rule; for example, 4 rules
            // give a maximum of 5.
            uxTaak1ProgressBar.Maximum = aantalRules + 1;
            SetBezigMetLabel(1, "Leegmaken output tabellen");
            // Clearing runs before the inserts, so a rerun does not pile new rows on top of the
            // rows from the previous run.
            DataSim4Tree.Instance.Output_Tables_Clear_All();
            IncreaseProgressBarOneStep(1);

            for (int i = 0; i < aantalRules; i++)
            {
                SetBezigMetLabel(1, Parameters.KapregimeVerjongingRegels.List[i].SpeciesName + " (regel " + i.ToString() + ")");

                // An empty statement means the rule inserts nothing, but its rotation time and
                // regeneration steps below still run.
                string sql = Parameters.KapregimeVerjongingRegels.InsertStatementForT0(i);
                if (sql != "")
                {
                    // Rules for the afforestation species are inserted through Bebossing with the
                    // same statement; every other rule is run as a plain insert.
                    if (Parameters.KapregimeVerjongingRegels.List[i].SpeciesId == Bebossing.Instance.Bebossing_SpeciesId)
                    {
                        Bebossing.Instance.InsertIntoOutputHardDataAtT0(i, sql);
                    }
                    else
                    {
                        DataUtil.Instance.ExecuteSimpleInsert(sql);
                    }
                    Application.DoEvents();
                }

                // The rotation-time updates run after the rule's own insert. A rule without a
                // rotation-time object, or with another type, keeps the rotation times it was
                // inserted with.
                Bedrijfstijd mBedrijfstijd = Parameters.KapregimeVerjongingRegels.List[i].Bedrijfstijd;
                if (mBedrijfstijd != null)
                {
                    if (mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter)
                    {
                        TijdstapT0_Update_Bedrijfstijd_Voor_Doeldiameter(i);
                    }
                    else if (mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.VersneldeOmvorming)
                    {
                        TijdstapT0_Update_Bedrijfstijd_Voor_VersneldeOmvorming(i);
                    }
                }
                Verjonging mVerjonging = Parameters.KapregimeVerjongingRegels.List[i].Verjonging;
                // A rule can trigger both T0 conversion steps only if the type allows it. Since
                // VerjongingType holds one value, at most one of these two branches runs.
                if ((mVerjonging != null) && (mVerjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoortMeerdere))
                {
                    SetBezigMetLabel(1, Parameters.KapregimeVerjongingRegels.List[i].SpeciesName + " (regel " + i.ToString() + ") -> meerdere soorten");
                    Parameters.KapregimeVerjongingRegels.OmvormingMeerdereSoortenBepaalOpT0(i);
                }
                if ((mVerjonging != null) && (mVerjonging.VerjongingType == Verjonging.VerjongingType_enum.AnderLandgebruik))
                {
                    SetBezigMetLabel(1, Parameters.KapregimeVerjongingRegels.List[i].SpeciesName + " (regel " + i.ToString() + ") -> ander landgebruik");
                    Parameters.KapregimeVerjongingRegels.OmvormingAnderLandgebruikBepaalOpT0(i);
                }
                
                IncreaseProgressBarOneStep(1);

                Application.DoEvents();
                // The stop check runs once per rule, after its progress step, so a stop leaves the
                // rules after this one uninserted.
                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }
            }

            // With restrictions on, they are found using the current value of time_step and the
            // scenario, and then the age for coppice and middle coppice is handled at step 0.
            if (Parameters.NPH.Restrictiestoekennen)
            { 
                DataSim4Tree.Instance.Find_restriction(time_step, land_use_change_scenario);
                DataSim4Tree.Instance.Output_hard_data_Chop_down_age_coppice_middle(0);
            }
            
            // The bar is filled and the icon changes to the green tick only on a full pass; an
            // early return leaves the play icon.
            uxTaak1ProgressBar.Value = uxTaak1ProgressBar.Maximum;
            this.uxTaak1PlayPictureBox.Image = Resources.tick_ok_green_24;
            this.uxTaak1BezigMetLabel.Text = "";
            LogFile.Instance.Write("--Einde simulatietaak1: " + uxTaak1TitelLabel.Text, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// Prepares the T0 rows for simulation: it sets site class, drops pixels that cannot be
        /// modelled and pixels under zero management, sets age classes and computes the ecosystem
        /// service values for step 0.
        /// </summary>
        private void TijdstapT0_EcoSystemServices()
        {
            this.uxTaak2PlayPictureBox.Image = Resources.Play1Normal_24;
            this.uxTaak2BezigMetLabel.Text = "";
            this.uxTaak2ProgressBar.Value = 0;
            LogFile.Instance.Write("--Start simulatietaak2: " + uxTaak2TitelLabel.Text, true, true);
            Application.DoEvents();

            // The progress values in this stage are fixed numbers against the designer's default
            // maximum of 100, so they read as percentages.
            SetBezigMetLabel(2, "Bepalen boniteit van alle geselecteerde pixels");
            // Site class is set for step 0 from the model and climate scenario before pixels are
            // removed, and the removal step below may depend on it.
            DataSim4Tree.Instance.Output_hard_data_Update_Soil_suitability(Parameters.Model, Parameters.KlimaatscenarioId, 0);
            SetProgressBar(2, 45);
            Application.DoEvents();
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            SetBezigMetLabel(2, "Verwijderen onmodelleerbare pixels");
            // Removes the T0 rows that cannot be modelled.
            DataSim4Tree.Instance.Output_hard_data_T0_Remove_Unusefull();
            SetProgressBar(2, 50);
            Application.DoEvents();
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            // Every rule marked IsNulBeheer has its matching pixels deleted from the output, so
            // those pixels take no further part in the simulation.
            SetBezigMetLabel(2, "Verwijderen nulbeheer pixels");
            foreach (KapregimeVerjongingRegel rule in Parameters.KapregimeVerjongingRegels.List)
            {
                if (rule.IsNulBeheer == true)
                {

                    //explanation for mRow[0]: it refers to the pxl_id
                    foreach (DataRow mRow in DataSim4Tree.Instance.OphalenPixelTabelNulBeheere(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen,
                                rule.Subregio, rule.Substatuut, rule.Boniteit, rule.SpeciesId, true).Rows)
                    {
                        // When the pixel area is 1.0, the output pixel id is the pixel id itself;
                        // otherwise it is the pixel id times ten. For example, pixel 123.4 becomes
                        // 1234, and Convert.ToInt32 rounds any remaining fraction.
                        int mOutputPixelId = mPixel_area == 1.0 ? Convert.ToInt32(mRow[0]) : Convert.ToInt32(Convert.ToDecimal(mRow[0]) * 10);
                        DataUtil.Instance.ExecuteSimpleDelete(string.Format("delete from output_hard_data where ohd_pixel_id = {0};", mOutputPixelId));
                    }
                }
            }

            SetProgressBar(2, 60);
            Application.DoEvents();
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            SetBezigMetLabel(2, "Bepalen leeftijdsklasse");
            // The age class is set in two passes: first for ages within the maximum rotation time,
            // then for ages above it.
            DataSim4Tree.Instance.Output_hard_data_T0_Update_Model_age_class_Age_in_max_rotation_time(Parameters.Model, 0);
            Application.DoEvents();
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            // Sets the bar to the same 60 it already reached before the age class passes.
            SetProgressBar(2, 60);
            DataSim4Tree.Instance.Output_hard_data_Update_Model_age_class_Age_above_max_rotation_time(Parameters.Model, 0);
            SetProgressBar(2, 80);
            Application.DoEvents();
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            SetBezigMetLabel(2, "Bepalen waarden ecosysteemdiensten");
            // Ecosystem service values are computed last, after site class and age class are in
            // place.
            DataSim4Tree.Instance.Output_hard_data_Update_Ecoservice(Parameters.Beslissingsniveau, Parameters.Model, 0, land_use_change_scenario);
            SetProgressBar(2, 100);
            Application.DoEvents();
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            // The green tick appears only when every step above finished without a stop.
            uxTaak2ProgressBar.Value = uxTaak2ProgressBar.Maximum;
            this.uxTaak2PlayPictureBox.Image = Resources.tick_ok_green_24;
            this.uxTaak2BezigMetLabel.Text = "";
            LogFile.Instance.Write("--Einde simulatietaak2: " + uxTaak2TitelLabel.Text, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the yearly loop from the first step after the start year up to the end year. In
        /// each pass, new rows for the year are added, last step's cut pixels are regenerated, age
        /// classes and services are updated, and the cuts are chosen and limited to the caps.
        /// </summary>
        private void Run_Simulation()
        {
            // Number of regular cuts chosen in the previous pass, after the caps have been
            // applied. It decides whether the next pass regenerates anything.
            int cutCounter = 0;
            int Pixel_area_count_hd = 0;

            this.uxTaak3PlayPictureBox.Image = Resources.Play1Normal_24;
            this.uxTaak3BezigMetLabel.Text = "";
            this.uxTijd3Label.Text = "";
            this.uxTaak3ProgressBar.Value = 0;
            LogFile.Instance.Write("--Start simulatietaak3: " + uxTaak3TitelLabel.Text, true, true);
            Application.DoEvents();
            Stopwatch timerTotaal = Stopwatch.StartNew();
            // Time step 0 is T0, so the loop starts at 1.
            time_step = 1;
            int countloop = 1;
            // Each pass moves the bar six times, so the maximum is six per simulated step; for
            // example, 7 time steps including T0 give (7 - 1) * 6 = 36.
            int stepsize = (Parameters.SimulatieAantalTijdstappen - 1) * 6;
            uxTaak3ProgressBar.Maximum = stepsize;

            // For example, start 2020, model step 5 and end 2050 give the years 2025, 2030 up to
            // 2050: six passes with time_step 1 to 6.
            for (int year = Parameters.StartYear + Parameters.Model.Simulation_time_step; year <= Parameters.SimulatieduurTot; year += Parameters.Model.Simulation_time_step)
            {
                LogFile.Instance.Write("--" + year.ToString() + " (time step: " + time_step.ToString() + ")", true, true);
                SetBezigMetLabel(3, year.ToString() + " - Bomen laten groeien");
                // Adds the rows for this time step for pixels that were not cut down.
                DataSim4Tree.Instance.Output_hard_data_Insert_New_Step_Not_Choped_Down(Parameters.Model, time_step);
                IncreaseProgressBarOneStep(3);

                // The hidden loop counter box only records the pass number.
                t_LoopCount.Text = countloop.ToString(); // Id for looping
                Application.DoEvents();
                countloop++;

                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }

                // Regeneration needs a previous step with regular cuts. It is skipped in the first
                // pass and whenever the last pass ended with cutCounter at zero, even if scenario
                // pixels were cut.
                if (time_step > 1 && cutCounter > 0)
                {
                    SetBezigMetLabel(3, year.ToString() + " - Verjongen");
                    Run_Simulation_Insert_New_Step_Choped_Down(time_step, land_use_change_scenario);

                    SetBezigMetLabel(3, year.ToString() + " - Verjongen, bepalen nieuwe boniteit");
                    DataSim4Tree.Instance.Output_hard_data_Update_Soil_suitability(Parameters.Model, Parameters.KlimaatscenarioId, time_step);
                }

                IncreaseProgressBarOneStep(3);
                SetBezigMetLabel(3, year.ToString() + " - Bepalen leeftijdsklasse");
                // Age classes for this step are updated after regeneration, so the new young
                // stands are included.
                DataSim4Tree.Instance.Output_hard_data_Update_Model_age_class_Age_above_max_rotation_time(Parameters.Model, time_step);
                IncreaseProgressBarOneStep(3);
                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }

                SetBezigMetLabel(3, year.ToString() + " - Bepalen waarden ecosysteemdiensten");
                DataSim4Tree.Instance.Output_hard_data_Update_Ecoservice(Parameters.Beslissingsniveau, Parameters.Model, time_step, land_use_change_scenario);
                IncreaseProgressBarOneStep(3);
                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }

                SetBezigMetLabel(3, year.ToString() + " - Bepalen welke bomen te kappen");
                // First picks all rows due for cutting at this step. The caps below may lower this
                // count.
                cutCounter = DataSim4Tree.Instance.Output_hard_data_Chop_down(time_step);
                
                //Exception set at 0 as the initialisaton toggle
                int mAantalPixelsChopDownSc = 0;

                // Pixels that the land-use scenario turns over at this step are counted
                // separately. They count towards the area cap, but only the regular cuts are
                // reduced.
                if (Parameters.ScenarioLandUseId != 0)
                {
                    string sql_logic = DataSim4Tree.Instance.PixelsGetFullCondition(1, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, null, null, null, int.MinValue, int.MinValue);
                    // Counts the scenario pixels whose pxl_def equals this time step within the
                    // region, status and NPH condition.
                    string sql_pixels_chop_down_sc = "SELECT COUNT(pxl_id) " + Util.NL(1) + " FROM pxl_s" + Util.NL(1) + " WHERE (pxl_def = " + time_step.ToString() + ") AND ( " + sql_logic + " )" + Util.NL(1);
                    mAantalPixelsChopDownSc = Convert.ToInt32(DataUtil.Instance.ExecuteSimpleQuery("pxl_s", sql_pixels_chop_down_sc).Rows[0][0]);
                }

                // The per-rule caps for accelerated conversion are applied first, and each
                // returned count of undone cuts is subtracted from cutCounter.
                foreach (int regelIndex in Parameters.KapregimeVerjongingRegels.RegelIndexesVersneldeOmvormingMetMaxOppervlakte())
                {
                    Pixel_area_count_hd = BeperkAantalChopDownTotVersneldeOmvormingMax(time_step, regelIndex);
                    cutCounter = cutCounter - Pixel_area_count_hd;
                    if (StopSimulatie == true)
                    {
                        BerichtStopSimulatie();
                        return;
                    }
                }
                // The general cap compares cut area in hectares with the maximum per time step;
                // for example, 80 regular pixels plus 40 scenario pixels at 1 ha each give 120 ha,
                // which goes over a cap of 100.
                if (Parameters.MaxGekapteOppervlakteBegrensd)
                {
                    if ((cutCounter + mAantalPixelsChopDownSc) * mPixel_area > Parameters.MaxGekapteOppervlakteHaPerTijdStap)
                    {
                        Pixel_area_count_hd = BeperkAantalChopDownTotMax(time_step, cutCounter, mAantalPixelsChopDownSc);
                        cutCounter = cutCounter - Pixel_area_count_hd;
                    }
                }

                //add logica in relatie tot de pixel def mit het landgebruiksscenario (als> 0 dan 1 (al gekapt) anders gebruiksscenario)
                if (Parameters.ScenarioLandUseId != 0)
                {
                    // The scenario cuts for this step are applied after both caps, so the cap
                    // functions never undo them.
                    string sql_logic = DataSim4Tree.Instance.PixelsGetFullCondition(1, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, null, null, null, int.MinValue, int.MinValue);
                    DataSim4Tree.Instance.Output_hard_data_Chop_down_scenario(time_step, sql_logic);
                }
                IncreaseProgressBarOneStep(3);

                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }

                SetBezigMetLabel(3, year.ToString() + " - Berekenen waarden ecosysteemdiensten na eindkap");
                // Values after a final cut are computed only if this step cuts something, regular
                // or from the scenario.
                if ((cutCounter + mAantalPixelsChopDownSc) > 0)
                {
                    DataSim4Tree.Instance.Output_hard_data_Update_Calculation_On_Chop_Down(Parameters.Model, time_step);
                }
                IncreaseProgressBarOneStep(3);


                //#kl aanpassing UNIF en NPH, zitten nu voor de uiteindelijke kap pixels.
                if (Parameters.NPH.Restrictiestoekennen)
                {
                    // Restrictions are found after the cuts of this step have been settled.
                    DataSim4Tree.Instance.Find_restriction(time_step, land_use_change_scenario);
                }

                // Remaining time is estimated from how far the task 3 bar has moved and the time
                // taken so far.
                uxTijd3Label.Text = "Resterende tijd: " + Util.TimeSpanRemainingTime(uxTaak3ProgressBar, timerTotaal, Config.Instance.Application_Language);
                Application.DoEvents();

                // Raised before the stop check, so the next pass or the regeneration step works
                // with the next step number.
                time_step += 1;
                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }
            }
            // The restriction correction runs once, after all time steps.
            if (Parameters.NPH.Restrictiestoekennen)
            {
                DataSim4Tree.Instance.Output_hard_data_Update_Restrictions();
                SetBezigMetLabel(3, "Correctie voor oogstrestricties");
            }
            
            // Final clean-up: age is set to null on rows that carry no tree species.
            SetBezigMetLabel(3, "Laatste stappen simulatie");
            DataSim4Tree.Instance.Output_hard_data_Set_Age_Null_For_Non_Species();

            Application.DoEvents();

            uxTaak3ProgressBar.Value = uxTaak3ProgressBar.Maximum;
            this.uxTaak3PlayPictureBox.Image = Resources.tick_ok_green_24;
            this.uxTaak3BezigMetLabel.Text = "";
            this.uxTijd3Label.Text = "";
            timerTotaal.Stop();
            LogFile.Instance.Write("--Einde simulatietaak3: " + uxTaak3TitelLabel.Text, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// Holds an accelerated-conversion rule to its maximum cut area for one time step by
        /// undoing the surplus cuts. It returns the number of pixels reported back by the undo
        /// call, or 0 when the rule stays within its cap.
        /// </summary>
        private int BeperkAantalChopDownTotVersneldeOmvormingMax(int time_step, int regelIndex)
        {
            KapregimeVerjongingRegel mVerjongingRegel = Parameters.KapregimeVerjongingRegels.List[regelIndex]; // versnelde omvorming, alleen eind rotatieperiode begrensen tot max oppervlak
            int mLeeftijdRange1 = mVerjongingRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange1;
            int mLeeftijdRange2 = mVerjongingRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange2;
            int mStandaardBedrijfstijd = mVerjongingRegel.SpeciesStandaardBedrijfstijd;
            // The rule's maximum area is multiplied by the model time step to get a cap per
            // simulation step; for example, 10 ha with 5-year steps gives 50 ha.
            double mMaxOppervlakteTotEindeRotatie = mVerjongingRegel.Bedrijfstijd.VersneldeOmvormingMaxOppervlakte * Parameters.Model.Simulation_time_step;

            string sql_aantalChopDown = "(ohd_chop_down = true) AND (ohd_time_step = " + time_step.ToString() + ") AND (ohd_management_rule_number_present = " + regelIndex.ToString() + ")";
            // Cut area of this rule at this step is the number of cut rows times the pixel area.
            double mOppChopDown = DataUtil.Instance.CountNumberOfRows("output_hard_data", sql_aantalChopDown, "") * mPixel_area;

            if (mOppChopDown > mMaxOppervlakteTotEindeRotatie)
            {
                // The surplus is rounded up to whole pixels; for example, 63 ha cut against 50 ha
                // with 1 ha pixels gives 13 pixels, and with 0.5 ha pixels, 13 ha gives 26.
                int Pixel_area_count_hd = Convert.ToInt32(Math.Ceiling((mOppChopDown - mMaxOppervlakteTotEindeRotatie) / mPixel_area));
                return DataSim4Tree.Instance.Output_hard_data_Do_Not_Chop_down_VersneldeOmvorming(time_step, Pixel_area_count_hd, regelIndex, mLeeftijdRange1, mLeeftijdRange2, mStandaardBedrijfstijd);
            }
            return 0;
        }

        /// <summary>
        /// Works out how many regular cuts to undo so that regular plus scenario cuts fit the area
        /// cap, and returns the count reported by the undo call. The caller only calls it when the
        /// combined area is over the cap.
        /// </summary>
        private int BeperkAantalChopDownTotMax(int time_step, int aantal_pixels_chop_down, int aantal_pixels_chop_down_scenario)
        {
            int result;
            // The cap in pixels is the hectare cap divided by the pixel area. If the scenario
            // pixels alone reach it, every regular cut is undone; for example, a cap of 100 pixels
            // with 120 scenario pixels undoes all 80 regular cuts.
            if (aantal_pixels_chop_down_scenario >= Parameters.MaxGekapteOppervlakteHaPerTijdStap / mPixel_area)
            {
                result = aantal_pixels_chop_down;
            }
            else
            {
                // Otherwise only the overflow is undone, rounded up; for example, 80 regular plus
                // 40 scenario against a cap of 100 undoes 20.
                result = Convert.ToInt32(Math.Ceiling(aantal_pixels_chop_down + aantal_pixels_chop_down_scenario - Parameters.MaxGekapteOppervlakteHaPerTijdStap/mPixel_area));
            }
            return DataSim4Tree.Instance.Output_hard_data_Do_Not_Chop_down(time_step, result);
        }

        /// <summary>
        /// Regenerates pixels cut down at the previous time step. For each cut species row it calls
        /// the future-management rules once, once per listed new species for conversion to several
        /// species or to other land use, or once in restricted mode for pixels under the coppice
        /// restriction.
        /// </summary>
        private void Run_Simulation_Insert_New_Step_Choped_Down(int time_step, String land_use_change_scenario)
        {
            // Year of this step; for example, start 2020, model step 5 and time_step 3 give 2035.
            int mYear = Parameters.StartYear + Parameters.Model.Simulation_time_step * time_step;
            // Reads the rows cut at the previous step, so the regeneration of step t follows the
            // cuts of step t - 1.
            DataTable mT0DataTable = DataSim4Tree.Instance.Output_hard_data_Choped_down_Species_id_DataTable(time_step - 1, land_use_change_scenario);
            if (mT0DataTable.Rows.Count > 0)
            {
                int mSpeciesIdVorigeKap;
                int mRegelIndexLowVegetation_VorigeKap;
                int mRegelIndexLowVegetation_Future;
                foreach (DataRow mRow in mT0DataTable.Rows)
                {
                    mSpeciesIdVorigeKap = Convert.ToInt16(mRow["ohd_species_id"]);
                    // A missing rule number, null or DBNull, becomes the int.MinValue marker,
                    // which the calls below receive as "no rule".
                    if ((mRow["ohd_management_rule_number_present"] == null) || (mRow["ohd_management_rule_number_present"] == System.DBNull.Value))
                    {
                        mRegelIndexLowVegetation_VorigeKap = int.MinValue;
                    }
                    else
                    {
                        mRegelIndexLowVegetation_VorigeKap = Convert.ToInt16(mRow["ohd_management_rule_number_present"]);
                    }
                    if ((mRow["ohd_management_rule_number_future"] == null) || (mRow["ohd_management_rule_number_future"] == System.DBNull.Value))
                    {
                        mRegelIndexLowVegetation_Future = int.MinValue;
                    }
                    else
                    {
                        mRegelIndexLowVegetation_Future = Convert.ToInt16(mRow["ohd_management_rule_number_future"]);
                    }

                    SetBezigMetLabel(3, mYear.ToString() + " - Verjongen van " + DataSim4Tree.Instance.SpeciesName(mSpeciesIdVorigeKap));

                    bool mRestriction = false;
                    string sql_restriction = "";
                    
                    // Without NPH restrictions, sql_restriction stays empty and mRestriction stays
                    // false, so every row takes the normal path.
                    if (Parameters.NPH.Restrictiestoekennen) //#kl nph
                    {
                        // The restriction id is looked up by its name, and each row's restriction
                        // column decides whether the filter matches that id or excludes it.
                        int mRestrictionId = DataSim4Tree.Instance.Get_restriction_id("E4 - Hakhout");
                        if (Convert.ToBoolean(mRow["restriction"]))
                        {
                            mRestriction = true;
                            sql_restriction = "= " + mRestrictionId.ToString();
                        }
                        else
                        {
                            sql_restriction = "!= " + mRestrictionId.ToString();
                        }
                    }

                    // Restricted rows are handled in one call with both conversion flags off; the
                    // rule's conversion settings are not used for them.
                    if (mRestriction)
                    {
                        Parameters.BeheerToekomstRegels.ExecuteSQLStatementsAfterChopDown(mSpeciesIdVorigeKap, mRegelIndexLowVegetation_VorigeKap, mRegelIndexLowVegetation_Future, time_step,
                                                                                           false, false, sql_restriction, mRestriction, int.MinValue, int.MinValue);
                    }
                    else
                    {
                        // The int.MinValue test comes first, so rows without a previous rule never
                        // index into the rule list.
                        if ((mRegelIndexLowVegetation_VorigeKap != int.MinValue) && (Parameters.KapregimeVerjongingRegels.List[mRegelIndexLowVegetation_VorigeKap].Verjonging != null) && 
                            (Parameters.KapregimeVerjongingRegels.List[mRegelIndexLowVegetation_VorigeKap].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoortMeerdere))
                        {
                            foreach (int mNewSpeciesId in Parameters.KapregimeVerjongingRegels.List[mRegelIndexLowVegetation_VorigeKap].Verjonging.AndereSoortMeerdereSpeciesIdList)
                            {
                                Parameters.BeheerToekomstRegels.ExecuteSQLStatementsAfterChopDown(mSpeciesIdVorigeKap, mRegelIndexLowVegetation_VorigeKap, mRegelIndexLowVegetation_Future, time_step,
                                                                                                   true, false, sql_restriction, false, mNewSpeciesId, int.MinValue);
                            }
                        }
                        else if ((mRegelIndexLowVegetation_VorigeKap != int.MinValue) && (Parameters.KapregimeVerjongingRegels.List[mRegelIndexLowVegetation_VorigeKap].Verjonging != null) && 
                            (Parameters.KapregimeVerjongingRegels.List[mRegelIndexLowVegetation_VorigeKap].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AnderLandgebruik))
                        {
                            foreach (int mNewSpeciesId in Parameters.KapregimeVerjongingRegels.List[mRegelIndexLowVegetation_VorigeKap].Verjonging.AnderLandgebruikSpeciesIdList)
                            {
                                Parameters.BeheerToekomstRegels.ExecuteSQLStatementsAfterChopDown(mSpeciesIdVorigeKap, mRegelIndexLowVegetation_VorigeKap, mRegelIndexLowVegetation_Future, time_step,
                                                                                                   false, true, sql_restriction, false, mNewSpeciesId, int.MinValue);
                            }
                        }
                        else
                        {
                            // Any other case, including rows without a previous rule, is a single
                            // call with no new species.
                            Parameters.BeheerToekomstRegels.ExecuteSQLStatementsAfterChopDown(mSpeciesIdVorigeKap, mRegelIndexLowVegetation_VorigeKap, mRegelIndexLowVegetation_Future, time_step,
                                                                                               false, false, sql_restriction, false, int.MinValue, int.MinValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the output variables: it sets diameter classes and area rows, then runs every
        /// stored set of derived-variable statements with its placeholders filled in, and finally
        /// writes the time step descriptions.
        /// </summary>
        private void Calculate_Outputvars()
        {
            BerekenenOutputInit();
            // The bar counts one step per derived statement set plus three fixed steps: diameter
            // class, area and time step description.
            int aantalStappen = BerekenenOutputAantalStappen();
            uxTaak4ProgressBar.Maximum = aantalStappen;
            BerekenenOutputBepalenDiameterKlasse();
            BerekenenOutputOppervlakte();
            // Only used in the progress label.
            int mSetCounter = 1;

            // Each row holds one set of statements separated by semicolons in its
            // dvg_sql_statements column.
            foreach (DataRow mRowDerived in DataSim4Tree.Instance.Derived_variable_sql_view_DataTable.Rows)
            {
                SetBezigMetLabel(4, "Berekenen output variabelen set " + mSetCounter.ToString());
                string mSqlStatement = mRowDerived["dvg_sql_statements"].ToString();
                // For the sets that contain derived_23, derived_24, derived_26 or derived_28, a
                // filter on rows not cut down is added to one exact condition text. If the stored
                // text differs in spacing or case, the Replace changes nothing.
                if (mSqlStatement.Contains("derived_23")) //code 23 niet oogsten
                {
                    mSqlStatement = mSqlStatement.Replace("(spc_broad_leaved_tree = true)", "(spc_broad_leaved_tree = true) and ohd_chop_down = false ");
                }
                if (mSqlStatement.Contains("derived_24"))
                {
                    mSqlStatement = mSqlStatement.Replace("(spc_indigenous = true)", "(spc_indigenous = true) and ohd_chop_down = false ");
                }
                if (mSqlStatement.Contains("derived_26"))
                {
                    mSqlStatement = mSqlStatement.Replace("(spc_broad_leaved_tree = true AND spc_indigenous = true)", "(spc_broad_leaved_tree = true AND spc_indigenous = true) and ohd_chop_down = false ");
                }
                if (mSqlStatement.Contains("derived_28"))
                {
                    mSqlStatement = mSqlStatement.Replace("(ohd_ecoservice_4 >= 82)", "(ohd_ecoservice_4 >= 82) and ohd_chop_down = false ");
                }

                // Each piece is run as its own statement; blank pieces, such as the one after a
                // trailing semicolon, are skipped.
                foreach (string mSql in mSqlStatement.Split(';')) //derived_columns
                {
                    if ((mSql != null) && (mSql != DBNull.Value.ToString()) && (mSql.Trim() != ""))
                    {
                        string mQuery = mSql.Trim().Replace("%level_number", Parameters.Beslissingsniveau.ToString());
                        // The invariant culture keeps a point as the decimal separator, so a pixel
                        // area of 0.5 is written as 0.5 and not as 0,5 under a culture that uses a
                        // comma.
                        mQuery = mQuery.Replace("%pixel_area", mPixel_area.ToString(CultureInfo.InvariantCulture));
                        mQuery = mQuery.Replace("%last_timestep", Parameters.SimulatieLaatsteTijdstapNr.ToString());
                        mQuery = mQuery.Replace("%model_simulation_time_step", Parameters.Model.Simulation_time_step.ToString());
                        // The region column placeholders depend on the decision level. Only levels
                        // 1 and 2 are filled; for any other level the placeholders stay in the
                        // text.
                        if (Parameters.Beslissingsniveau == 1)
                        {
                            mQuery = mQuery.Replace("%pixel_level_regions", "pixel.pxl_management_region_id, pixel.pxl_forest_grouping_id, pixel.pxl_ecoregion_id, pixel.pxl_province_id, pixel.pxl_ihd_area_id");
                            mQuery = mQuery.Replace("%link_pixel_level_regions", "odd_pixel_management_region_id = sq.pxl_management_region_id AND odd_pixel_forest_grouping_id = sq.pxl_forest_grouping_id AND odd_pixel_ecoregion_id = sq.pxl_ecoregion_id AND odd_pixel_province_id = sq.pxl_province_id AND odd_pixel_ihd_area_id = sq.pxl_ihd_area_id");
                            mQuery = mQuery.Replace("%insert_pixel_level_regions", "odd_pixel_management_region_id, odd_pixel_forest_grouping_id, odd_pixel_ecoregion_id, odd_pixel_province_id, odd_pixel_ihd_area_id");
                        }
                        else if (Parameters.Beslissingsniveau == 2)
                        {
                            mQuery = mQuery.Replace("%pixel_level_regions", "pixel.pxl_zone_id, pixel.pxl_stand_id, pixel.pxl_ihd_n2");
                            mQuery = mQuery.Replace("%link_pixel_level_regions", "odd_pixel_zone_id = sq.pxl_zone_id AND odd_pixel_stand_id = sq.pxl_stand_id AND odd_pixel_ihd_n2 = sq.pxl_ihd_n2");
                            mQuery = mQuery.Replace("%insert_pixel_level_regions", "odd_pixel_zone_id, odd_pixel_stand_id, odd_pixel_ihd_n2");
                        }
                        // For derived_35, the filter on the last time step is removed. This relies
                        // on %last_timestep having already been replaced above, because only then
                        // does the searched text match.
                        if (mQuery.Contains("derived_35"))
                        {
                            mQuery = mQuery.Replace("(output_hard_data.ohd_time_step = " + Parameters.SimulatieLaatsteTijdstapNr.ToString() + ") AND ", "");
                        }
                        // A statement with %ts runs once for each time step index; for example, 7
                        // time steps run it with 0 to 6.
                        if (mQuery.Contains("%ts"))
                        {
                            for (int i = 0; i < Parameters.SimulatieAantalTijdstappen; i++)
                            {
                                DataUtil.Instance.ExecuteSimpleInsertUpdateOrDelete(mQuery.Replace("%ts", i.ToString()));
                            }
                        }
                        else
                        {
                            DataUtil.Instance.ExecuteSimpleInsertUpdateOrDelete(mQuery);
                        }
                    }
                    if (StopSimulatie == true)
                    {
                        BerichtStopSimulatie();
                        return;
                    }
                }
                mSetCounter++;
                IncreaseProgressBarOneStep(4);
                if (StopSimulatie == true)
                {
                    BerichtStopSimulatie();
                    return;
                }
            }

            BerekenenOutputTijdStapOmschrijving();

            BerekenenOutputEnd();
        }

        /// <summary>
        /// Resets the task 4 row and logs the start of the stage.
        /// </summary>
        private void BerekenenOutputInit()
        {
            this.uxTaak4PlayPictureBox.Image = Resources.Play1Normal_24;
            this.uxTaak4BezigMetLabel.Text = "";
            this.uxTaak4ProgressBar.Value = 0;
            LogFile.Instance.Write("--Start simulatietaak4: " + uxTaak4TitelLabel.Text, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// For example, 20 derived statement sets give a maximum of 23.
        /// </summary>
        private int BerekenenOutputAantalStappen()
        {
            return DataSim4Tree.Instance.Derived_variable_sql_view_DataTable.Rows.Count + 3;
        }

        /// <summary>
        /// Diameter classes are set before the derived statements run.
        /// </summary>
        private void BerekenenOutputBepalenDiameterKlasse()
        {
            SetBezigMetLabel(4, "Bepalen diameterklasse");
            DataSim4Tree.Instance.Output_hard_data_Update_Diameter_class(Parameters.Model);
            IncreaseProgressBarOneStep(4);
        }

        private void BerekenenOutputOppervlakte()
        {
            SetBezigMetLabel(4, "Berekenen oppervlakte");
            DataSim4Tree.Instance.Output_derived_data_Insert(Parameters.Beslissingsniveau);
            IncreaseProgressBarOneStep(4);
        }

        private void BerekenenOutputTijdStapOmschrijving()
        {
            SetBezigMetLabel(4, "Bepalen omschrijving tijdstappen");
            DataSim4Tree.Instance.Output_derived_data_Set_time_step_description(Parameters.Beslissingsniveau, Parameters.Model);
            IncreaseProgressBarOneStep(4);
        }

        /// <summary>
        /// Fills the task 4 bar, shows the green tick and logs the end of the stage.
        /// </summary>
        private void BerekenenOutputEnd()
        {
            uxTaak4ProgressBar.Value = uxTaak4ProgressBar.Maximum;
            this.uxTaak4PlayPictureBox.Image = Resources.tick_ok_green_24;
            this.uxTaak4BezigMetLabel.Text = "";
            LogFile.Instance.Write("--Einde simulatietaak4: " + uxTaak4TitelLabel.Text, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// Computes costs and benefits in nine steps, each one moving the bar by one: loading, four
        /// calculators, totals, cumulative values and the transfer to the derived output.
        /// </summary>
        private void KostenBatenBerekenen()
        {

            this.uxTaak6PlayPictureBox.Image = Resources.Play1Normal_24;
            this.uxTaak6BezigMetLabel.Text = "";
            uxTaak6ProgressBar.Value = 0;
            // Nine matches the number of IncreaseProgressBarOneStep calls below; adding a step
            // means raising this value.
            uxTaak6ProgressBar.Maximum = 9; //aantal uit te voeren stappen
            LogFile.Instance.Write("--Start simulatietaak6: " + uxTaak6TitelLabel.Text, true, true);
            Application.DoEvents();

            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Laden van alle kosten en baten");
            // The cost and benefit data are loaded before any calculator runs.
            DataSim4Tree.Instance.KostenBaten_Load_All();
            IncreaseProgressBarOneStep(6);

            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Berekenen jaarlijkse kosten");
            // Each calculator is created fresh and receives the pixel area of this run.
            KostenJaarlijks mKostenJaarlijks = new KostenJaarlijks();
            mKostenJaarlijks.Bereken(mPixel_area);
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            SetBezigMetLabel(6, "Berekenen technische kosten");
            KostenTechnisch mKostenTechnisch = new KostenTechnisch();
            mKostenTechnisch.Bereken(mPixel_area);
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Berekenen opbrengsten stamhout");
            BatenStamhout mBatenStamhout = new BatenStamhout();
            mBatenStamhout.Bereken(mPixel_area);
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Berekenen subsidies");
            BatenSubsidie mBatenSubsidie = new BatenSubsidie();
            mBatenSubsidie.Bereken(mPixel_area);
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Berekenen andere opbrengsten");
            BatenAndere mBatenAndere = new BatenAndere();
            mBatenAndere.Bereken(mPixel_area);
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Berekenen totalen");
            // Totals are computed after all four cost and benefit parts.
            DataSim4Tree.Instance.Output_hard_data_Update_KostenBaten_Totalen();
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Berekenen cumulatieve waarden");
            // Cumulative values come after the totals.
            DataSim4Tree.Instance.Output_hard_data_Update_KostenBaten_Cumul();
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }
            SetBezigMetLabel(6, "Kosten-baten laatste stap");
            // The transfer to the derived output is the last step of the stage.
            DataSim4Tree.Instance.Output_hard_data_Transfer_KostenBaten_to_Output_derived_data();
            IncreaseProgressBarOneStep(6);
            if (StopSimulatie == true)
            {
                BerichtStopSimulatie();
                return;
            }

            // As in the other stages, the green tick is shown only when no stop cut the stage
            // short.
            uxTaak6ProgressBar.Value = uxTaak6ProgressBar.Maximum;
            this.uxTaak6PlayPictureBox.Image = Resources.tick_ok_green_24;
            this.uxTaak6BezigMetLabel.Text = "";
            LogFile.Instance.Write("--Einde simulatietaak6: " + uxTaak6TitelLabel.Text, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// Only sets the flag. Because the simulation runs on the UI thread, the click is handled
        /// during one of the stages' Application.DoEvents calls, and the stage stops at its next
        /// check.
        /// </summary>
        private void b_IntSimulation_Click(object sender, EventArgs e)
        {
            StopSimulatie = true;
        }

        /// <summary>
        /// Called by a stage when it sees the stop flag, just before it returns: it marks the
        /// hidden box, tells the user and logs the interruption.
        /// </summary>
        private void BerichtStopSimulatie()
        {
            t_StopSimul.Text = "Stop detected"; //#kl alleen t.b.v. testen
            Application.DoEvents();

            MessageBox.Show("Simulatie onderbroken door gebruiker", "Simulatie");
            LogFile.Instance.Write("Simulatie onderbroken door gebruiker.", true, true);
        }
    }
}
