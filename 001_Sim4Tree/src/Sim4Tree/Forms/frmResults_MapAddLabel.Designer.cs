namespace Sim4Tree.Forms
{
    partial class frmResults_MapAddLabel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResults_MapAddLabel));
            this.uxOKButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxColumnsComboBox = new System.Windows.Forms.ComboBox();
            this.uxShowLabelsCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(95, 143);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(93, 29);
            this.uxOKButton.TabIndex = 4;
            this.uxOKButton.Text = "OK";
            this.uxOKButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uxShowLabelsCheckBox);
            this.groupBox1.Controls.Add(this.uxColumnsComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(258, 119);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bron:";
            // 
            // uxColumnsComboBox
            // 
            this.uxColumnsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxColumnsComboBox.Enabled = false;
            this.uxColumnsComboBox.FormattingEnabled = true;
            this.uxColumnsComboBox.Location = new System.Drawing.Point(62, 71);
            this.uxColumnsComboBox.Name = "uxColumnsComboBox";
            this.uxColumnsComboBox.Size = new System.Drawing.Size(183, 24);
            this.uxColumnsComboBox.TabIndex = 1;
            // 
            // uxShowLabelsCheckBox
            // 
            this.uxShowLabelsCheckBox.AutoSize = true;
            this.uxShowLabelsCheckBox.Location = new System.Drawing.Point(18, 28);
            this.uxShowLabelsCheckBox.Name = "uxShowLabelsCheckBox";
            this.uxShowLabelsCheckBox.Size = new System.Drawing.Size(230, 21);
            this.uxShowLabelsCheckBox.TabIndex = 2;
            this.uxShowLabelsCheckBox.Text = "Toon labels in nieuwe kaartlaag";
            this.uxShowLabelsCheckBox.UseVisualStyleBackColor = true;
            this.uxShowLabelsCheckBox.Click += new System.EventHandler(this.uxShowLabelsCheckBox_Click);
            // 
            // frmResults_MapAddLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 179);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uxOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmResults_MapAddLabel";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Labels tonen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox uxShowLabelsCheckBox;
        public System.Windows.Forms.ComboBox uxColumnsComboBox;
    }
}
