/*
 * Collects one cost-or-benefit entry in a modal dialog: a description, an amount, and a timing
 * that is either yearly or a single year. Every text change and the radio toggle re-run
 * Set_OKButton_Enabled, so OK becomes clickable only once the required fields are non-blank.
 * uxOKButton_Click then checks the formats and either closes the dialog with OK or shows the
 * errors and keeps it open. The input controls are public fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sim4Tree.Classes;

namespace Sim4Tree.Forms
{
    public class frmKostenBatenBedragenToevoegen : System.Windows.Forms.Form
    {
        // custom global variables/classes/objects should be defined within the class scope:
        private System.ComponentModel.IContainer components;

        public frmKostenBatenBedragenToevoegen() // constructor
        {
            InitializeComponent();          // Initialize the UI display components.
            Util_Library.Util.FontScaleSizeUsingDpiX(this, 120);
            ConfigureUI();
        }

        private void ConfigureUI()
        {
            uxOmschrijvingTextBox.Focus();
        }
    

        /// <summary>
        /// Both radio buttons sit in groupBox1, so switching either way raises this event. Clearing
        /// the disabled year box stops leftover text from counting as input for
        /// Set_OKButton_Enabled.
        /// </summary>
        private void uxBepaaldJaarRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            uxBepaaldJaarTextBox.Enabled = uxBepaaldJaarRadioButton.Checked;
            if (!uxBepaaldJaarTextBox.Enabled)
            {
                uxBepaaldJaarTextBox.Text = "";
            }
            Set_OKButton_Enabled();
        }

        /// <summary>
        /// This checks only that text is present after trimming, so a value of "   " keeps OK
        /// disabled, while "abc" enables it and is rejected later by uxOKButton_Click.
        /// </summary>
        private void Set_OKButton_Enabled()
        {
            uxOKButton.Enabled =
                uxOmschrijvingTextBox.Text.Trim().Length > 0 &&
                uxBedragTextBox.Text.Trim().Length > 0 &&
                (uxJaarlijksRadioButton.Checked || uxBepaaldJaarTextBox.Text.Trim().Length > 0);
        }

        /// <summary>
        /// uxBedragTextBox and uxBepaaldJaarTextBox also use this handler.
        /// </summary>
        private void uxOmschrijvingTextBox_TextChanged(object sender, EventArgs e)
        {
            Set_OKButton_Enabled();
        }

        private void uxOKButton_Click(object sender, EventArgs e)
        {
            bool Correct = true;
            string CorrectMessage = "";

            if (uxBepaaldJaarRadioButton.Checked == true)
            {
                // For example, if Parameters.StartYear were 2010, the year "2009" fails here and
                // so does "20x9". Convert.ToInt32 runs only after CheckIsInteger has accepted the
                // text.
                if (!Util_Library.Util.CheckIsInteger(uxBepaaldJaarTextBox.Text) || (Util_Library.Util.CheckIsInteger(uxBepaaldJaarTextBox.Text) && Convert.ToInt32(uxBepaaldJaarTextBox.Text) < Parameters.StartYear))
                {
                    Correct = false;
                    CorrectMessage = CorrectMessage + "Het opgegeven jaar is geen geheel getal vanaf " + Parameters.StartYear + "." + Util_Library.Util.NL(1) ;
                }
            }
            if (!Util_Library.Util.CheckIsDouble(uxBedragTextBox.Text)) 
            {
                Correct = false;
                CorrectMessage = CorrectMessage + "Het opgegeven bedrag is geen decimaal getal." + Util_Library.Util.NL(1); 
            }
            CorrectMessage = Util_Library.Util.StringDeleteLastPart(CorrectMessage, Util_Library.Util.NL(1));

            if (Correct)
            {
                // On a modal dialog, setting DialogResult to OK closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.OK; // need to set the dialog for the form returns var success.
            }
            else
            { 
                MessageBox.Show("Error: " + Util_Library.Util.NL(1) + CorrectMessage, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                // None keeps the dialog open so the user can correct the input.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.Label uxOmschrijvingLabel;
        public System.Windows.Forms.TextBox uxOmschrijvingTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox uxBepaaldJaarTextBox;
        public System.Windows.Forms.RadioButton uxBepaaldJaarRadioButton;
        public System.Windows.Forms.RadioButton uxJaarlijksRadioButton;
        private System.Windows.Forms.Label uxBedragLabel;
        private System.Windows.Forms.Label uxTijdstipLabel;
        public System.Windows.Forms.TextBox uxBedragTextBox;

        #endregion

        /// <summary>
        /// Escape returns Cancel through CancelButton. With ControlBox off, the title bar has no
        /// close box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKostenBatenBedragenToevoegen));
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxOmschrijvingLabel = new System.Windows.Forms.Label();
            this.uxOmschrijvingTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uxBedragTextBox = new System.Windows.Forms.TextBox();
            this.uxBepaaldJaarTextBox = new System.Windows.Forms.TextBox();
            this.uxBedragLabel = new System.Windows.Forms.Label();
            this.uxBepaaldJaarRadioButton = new System.Windows.Forms.RadioButton();
            this.uxJaarlijksRadioButton = new System.Windows.Forms.RadioButton();
            this.uxTijdstipLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            // Mono closes a dialog as soon as its button sets DialogResult, before uxOKButton_Click can refuse the input: the handler sets it.
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.uxOKButton.Enabled = false;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(13, 187);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(92, 30);
            this.uxOKButton.TabIndex = 1;
            this.uxOKButton.Text = "OK";
            this.uxOKButton.UseVisualStyleBackColor = true;
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(228, 187);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(105, 30);
            this.uxCancelButton.TabIndex = 2;
            this.uxCancelButton.Text = "Annuleren";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // uxOmschrijvingLabel
            // 
            this.uxOmschrijvingLabel.AutoSize = true;
            this.uxOmschrijvingLabel.Location = new System.Drawing.Point(12, 22);
            this.uxOmschrijvingLabel.Name = "uxOmschrijvingLabel";
            this.uxOmschrijvingLabel.Size = new System.Drawing.Size(93, 17);
            this.uxOmschrijvingLabel.TabIndex = 45;
            this.uxOmschrijvingLabel.Text = "Omschrijving:";
            // 
            // uxOmschrijvingTextBox
            // 
            this.uxOmschrijvingTextBox.Location = new System.Drawing.Point(115, 22);
            this.uxOmschrijvingTextBox.Name = "uxOmschrijvingTextBox";
            this.uxOmschrijvingTextBox.Size = new System.Drawing.Size(192, 22);
            this.uxOmschrijvingTextBox.TabIndex = 0;
            this.uxOmschrijvingTextBox.TextChanged += new System.EventHandler(this.uxOmschrijvingTextBox_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uxBedragTextBox);
            this.groupBox1.Controls.Add(this.uxBepaaldJaarTextBox);
            this.groupBox1.Controls.Add(this.uxBedragLabel);
            this.groupBox1.Controls.Add(this.uxBepaaldJaarRadioButton);
            this.groupBox1.Controls.Add(this.uxJaarlijksRadioButton);
            this.groupBox1.Controls.Add(this.uxTijdstipLabel);
            this.groupBox1.Controls.Add(this.uxOmschrijvingLabel);
            this.groupBox1.Controls.Add(this.uxOmschrijvingTextBox);
            this.groupBox1.Location = new System.Drawing.Point(13, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 162);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // uxBedragTextBox
            // 
            this.uxBedragTextBox.Location = new System.Drawing.Point(75, 131);
            this.uxBedragTextBox.Name = "uxBedragTextBox";
            this.uxBedragTextBox.Size = new System.Drawing.Size(80, 22);
            this.uxBedragTextBox.TabIndex = 4;
            this.uxBedragTextBox.TextChanged += new System.EventHandler(this.uxOmschrijvingTextBox_TextChanged);
            // 
            // uxBepaaldJaarTextBox
            // 
            this.uxBepaaldJaarTextBox.Enabled = false;
            this.uxBepaaldJaarTextBox.Location = new System.Drawing.Point(239, 88);
            this.uxBepaaldJaarTextBox.Name = "uxBepaaldJaarTextBox";
            this.uxBepaaldJaarTextBox.Size = new System.Drawing.Size(68, 22);
            this.uxBepaaldJaarTextBox.TabIndex = 3;
            this.uxBepaaldJaarTextBox.TextChanged += new System.EventHandler(this.uxOmschrijvingTextBox_TextChanged);
            // 
            // uxBedragLabel
            // 
            this.uxBedragLabel.AutoSize = true;
            this.uxBedragLabel.Location = new System.Drawing.Point(12, 131);
            this.uxBedragLabel.Name = "uxBedragLabel";
            this.uxBedragLabel.Size = new System.Drawing.Size(58, 17);
            this.uxBedragLabel.TabIndex = 50;
            this.uxBedragLabel.Text = "Bedrag:";
            // 
            // uxBepaaldJaarRadioButton
            // 
            this.uxBepaaldJaarRadioButton.AutoSize = true;
            this.uxBepaaldJaarRadioButton.Location = new System.Drawing.Point(75, 88);
            this.uxBepaaldJaarRadioButton.Name = "uxBepaaldJaarRadioButton";
            this.uxBepaaldJaarRadioButton.Size = new System.Drawing.Size(163, 21);
            this.uxBepaaldJaarRadioButton.TabIndex = 2;
            this.uxBepaaldJaarRadioButton.Text = "Op een bepaald jaar:";
            this.uxBepaaldJaarRadioButton.UseVisualStyleBackColor = true;
            this.uxBepaaldJaarRadioButton.CheckedChanged += new System.EventHandler(this.uxBepaaldJaarRadioButton_CheckedChanged);
            // 
            // uxJaarlijksRadioButton
            // 
            this.uxJaarlijksRadioButton.AutoSize = true;
            this.uxJaarlijksRadioButton.Checked = true;
            this.uxJaarlijksRadioButton.Location = new System.Drawing.Point(75, 61);
            this.uxJaarlijksRadioButton.Name = "uxJaarlijksRadioButton";
            this.uxJaarlijksRadioButton.Size = new System.Drawing.Size(80, 21);
            this.uxJaarlijksRadioButton.TabIndex = 1;
            this.uxJaarlijksRadioButton.TabStop = true;
            this.uxJaarlijksRadioButton.Text = "Jaarlijks";
            this.uxJaarlijksRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxTijdstipLabel
            // 
            this.uxTijdstipLabel.AutoSize = true;
            this.uxTijdstipLabel.Location = new System.Drawing.Point(12, 61);
            this.uxTijdstipLabel.Name = "uxTijdstipLabel";
            this.uxTijdstipLabel.Size = new System.Drawing.Size(57, 17);
            this.uxTijdstipLabel.TabIndex = 47;
            this.uxTijdstipLabel.Text = "Tijdstip:";
            // 
            // frmKostenBatenBedragenToevoegen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(343, 229);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uxOKButton);
            this.Controls.Add(this.uxCancelButton);
            this.Name = "frmKostenBatenBedragenToevoegen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Andere opbrengsten toevoegen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
