namespace Sim4Tree.Forms
{
    partial class frmBeheerscenariosTonen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBeheerscenariosTonen));
            this.uxBeheerGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBeheerWaardenTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uxBeheerscenariosDataGridView = new System.Windows.Forms.DataGridView();
            this.uxBeheerscenariosGroupBox = new System.Windows.Forms.GroupBox();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxHelpButton = new System.Windows.Forms.Button();
            this.uxBeheerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBeheerscenariosDataGridView)).BeginInit();
            this.uxBeheerscenariosGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxBeheerGroupBox
            // 
            this.uxBeheerGroupBox.Controls.Add(this.uxBeheerWaardenTableLayoutPanel);
            this.uxBeheerGroupBox.Location = new System.Drawing.Point(480, 8);
            this.uxBeheerGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerGroupBox.Name = "uxBeheerGroupBox";
            this.uxBeheerGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxBeheerGroupBox.Size = new System.Drawing.Size(494, 363);
            this.uxBeheerGroupBox.TabIndex = 36;
            this.uxBeheerGroupBox.TabStop = false;
            this.uxBeheerGroupBox.Text = "Beheerparameters (overzicht gekozen scenario)";
            // 
            // uxBeheerWaardenTableLayoutPanel
            // 
            this.uxBeheerWaardenTableLayoutPanel.AutoScroll = true;
            this.uxBeheerWaardenTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.uxBeheerWaardenTableLayoutPanel.ColumnCount = 2;
            this.uxBeheerWaardenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.uxBeheerWaardenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 277F));
            this.uxBeheerWaardenTableLayoutPanel.Location = new System.Drawing.Point(12, 24);
            this.uxBeheerWaardenTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.uxBeheerWaardenTableLayoutPanel.Name = "uxBeheerWaardenTableLayoutPanel";
            this.uxBeheerWaardenTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 28, 0);
            this.uxBeheerWaardenTableLayoutPanel.RowCount = 1;
            this.uxBeheerWaardenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxBeheerWaardenTableLayoutPanel.Size = new System.Drawing.Size(471, 163);
            this.uxBeheerWaardenTableLayoutPanel.TabIndex = 40;
            // 
            // uxBeheerscenariosDataGridView
            // 
            this.uxBeheerscenariosDataGridView.AllowUserToAddRows = false;
            this.uxBeheerscenariosDataGridView.AllowUserToDeleteRows = false;
            this.uxBeheerscenariosDataGridView.AllowUserToResizeRows = false;
            this.uxBeheerscenariosDataGridView.CausesValidation = false;
            this.uxBeheerscenariosDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxBeheerscenariosDataGridView.Location = new System.Drawing.Point(12, 24);
            this.uxBeheerscenariosDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerscenariosDataGridView.MultiSelect = false;
            this.uxBeheerscenariosDataGridView.Name = "uxBeheerscenariosDataGridView";
            this.uxBeheerscenariosDataGridView.ReadOnly = true;
            this.uxBeheerscenariosDataGridView.RowHeadersVisible = false;
            this.uxBeheerscenariosDataGridView.RowTemplate.Height = 24;
            this.uxBeheerscenariosDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxBeheerscenariosDataGridView.Size = new System.Drawing.Size(430, 328);
            this.uxBeheerscenariosDataGridView.TabIndex = 37;
            this.uxBeheerscenariosDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxBeheerscenariosDataGridView_RowEnter);
            // 
            // uxBeheerscenariosGroupBox
            // 
            this.uxBeheerscenariosGroupBox.Controls.Add(this.uxBeheerscenariosDataGridView);
            this.uxBeheerscenariosGroupBox.Location = new System.Drawing.Point(12, 8);
            this.uxBeheerscenariosGroupBox.Name = "uxBeheerscenariosGroupBox";
            this.uxBeheerscenariosGroupBox.Size = new System.Drawing.Size(455, 363);
            this.uxBeheerscenariosGroupBox.TabIndex = 38;
            this.uxBeheerscenariosGroupBox.TabStop = false;
            this.uxBeheerscenariosGroupBox.Text = "Mogelijke beheerscenarios (klik er één)";
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(246, 378);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(150, 30);
            this.uxCancelButton.TabIndex = 39;
            this.uxCancelButton.Text = "Dit scherm sluiten";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(12, 378);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(202, 30);
            this.uxOKButton.TabIndex = 40;
            this.uxOKButton.Text = "Dit beheerscenario kiezen";
            this.uxOKButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxOKButton.UseVisualStyleBackColor = true;
            // 
            // uxHelpButton
            // 
            this.uxHelpButton.Image = global::Sim4Tree.Properties.Resources.Help;
            this.uxHelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxHelpButton.Location = new System.Drawing.Point(865, 378);
            this.uxHelpButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxHelpButton.Name = "uxHelpButton";
            this.uxHelpButton.Size = new System.Drawing.Size(109, 30);
            this.uxHelpButton.TabIndex = 41;
            this.uxHelpButton.Text = "Handleiding";
            this.uxHelpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxHelpButton.UseVisualStyleBackColor = true;
            this.uxHelpButton.Click += new System.EventHandler(this.uxHelpButton_Click);
            // 
            // frmBeheerscenariosTonen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(985, 414);
            this.ControlBox = false;
            this.Controls.Add(this.uxHelpButton);
            this.Controls.Add(this.uxOKButton);
            this.Controls.Add(this.uxCancelButton);
            this.Controls.Add(this.uxBeheerscenariosGroupBox);
            this.Controls.Add(this.uxBeheerGroupBox);
            this.Name = "frmBeheerscenariosTonen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beheerscenario's";
            this.uxBeheerGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBeheerscenariosDataGridView)).EndInit();
            this.uxBeheerscenariosGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox uxBeheerGroupBox;
        private System.Windows.Forms.TableLayoutPanel uxBeheerWaardenTableLayoutPanel;
        private System.Windows.Forms.DataGridView uxBeheerscenariosDataGridView;
        private System.Windows.Forms.GroupBox uxBeheerscenariosGroupBox;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.Button uxHelpButton;
    }
}
