/*
 * Handles the optional registration dialog. On load it reads the stored registration into the
 * fields. Register copies the fields back, checks that the required fields are filled, sends a
 * mail, and saves the record. Cancel saves the record as is. Both paths clear the first-time flag.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils.Controls;
using Sim4Tree.Classes.Utils.Registratie;
using Sim4Tree.Database.Laden;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class RegistratieForm : Form
    {
        RegistratieDto RegistratieDto { get; set; }

        public RegistratieForm()
        {
            InitializeComponent();
        }

        private void RegistratieForm_Load(object sender, EventArgs e)
        {
            Config.Instance.ReadConfigFile();
            RegistratieDto = new LaadRegistratie().Laad();
            InitialiseerDeForm(RegistratieDto);
        }

        private void InitialiseerDeForm(RegistratieDto dto)
        {
            txtEmail.Text = dto.Email;
            txtNaam.Text = dto.Naam;
            txtOpmerking.Text = dto.Opmerking;
            txtVoornaam.Text = dto.Voornaam;
            // Setting Checked raises CheckedChanged, so a stored acceptance of the terms also
            // enables the Register button. The designer starts that button disabled.
            chkRegistrieUitvoeren.Checked = dto.IsVoorwaarden;
        }

        private void BtnRegistreer_Click(object sender, EventArgs e)
        {
            var dto = RegistratieDto;
            dto.Email = txtEmail.Text;
            dto.Naam = txtNaam.Text;
            dto.Opmerking = txtOpmerking.Text;
            dto.Voornaam = txtVoornaam.Text;
            dto.IsVoorwaarden = chkRegistrieUitvoeren.Checked;
            // If validation fails, the dialog stays open so the user can complete the fields.
            if (dto.KanRegistreren())
            {
                VoerRegistratieUit(dto);
                // The form closes even when registration failed, because VoerRegistratieUit
                // catches the exception.
                Close();
            }
            else
            {
                new B2BMessageBox("Niet alle velden (*) werden ingevuld.").ToonControle();
            }
        }

        private void VoerRegistratieUit(RegistratieDto dto)
        {
            try
            {
                new SendEmail(dto).Send();
                // The flags are set only after Send succeeds. If Send throws, nothing is saved,
                // and the error is shown and logged.
                dto.IsGeregistreerd = true;
                dto.IsTweedeRegistratie = true;
                BewaarEnZetEersteKeer(dto);
            }
            catch (Exception e)
            {
                new B2BMessageBox("Er is een fout opgetreden. " + e.Message).ToonError();
                LogFile.Instance.Write(e.Message, true, true);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            BewaarEnZetEersteKeer(RegistratieDto);
        }

        private void BewaarEnZetEersteKeer(RegistratieDto dto)
        {
            dto.IsEersteKeer = false;
            // IsNieuw decides between inserting a new registraties row and updating the existing
            // one.
            if (dto.IsNieuw())
            {
                DataUtil.Instance.ExecuteSimpleInsert(dto.InsertRegistratieString());
            }
            else
            {
                DataUtil.Instance.ExecuteSimpleUpdate(dto.UpdateRegistratieString());
            }
        }

        /// <summary>
        /// Opens the default browser with the linked url.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Link click event.</param>
        private void LinkCyvaTra_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.bosbeheer-privacy.example/privacy-policy");
        }

        /// <summary>
        /// Enables the register button.
        /// </summary>
        private void ChkRegistrieUitvoeren_CheckedChanged(object sender, EventArgs e)
        {
            btnRegistreer.Enabled = chkRegistrieUitvoeren.Checked;
        }
    }
}
