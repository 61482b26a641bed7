namespace Sim4Tree.Forms
{
    partial class frmUitgangssituatie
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxVraagTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.uxHoeRadioButton = new System.Windows.Forms.RadioButton();
            this.uxWatIndienRadioButton = new System.Windows.Forms.RadioButton();
            this.uxBeslissingsniveauGroupBox = new System.Windows.Forms.GroupBox();
            this.uxN2ChangeButton = new System.Windows.Forms.Button();
            this.uxBosComboBox = new System.Windows.Forms.ComboBox();
            this.uxBosRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVlaanderenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxScenarioGroupBox = new System.Windows.Forms.GroupBox();
            this.uxScenarioLandUseTextBox = new System.Windows.Forms.TextBox();
            this.uxScenarioLandUseButton = new System.Windows.Forms.Button();
            this.uxScenarioNaamTextBox = new System.Windows.Forms.TextBox();
            this.uxScenarioNaamLabel = new System.Windows.Forms.Label();
            this.uxScenarioOpenenButton = new System.Windows.Forms.Button();
            this.uxVraagTypeGroupBox.SuspendLayout();
            this.uxBeslissingsniveauGroupBox.SuspendLayout();
            this.uxScenarioGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxVraagTypeGroupBox
            // 
            this.uxVraagTypeGroupBox.Controls.Add(this.uxHoeRadioButton);
            this.uxVraagTypeGroupBox.Controls.Add(this.uxWatIndienRadioButton);
            this.uxVraagTypeGroupBox.Location = new System.Drawing.Point(11, 32);
            this.uxVraagTypeGroupBox.Name = "uxVraagTypeGroupBox";
            this.uxVraagTypeGroupBox.Size = new System.Drawing.Size(660, 90);
            this.uxVraagTypeGroupBox.TabIndex = 1;
            this.uxVraagTypeGroupBox.TabStop = false;
            this.uxVraagTypeGroupBox.Text = "Vraag";
            // 
            // uxWatIndienRadioButton
            // 
            this.uxWatIndienRadioButton.AutoSize = true;
            this.uxWatIndienRadioButton.Checked = true;
            this.uxWatIndienRadioButton.Location = new System.Drawing.Point(11, 25);
            this.uxWatIndienRadioButton.Name = "uxWatIndienRadioButton";
            this.uxWatIndienRadioButton.TabIndex = 0;
            this.uxWatIndienRadioButton.TabStop = true;
            this.uxWatIndienRadioButton.Text = "Wat indien: simuleer de gevolgen van een beheer";
            this.uxWatIndienRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxHoeRadioButton
            // 
            this.uxHoeRadioButton.AutoSize = true;
            this.uxHoeRadioButton.Location = new System.Drawing.Point(11, 55);
            this.uxHoeRadioButton.Name = "uxHoeRadioButton";
            this.uxHoeRadioButton.TabIndex = 1;
            this.uxHoeRadioButton.Text = "Hoe: zoek het beste van de bewaarde scenario's";
            this.uxHoeRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxBeslissingsniveauGroupBox
            // 
            this.uxBeslissingsniveauGroupBox.Controls.Add(this.uxN2ChangeButton);
            this.uxBeslissingsniveauGroupBox.Controls.Add(this.uxBosComboBox);
            this.uxBeslissingsniveauGroupBox.Controls.Add(this.uxBosRadioButton);
            this.uxBeslissingsniveauGroupBox.Controls.Add(this.uxVlaanderenRadioButton);
            this.uxBeslissingsniveauGroupBox.Location = new System.Drawing.Point(11, 130);
            this.uxBeslissingsniveauGroupBox.Name = "uxBeslissingsniveauGroupBox";
            this.uxBeslissingsniveauGroupBox.Size = new System.Drawing.Size(660, 125);
            this.uxBeslissingsniveauGroupBox.TabIndex = 2;
            this.uxBeslissingsniveauGroupBox.TabStop = false;
            this.uxBeslissingsniveauGroupBox.Text = "Beslissingsniveau";
            // 
            // uxVlaanderenRadioButton
            // 
            this.uxVlaanderenRadioButton.AutoSize = true;
            this.uxVlaanderenRadioButton.Checked = true;
            this.uxVlaanderenRadioButton.Location = new System.Drawing.Point(11, 25);
            this.uxVlaanderenRadioButton.Name = "uxVlaanderenRadioButton";
            this.uxVlaanderenRadioButton.TabIndex = 0;
            this.uxVlaanderenRadioButton.TabStop = true;
            this.uxVlaanderenRadioButton.Text = "Niveau 1: Vlaanderen";
            this.uxVlaanderenRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxBosRadioButton
            // 
            this.uxBosRadioButton.AutoSize = true;
            this.uxBosRadioButton.Location = new System.Drawing.Point(11, 55);
            this.uxBosRadioButton.Name = "uxBosRadioButton";
            this.uxBosRadioButton.TabIndex = 1;
            this.uxBosRadioButton.Text = "Niveau 2: één bos";
            this.uxBosRadioButton.UseVisualStyleBackColor = true;
            this.uxBosRadioButton.CheckedChanged += new System.EventHandler(this.uxBosRadioButton_CheckedChanged);
            // 
            // uxBosComboBox
            // 
            this.uxBosComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxBosComboBox.Enabled = false;
            this.uxBosComboBox.FormattingEnabled = true;
            this.uxBosComboBox.Location = new System.Drawing.Point(220, 53);
            this.uxBosComboBox.Name = "uxBosComboBox";
            this.uxBosComboBox.Size = new System.Drawing.Size(420, 24);
            this.uxBosComboBox.TabIndex = 2;
            // 
            // uxN2ChangeButton
            // 
            this.uxN2ChangeButton.Location = new System.Drawing.Point(220, 86);
            this.uxN2ChangeButton.Name = "uxN2ChangeButton";
            this.uxN2ChangeButton.Size = new System.Drawing.Size(420, 29);
            this.uxN2ChangeButton.TabIndex = 3;
            this.uxN2ChangeButton.Text = "Bosgegevens (N2) bekijken / aanpassen...";
            this.uxN2ChangeButton.UseVisualStyleBackColor = true;
            this.uxN2ChangeButton.Click += new System.EventHandler(this.uxN2ChangeButton_Click);
            // 
            // uxScenarioGroupBox
            // 
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioLandUseTextBox);
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioLandUseButton);
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioNaamTextBox);
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioNaamLabel);
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioOpenenButton);
            this.uxScenarioGroupBox.Location = new System.Drawing.Point(11, 263);
            this.uxScenarioGroupBox.Name = "uxScenarioGroupBox";
            this.uxScenarioGroupBox.Size = new System.Drawing.Size(660, 135);
            this.uxScenarioGroupBox.TabIndex = 3;
            this.uxScenarioGroupBox.TabStop = false;
            this.uxScenarioGroupBox.Text = "Scenario";
            // 
            // uxScenarioNaamLabel
            // 
            this.uxScenarioNaamLabel.AutoSize = true;
            this.uxScenarioNaamLabel.Location = new System.Drawing.Point(11, 28);
            this.uxScenarioNaamLabel.Name = "uxScenarioNaamLabel";
            this.uxScenarioNaamLabel.TabIndex = 0;
            this.uxScenarioNaamLabel.Text = "Naam scenario:";
            // 
            // uxScenarioNaamTextBox
            // 
            this.uxScenarioNaamTextBox.Location = new System.Drawing.Point(220, 25);
            this.uxScenarioNaamTextBox.Name = "uxScenarioNaamTextBox";
            this.uxScenarioNaamTextBox.Size = new System.Drawing.Size(420, 23);
            this.uxScenarioNaamTextBox.TabIndex = 1;
            // 
            // uxScenarioLandUseButton
            // 
            this.uxScenarioLandUseButton.Location = new System.Drawing.Point(11, 57);
            this.uxScenarioLandUseButton.Name = "uxScenarioLandUseButton";
            this.uxScenarioLandUseButton.Size = new System.Drawing.Size(200, 29);
            this.uxScenarioLandUseButton.TabIndex = 2;
            this.uxScenarioLandUseButton.Text = "Scenario voor landgebruik...";
            this.uxScenarioLandUseButton.UseVisualStyleBackColor = true;
            this.uxScenarioLandUseButton.Click += new System.EventHandler(this.uxScenarioLandUseButton_Click);
            // 
            // uxScenarioLandUseTextBox
            // 
            this.uxScenarioLandUseTextBox.Location = new System.Drawing.Point(220, 60);
            this.uxScenarioLandUseTextBox.Name = "uxScenarioLandUseTextBox";
            this.uxScenarioLandUseTextBox.ReadOnly = true;
            this.uxScenarioLandUseTextBox.Size = new System.Drawing.Size(420, 23);
            this.uxScenarioLandUseTextBox.TabIndex = 3;
            // 
            // uxScenarioOpenenButton
            // 
            this.uxScenarioOpenenButton.Location = new System.Drawing.Point(11, 92);
            this.uxScenarioOpenenButton.Name = "uxScenarioOpenenButton";
            this.uxScenarioOpenenButton.Size = new System.Drawing.Size(200, 29);
            this.uxScenarioOpenenButton.TabIndex = 4;
            this.uxScenarioOpenenButton.Text = "Scenario openen...";
            this.uxScenarioOpenenButton.UseVisualStyleBackColor = true;
            this.uxScenarioOpenenButton.Click += new System.EventHandler(this.uxScenarioOpenenButton_Click);
            // 
            // frmUitgangssituatie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxScenarioGroupBox);
            this.Controls.Add(this.uxBeslissingsniveauGroupBox);
            this.Controls.Add(this.uxVraagTypeGroupBox);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmUitgangssituatie";
            this.Controls.SetChildIndex(this.uxVraagTypeGroupBox, 0);
            this.Controls.SetChildIndex(this.uxBeslissingsniveauGroupBox, 0);
            this.Controls.SetChildIndex(this.uxScenarioGroupBox, 0);
            this.uxVraagTypeGroupBox.ResumeLayout(false);
            this.uxVraagTypeGroupBox.PerformLayout();
            this.uxBeslissingsniveauGroupBox.ResumeLayout(false);
            this.uxBeslissingsniveauGroupBox.PerformLayout();
            this.uxScenarioGroupBox.ResumeLayout(false);
            this.uxScenarioGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox uxVraagTypeGroupBox;
        private System.Windows.Forms.RadioButton uxWatIndienRadioButton;
        private System.Windows.Forms.RadioButton uxHoeRadioButton;
        private System.Windows.Forms.GroupBox uxBeslissingsniveauGroupBox;
        private System.Windows.Forms.RadioButton uxVlaanderenRadioButton;
        private System.Windows.Forms.RadioButton uxBosRadioButton;
        private System.Windows.Forms.ComboBox uxBosComboBox;
        private System.Windows.Forms.Button uxN2ChangeButton;
        private System.Windows.Forms.GroupBox uxScenarioGroupBox;
        private System.Windows.Forms.Label uxScenarioNaamLabel;
        private System.Windows.Forms.TextBox uxScenarioNaamTextBox;
        private System.Windows.Forms.Button uxScenarioLandUseButton;
        private System.Windows.Forms.TextBox uxScenarioLandUseTextBox;
        private System.Windows.Forms.Button uxScenarioOpenenButton;
    }
}
