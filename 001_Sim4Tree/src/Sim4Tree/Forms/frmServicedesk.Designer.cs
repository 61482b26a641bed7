namespace Sim4Tree.Forms
{
    partial class frmServicedesk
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
            this.uxUitlegLabel = new System.Windows.Forms.Label();
            this.uxContactTextBox = new System.Windows.Forms.TextBox();
            this.uxSluitenButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uxUitlegLabel
            // 
            this.uxUitlegLabel.AutoSize = true;
            this.uxUitlegLabel.Location = new System.Drawing.Point(12, 15);
            this.uxUitlegLabel.Name = "uxUitlegLabel";
            this.uxUitlegLabel.TabIndex = 0;
            this.uxUitlegLabel.Text = "Met vragen of problemen kan u terecht bij de servicedesk, via e-mail:";
            // 
            // uxContactTextBox
            // 
            this.uxContactTextBox.Location = new System.Drawing.Point(12, 40);
            this.uxContactTextBox.Name = "uxContactTextBox";
            this.uxContactTextBox.ReadOnly = true;
            this.uxContactTextBox.Size = new System.Drawing.Size(440, 23);
            this.uxContactTextBox.TabIndex = 1;
            // 
            // uxSluitenButton
            // 
            this.uxSluitenButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxSluitenButton.Location = new System.Drawing.Point(352, 75);
            this.uxSluitenButton.Name = "uxSluitenButton";
            this.uxSluitenButton.Size = new System.Drawing.Size(100, 29);
            this.uxSluitenButton.TabIndex = 2;
            this.uxSluitenButton.Text = "Sluiten";
            this.uxSluitenButton.UseVisualStyleBackColor = true;
            // 
            // frmServicedesk
            // 
            this.AcceptButton = this.uxSluitenButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.uxSluitenButton;
            this.ClientSize = new System.Drawing.Size(464, 116);
            this.Controls.Add(this.uxSluitenButton);
            this.Controls.Add(this.uxContactTextBox);
            this.Controls.Add(this.uxUitlegLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServicedesk";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Servicedesk";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label uxUitlegLabel;
        private System.Windows.Forms.TextBox uxContactTextBox;
        private System.Windows.Forms.Button uxSluitenButton;
    }
}
