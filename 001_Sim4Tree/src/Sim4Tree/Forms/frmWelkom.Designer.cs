namespace Sim4Tree.Forms
{
    partial class frmWelkom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox uxCreditsGroupBox;
        private System.Windows.Forms.Label uxInitiatiefLabel;
        protected System.Windows.Forms.GroupBox uxUitlegGroupBox;
        protected System.Windows.Forms.RichTextBox uxUitlegRichTextBox;
        private System.Windows.Forms.PictureBox uxLogoVlaanderenPictureBox;
        private System.Windows.Forms.Label uxBezigMetUpdatesLabel;
        private System.Windows.Forms.GroupBox uxVersieGroupBox;
        private System.Windows.Forms.Label uxVersieDatabaseLabel;
        private System.Windows.Forms.Label uxVersieApplicatieLabel;
        private System.Windows.Forms.Label uxVersieWaarschuwingLabel;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWelkom));
            this.uxCreditsGroupBox = new System.Windows.Forms.GroupBox();
            this.lblNatuurEnBos = new System.Windows.Forms.Label();
            this.uxLogoVlaanderenPictureBox = new System.Windows.Forms.PictureBox();
            this.uxInitiatiefLabel = new System.Windows.Forms.Label();
            this.uxUitlegGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBezigMetUpdatesLabel = new System.Windows.Forms.Label();
            this.uxUitlegRichTextBox = new System.Windows.Forms.RichTextBox();
            this.uxVersieGroupBox = new System.Windows.Forms.GroupBox();
            this.uxVersieDatabaseLabel = new System.Windows.Forms.Label();
            this.uxVersieApplicatieLabel = new System.Windows.Forms.Label();
            this.uxVersieWaarschuwingLabel = new System.Windows.Forms.Label();
            this.boxServiceDesk = new System.Windows.Forms.GroupBox();
            this.lblInhoudelijkeVragen = new System.Windows.Forms.Label();
            this.lblTechnischeProblemen = new System.Windows.Forms.Label();
            this.lblOpeningsUren = new System.Windows.Forms.Label();
            this.lblOpeningsurenWaarde = new System.Windows.Forms.Label();
            this.lblOpeningsurenUren = new System.Windows.Forms.Label();
            this.lblTelNummer = new System.Windows.Forms.Label();
            this.lblEmailInhoudelijk = new System.Windows.Forms.Label();
            this.lblEmailOne = new System.Windows.Forms.Label();
            this.lblEmailTwo = new System.Windows.Forms.Label();
            this.uxCreditsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLogoVlaanderenPictureBox)).BeginInit();
            this.uxUitlegGroupBox.SuspendLayout();
            this.uxVersieGroupBox.SuspendLayout();
            this.boxServiceDesk.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCreditsGroupBox
            // 
            this.uxCreditsGroupBox.Controls.Add(this.lblNatuurEnBos);
            this.uxCreditsGroupBox.Controls.Add(this.uxLogoVlaanderenPictureBox);
            this.uxCreditsGroupBox.Controls.Add(this.uxInitiatiefLabel);
            this.uxCreditsGroupBox.Location = new System.Drawing.Point(1008, 34);
            this.uxCreditsGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxCreditsGroupBox.Name = "uxCreditsGroupBox";
            this.uxCreditsGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxCreditsGroupBox.Size = new System.Drawing.Size(325, 204);
            this.uxCreditsGroupBox.TabIndex = 3;
            this.uxCreditsGroupBox.TabStop = false;
            // 
            // lblNatuurEnBos
            // 
            this.lblNatuurEnBos.AutoSize = true;
            this.lblNatuurEnBos.Location = new System.Drawing.Point(10, 45);
            this.lblNatuurEnBos.Name = "lblNatuurEnBos";
            this.lblNatuurEnBos.Size = new System.Drawing.Size(234, 17);
            this.lblNatuurEnBos.TabIndex = 63;
            this.lblNatuurEnBos.Text = "de Voorbeeldpartnerorganisatie";
            // 
            // uxLogoVlaanderenPictureBox
            // 
            this.uxLogoVlaanderenPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxLogoVlaanderenPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxLogoVlaanderenPictureBox.Image = global::Sim4Tree.Properties.Resources.Vlaanderen_is_natuur;
            this.uxLogoVlaanderenPictureBox.Location = new System.Drawing.Point(13, 66);
            this.uxLogoVlaanderenPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxLogoVlaanderenPictureBox.Name = "uxLogoVlaanderenPictureBox";
            this.uxLogoVlaanderenPictureBox.Size = new System.Drawing.Size(304, 125);
            this.uxLogoVlaanderenPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.uxLogoVlaanderenPictureBox.TabIndex = 57;
            this.uxLogoVlaanderenPictureBox.TabStop = false;
            // 
            // uxInitiatiefLabel
            // 
            this.uxInitiatiefLabel.AutoSize = true;
            this.uxInitiatiefLabel.Location = new System.Drawing.Point(10, 28);
            this.uxInitiatiefLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxInitiatiefLabel.Name = "uxInitiatiefLabel";
            this.uxInitiatiefLabel.Size = new System.Drawing.Size(233, 17);
            this.uxInitiatiefLabel.TabIndex = 47;
            this.uxInitiatiefLabel.Text = "Een initiatief van Cyvatra i.s.m.";
            // 
            // uxUitlegGroupBox
            // 
            this.uxUitlegGroupBox.Controls.Add(this.uxBezigMetUpdatesLabel);
            this.uxUitlegGroupBox.Controls.Add(this.uxUitlegRichTextBox);
            this.uxUitlegGroupBox.Location = new System.Drawing.Point(11, 34);
            this.uxUitlegGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitlegGroupBox.Name = "uxUitlegGroupBox";
            this.uxUitlegGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxUitlegGroupBox.Size = new System.Drawing.Size(973, 673);
            this.uxUitlegGroupBox.TabIndex = 4;
            this.uxUitlegGroupBox.TabStop = false;
            // 
            // uxBezigMetUpdatesLabel
            // 
            this.uxBezigMetUpdatesLabel.AutoSize = true;
            this.uxBezigMetUpdatesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBezigMetUpdatesLabel.Location = new System.Drawing.Point(11, 652);
            this.uxBezigMetUpdatesLabel.Name = "uxBezigMetUpdatesLabel";
            this.uxBezigMetUpdatesLabel.Size = new System.Drawing.Size(19, 13);
            this.uxBezigMetUpdatesLabel.TabIndex = 3;
            this.uxBezigMetUpdatesLabel.Text = "...";
            // 
            // uxUitlegRichTextBox
            // 
            this.uxUitlegRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxUitlegRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxUitlegRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.uxUitlegRichTextBox.Location = new System.Drawing.Point(12, 20);
            this.uxUitlegRichTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitlegRichTextBox.Name = "uxUitlegRichTextBox";
            this.uxUitlegRichTextBox.ReadOnly = true;
            this.uxUitlegRichTextBox.Size = new System.Drawing.Size(950, 628);
            this.uxUitlegRichTextBox.TabIndex = 2;
            this.uxUitlegRichTextBox.Text = resources.GetString("uxUitlegRichTextBox.Text");
            this.uxUitlegRichTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.uxUitlegRichTextBox_LinkClicked);
            // 
            // uxVersieGroupBox
            // 
            this.uxVersieGroupBox.Controls.Add(this.uxVersieDatabaseLabel);
            this.uxVersieGroupBox.Controls.Add(this.uxVersieApplicatieLabel);
            this.uxVersieGroupBox.Location = new System.Drawing.Point(1008, 606);
            this.uxVersieGroupBox.Name = "uxVersieGroupBox";
            this.uxVersieGroupBox.Size = new System.Drawing.Size(325, 101);
            this.uxVersieGroupBox.TabIndex = 5;
            this.uxVersieGroupBox.TabStop = false;
            this.uxVersieGroupBox.Text = "Versie";
            // 
            // uxVersieDatabaseLabel
            // 
            this.uxVersieDatabaseLabel.AutoSize = true;
            this.uxVersieDatabaseLabel.Location = new System.Drawing.Point(10, 48);
            this.uxVersieDatabaseLabel.Name = "uxVersieDatabaseLabel";
            this.uxVersieDatabaseLabel.Size = new System.Drawing.Size(180, 17);
            this.uxVersieDatabaseLabel.TabIndex = 1;
            this.uxVersieDatabaseLabel.Text = "Versie Sim4Tree database:";
            this.uxVersieDatabaseLabel.Visible = false;
            // 
            // uxVersieApplicatieLabel
            // 
            this.uxVersieApplicatieLabel.AutoSize = true;
            this.uxVersieApplicatieLabel.Location = new System.Drawing.Point(10, 24);
            this.uxVersieApplicatieLabel.Name = "uxVersieApplicatieLabel";
            this.uxVersieApplicatieLabel.Size = new System.Drawing.Size(181, 17);
            this.uxVersieApplicatieLabel.TabIndex = 0;
            this.uxVersieApplicatieLabel.Text = "Versie Sim4Tree applicatie:";
            // 
            // uxVersieWaarschuwingLabel
            // 
            this.uxVersieWaarschuwingLabel.AutoSize = true;
            this.uxVersieWaarschuwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxVersieWaarschuwingLabel.ForeColor = System.Drawing.Color.Red;
            this.uxVersieWaarschuwingLabel.Location = new System.Drawing.Point(1005, 585);
            this.uxVersieWaarschuwingLabel.Name = "uxVersieWaarschuwingLabel";
            this.uxVersieWaarschuwingLabel.Size = new System.Drawing.Size(166, 13);
            this.uxVersieWaarschuwingLabel.TabIndex = 6;
            this.uxVersieWaarschuwingLabel.Text = "uxVersieWaarschuwingLabel";
            this.uxVersieWaarschuwingLabel.Visible = false;
            // 
            // boxServiceDesk
            // 
            this.boxServiceDesk.Controls.Add(this.lblTechnischeProblemen);
            this.boxServiceDesk.Controls.Add(this.lblOpeningsUren);
            this.boxServiceDesk.Controls.Add(this.lblOpeningsurenWaarde);
            this.boxServiceDesk.Controls.Add(this.lblOpeningsurenUren);
            this.boxServiceDesk.Controls.Add(this.lblTelNummer);
            this.boxServiceDesk.Controls.Add(this.lblEmailOne);
            this.boxServiceDesk.Controls.Add(this.lblEmailTwo);
            this.boxServiceDesk.Location = new System.Drawing.Point(1008, 245);
            this.boxServiceDesk.Name = "boxServiceDesk";
            this.boxServiceDesk.Size = new System.Drawing.Size(325, 268);
            this.boxServiceDesk.TabIndex = 7;
            this.boxServiceDesk.TabStop = false;
            this.boxServiceDesk.Text = "Servicedesk";
            this.boxServiceDesk.Visible = false;
            // 
            // lblInhoudelijkeVragen
            // 
            this.lblInhoudelijkeVragen.AutoSize = true;
            this.lblInhoudelijkeVragen.Location = new System.Drawing.Point(1018, 520);
            this.lblInhoudelijkeVragen.Margin = new System.Windows.Forms.Padding(5);
            this.lblInhoudelijkeVragen.Name = "lblInhoudelijkeVragen";
            this.lblInhoudelijkeVragen.Size = new System.Drawing.Size(169, 17);
            this.lblInhoudelijkeVragen.TabIndex = 25;
            this.lblInhoudelijkeVragen.Text = "Voor inhoudelijke vragen:";
            // 
            // lblTechnischeProblemen
            // 
            this.lblTechnischeProblemen.AutoSize = true;
            this.lblTechnischeProblemen.Location = new System.Drawing.Point(10, 23);
            this.lblTechnischeProblemen.Margin = new System.Windows.Forms.Padding(5);
            this.lblTechnischeProblemen.Name = "lblTechnischeProblemen";
            this.lblTechnischeProblemen.Size = new System.Drawing.Size(185, 17);
            this.lblTechnischeProblemen.TabIndex = 24;
            this.lblTechnischeProblemen.Text = "Voor technische problemen:";
            this.lblTechnischeProblemen.Visible = false;
            // 
            // lblOpeningsUren
            // 
            this.lblOpeningsUren.AutoSize = true;
            this.lblOpeningsUren.Location = new System.Drawing.Point(10, 118);
            this.lblOpeningsUren.Margin = new System.Windows.Forms.Padding(5);
            this.lblOpeningsUren.Name = "lblOpeningsUren";
            this.lblOpeningsUren.Size = new System.Drawing.Size(102, 17);
            this.lblOpeningsUren.TabIndex = 21;
            this.lblOpeningsUren.Text = "Openingsuren:";
            this.lblOpeningsUren.Visible = false;
            // 
            // lblOpeningsurenWaarde
            // 
            this.lblOpeningsurenWaarde.AutoSize = true;
            this.lblOpeningsurenWaarde.Location = new System.Drawing.Point(10, 141);
            this.lblOpeningsurenWaarde.Margin = new System.Windows.Forms.Padding(5);
            this.lblOpeningsurenWaarde.Name = "lblOpeningsurenWaarde";
            this.lblOpeningsurenWaarde.Size = new System.Drawing.Size(181, 17);
            this.lblOpeningsurenWaarde.TabIndex = 22;
            this.lblOpeningsurenWaarde.Text = "Van maandag t.e.m. vrijdag";
            this.lblOpeningsurenWaarde.Visible = false;
            // 
            // lblOpeningsurenUren
            // 
            this.lblOpeningsurenUren.AutoSize = true;
            this.lblOpeningsurenUren.Location = new System.Drawing.Point(10, 164);
            this.lblOpeningsurenUren.Margin = new System.Windows.Forms.Padding(5);
            this.lblOpeningsurenUren.Name = "lblOpeningsurenUren";
            this.lblOpeningsurenUren.Size = new System.Drawing.Size(172, 17);
            this.lblOpeningsurenUren.TabIndex = 23;
            this.lblOpeningsurenUren.Text = "Vanaf 09u00 t.e.m. 17u00";
            this.lblOpeningsurenUren.Visible = false;
            // 
            // lblTelNummer
            // 
            this.lblTelNummer.AutoSize = true;
            this.lblTelNummer.Location = new System.Drawing.Point(10, 45);
            this.lblTelNummer.Margin = new System.Windows.Forms.Padding(5);
            this.lblTelNummer.Name = "lblTelNummer";
            this.lblTelNummer.Size = new System.Drawing.Size(120, 17);
            this.lblTelNummer.TabIndex = 16;
            this.lblTelNummer.Text = "Tel: 000/00 00 00";
            this.lblTelNummer.Visible = false;
            // 
            // lblEmailInhoudelijk
            // 
            this.lblEmailInhoudelijk.AutoSize = true;
            this.lblEmailInhoudelijk.Location = new System.Drawing.Point(1018, 538);
            this.lblEmailInhoudelijk.Margin = new System.Windows.Forms.Padding(5);
            this.lblEmailInhoudelijk.Name = "lblEmailInhoudelijk";
            this.lblEmailInhoudelijk.Size = new System.Drawing.Size(143, 17);
            this.lblEmailInhoudelijk.TabIndex = 17;
            this.lblEmailInhoudelijk.Text = "info@initiatiefnemer.example";
            // 
            // lblEmailOne
            // 
            this.lblEmailOne.AutoSize = true;
            this.lblEmailOne.Location = new System.Drawing.Point(10, 68);
            this.lblEmailOne.Margin = new System.Windows.Forms.Padding(5);
            this.lblEmailOne.Name = "lblEmailOne";
            this.lblEmailOne.Size = new System.Drawing.Size(156, 17);
            this.lblEmailOne.TabIndex = 18;
            this.lblEmailOne.Text = "service@leverancier.example";
            this.lblEmailOne.Visible = false;
            // 
            // lblEmailTwo
            // 
            this.lblEmailTwo.AutoSize = true;
            this.lblEmailTwo.Location = new System.Drawing.Point(10, 91);
            this.lblEmailTwo.Margin = new System.Windows.Forms.Padding(5);
            this.lblEmailTwo.Name = "lblEmailTwo";
            this.lblEmailTwo.Size = new System.Drawing.Size(161, 17);
            this.lblEmailTwo.TabIndex = 19;
            this.lblEmailTwo.Text = "support@leverancier.example";
            this.lblEmailTwo.Visible = false;
            // 
            // frmWelkom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.lblInhoudelijkeVragen);
            this.Controls.Add(this.boxServiceDesk);
            this.Controls.Add(this.uxVersieWaarschuwingLabel);
            this.Controls.Add(this.uxVersieGroupBox);
            this.Controls.Add(this.uxUitlegGroupBox);
            this.Controls.Add(this.uxCreditsGroupBox);
            this.Controls.Add(this.lblEmailInhoudelijk);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmWelkom";
            this.Shown += new System.EventHandler(this.frmWelkom_Shown);
            this.Controls.SetChildIndex(this.lblEmailInhoudelijk, 0);
            this.Controls.SetChildIndex(this.uxCreditsGroupBox, 0);
            this.Controls.SetChildIndex(this.uxUitlegGroupBox, 0);
            this.Controls.SetChildIndex(this.uxVersieGroupBox, 0);
            this.Controls.SetChildIndex(this.uxVersieWaarschuwingLabel, 0);
            this.Controls.SetChildIndex(this.boxServiceDesk, 0);
            this.Controls.SetChildIndex(this.lblInhoudelijkeVragen, 0);
            this.uxCreditsGroupBox.ResumeLayout(false);
            this.uxCreditsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLogoVlaanderenPictureBox)).EndInit();
            this.uxUitlegGroupBox.ResumeLayout(false);
            this.uxUitlegGroupBox.PerformLayout();
            this.uxVersieGroupBox.ResumeLayout(false);
            this.uxVersieGroupBox.PerformLayout();
            this.boxServiceDesk.ResumeLayout(false);
            this.boxServiceDesk.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblNatuurEnBos;
        private System.Windows.Forms.GroupBox boxServiceDesk;
        private System.Windows.Forms.Label lblTelNummer;
        private System.Windows.Forms.Label lblEmailInhoudelijk;
        private System.Windows.Forms.Label lblEmailOne;
        private System.Windows.Forms.Label lblEmailTwo;
        private System.Windows.Forms.Label lblOpeningsUren;
        private System.Windows.Forms.Label lblOpeningsurenWaarde;
        private System.Windows.Forms.Label lblOpeningsurenUren;
        private System.Windows.Forms.Label lblInhoudelijkeVragen;
        private System.Windows.Forms.Label lblTechnischeProblemen;
        #endregion
    }
}
