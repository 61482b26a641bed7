namespace Sim4Tree.Forms
{
    partial class frmRuweDataToon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuweDataToon));
            this.uxTestPixelsComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxDataToonButton = new System.Windows.Forms.Button();
            this.uxCopyTabelButton = new System.Windows.Forms.Button();
            this.uxMainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.uxOutputDataGridView = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainSplitContainer)).BeginInit();
            this.uxMainSplitContainer.Panel1.SuspendLayout();
            this.uxMainSplitContainer.Panel2.SuspendLayout();
            this.uxMainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOutputDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTestPixelsComboBox
            // 
            this.uxTestPixelsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTestPixelsComboBox.FormattingEnabled = true;
            this.uxTestPixelsComboBox.Location = new System.Drawing.Point(102, 25);
            this.uxTestPixelsComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTestPixelsComboBox.Name = "uxTestPixelsComboBox";
            this.uxTestPixelsComboBox.Size = new System.Drawing.Size(318, 24);
            this.uxTestPixelsComboBox.TabIndex = 55;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.uxTestPixelsComboBox);
            this.groupBox1.Location = new System.Drawing.Point(9, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(431, 90);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter op";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 17);
            this.label2.TabIndex = 58;
            this.label2.Text = "(één pixel per soort per leeftijd in 2020)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Test pixels:";
            // 
            // uxDataToonButton
            // 
            this.uxDataToonButton.Image = global::Sim4Tree.Properties.Resources.list_view;
            this.uxDataToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxDataToonButton.Location = new System.Drawing.Point(454, 13);
            this.uxDataToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataToonButton.Name = "uxDataToonButton";
            this.uxDataToonButton.Size = new System.Drawing.Size(132, 30);
            this.uxDataToonButton.TabIndex = 58;
            this.uxDataToonButton.Text = "Toon data";
            this.uxDataToonButton.UseVisualStyleBackColor = true;
            this.uxDataToonButton.Click += new System.EventHandler(this.uxDataToonButton_Click);
            // 
            // uxCopyTabelButton
            // 
            this.uxCopyTabelButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyTabelButton.Image")));
            this.uxCopyTabelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCopyTabelButton.Location = new System.Drawing.Point(454, 63);
            this.uxCopyTabelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCopyTabelButton.Name = "uxCopyTabelButton";
            this.uxCopyTabelButton.Size = new System.Drawing.Size(132, 30);
            this.uxCopyTabelButton.TabIndex = 59;
            this.uxCopyTabelButton.Text = "Tabel kopiëren";
            this.uxCopyTabelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCopyTabelButton.UseVisualStyleBackColor = true;
            this.uxCopyTabelButton.Click += new System.EventHandler(this.uxCopyTabelButton_Click);
            // 
            // uxMainSplitContainer
            // 
            this.uxMainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.uxMainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.uxMainSplitContainer.Name = "uxMainSplitContainer";
            this.uxMainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // uxMainSplitContainer.Panel1
            // 
            this.uxMainSplitContainer.Panel1.Controls.Add(this.uxCopyTabelButton);
            this.uxMainSplitContainer.Panel1.Controls.Add(this.uxDataToonButton);
            this.uxMainSplitContainer.Panel1.Controls.Add(this.groupBox1);
            // 
            // uxMainSplitContainer.Panel2
            // 
            this.uxMainSplitContainer.Panel2.Controls.Add(this.uxOutputDataGridView);
            this.uxMainSplitContainer.Size = new System.Drawing.Size(1346, 715);
            this.uxMainSplitContainer.SplitterDistance = 105;
            this.uxMainSplitContainer.TabIndex = 4;
            // 
            // uxOutputDataGridView
            // 
            this.uxOutputDataGridView.AllowUserToAddRows = false;
            this.uxOutputDataGridView.AllowUserToDeleteRows = false;
            this.uxOutputDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxOutputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxOutputDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxOutputDataGridView.Location = new System.Drawing.Point(0, 0);
            this.uxOutputDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxOutputDataGridView.Name = "uxOutputDataGridView";
            this.uxOutputDataGridView.ReadOnly = true;
            this.uxOutputDataGridView.RowHeadersVisible = false;
            this.uxOutputDataGridView.RowTemplate.Height = 24;
            this.uxOutputDataGridView.Size = new System.Drawing.Size(1346, 606);
            this.uxOutputDataGridView.TabIndex = 4;
            // 
            // frmRuweDataToon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxMainSplitContainer);
            this.Name = "frmRuweDataToon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ruwe Data";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.uxMainSplitContainer.Panel1.ResumeLayout(false);
            this.uxMainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMainSplitContainer)).EndInit();
            this.uxMainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOutputDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox uxTestPixelsComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button uxDataToonButton;
        private System.Windows.Forms.Button uxCopyTabelButton;
        private System.Windows.Forms.SplitContainer uxMainSplitContainer;
        private System.Windows.Forms.DataGridView uxOutputDataGridView;
        private System.Windows.Forms.Label label2;
    }
}
