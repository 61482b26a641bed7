using Util_Library;

namespace Sim4Tree.Forms
{
    partial class frmHow_RunOptimisation
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer-owned components container. Controls are disposed by the base
        /// class.
        /// </summary>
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
            this.uxBezigMetGroupBox = new System.Windows.Forms.GroupBox();
            this.TaakTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uxTaak1BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak1ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak1TitelLabel = new System.Windows.Forms.Label();
            this.uxTaak1PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxTaak2TitelLabel = new System.Windows.Forms.Label();
            this.uxTaak2ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak2BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak2PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxScenariosRankingGroupBox = new System.Windows.Forms.GroupBox();
            this.uxScenariosRankingTabControl = new System.Windows.Forms.TabControl();
            this.uxScenariosRankingTabPage = new System.Windows.Forms.TabPage();
            this.uxScenarioDataGridView = new System.Windows.Forms.DataGridView();
            this.uxUitgeslotenScenariosTabPage = new System.Windows.Forms.TabPage();
            this.uxExcludedScenarioDataGridView = new System.Windows.Forms.DataGridView();
            this.uxIGPConditionsTabPage = new System.Windows.Forms.TabPage();
            this.uxIGPConditionsDataGridView = new System.Windows.Forms.DataGridView();
            this.uxCriteriaToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxToonResultatenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBezigMetGroupBox.SuspendLayout();
            this.TaakTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak1PlayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak2PlayPictureBox)).BeginInit();
            this.uxScenariosRankingGroupBox.SuspendLayout();
            this.uxScenariosRankingTabControl.SuspendLayout();
            this.uxScenariosRankingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioDataGridView)).BeginInit();
            this.uxUitgeslotenScenariosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExcludedScenarioDataGridView)).BeginInit();
            this.uxIGPConditionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIGPConditionsDataGridView)).BeginInit();
            this.uxCriteriaToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxBezigMetGroupBox
            // 
            this.uxBezigMetGroupBox.Controls.Add(this.TaakTableLayoutPanel);
            this.uxBezigMetGroupBox.Location = new System.Drawing.Point(16, 40);
            this.uxBezigMetGroupBox.Name = "uxBezigMetGroupBox";
            this.uxBezigMetGroupBox.Size = new System.Drawing.Size(589, 105);
            this.uxBezigMetGroupBox.TabIndex = 4;
            this.uxBezigMetGroupBox.TabStop = false;
            // 
            // TaakTableLayoutPanel
            // 
            this.TaakTableLayoutPanel.AutoScroll = true;
            this.TaakTableLayoutPanel.ColumnCount = 4;
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1BezigMetLabel, 3, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1ProgressBar, 2, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1TitelLabel, 1, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1PlayPictureBox, 0, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2TitelLabel, 1, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2ProgressBar, 2, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2BezigMetLabel, 3, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2PlayPictureBox, 0, 1);
            this.TaakTableLayoutPanel.Location = new System.Drawing.Point(10, 18);
            this.TaakTableLayoutPanel.Name = "TaakTableLayoutPanel";
            this.TaakTableLayoutPanel.RowCount = 2;
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.TaakTableLayoutPanel.Size = new System.Drawing.Size(571, 72);
            this.TaakTableLayoutPanel.TabIndex = 2;
            // 
            // uxTaak1BezigMetLabel
            // 
            this.uxTaak1BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1BezigMetLabel.Location = new System.Drawing.Point(440, 0);
            this.uxTaak1BezigMetLabel.Name = "uxTaak1BezigMetLabel";
            this.uxTaak1BezigMetLabel.Size = new System.Drawing.Size(128, 23);
            this.uxTaak1BezigMetLabel.TabIndex = 12;
            this.uxTaak1BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak1ProgressBar
            // 
            this.uxTaak1ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1ProgressBar.Location = new System.Drawing.Point(226, 3);
            this.uxTaak1ProgressBar.Name = "uxTaak1ProgressBar";
            this.uxTaak1ProgressBar.Size = new System.Drawing.Size(208, 23);
            this.uxTaak1ProgressBar.TabIndex = 11;
            // 
            // uxTaak1TitelLabel
            // 
            this.uxTaak1TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1TitelLabel.Location = new System.Drawing.Point(39, 0);
            this.uxTaak1TitelLabel.Name = "uxTaak1TitelLabel";
            this.uxTaak1TitelLabel.Size = new System.Drawing.Size(181, 23);
            this.uxTaak1TitelLabel.TabIndex = 10;
            this.uxTaak1TitelLabel.Text = "Optimalisatie voorbereiden";
            this.uxTaak1TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTaak1PlayPictureBox
            // 
            this.uxTaak1PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1PlayPictureBox.Location = new System.Drawing.Point(3, 3);
            this.uxTaak1PlayPictureBox.Name = "uxTaak1PlayPictureBox";
            this.uxTaak1PlayPictureBox.Size = new System.Drawing.Size(30, 30);
            this.uxTaak1PlayPictureBox.TabIndex = 9;
            this.uxTaak1PlayPictureBox.TabStop = false;
            // 
            // uxTaak2TitelLabel
            // 
            this.uxTaak2TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2TitelLabel.Location = new System.Drawing.Point(39, 36);
            this.uxTaak2TitelLabel.Name = "uxTaak2TitelLabel";
            this.uxTaak2TitelLabel.Size = new System.Drawing.Size(181, 23);
            this.uxTaak2TitelLabel.TabIndex = 1;
            this.uxTaak2TitelLabel.Text = "Bezig met optimalisatie";
            this.uxTaak2TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTaak2ProgressBar
            // 
            this.uxTaak2ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2ProgressBar.Location = new System.Drawing.Point(226, 39);
            this.uxTaak2ProgressBar.Name = "uxTaak2ProgressBar";
            this.uxTaak2ProgressBar.Size = new System.Drawing.Size(208, 23);
            this.uxTaak2ProgressBar.TabIndex = 2;
            // 
            // uxTaak2BezigMetLabel
            // 
            this.uxTaak2BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2BezigMetLabel.Location = new System.Drawing.Point(440, 36);
            this.uxTaak2BezigMetLabel.Name = "uxTaak2BezigMetLabel";
            this.uxTaak2BezigMetLabel.Size = new System.Drawing.Size(128, 23);
            this.uxTaak2BezigMetLabel.TabIndex = 3;
            this.uxTaak2BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak2PlayPictureBox
            // 
            this.uxTaak2PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2PlayPictureBox.Location = new System.Drawing.Point(3, 39);
            this.uxTaak2PlayPictureBox.Name = "uxTaak2PlayPictureBox";
            this.uxTaak2PlayPictureBox.Size = new System.Drawing.Size(30, 30);
            this.uxTaak2PlayPictureBox.TabIndex = 8;
            this.uxTaak2PlayPictureBox.TabStop = false;
            // 
            // uxScenariosRankingGroupBox
            // 
            this.uxScenariosRankingGroupBox.Controls.Add(this.uxScenariosRankingTabControl);
            this.uxScenariosRankingGroupBox.Controls.Add(this.uxCriteriaToolStrip);
            this.uxScenariosRankingGroupBox.Location = new System.Drawing.Point(16, 194);
            this.uxScenariosRankingGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxScenariosRankingGroupBox.Name = "uxScenariosRankingGroupBox";
            this.uxScenariosRankingGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxScenariosRankingGroupBox.Size = new System.Drawing.Size(880, 469);
            this.uxScenariosRankingGroupBox.TabIndex = 43;
            this.uxScenariosRankingGroupBox.TabStop = false;
            // 
            // uxScenariosRankingTabControl
            // 
            this.uxScenariosRankingTabControl.Controls.Add(this.uxScenariosRankingTabPage);
            this.uxScenariosRankingTabControl.Controls.Add(this.uxUitgeslotenScenariosTabPage);
            this.uxScenariosRankingTabControl.Controls.Add(this.uxIGPConditionsTabPage);
            this.uxScenariosRankingTabControl.Location = new System.Drawing.Point(14, 44);
            this.uxScenariosRankingTabControl.Name = "uxScenariosRankingTabControl";
            this.uxScenariosRankingTabControl.SelectedIndex = 0;
            this.uxScenariosRankingTabControl.Size = new System.Drawing.Size(859, 416);
            this.uxScenariosRankingTabControl.TabIndex = 65;
            this.uxScenariosRankingTabControl.SelectedIndexChanged += new System.EventHandler(this.uxScenariosRankingTabControl_SelectedIndexChanged);
            // 
            // uxScenariosRankingTabPage
            // 
            this.uxScenariosRankingTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxScenariosRankingTabPage.Controls.Add(this.uxScenarioDataGridView);
            this.uxScenariosRankingTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxScenariosRankingTabPage.Name = "uxScenariosRankingTabPage";
            this.uxScenariosRankingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxScenariosRankingTabPage.Size = new System.Drawing.Size(851, 387);
            this.uxScenariosRankingTabPage.TabIndex = 0;
            this.uxScenariosRankingTabPage.Text = "Rangschikking scenario\'s";
            // 
            // uxScenarioDataGridView
            // 
            this.uxScenarioDataGridView.AllowUserToAddRows = false;
            this.uxScenarioDataGridView.AllowUserToDeleteRows = false;
            this.uxScenarioDataGridView.AllowUserToOrderColumns = true;
            this.uxScenarioDataGridView.CausesValidation = false;
            this.uxScenarioDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxScenarioDataGridView.Location = new System.Drawing.Point(7, 7);
            this.uxScenarioDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxScenarioDataGridView.MultiSelect = false;
            this.uxScenarioDataGridView.Name = "uxScenarioDataGridView";
            this.uxScenarioDataGridView.ReadOnly = true;
            this.uxScenarioDataGridView.RowHeadersVisible = false;
            this.uxScenarioDataGridView.RowTemplate.Height = 48;
            this.uxScenarioDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxScenarioDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxScenarioDataGridView.Size = new System.Drawing.Size(836, 372);
            this.uxScenarioDataGridView.TabIndex = 14;
            // 
            // uxUitgeslotenScenariosTabPage
            // 
            this.uxUitgeslotenScenariosTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxUitgeslotenScenariosTabPage.Controls.Add(this.uxExcludedScenarioDataGridView);
            this.uxUitgeslotenScenariosTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxUitgeslotenScenariosTabPage.Name = "uxUitgeslotenScenariosTabPage";
            this.uxUitgeslotenScenariosTabPage.Size = new System.Drawing.Size(851, 387);
            this.uxUitgeslotenScenariosTabPage.TabIndex = 2;
            this.uxUitgeslotenScenariosTabPage.Text = "Uitgesloten scenario\'s";
            // 
            // uxExcludedScenarioDataGridView
            // 
            this.uxExcludedScenarioDataGridView.AllowUserToAddRows = false;
            this.uxExcludedScenarioDataGridView.AllowUserToDeleteRows = false;
            this.uxExcludedScenarioDataGridView.AllowUserToOrderColumns = true;
            this.uxExcludedScenarioDataGridView.CausesValidation = false;
            this.uxExcludedScenarioDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxExcludedScenarioDataGridView.Location = new System.Drawing.Point(0, 11);
            this.uxExcludedScenarioDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxExcludedScenarioDataGridView.MultiSelect = false;
            this.uxExcludedScenarioDataGridView.Name = "uxExcludedScenarioDataGridView";
            this.uxExcludedScenarioDataGridView.ReadOnly = true;
            this.uxExcludedScenarioDataGridView.RowHeadersVisible = false;
            this.uxExcludedScenarioDataGridView.RowTemplate.Height = 48;
            this.uxExcludedScenarioDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxExcludedScenarioDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxExcludedScenarioDataGridView.Size = new System.Drawing.Size(836, 372);
            this.uxExcludedScenarioDataGridView.TabIndex = 15;
            // 
            // uxIGPConditionsTabPage
            // 
            this.uxIGPConditionsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxIGPConditionsTabPage.Controls.Add(this.uxIGPConditionsDataGridView);
            this.uxIGPConditionsTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxIGPConditionsTabPage.Name = "uxIGPConditionsTabPage";
            this.uxIGPConditionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxIGPConditionsTabPage.Size = new System.Drawing.Size(851, 387);
            this.uxIGPConditionsTabPage.TabIndex = 1;
            this.uxIGPConditionsTabPage.Text = "Overzicht optimalisatie";
            // 
            // uxIGPConditionsDataGridView
            // 
            this.uxIGPConditionsDataGridView.AllowUserToAddRows = false;
            this.uxIGPConditionsDataGridView.AllowUserToDeleteRows = false;
            this.uxIGPConditionsDataGridView.AllowUserToOrderColumns = true;
            this.uxIGPConditionsDataGridView.CausesValidation = false;
            this.uxIGPConditionsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxIGPConditionsDataGridView.Location = new System.Drawing.Point(7, 7);
            this.uxIGPConditionsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxIGPConditionsDataGridView.MultiSelect = false;
            this.uxIGPConditionsDataGridView.Name = "uxIGPConditionsDataGridView";
            this.uxIGPConditionsDataGridView.ReadOnly = true;
            this.uxIGPConditionsDataGridView.RowHeadersVisible = false;
            this.uxIGPConditionsDataGridView.RowTemplate.Height = 24;
            this.uxIGPConditionsDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxIGPConditionsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxIGPConditionsDataGridView.Size = new System.Drawing.Size(836, 372);
            this.uxIGPConditionsDataGridView.TabIndex = 15;
            // 
            // uxCriteriaToolStrip
            // 
            this.uxCriteriaToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxCriteriaToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxCopyGridToClipboardToolStripButton,
            this.uxToonResultatenToolStripButton});
            this.uxCriteriaToolStrip.Location = new System.Drawing.Point(4, 19);
            this.uxCriteriaToolStrip.Name = "uxCriteriaToolStrip";
            this.uxCriteriaToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxCriteriaToolStrip.Size = new System.Drawing.Size(872, 27);
            this.uxCriteriaToolStrip.TabIndex = 64;
            // 
            // uxCopyGridToClipboardToolStripButton
            // 
            this.uxCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCopyGridToClipboardToolStripButton.Name = "uxCopyGridToClipboardToolStripButton";
            this.uxCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(218, 24);
            this.uxCopyGridToClipboardToolStripButton.Text = "Lijst kopiëren naar klembord";
            this.uxCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxCopyGridToClipboardToolStripButton_Click);
            // 
            // uxToonResultatenToolStripButton
            // 
            this.uxToonResultatenToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxToonResultatenToolStripButton.Image = global::Sim4Tree.Properties.Resources.openHS;
            this.uxToonResultatenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxToonResultatenToolStripButton.Name = "uxToonResultatenToolStripButton";
            this.uxToonResultatenToolStripButton.Size = new System.Drawing.Size(278, 24);
            this.uxToonResultatenToolStripButton.Text = "Toon resultaten van gekozen scenario";
            this.uxToonResultatenToolStripButton.Click += new System.EventHandler(this.uxToonResultatenToolStripButton_Click);
            // 
            // frmHow_RunOptimisation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxScenariosRankingGroupBox);
            this.Controls.Add(this.uxBezigMetGroupBox);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmHow_RunOptimisation";
            this.Shown += new System.EventHandler(this.frmHow_RunOptimisation_Shown);
            this.Controls.SetChildIndex(this.uxBezigMetGroupBox, 0);
            this.Controls.SetChildIndex(this.uxScenariosRankingGroupBox, 0);
            this.uxBezigMetGroupBox.ResumeLayout(false);
            this.TaakTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak1PlayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak2PlayPictureBox)).EndInit();
            this.uxScenariosRankingGroupBox.ResumeLayout(false);
            this.uxScenariosRankingGroupBox.PerformLayout();
            this.uxScenariosRankingTabControl.ResumeLayout(false);
            this.uxScenariosRankingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioDataGridView)).EndInit();
            this.uxUitgeslotenScenariosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxExcludedScenarioDataGridView)).EndInit();
            this.uxIGPConditionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxIGPConditionsDataGridView)).EndInit();
            this.uxCriteriaToolStrip.ResumeLayout(false);
            this.uxCriteriaToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox uxBezigMetGroupBox;
        private System.Windows.Forms.TableLayoutPanel TaakTableLayoutPanel;
        private System.Windows.Forms.PictureBox uxTaak2PlayPictureBox;
        private System.Windows.Forms.Label uxTaak2TitelLabel;
        private System.Windows.Forms.ProgressBar uxTaak2ProgressBar;
        private System.Windows.Forms.Label uxTaak2BezigMetLabel;
        private System.Windows.Forms.GroupBox uxScenariosRankingGroupBox;
        private System.Windows.Forms.ToolStrip uxCriteriaToolStrip;
        private System.Windows.Forms.ToolStripButton uxCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.TabControl uxScenariosRankingTabControl;
        private System.Windows.Forms.TabPage uxScenariosRankingTabPage;
        /// <summary>
        /// Public so that other forms can read the result grids.
        /// </summary>
        public System.Windows.Forms.DataGridView uxScenarioDataGridView;
        private System.Windows.Forms.TabPage uxIGPConditionsTabPage;
        public System.Windows.Forms.DataGridView uxIGPConditionsDataGridView;
        private System.Windows.Forms.Label uxTaak1BezigMetLabel;
        private System.Windows.Forms.ProgressBar uxTaak1ProgressBar;
        private System.Windows.Forms.Label uxTaak1TitelLabel;
        private System.Windows.Forms.PictureBox uxTaak1PlayPictureBox;
        private System.Windows.Forms.ToolStripButton uxToonResultatenToolStripButton;
        private System.Windows.Forms.TabPage uxUitgeslotenScenariosTabPage;
        public System.Windows.Forms.DataGridView uxExcludedScenarioDataGridView;
    }
}
