namespace Sim4Tree_AutoUpdate
{
    partial class frmAutoUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoUpdate));
            this.uxAutoUpdatePictureBox = new System.Windows.Forms.PictureBox();
            this.uxButtonsPanel = new System.Windows.Forms.Panel();
            this.btnInstallUpdates = new System.Windows.Forms.Button();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxDownloadAndInstallButton = new System.Windows.Forms.Button();
            this.uxUpdateTaksListView = new System.Windows.Forms.ListView();
            this.uxTitelLabel = new System.Windows.Forms.Label();
            this.uxStatusLabel = new System.Windows.Forms.Label();
            this.uxStatusProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxUI_Step1Panel = new System.Windows.Forms.Panel();
            this.uxUI_Step2Panel = new System.Windows.Forms.Panel();
            this.uxUI_Step2Label1 = new System.Windows.Forms.Label();
            this.uxAppToRestartPictureBox = new System.Windows.Forms.PictureBox();
            this.uxAppToRestartLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoUpdatePictureBox)).BeginInit();
            this.uxButtonsPanel.SuspendLayout();
            this.uxUI_Step1Panel.SuspendLayout();
            this.uxUI_Step2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAppToRestartPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // uxAutoUpdatePictureBox
            // 
            this.uxAutoUpdatePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxAutoUpdatePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("uxAutoUpdatePictureBox.Image")));
            this.uxAutoUpdatePictureBox.Location = new System.Drawing.Point(0, 0);
            this.uxAutoUpdatePictureBox.Name = "uxAutoUpdatePictureBox";
            this.uxAutoUpdatePictureBox.Size = new System.Drawing.Size(164, 312);
            this.uxAutoUpdatePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.uxAutoUpdatePictureBox.TabIndex = 0;
            this.uxAutoUpdatePictureBox.TabStop = false;
            this.uxAutoUpdatePictureBox.Click += new System.EventHandler(this.uxWhatsChangedDocPictureBox_Click);
            // 
            // uxButtonsPanel
            // 
            this.uxButtonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxButtonsPanel.Controls.Add(this.btnInstallUpdates);
            this.uxButtonsPanel.Controls.Add(this.uxCancelButton);
            this.uxButtonsPanel.Controls.Add(this.uxDownloadAndInstallButton);
            this.uxButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxButtonsPanel.Location = new System.Drawing.Point(0, 313);
            this.uxButtonsPanel.Name = "uxButtonsPanel";
            this.uxButtonsPanel.Size = new System.Drawing.Size(671, 55);
            this.uxButtonsPanel.TabIndex = 1;
            // 
            // btnInstallUpdates
            // 
            this.btnInstallUpdates.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnInstallUpdates.Enabled = false;
            this.btnInstallUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallUpdates.Image = ((System.Drawing.Image)(resources.GetObject("btnInstallUpdates.Image")));
            this.btnInstallUpdates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInstallUpdates.Location = new System.Drawing.Point(264, 11);
            this.btnInstallUpdates.Margin = new System.Windows.Forms.Padding(4);
            this.btnInstallUpdates.Name = "btnInstallUpdates";
            this.btnInstallUpdates.Size = new System.Drawing.Size(187, 30);
            this.btnInstallUpdates.TabIndex = 7;
            this.btnInstallUpdates.Text = "Test && install updates";
            this.btnInstallUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInstallUpdates.UseVisualStyleBackColor = true;
            this.btnInstallUpdates.Visible = false;
            this.btnInstallUpdates.Click += new System.EventHandler(this.BtnInstallUpdates_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCancelButton.Image")));
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(548, 11);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(102, 30);
            this.uxCancelButton.TabIndex = 6;
            this.uxCancelButton.Text = "Annuleren";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxDownloadAndInstallButton
            // 
            this.uxDownloadAndInstallButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxDownloadAndInstallButton.Enabled = false;
            this.uxDownloadAndInstallButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxDownloadAndInstallButton.Image = ((System.Drawing.Image)(resources.GetObject("uxDownloadAndInstallButton.Image")));
            this.uxDownloadAndInstallButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxDownloadAndInstallButton.Location = new System.Drawing.Point(10, 11);
            this.uxDownloadAndInstallButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDownloadAndInstallButton.Name = "uxDownloadAndInstallButton";
            this.uxDownloadAndInstallButton.Size = new System.Drawing.Size(234, 30);
            this.uxDownloadAndInstallButton.TabIndex = 5;
            this.uxDownloadAndInstallButton.Text = "Download && install updates";
            this.uxDownloadAndInstallButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxDownloadAndInstallButton.UseVisualStyleBackColor = true;
            this.uxDownloadAndInstallButton.Click += new System.EventHandler(this.uxDownloadAndInstallButton_Click);
            // 
            // uxUpdateTaksListView
            // 
            this.uxUpdateTaksListView.FullRowSelect = true;
            this.uxUpdateTaksListView.GridLines = true;
            this.uxUpdateTaksListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.uxUpdateTaksListView.Location = new System.Drawing.Point(0, 10);
            this.uxUpdateTaksListView.MultiSelect = false;
            this.uxUpdateTaksListView.Name = "uxUpdateTaksListView";
            this.uxUpdateTaksListView.Size = new System.Drawing.Size(466, 103);
            this.uxUpdateTaksListView.TabIndex = 2;
            this.uxUpdateTaksListView.UseCompatibleStateImageBehavior = false;
            this.uxUpdateTaksListView.View = System.Windows.Forms.View.Details;
            // 
            // uxTitelLabel
            // 
            this.uxTitelLabel.AutoSize = true;
            this.uxTitelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxTitelLabel.Location = new System.Drawing.Point(176, 7);
            this.uxTitelLabel.Name = "uxTitelLabel";
            this.uxTitelLabel.Size = new System.Drawing.Size(211, 24);
            this.uxTitelLabel.TabIndex = 3;
            this.uxTitelLabel.Text = "Beschikbare updates:";
            // 
            // uxStatusLabel
            // 
            this.uxStatusLabel.AutoSize = true;
            this.uxStatusLabel.Location = new System.Drawing.Point(180, 184);
            this.uxStatusLabel.Name = "uxStatusLabel";
            this.uxStatusLabel.Size = new System.Drawing.Size(58, 13);
            this.uxStatusLabel.TabIndex = 5;
            this.uxStatusLabel.Text = "Status: OK";
            // 
            // uxStatusProgressBar
            // 
            this.uxStatusProgressBar.Location = new System.Drawing.Point(180, 204);
            this.uxStatusProgressBar.Name = "uxStatusProgressBar";
            this.uxStatusProgressBar.Size = new System.Drawing.Size(466, 23);
            this.uxStatusProgressBar.TabIndex = 6;
            // 
            // uxUI_Step1Panel
            // 
            this.uxUI_Step1Panel.Controls.Add(this.uxUpdateTaksListView);
            this.uxUI_Step1Panel.Location = new System.Drawing.Point(180, 36);
            this.uxUI_Step1Panel.Name = "uxUI_Step1Panel";
            this.uxUI_Step1Panel.Size = new System.Drawing.Size(482, 125);
            this.uxUI_Step1Panel.TabIndex = 11;
            // 
            // uxUI_Step2Panel
            // 
            this.uxUI_Step2Panel.Controls.Add(this.uxUI_Step2Label1);
            this.uxUI_Step2Panel.Controls.Add(this.uxAppToRestartPictureBox);
            this.uxUI_Step2Panel.Controls.Add(this.uxAppToRestartLinkLabel);
            this.uxUI_Step2Panel.Location = new System.Drawing.Point(180, 36);
            this.uxUI_Step2Panel.Name = "uxUI_Step2Panel";
            this.uxUI_Step2Panel.Size = new System.Drawing.Size(482, 125);
            this.uxUI_Step2Panel.TabIndex = 15;
            this.uxUI_Step2Panel.Visible = false;
            // 
            // uxUI_Step2Label1
            // 
            this.uxUI_Step2Label1.AutoSize = true;
            this.uxUI_Step2Label1.Location = new System.Drawing.Point(10, 10);
            this.uxUI_Step2Label1.Name = "uxUI_Step2Label1";
            this.uxUI_Step2Label1.Size = new System.Drawing.Size(35, 13);
            this.uxUI_Step2Label1.TabIndex = 17;
            this.uxUI_Step2Label1.Text = "label1";
            // 
            // uxAppToRestartPictureBox
            // 
            this.uxAppToRestartPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxAppToRestartPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("uxAppToRestartPictureBox.Image")));
            this.uxAppToRestartPictureBox.Location = new System.Drawing.Point(8, 35);
            this.uxAppToRestartPictureBox.Name = "uxAppToRestartPictureBox";
            this.uxAppToRestartPictureBox.Size = new System.Drawing.Size(32, 32);
            this.uxAppToRestartPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.uxAppToRestartPictureBox.TabIndex = 16;
            this.uxAppToRestartPictureBox.TabStop = false;
            this.uxAppToRestartPictureBox.Click += new System.EventHandler(this.uxAppToRestartPictureBox_Click);
            // 
            // uxAppToRestartLinkLabel
            // 
            this.uxAppToRestartLinkLabel.AutoSize = true;
            this.uxAppToRestartLinkLabel.Location = new System.Drawing.Point(45, 38);
            this.uxAppToRestartLinkLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.uxAppToRestartLinkLabel.Name = "uxAppToRestartLinkLabel";
            this.uxAppToRestartLinkLabel.Size = new System.Drawing.Size(114, 13);
            this.uxAppToRestartLinkLabel.TabIndex = 15;
            this.uxAppToRestartLinkLabel.TabStop = true;
            this.uxAppToRestartLinkLabel.Text = "Sim4Tree heropstarten";
            this.uxAppToRestartLinkLabel.Click += new System.EventHandler(this.uxAppToRestartPictureBox_Click);
            // 
            // frmAutoUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(671, 368);
            this.ControlBox = false;
            this.Controls.Add(this.uxStatusProgressBar);
            this.Controls.Add(this.uxStatusLabel);
            this.Controls.Add(this.uxTitelLabel);
            this.Controls.Add(this.uxButtonsPanel);
            this.Controls.Add(this.uxAutoUpdatePictureBox);
            this.Controls.Add(this.uxUI_Step1Panel);
            this.Controls.Add(this.uxUI_Step2Panel);
            this.Name = "frmAutoUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sim4Tree Auto Update";
            this.Shown += new System.EventHandler(this.frmAutoUpdate_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoUpdatePictureBox)).EndInit();
            this.uxButtonsPanel.ResumeLayout(false);
            this.uxUI_Step1Panel.ResumeLayout(false);
            this.uxUI_Step2Panel.ResumeLayout(false);
            this.uxUI_Step2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAppToRestartPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox uxAutoUpdatePictureBox;
        private System.Windows.Forms.Panel uxButtonsPanel;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.Button uxDownloadAndInstallButton;
        private System.Windows.Forms.ListView uxUpdateTaksListView;
        private System.Windows.Forms.Label uxTitelLabel;
        private System.Windows.Forms.Label uxStatusLabel;
        private System.Windows.Forms.ProgressBar uxStatusProgressBar;
        private System.Windows.Forms.Panel uxUI_Step1Panel;
        private System.Windows.Forms.Panel uxUI_Step2Panel;
        private System.Windows.Forms.Label uxUI_Step2Label1;
        private System.Windows.Forms.PictureBox uxAppToRestartPictureBox;
        private System.Windows.Forms.LinkLabel uxAppToRestartLinkLabel;
        private System.Windows.Forms.Button btnInstallUpdates;
    }
}
