/*
 * Drives a wizard of forms through static methods that receive the form being left. Each method
 * stores that form's size and location in the shared Parameters, then opens the next or previous
 * form. The choice of form depends on the leaving form's Name and, at some steps, on the question
 * type or decision level. GoToTestRoute fills Parameters with fixed values and opens the
 * simulation form directly, while GoToFirstForm disposes Parameters and shows the startup form
 * again.
 */
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using System;
using System.Windows.Forms;

namespace Sim4Tree.Classes
{
    public static class WizardNavigation
    {
        /// <summary>
        /// Sets up a fixed test run: a what-if question on forest 1 at decision level 2 over the
        /// whole forest until 2095, without cost-benefit calculation. It then opens the simulation
        /// form.
        /// </summary>
        public static void GoToTestRoute()
        {
            Parameters.TestMode = true;

            Parameters.VraagType = Parameters.VraagType_enum.WatIndien;

            Parameters.SimulatieduurTot = 2095;

            // Climate scenario 1 is in place while forest 1 and its subregions load; it is
            // switched to 2 below, before the Model is built from it.
            Parameters.KlimaatscenarioId = 1;
            Parameters.Beslissingsniveau = 2;
            Parameters.BosId = 1;
            Parameters.BosNaam = "Populier";
            Parameters.Regio.RegioType = Regio.RegioType_enum.HeelHetBos;
            // Cleared so that no subregion selection from an earlier run stays attached to the
            // whole-forest choice.
            Parameters.Regio.RegioIdList.Clear();

            DataSim4Tree.Instance.LoadForest_N2(Parameters.BosId);
            DataSim4Tree.Instance.LoadSubregionsN2(Parameters.Regio);

            Parameters.KlimaatscenarioId = 2;

            Parameters.KostenBatenBereken = false;

            // The Model must exist before LoadModelSpecifics, which takes its Id.
            Parameters.Model = new Model(Parameters.KlimaatscenarioId, Parameters.Beslissingsniveau);
          
            Parameters.EnkelVlaams = true;

            Parameters.KapregimeVerjongingRegels = new KapregimeVerjongingRegels(true);
            Parameters.BeheerToekomstRegels = new BeheerToekomstRegels(true);

            DataSim4Tree.Instance.LoadSubregions(Parameters.Regio, Parameters.Statuut);
            DataSim4Tree.Instance.LoadModelSpecifics(Parameters.Beslissingsniveau, Parameters.Model.Id);
           
            // These flags are reset so the simulation form starts from an unchanged, not yet run
            // state that is not marked as a loaded scenario.
            Parameters.Regio_Statuut_Model_Gewijzigd = false;
            Parameters.NPH_Gewijzigd = false;
            Parameters.SimulatieUitgevoerd = false;

            Parameters.IsGeladenScenario = false;

            new frmSimulatieUitvoeren().Show();
        }



        /// <summary>
        /// Saves the leaving form's size and location for every form, then opens the next form
        /// based on the leaving form's Name; a Name with no matching case opens nothing.
        /// </summary>
        public static void GoToNextForm(Form form)
        {
            Parameters.FormSize = form.Size;
            Parameters.FormLocation = form.Location;

            switch (form.Name)
            {
                case "frmWelkom":
                    // Leaving the welcome form clears the test mode that GoToTestRoute may have
                    // set.
                    Parameters.TestMode = false;
                    new frmUitgangssituatie().Show();
                    break;

                case "frmUitgangssituatie":
                    // A question type that is still NotSelected follows the what-if route.
                    if (Parameters.VraagType == Parameters.VraagType_enum.WatIndien || Parameters.VraagType == Parameters.VraagType_enum.NotSelected)
                    {
                            new frmInit().Show();
                    }
                    else if (Parameters.VraagType == Parameters.VraagType_enum.Hoe)
                    {
                            new frmHow_SelectScenarios().Show();

                    }
                    break;

                case "frmInit":
                    ((frmInit)form).InitieleRun = true;
                    // Decision level 1 adds frmNPHtoekennen between frmInit and frmBeheerInit, and
                    // GoToPreviousForm mirrors this.
                    if (Parameters.Beslissingsniveau == 1) { new frmNPHtoekennen().Show(); }
                    else {  new frmBeheerInit().Show(); }
                    break;

                case "frmNPHtoekennen":
                    new frmBeheerInit().Show();
                    break;

                case "frmBeheerInit":
                    new frmKostenBatenBedragen().Show();
                    break;

                case "frmKostenBatenBedragen":
                    new frmSimulatieUitvoeren().Show();
                    break;

                case "frmSimulatieUitvoeren":
                    new frmResultsTable().Show();
                    break;

                case "frmHow_SelectScenarios":
                    new frmHow_SetCriteria().Show(); 
                    break;

                case "frmHow_SetCriteria":
                    new frmHow_RunOptimisation().Show(); 
                    break;
            }

        }

        /// <summary>
        /// Saves size and location the same way, then opens the form that comes before the leaving
        /// one.
        /// </summary>
        public static void GoToPreviousForm(Form form)
        {
            Parameters.FormSize = form.Size;
            Parameters.FormLocation = form.Location;

            switch (form.Name)
            {
                case "frmUitgangssituatie":
                    // Going back from frmUitgangssituatie resets all parameters through
                    // GoToFirstForm.
                    GoToFirstForm();
                    break;

                case "frmInit":
                    new frmUitgangssituatie().Show();
                    break;

                case "frmHow_SelectScenarios":
                    new frmUitgangssituatie().Show();
                    break;

                case "frmBeheerInit":
                    // At decision level 1 the way back passes through frmNPHtoekennen, matching
                    // the forward route.
                    if (Parameters.Beslissingsniveau == 1) { new frmNPHtoekennen().Show(); }
                    else { new frmInit() { InitieleRun = false }.Show(); }
                    break;

                case "frmNPHtoekennen":                   
                    new frmInit() { InitieleRun = false }.Show();
                    break;

                case "frmKostenBatenBedragen":
                    new frmBeheerInit().Show();
                    break;

                // Going back from the simulation form opens frmBeheerInit directly, not
                // frmKostenBatenBedragen.
                case "frmSimulatieUitvoeren":
                    new frmBeheerInit().Show();
                    break;

                case "frmResultsTable":
                    new frmKostenBatenBedragen().Show();
                    break;

                case "frmHow_SetCriteria":
                    new frmHow_SelectScenarios().Show();
                    break;

                case "frmHow_RunOptimisation":
                    new frmHow_SetCriteria().Show();
                    break;


            }
        }

        /// <summary>
        /// Disposes the shared Parameters and forces a garbage collection, then shows the existing
        /// startup form instance held by Program instead of creating a new one.
        /// </summary>
        public static void GoToFirstForm()
        {
            Parameters.Dispose();
            GC.Collect();

            Program.StartupForm.Show();
        }
    }
}
