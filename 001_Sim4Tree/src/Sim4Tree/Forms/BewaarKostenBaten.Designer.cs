namespace Sim4Tree.Forms
{
    partial class BewaarKostenBaten
    {
        /// <summary>
        /// Vereiste designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gebruikte resources opruimen.
        /// </summary>
        /// <param name="disposing">True als beheerde resources moeten worden verwijderd.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Vereiste methode voor ondersteuning van de designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BewaarKostenBaten));
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.BestaandeKostenBatenGridView = new System.Windows.Forms.DataGridView();
            this.KostenBatenNaamTextBox = new System.Windows.Forms.TextBox();
            this.KostenBatenNaamLabel = new System.Windows.Forms.Label();
            this.MainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BestaandeKostenBatenGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.ColumnCount = 4;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
            this.MainTableLayoutPanel.Controls.Add(this.CancelButton, 3, 2);
            this.MainTableLayoutPanel.Controls.Add(this.OKButton, 2, 2);
            this.MainTableLayoutPanel.Controls.Add(this.BestaandeKostenBatenGridView, 0, 1);
            this.MainTableLayoutPanel.Controls.Add(this.KostenBatenNaamTextBox, 1, 0);
            this.MainTableLayoutPanel.Controls.Add(this.KostenBatenNaamLabel, 0, 0);
            this.MainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RowCount = 3;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.575758F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92.42424F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(800, 450);
            this.MainTableLayoutPanel.TabIndex = 0;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CancelButton.Image = ((System.Drawing.Image)(resources.GetObject("CancelButton.Image")));
            this.CancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancelButton.Location = new System.Drawing.Point(633, 400);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Padding = new System.Windows.Forms.Padding(5);
            this.CancelButton.Size = new System.Drawing.Size(163, 46);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Annuleren";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OKButton.Image = ((System.Drawing.Image)(resources.GetObject("OKButton.Image")));
            this.OKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OKButton.Location = new System.Drawing.Point(462, 400);
            this.OKButton.Margin = new System.Windows.Forms.Padding(4);
            this.OKButton.Name = "OKButton";
            this.OKButton.Padding = new System.Windows.Forms.Padding(5);
            this.OKButton.Size = new System.Drawing.Size(163, 46);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // BestaandeKostenBatenGridView
            // 
            this.BestaandeKostenBatenGridView.AllowUserToAddRows = false;
            this.BestaandeKostenBatenGridView.AllowUserToDeleteRows = false;
            this.BestaandeKostenBatenGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainTableLayoutPanel.SetColumnSpan(this.BestaandeKostenBatenGridView, 4);
            this.BestaandeKostenBatenGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BestaandeKostenBatenGridView.Location = new System.Drawing.Point(3, 33);
            this.BestaandeKostenBatenGridView.Name = "BestaandeKostenBatenGridView";
            this.BestaandeKostenBatenGridView.ReadOnly = true;
            this.BestaandeKostenBatenGridView.RowHeadersWidth = 62;
            this.BestaandeKostenBatenGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BestaandeKostenBatenGridView.Size = new System.Drawing.Size(794, 360);
            this.BestaandeKostenBatenGridView.TabIndex = 7;
            // 
            // KostenBatenNaamTextBox
            // 
            this.KostenBatenNaamTextBox.Location = new System.Drawing.Point(183, 5);
            this.KostenBatenNaamTextBox.Margin = new System.Windows.Forms.Padding(5, 5, 3, 5);
            this.KostenBatenNaamTextBox.Name = "KostenBatenNaamTextBox";
            this.KostenBatenNaamTextBox.Size = new System.Drawing.Size(164, 26);
            this.KostenBatenNaamTextBox.TabIndex = 9;
            // 
            // KostenBatenNaamLabel
            // 
            this.KostenBatenNaamLabel.AutoSize = true;
            this.KostenBatenNaamLabel.Location = new System.Drawing.Point(3, 0);
            this.KostenBatenNaamLabel.Name = "KostenBatenNaamLabel";
            this.KostenBatenNaamLabel.Padding = new System.Windows.Forms.Padding(5);
            this.KostenBatenNaamLabel.Size = new System.Drawing.Size(162, 30);
            this.KostenBatenNaamLabel.TabIndex = 8;
            this.KostenBatenNaamLabel.Text = "Naam kosten baten configuratie";
            // 
            // BewaarKostenBaten
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.MainTableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BewaarKostenBaten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bewaar kosten en baten configuratie";
            this.MainTableLayoutPanel.ResumeLayout(false);
            this.MainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BestaandeKostenBatenGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.DataGridView BestaandeKostenBatenGridView;
        private System.Windows.Forms.Label KostenBatenNaamLabel;
        public System.Windows.Forms.TextBox KostenBatenNaamTextBox;
    }
}
