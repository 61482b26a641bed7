namespace Sim4Tree.Forms
{
    partial class frmScenarioSave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenarioSave));
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxNieuwGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBeschrijvingLabel = new System.Windows.Forms.Label();
            this.uxNaamLabel = new System.Windows.Forms.Label();
            this.uxBeschrijvingTextBox = new System.Windows.Forms.TextBox();
            this.uxNaamTextBox = new System.Windows.Forms.TextBox();
            this.uxOverschrijvenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxScenarioDataGridView = new System.Windows.Forms.DataGridView();
            this.uxNieuwRadioButton = new System.Windows.Forms.RadioButton();
            this.uxOverschrijvenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxHelpButton = new System.Windows.Forms.Button();
            this.uxNieuwGroupBox.SuspendLayout();
            this.uxOverschrijvenGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Enabled = false;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(12, 595);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(148, 30);
            this.uxOKButton.TabIndex = 44;
            this.uxOKButton.Text = "Scenario opslaan";
            this.uxOKButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxOKButton.UseVisualStyleBackColor = true;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(189, 595);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(174, 30);
            this.uxCancelButton.TabIndex = 43;
            this.uxCancelButton.Text = "Scenario niet opslaan";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // uxNieuwGroupBox
            // 
            this.uxNieuwGroupBox.Controls.Add(this.uxBeschrijvingLabel);
            this.uxNieuwGroupBox.Controls.Add(this.uxNaamLabel);
            this.uxNieuwGroupBox.Controls.Add(this.uxBeschrijvingTextBox);
            this.uxNieuwGroupBox.Controls.Add(this.uxNaamTextBox);
            this.uxNieuwGroupBox.Location = new System.Drawing.Point(12, 17);
            this.uxNieuwGroupBox.Name = "uxNieuwGroupBox";
            this.uxNieuwGroupBox.Size = new System.Drawing.Size(1262, 186);
            this.uxNieuwGroupBox.TabIndex = 42;
            this.uxNieuwGroupBox.TabStop = false;
            // 
            // uxBeschrijvingLabel
            // 
            this.uxBeschrijvingLabel.AutoSize = true;
            this.uxBeschrijvingLabel.Location = new System.Drawing.Point(31, 64);
            this.uxBeschrijvingLabel.Name = "uxBeschrijvingLabel";
            this.uxBeschrijvingLabel.Size = new System.Drawing.Size(88, 17);
            this.uxBeschrijvingLabel.TabIndex = 3;
            this.uxBeschrijvingLabel.Text = "Beschrijving:";
            // 
            // uxNaamLabel
            // 
            this.uxNaamLabel.AutoSize = true;
            this.uxNaamLabel.Location = new System.Drawing.Point(12, 29);
            this.uxNaamLabel.Name = "uxNaamLabel";
            this.uxNaamLabel.Size = new System.Drawing.Size(107, 17);
            this.uxNaamLabel.TabIndex = 2;
            this.uxNaamLabel.Text = "Scenario naam:";
            // 
            // uxBeschrijvingTextBox
            // 
            this.uxBeschrijvingTextBox.Location = new System.Drawing.Point(121, 64);
            this.uxBeschrijvingTextBox.Multiline = true;
            this.uxBeschrijvingTextBox.Name = "uxBeschrijvingTextBox";
            this.uxBeschrijvingTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxBeschrijvingTextBox.Size = new System.Drawing.Size(551, 110);
            this.uxBeschrijvingTextBox.TabIndex = 1;
            // 
            // uxNaamTextBox
            // 
            this.uxNaamTextBox.Location = new System.Drawing.Point(121, 29);
            this.uxNaamTextBox.Name = "uxNaamTextBox";
            this.uxNaamTextBox.Size = new System.Drawing.Size(230, 22);
            this.uxNaamTextBox.TabIndex = 0;
            this.uxNaamTextBox.TextChanged += new System.EventHandler(this.uxNaamTextBox_TextChanged);
            // 
            // uxOverschrijvenGroupBox
            // 
            this.uxOverschrijvenGroupBox.Controls.Add(this.uxScenarioDataGridView);
            this.uxOverschrijvenGroupBox.Location = new System.Drawing.Point(12, 221);
            this.uxOverschrijvenGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxOverschrijvenGroupBox.Name = "uxOverschrijvenGroupBox";
            this.uxOverschrijvenGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxOverschrijvenGroupBox.Size = new System.Drawing.Size(1262, 363);
            this.uxOverschrijvenGroupBox.TabIndex = 41;
            this.uxOverschrijvenGroupBox.TabStop = false;
            // 
            // uxScenarioDataGridView
            // 
            this.uxScenarioDataGridView.AllowUserToAddRows = false;
            this.uxScenarioDataGridView.AllowUserToDeleteRows = false;
            this.uxScenarioDataGridView.AllowUserToOrderColumns = true;
            this.uxScenarioDataGridView.CausesValidation = false;
            this.uxScenarioDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxScenarioDataGridView.Location = new System.Drawing.Point(12, 25);
            this.uxScenarioDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxScenarioDataGridView.MultiSelect = false;
            this.uxScenarioDataGridView.Name = "uxScenarioDataGridView";
            this.uxScenarioDataGridView.ReadOnly = true;
            this.uxScenarioDataGridView.RowHeadersVisible = false;
            this.uxScenarioDataGridView.RowTemplate.Height = 72;
            this.uxScenarioDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxScenarioDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxScenarioDataGridView.Size = new System.Drawing.Size(1238, 326);
            this.uxScenarioDataGridView.TabIndex = 13;
            // 
            // uxNieuwRadioButton
            // 
            this.uxNieuwRadioButton.AutoSize = true;
            this.uxNieuwRadioButton.Checked = true;
            this.uxNieuwRadioButton.Location = new System.Drawing.Point(23, 15);
            this.uxNieuwRadioButton.Name = "uxNieuwRadioButton";
            this.uxNieuwRadioButton.Size = new System.Drawing.Size(125, 21);
            this.uxNieuwRadioButton.TabIndex = 45;
            this.uxNieuwRadioButton.TabStop = true;
            this.uxNieuwRadioButton.Text = "Nieuw scenario";
            this.uxNieuwRadioButton.UseVisualStyleBackColor = true;
            this.uxNieuwRadioButton.Click += new System.EventHandler(this.uxNieuwRadioButton_Click);
            // 
            // uxOverschrijvenRadioButton
            // 
            this.uxOverschrijvenRadioButton.AutoSize = true;
            this.uxOverschrijvenRadioButton.Location = new System.Drawing.Point(23, 220);
            this.uxOverschrijvenRadioButton.Name = "uxOverschrijvenRadioButton";
            this.uxOverschrijvenRadioButton.Size = new System.Drawing.Size(235, 21);
            this.uxOverschrijvenRadioButton.TabIndex = 46;
            this.uxOverschrijvenRadioButton.Text = "Bestaand scenario overschrijven";
            this.uxOverschrijvenRadioButton.UseVisualStyleBackColor = true;
            this.uxOverschrijvenRadioButton.Click += new System.EventHandler(this.uxNieuwRadioButton_Click);
            // 
            // uxHelpButton
            // 
            this.uxHelpButton.Image = global::Sim4Tree.Properties.Resources.Help;
            this.uxHelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxHelpButton.Location = new System.Drawing.Point(1165, 595);
            this.uxHelpButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxHelpButton.Name = "uxHelpButton";
            this.uxHelpButton.Size = new System.Drawing.Size(109, 30);
            this.uxHelpButton.TabIndex = 47;
            this.uxHelpButton.Text = "Handleiding";
            this.uxHelpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxHelpButton.UseVisualStyleBackColor = true;
            this.uxHelpButton.Click += new System.EventHandler(this.uxHelpButton_Click);
            // 
            // frmScenarioSave
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1284, 633);
            this.ControlBox = false;
            this.Controls.Add(this.uxHelpButton);
            this.Controls.Add(this.uxOverschrijvenRadioButton);
            this.Controls.Add(this.uxNieuwRadioButton);
            this.Controls.Add(this.uxOKButton);
            this.Controls.Add(this.uxCancelButton);
            this.Controls.Add(this.uxNieuwGroupBox);
            this.Controls.Add(this.uxOverschrijvenGroupBox);
            this.Name = "frmScenarioSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bewaar scenario";
            this.Shown += new System.EventHandler(this.frmScenarioSave_Shown);
            this.uxNieuwGroupBox.ResumeLayout(false);
            this.uxNieuwGroupBox.PerformLayout();
            this.uxOverschrijvenGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.GroupBox uxNieuwGroupBox;
        private System.Windows.Forms.GroupBox uxOverschrijvenGroupBox;
        private System.Windows.Forms.Label uxBeschrijvingLabel;
        private System.Windows.Forms.Label uxNaamLabel;
        public System.Windows.Forms.RadioButton uxNieuwRadioButton;
        public System.Windows.Forms.RadioButton uxOverschrijvenRadioButton;
        public System.Windows.Forms.DataGridView uxScenarioDataGridView;
        public System.Windows.Forms.TextBox uxBeschrijvingTextBox;
        public System.Windows.Forms.TextBox uxNaamTextBox;
        private System.Windows.Forms.Button uxHelpButton;
    }
}
