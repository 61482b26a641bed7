namespace Sim4Tree.Forms
{
    partial class LaadKostenBatenConfiguratie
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaadKostenBatenConfiguratie));
            this.MainTablePanelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ScenarioToolStrip = new System.Windows.Forms.ToolStrip();
            this.OKToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CloseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.KostenBatenDataGridView = new System.Windows.Forms.DataGridView();
            this.MainTablePanelLayout.SuspendLayout();
            this.ScenarioToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KostenBatenDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTablePanelLayout
            // 
            this.MainTablePanelLayout.ColumnCount = 2;
            this.MainTablePanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTablePanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTablePanelLayout.Controls.Add(this.ScenarioToolStrip, 0, 0);
            this.MainTablePanelLayout.Controls.Add(this.KostenBatenDataGridView, 0, 1);
            this.MainTablePanelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTablePanelLayout.Location = new System.Drawing.Point(0, 0);
            this.MainTablePanelLayout.Name = "MainTablePanelLayout";
            this.MainTablePanelLayout.RowCount = 3;
            this.MainTablePanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.MainTablePanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTablePanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.MainTablePanelLayout.Size = new System.Drawing.Size(800, 450);
            this.MainTablePanelLayout.TabIndex = 0;
            // 
            // ScenarioToolStrip
            // 
            this.MainTablePanelLayout.SetColumnSpan(this.ScenarioToolStrip, 2);
            this.ScenarioToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ScenarioToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OKToolStripButton,
            this.CloseToolStripButton,
            this.uxToolStripSeparator1,
            this.uxToolStripSeparator2,
            this.uxVerwijderToolStripButton,
            this.uxCopyGridToClipboardToolStripButton});
            this.ScenarioToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ScenarioToolStrip.Name = "ScenarioToolStrip";
            this.ScenarioToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ScenarioToolStrip.Size = new System.Drawing.Size(800, 25);
            this.ScenarioToolStrip.TabIndex = 29;
            // 
            // OKToolStripButton
            // 
            this.OKToolStripButton.Image = global::Sim4Tree.Properties.Resources.tick_ok_green_24;
            this.OKToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OKToolStripButton.Name = "OKToolStripButton";
            this.OKToolStripButton.Size = new System.Drawing.Size(188, 22);
            this.OKToolStripButton.Text = "Selecteer gekozen configuratie";
            this.OKToolStripButton.Click += new System.EventHandler(this.OKToolStripButton_Click);
            // 
            // CloseToolStripButton
            // 
            this.CloseToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.CloseToolStripButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.CloseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CloseToolStripButton.Name = "CloseToolStripButton";
            this.CloseToolStripButton.Size = new System.Drawing.Size(186, 22);
            this.CloseToolStripButton.Text = "Dit scherm sluiten (annuleren)";
            this.CloseToolStripButton.Click += new System.EventHandler(this.CloseToolStripButton_Click);
            // 
            // uxToolStripSeparator1
            // 
            this.uxToolStripSeparator1.Name = "uxToolStripSeparator1";
            this.uxToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // uxToolStripSeparator2
            // 
            this.uxToolStripSeparator2.Name = "uxToolStripSeparator2";
            this.uxToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // uxVerwijderToolStripButton
            // 
            this.uxVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxVerwijderToolStripButton.Name = "uxVerwijderToolStripButton";
            this.uxVerwijderToolStripButton.Size = new System.Drawing.Size(75, 22);
            this.uxVerwijderToolStripButton.Text = "Verwijder";
            this.uxVerwijderToolStripButton.Click += new System.EventHandler(this.uxVerwijderToolStripButton_Click);
            // 
            // uxCopyGridToClipboardToolStripButton
            // 
            this.uxCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCopyGridToClipboardToolStripButton.Name = "uxCopyGridToClipboardToolStripButton";
            this.uxCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(177, 22);
            this.uxCopyGridToClipboardToolStripButton.Text = "Lijst kopiëren naar klembord";
            this.uxCopyGridToClipboardToolStripButton.Visible = false;
            // 
            // KostenBatenDataGridView
            // 
            this.KostenBatenDataGridView.AllowUserToAddRows = false;
            this.KostenBatenDataGridView.AllowUserToDeleteRows = false;
            this.KostenBatenDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainTablePanelLayout.SetColumnSpan(this.KostenBatenDataGridView, 2);
            this.KostenBatenDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KostenBatenDataGridView.Location = new System.Drawing.Point(3, 33);
            this.KostenBatenDataGridView.MultiSelect = false;
            this.KostenBatenDataGridView.Name = "KostenBatenDataGridView";
            this.KostenBatenDataGridView.ReadOnly = true;
            this.KostenBatenDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.KostenBatenDataGridView.Size = new System.Drawing.Size(794, 384);
            this.KostenBatenDataGridView.TabIndex = 30;
            this.KostenBatenDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.KostenBatenDataGridView_CellClick);
            this.KostenBatenDataGridView.DoubleClick += new System.EventHandler(this.KostenBatenDataGridView_DoubleClick);
            // 
            // LaadKostenBatenConfiguratie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.MainTablePanelLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LaadKostenBatenConfiguratie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Laad kosten baten configuratie";
            this.MainTablePanelLayout.ResumeLayout(false);
            this.MainTablePanelLayout.PerformLayout();
            this.ScenarioToolStrip.ResumeLayout(false);
            this.ScenarioToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KostenBatenDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel MainTablePanelLayout;
        private System.Windows.Forms.ToolStrip ScenarioToolStrip;
        public System.Windows.Forms.ToolStripButton OKToolStripButton;
        public System.Windows.Forms.ToolStripButton CloseToolStripButton;
        public System.Windows.Forms.ToolStripSeparator uxToolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator uxToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripButton uxCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.DataGridView KostenBatenDataGridView;
    }
}
