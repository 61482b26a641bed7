namespace Sim4Tree.Forms
{
    partial class frmInfoList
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
            this.uxMainGroupBox = new System.Windows.Forms.GroupBox();
            this.uxInfoListDataGridView = new System.Windows.Forms.DataGridView();
            this.uxScenarioToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxCloseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxMainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInfoListDataGridView)).BeginInit();
            this.uxScenarioToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMainGroupBox
            // 
            this.uxMainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMainGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxMainGroupBox.Controls.Add(this.uxInfoListDataGridView);
            this.uxMainGroupBox.Controls.Add(this.uxScenarioToolStrip);
            this.uxMainGroupBox.Location = new System.Drawing.Point(10, 10);
            this.uxMainGroupBox.Name = "uxMainGroupBox";
            this.uxMainGroupBox.Size = new System.Drawing.Size(1086, 572);
            this.uxMainGroupBox.TabIndex = 43;
            this.uxMainGroupBox.TabStop = false;
            this.uxMainGroupBox.Text = "Lijst";
            // 
            // uxInfoListDataGridView
            // 
            this.uxInfoListDataGridView.AllowUserToAddRows = false;
            this.uxInfoListDataGridView.AllowUserToDeleteRows = false;
            this.uxInfoListDataGridView.AllowUserToResizeRows = false;
            this.uxInfoListDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxInfoListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxInfoListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxInfoListDataGridView.Location = new System.Drawing.Point(10, 49);
            this.uxInfoListDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxInfoListDataGridView.MultiSelect = false;
            this.uxInfoListDataGridView.Name = "uxInfoListDataGridView";
            this.uxInfoListDataGridView.ReadOnly = true;
            this.uxInfoListDataGridView.RowHeadersVisible = false;
            this.uxInfoListDataGridView.RowTemplate.Height = 24;
            this.uxInfoListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxInfoListDataGridView.Size = new System.Drawing.Size(1065, 516);
            this.uxInfoListDataGridView.TabIndex = 63;
            // 
            // uxScenarioToolStrip
            // 
            this.uxScenarioToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxScenarioToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxCloseToolStripButton,
            this.uxCopyGridToClipboardToolStripButton});
            this.uxScenarioToolStrip.Location = new System.Drawing.Point(3, 18);
            this.uxScenarioToolStrip.Name = "uxScenarioToolStrip";
            this.uxScenarioToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxScenarioToolStrip.Size = new System.Drawing.Size(1080, 27);
            this.uxScenarioToolStrip.TabIndex = 64;
            // 
            // uxCloseToolStripButton
            // 
            this.uxCloseToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCloseToolStripButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCloseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCloseToolStripButton.Name = "uxCloseToolStripButton";
            this.uxCloseToolStripButton.Size = new System.Drawing.Size(147, 24);
            this.uxCloseToolStripButton.Text = "Dit scherm sluiten";
            this.uxCloseToolStripButton.Click += new System.EventHandler(this.uxCloseToolStripButton_Click);
            // 
            // uxCopyGridToClipboardToolStripButton
            // 
            this.uxCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCopyGridToClipboardToolStripButton.Name = "uxCopyGridToClipboardToolStripButton";
            this.uxCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(218, 24);
            this.uxCopyGridToClipboardToolStripButton.Text = "Lijst kopiëren naar klembord";
            this.uxCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxCopyGridToClipboardToolStripButton_Click);
            // 
            // frmInfoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 590);
            this.Controls.Add(this.uxMainGroupBox);
            this.MinimizeBox = false;
            this.Name = "frmInfoList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Infolijst";
            this.uxMainGroupBox.ResumeLayout(false);
            this.uxMainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInfoListDataGridView)).EndInit();
            this.uxScenarioToolStrip.ResumeLayout(false);
            this.uxScenarioToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox uxMainGroupBox;
        private System.Windows.Forms.DataGridView uxInfoListDataGridView;
        private System.Windows.Forms.ToolStrip uxScenarioToolStrip;
        private System.Windows.Forms.ToolStripButton uxCloseToolStripButton;
        private System.Windows.Forms.ToolStripButton uxCopyGridToClipboardToolStripButton;


    }
}
