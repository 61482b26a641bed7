namespace Sim4Tree.Forms
{
    partial class frmDataExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataExport));
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.uxMainGroupBox = new System.Windows.Forms.GroupBox();
            this.uxDataGroupBox = new System.Windows.Forms.GroupBox();
            this.uxRuweDataRadioButton = new System.Windows.Forms.RadioButton();
            this.uxAfgeleideDataRadioButton = new System.Windows.Forms.RadioButton();
            this.uxExportSpeciesCheckBox = new System.Windows.Forms.CheckBox();
            this.uxBezigMetLabel = new System.Windows.Forms.Label();
            this.uxMainProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxScheidingstekenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxScheidingstekenPuntkommaRadioButton = new System.Windows.Forms.RadioButton();
            this.uxScheidingstekenKommaRadioButton = new System.Windows.Forms.RadioButton();
            this.uxScheidingstekenTabRadioButton = new System.Windows.Forms.RadioButton();
            this.uxHelpButton = new System.Windows.Forms.Button();
            this.uxMainGroupBox.SuspendLayout();
            this.uxDataGroupBox.SuspendLayout();
            this.uxScheidingstekenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(12, 300);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(134, 30);
            this.uxOKButton.TabIndex = 42;
            this.uxOKButton.Text = "Data exporteren";
            this.uxOKButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxOKButton.UseVisualStyleBackColor = true;
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(156, 300);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(145, 30);
            this.uxCancelButton.TabIndex = 41;
            this.uxCancelButton.Text = "Dit scherm sluiten";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.Filter = "txt files (*.txt)|*.txt|csv files (*.csv)|*.csv|All files (*.*)|*.*";
            this.saveFileDialog1.OverwritePrompt = false;
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Export ruwe data";
            // 
            // uxMainGroupBox
            // 
            this.uxMainGroupBox.Controls.Add(this.uxDataGroupBox);
            this.uxMainGroupBox.Controls.Add(this.uxBezigMetLabel);
            this.uxMainGroupBox.Controls.Add(this.uxMainProgressBar);
            this.uxMainGroupBox.Controls.Add(this.uxScheidingstekenGroupBox);
            this.uxMainGroupBox.Location = new System.Drawing.Point(12, 6);
            this.uxMainGroupBox.Name = "uxMainGroupBox";
            this.uxMainGroupBox.Size = new System.Drawing.Size(405, 287);
            this.uxMainGroupBox.TabIndex = 43;
            this.uxMainGroupBox.TabStop = false;
            // 
            // uxDataGroupBox
            // 
            this.uxDataGroupBox.Controls.Add(this.uxRuweDataRadioButton);
            this.uxDataGroupBox.Controls.Add(this.uxAfgeleideDataRadioButton);
            this.uxDataGroupBox.Controls.Add(this.uxExportSpeciesCheckBox);
            this.uxDataGroupBox.Location = new System.Drawing.Point(13, 17);
            this.uxDataGroupBox.Name = "uxDataGroupBox";
            this.uxDataGroupBox.Size = new System.Drawing.Size(355, 79);
            this.uxDataGroupBox.TabIndex = 4;
            this.uxDataGroupBox.TabStop = false;
            this.uxDataGroupBox.Text = "Welke data?";
            // 
            // uxRuweDataRadioButton
            // 
            this.uxRuweDataRadioButton.AutoSize = true;
            this.uxRuweDataRadioButton.Location = new System.Drawing.Point(12, 49);
            this.uxRuweDataRadioButton.Name = "uxRuweDataRadioButton";
            this.uxRuweDataRadioButton.Size = new System.Drawing.Size(96, 21);
            this.uxRuweDataRadioButton.TabIndex = 1;
            this.uxRuweDataRadioButton.Text = "Ruwe data";
            this.uxRuweDataRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxAfgeleideDataRadioButton
            // 
            this.uxAfgeleideDataRadioButton.AutoSize = true;
            this.uxAfgeleideDataRadioButton.Checked = true;
            this.uxAfgeleideDataRadioButton.Location = new System.Drawing.Point(12, 22);
            this.uxAfgeleideDataRadioButton.Name = "uxAfgeleideDataRadioButton";
            this.uxAfgeleideDataRadioButton.Size = new System.Drawing.Size(120, 21);
            this.uxAfgeleideDataRadioButton.TabIndex = 0;
            this.uxAfgeleideDataRadioButton.TabStop = true;
            this.uxAfgeleideDataRadioButton.Text = "Afgeleide data";
            this.uxAfgeleideDataRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxExportSpeciesCheckBox
            // 
            this.uxExportSpeciesCheckBox.AutoSize = true;
            this.uxExportSpeciesCheckBox.Checked = true;
            this.uxExportSpeciesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxExportSpeciesCheckBox.Location = new System.Drawing.Point(152, 49);
            this.uxExportSpeciesCheckBox.Name = "uxExportSpeciesCheckBox";
            this.uxExportSpeciesCheckBox.Size = new System.Drawing.Size(201, 21);
            this.uxExportSpeciesCheckBox.TabIndex = 1;
            this.uxExportSpeciesCheckBox.Text = "Exporteer ook soortentabel";
            this.uxExportSpeciesCheckBox.UseVisualStyleBackColor = true;
            // 
            // uxBezigMetLabel
            // 
            this.uxBezigMetLabel.AutoSize = true;
            this.uxBezigMetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBezigMetLabel.Location = new System.Drawing.Point(13, 229);
            this.uxBezigMetLabel.Name = "uxBezigMetLabel";
            this.uxBezigMetLabel.Size = new System.Drawing.Size(308, 17);
            this.uxBezigMetLabel.TabIndex = 3;
            this.uxBezigMetLabel.Text = "Bezig met exporteren, even geduld aub...";
            this.uxBezigMetLabel.Visible = false;
            // 
            // uxMainProgressBar
            // 
            this.uxMainProgressBar.Location = new System.Drawing.Point(13, 254);
            this.uxMainProgressBar.Name = "uxMainProgressBar";
            this.uxMainProgressBar.Size = new System.Drawing.Size(382, 23);
            this.uxMainProgressBar.TabIndex = 2;
            this.uxMainProgressBar.Visible = false;
            // 
            // uxScheidingstekenGroupBox
            // 
            this.uxScheidingstekenGroupBox.Controls.Add(this.uxScheidingstekenPuntkommaRadioButton);
            this.uxScheidingstekenGroupBox.Controls.Add(this.uxScheidingstekenKommaRadioButton);
            this.uxScheidingstekenGroupBox.Controls.Add(this.uxScheidingstekenTabRadioButton);
            this.uxScheidingstekenGroupBox.Location = new System.Drawing.Point(13, 111);
            this.uxScheidingstekenGroupBox.Name = "uxScheidingstekenGroupBox";
            this.uxScheidingstekenGroupBox.Size = new System.Drawing.Size(130, 106);
            this.uxScheidingstekenGroupBox.TabIndex = 0;
            this.uxScheidingstekenGroupBox.TabStop = false;
            this.uxScheidingstekenGroupBox.Text = "Scheidingsteken";
            // 
            // uxScheidingstekenPuntkommaRadioButton
            // 
            this.uxScheidingstekenPuntkommaRadioButton.AutoSize = true;
            this.uxScheidingstekenPuntkommaRadioButton.Location = new System.Drawing.Point(12, 76);
            this.uxScheidingstekenPuntkommaRadioButton.Name = "uxScheidingstekenPuntkommaRadioButton";
            this.uxScheidingstekenPuntkommaRadioButton.Size = new System.Drawing.Size(103, 21);
            this.uxScheidingstekenPuntkommaRadioButton.TabIndex = 2;
            this.uxScheidingstekenPuntkommaRadioButton.Text = "Puntkomma";
            this.uxScheidingstekenPuntkommaRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxScheidingstekenKommaRadioButton
            // 
            this.uxScheidingstekenKommaRadioButton.AutoSize = true;
            this.uxScheidingstekenKommaRadioButton.Location = new System.Drawing.Point(12, 49);
            this.uxScheidingstekenKommaRadioButton.Name = "uxScheidingstekenKommaRadioButton";
            this.uxScheidingstekenKommaRadioButton.Size = new System.Drawing.Size(76, 21);
            this.uxScheidingstekenKommaRadioButton.TabIndex = 1;
            this.uxScheidingstekenKommaRadioButton.Text = "Komma";
            this.uxScheidingstekenKommaRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxScheidingstekenTabRadioButton
            // 
            this.uxScheidingstekenTabRadioButton.AutoSize = true;
            this.uxScheidingstekenTabRadioButton.Checked = true;
            this.uxScheidingstekenTabRadioButton.Location = new System.Drawing.Point(12, 22);
            this.uxScheidingstekenTabRadioButton.Name = "uxScheidingstekenTabRadioButton";
            this.uxScheidingstekenTabRadioButton.Size = new System.Drawing.Size(54, 21);
            this.uxScheidingstekenTabRadioButton.TabIndex = 0;
            this.uxScheidingstekenTabRadioButton.TabStop = true;
            this.uxScheidingstekenTabRadioButton.Text = "Tab";
            this.uxScheidingstekenTabRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxHelpButton
            // 
            this.uxHelpButton.Image = global::Sim4Tree.Properties.Resources.Help;
            this.uxHelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxHelpButton.Location = new System.Drawing.Point(311, 300);
            this.uxHelpButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxHelpButton.Name = "uxHelpButton";
            this.uxHelpButton.Size = new System.Drawing.Size(106, 30);
            this.uxHelpButton.TabIndex = 44;
            this.uxHelpButton.Text = "Handleiding";
            this.uxHelpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxHelpButton.UseVisualStyleBackColor = true;
            this.uxHelpButton.Click += new System.EventHandler(this.uxHelpButton_Click);
            // 
            // frmDataExport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(425, 336);
            this.ControlBox = false;
            this.Controls.Add(this.uxHelpButton);
            this.Controls.Add(this.uxMainGroupBox);
            this.Controls.Add(this.uxOKButton);
            this.Controls.Add(this.uxCancelButton);
            this.Name = "frmDataExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export data naar tekstbestand";
            this.uxMainGroupBox.ResumeLayout(false);
            this.uxMainGroupBox.PerformLayout();
            this.uxDataGroupBox.ResumeLayout(false);
            this.uxDataGroupBox.PerformLayout();
            this.uxScheidingstekenGroupBox.ResumeLayout(false);
            this.uxScheidingstekenGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox uxMainGroupBox;
        private System.Windows.Forms.GroupBox uxScheidingstekenGroupBox;
        private System.Windows.Forms.CheckBox uxExportSpeciesCheckBox;
        private System.Windows.Forms.RadioButton uxScheidingstekenPuntkommaRadioButton;
        private System.Windows.Forms.RadioButton uxScheidingstekenKommaRadioButton;
        private System.Windows.Forms.RadioButton uxScheidingstekenTabRadioButton;
        private System.Windows.Forms.ProgressBar uxMainProgressBar;
        private System.Windows.Forms.Label uxBezigMetLabel;
        private System.Windows.Forms.GroupBox uxDataGroupBox;
        private System.Windows.Forms.RadioButton uxRuweDataRadioButton;
        private System.Windows.Forms.RadioButton uxAfgeleideDataRadioButton;
        private System.Windows.Forms.Button uxHelpButton;
    }
}
