namespace Sim4Tree.Forms
{
    partial class frmN2Bebossing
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmN2Bebossing));
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxZoneBestandGroupBox = new System.Windows.Forms.GroupBox();
            this.uxZoneNieuwTextBox = new System.Windows.Forms.TextBox();
            this.uxZoneBestaandComboBox = new System.Windows.Forms.ComboBox();
            this.uxBestandNieuwLabel = new System.Windows.Forms.Label();
            this.uxBestandNieuwTextBox = new System.Windows.Forms.TextBox();
            this.uxZoneBestaandRadioButton = new System.Windows.Forms.RadioButton();
            this.uxZoneNieuwRadioButton = new System.Windows.Forms.RadioButton();
            this.uxOppervlakteTextBox = new System.Windows.Forms.TextBox();
            this.uxOppervlakteLabel = new System.Windows.Forms.Label();
            this.uxOppervlakteGroupBox = new System.Windows.Forms.GroupBox();
            this.uxZoneBestandGroupBox.SuspendLayout();
            this.uxOppervlakteGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Enabled = false;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(9, 201);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(92, 30);
            this.uxOKButton.TabIndex = 2;
            this.uxOKButton.Text = "OK";
            this.uxOKButton.UseVisualStyleBackColor = true;
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(192, 201);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(105, 30);
            this.uxCancelButton.TabIndex = 3;
            this.uxCancelButton.Text = "Annuleren";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // uxZoneBestandGroupBox
            // 
            this.uxZoneBestandGroupBox.Controls.Add(this.uxZoneNieuwTextBox);
            this.uxZoneBestandGroupBox.Controls.Add(this.uxZoneBestaandComboBox);
            this.uxZoneBestandGroupBox.Controls.Add(this.uxBestandNieuwLabel);
            this.uxZoneBestandGroupBox.Controls.Add(this.uxBestandNieuwTextBox);
            this.uxZoneBestandGroupBox.Controls.Add(this.uxZoneBestaandRadioButton);
            this.uxZoneBestandGroupBox.Controls.Add(this.uxZoneNieuwRadioButton);
            this.uxZoneBestandGroupBox.Location = new System.Drawing.Point(9, 73);
            this.uxZoneBestandGroupBox.Name = "uxZoneBestandGroupBox";
            this.uxZoneBestandGroupBox.Size = new System.Drawing.Size(288, 118);
            this.uxZoneBestandGroupBox.TabIndex = 1;
            this.uxZoneBestandGroupBox.TabStop = false;
            this.uxZoneBestandGroupBox.Text = "Locatie nieuw bos";
            // 
            // uxZoneNieuwTextBox
            // 
            this.uxZoneNieuwTextBox.Enabled = false;
            this.uxZoneNieuwTextBox.Location = new System.Drawing.Point(122, 49);
            this.uxZoneNieuwTextBox.Name = "uxZoneNieuwTextBox";
            this.uxZoneNieuwTextBox.Size = new System.Drawing.Size(157, 22);
            this.uxZoneNieuwTextBox.TabIndex = 3;
            this.uxZoneNieuwTextBox.TextChanged += new System.EventHandler(this.uxOppervlakteTextBox_TextChanged);
            // 
            // uxZoneBestaandComboBox
            // 
            this.uxZoneBestaandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxZoneBestaandComboBox.FormattingEnabled = true;
            this.uxZoneBestaandComboBox.Location = new System.Drawing.Point(144, 21);
            this.uxZoneBestaandComboBox.Name = "uxZoneBestaandComboBox";
            this.uxZoneBestaandComboBox.Size = new System.Drawing.Size(135, 24);
            this.uxZoneBestaandComboBox.TabIndex = 1;
            this.uxZoneBestaandComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOppervlakteTextBox_TextChanged);
            // 
            // uxBestandNieuwLabel
            // 
            this.uxBestandNieuwLabel.AutoSize = true;
            this.uxBestandNieuwLabel.Location = new System.Drawing.Point(10, 86);
            this.uxBestandNieuwLabel.Name = "uxBestandNieuwLabel";
            this.uxBestandNieuwLabel.Size = new System.Drawing.Size(105, 17);
            this.uxBestandNieuwLabel.TabIndex = 4;
            this.uxBestandNieuwLabel.Text = "Nieuw bestand:";
            // 
            // uxBestandNieuwTextBox
            // 
            this.uxBestandNieuwTextBox.Location = new System.Drawing.Point(122, 86);
            this.uxBestandNieuwTextBox.Name = "uxBestandNieuwTextBox";
            this.uxBestandNieuwTextBox.Size = new System.Drawing.Size(157, 22);
            this.uxBestandNieuwTextBox.TabIndex = 5;
            this.uxBestandNieuwTextBox.TextChanged += new System.EventHandler(this.uxOppervlakteTextBox_TextChanged);
            // 
            // uxZoneBestaandRadioButton
            // 
            this.uxZoneBestaandRadioButton.AutoSize = true;
            this.uxZoneBestaandRadioButton.Checked = true;
            this.uxZoneBestaandRadioButton.Location = new System.Drawing.Point(10, 21);
            this.uxZoneBestaandRadioButton.Name = "uxZoneBestaandRadioButton";
            this.uxZoneBestaandRadioButton.Size = new System.Drawing.Size(136, 21);
            this.uxZoneBestaandRadioButton.TabIndex = 0;
            this.uxZoneBestaandRadioButton.TabStop = true;
            this.uxZoneBestaandRadioButton.Text = "Bestaande zone:";
            this.uxZoneBestaandRadioButton.UseVisualStyleBackColor = true;
            this.uxZoneBestaandRadioButton.CheckedChanged += new System.EventHandler(this.uxZoneBestaandRadioButton_CheckedChanged);
            // 
            // uxZoneNieuwRadioButton
            // 
            this.uxZoneNieuwRadioButton.AutoSize = true;
            this.uxZoneNieuwRadioButton.Location = new System.Drawing.Point(10, 49);
            this.uxZoneNieuwRadioButton.Name = "uxZoneNieuwRadioButton";
            this.uxZoneNieuwRadioButton.Size = new System.Drawing.Size(114, 21);
            this.uxZoneNieuwRadioButton.TabIndex = 2;
            this.uxZoneNieuwRadioButton.Text = "Nieuwe zone:";
            this.uxZoneNieuwRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxOppervlakteTextBox
            // 
            this.uxOppervlakteTextBox.Location = new System.Drawing.Point(194, 26);
            this.uxOppervlakteTextBox.Name = "uxOppervlakteTextBox";
            this.uxOppervlakteTextBox.Size = new System.Drawing.Size(64, 22);
            this.uxOppervlakteTextBox.TabIndex = 0;
            this.uxOppervlakteTextBox.TextChanged += new System.EventHandler(this.uxOppervlakteTextBox_TextChanged);
            this.uxOppervlakteTextBox.Leave += new System.EventHandler(this.uxOppervlakteTextBox_Leave);
            // 
            // uxOppervlakteLabel
            // 
            this.uxOppervlakteLabel.AutoSize = true;
            this.uxOppervlakteLabel.Location = new System.Drawing.Point(10, 26);
            this.uxOppervlakteLabel.Name = "uxOppervlakteLabel";
            this.uxOppervlakteLabel.Size = new System.Drawing.Size(179, 17);
            this.uxOppervlakteLabel.TabIndex = 50;
            this.uxOppervlakteLabel.Text = "Aantal hectaren nieuw bos:";
            // 
            // uxOppervlakteGroupBox
            // 
            this.uxOppervlakteGroupBox.Controls.Add(this.uxOppervlakteLabel);
            this.uxOppervlakteGroupBox.Controls.Add(this.uxOppervlakteTextBox);
            this.uxOppervlakteGroupBox.Location = new System.Drawing.Point(9, 6);
            this.uxOppervlakteGroupBox.Name = "uxOppervlakteGroupBox";
            this.uxOppervlakteGroupBox.Size = new System.Drawing.Size(288, 59);
            this.uxOppervlakteGroupBox.TabIndex = 0;
            this.uxOppervlakteGroupBox.TabStop = false;
            this.uxOppervlakteGroupBox.Text = "Oppervlakte";
            // 
            // frmN2Bebossing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(305, 238);
            this.ControlBox = false;
            this.Controls.Add(this.uxOppervlakteGroupBox);
            this.Controls.Add(this.uxZoneBestandGroupBox);
            this.Controls.Add(this.uxOKButton);
            this.Controls.Add(this.uxCancelButton);
            this.Name = "frmN2Bebossing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bebossing N2";
            this.uxZoneBestandGroupBox.ResumeLayout(false);
            this.uxZoneBestandGroupBox.PerformLayout();
            this.uxOppervlakteGroupBox.ResumeLayout(false);
            this.uxOppervlakteGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.GroupBox uxZoneBestandGroupBox;
        private System.Windows.Forms.Label uxOppervlakteLabel;
        public System.Windows.Forms.TextBox uxOppervlakteTextBox;
        private System.Windows.Forms.GroupBox uxOppervlakteGroupBox;
        public System.Windows.Forms.TextBox uxZoneNieuwTextBox;
        public System.Windows.Forms.ComboBox uxZoneBestaandComboBox;
        private System.Windows.Forms.Label uxBestandNieuwLabel;
        public System.Windows.Forms.TextBox uxBestandNieuwTextBox;
        public System.Windows.Forms.RadioButton uxZoneBestaandRadioButton;
        public System.Windows.Forms.RadioButton uxZoneNieuwRadioButton;





    }
}
