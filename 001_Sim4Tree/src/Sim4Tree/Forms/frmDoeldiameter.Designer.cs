#pragma warning disable 1591

namespace Sim4Tree.Forms
{
    partial class frmDoeldiameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDoeldiameter));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();

            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.uxLeeftijdsverdelingCopyToClipboardButton = new System.Windows.Forms.Button();
            this.uxDoeldiameterTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uxDoeldiameterChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uxDoeldiameterDataGridView = new System.Windows.Forms.DataGridView();
            this.uxInfoGroupBox.SuspendLayout();
            this.uxDoeldiameterTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDoeldiameterChart)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDoeldiameterDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(251, 472);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(109, 30);
            this.uxOKButton.TabIndex = 5;
            this.uxOKButton.Text = "OK";
            this.uxOKButton.UseVisualStyleBackColor = true;
            // 
            // uxInfoGroupBox
            // 
            this.uxInfoGroupBox.Controls.Add(this.uxLeeftijdsverdelingCopyToClipboardButton);
            this.uxInfoGroupBox.Controls.Add(this.uxDoeldiameterTabControl);
            this.uxInfoGroupBox.Location = new System.Drawing.Point(8, 3);
            this.uxInfoGroupBox.Name = "uxInfoGroupBox";
            this.uxInfoGroupBox.Size = new System.Drawing.Size(594, 462);
            this.uxInfoGroupBox.TabIndex = 16;
            this.uxInfoGroupBox.TabStop = false;
            // 
            // uxLeeftijdsverdelingCopyToClipboardButton
            // 
            this.uxLeeftijdsverdelingCopyToClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("uxLeeftijdsverdelingCopyToClipboardButton.Image")));
            this.uxLeeftijdsverdelingCopyToClipboardButton.Location = new System.Drawing.Point(561, 11);
            this.uxLeeftijdsverdelingCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxLeeftijdsverdelingCopyToClipboardButton.Name = "uxLeeftijdsverdelingCopyToClipboardButton";
            this.uxLeeftijdsverdelingCopyToClipboardButton.Size = new System.Drawing.Size(27, 27);
            this.uxLeeftijdsverdelingCopyToClipboardButton.TabIndex = 26;
            this.uxLeeftijdsverdelingCopyToClipboardButton.TabStop = false;
            this.uxLeeftijdsverdelingCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxLeeftijdsverdelingCopyToClipboardButton.UseVisualStyleBackColor = true;
            this.uxLeeftijdsverdelingCopyToClipboardButton.Click += new System.EventHandler(this.uxLeeftijdsverdelingCopyToClipboardButton_Click);
            // 
            // uxDoeldiameterTabControl
            // 
            this.uxDoeldiameterTabControl.Controls.Add(this.tabPage1);
            this.uxDoeldiameterTabControl.Controls.Add(this.tabPage2);
            this.uxDoeldiameterTabControl.Location = new System.Drawing.Point(10, 19);
            this.uxDoeldiameterTabControl.Name = "uxDoeldiameterTabControl";
            this.uxDoeldiameterTabControl.SelectedIndex = 0;
            this.uxDoeldiameterTabControl.Size = new System.Drawing.Size(578, 437);
            this.uxDoeldiameterTabControl.TabIndex = 27;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uxDoeldiameterChart);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(570, 408);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Doeldiameter grafiek";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uxDoeldiameterChart
            // 
            this.uxDoeldiameterChart.BackColor = System.Drawing.SystemColors.Control;
            this.uxDoeldiameterChart.BorderlineColor = System.Drawing.Color.Black;
            this.uxDoeldiameterChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.Title = "Leeftijd";
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Diameter (cm)";
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.uxDoeldiameterChart.ChartAreas.Add(chartArea1);
            this.uxDoeldiameterChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "Legend1";
            legend1.Title = "Boniteit";
            legend1.TitleAlignment = System.Drawing.StringAlignment.Near;
            legend1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxDoeldiameterChart.Legends.Add(legend1);
            this.uxDoeldiameterChart.Location = new System.Drawing.Point(3, 3);
            this.uxDoeldiameterChart.Name = "uxDoeldiameterChart";
            this.uxDoeldiameterChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            this.uxDoeldiameterChart.Size = new System.Drawing.Size(564, 402);
            this.uxDoeldiameterChart.TabIndex = 26;
            this.uxDoeldiameterChart.Text = "Leeftijdsverdeling";
            title1.BorderWidth = 0;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline);
            title1.Name = "Title1";
            title1.Text = "Diameter/Leeftijd:";
            title2.BorderWidth = 0;
            title2.Name = "Title2";
            title2.Text = "(Beheer)";
            this.uxDoeldiameterChart.Titles.Add(title1);
            this.uxDoeldiameterChart.Titles.Add(title2);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.uxDoeldiameterDataGridView);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(570, 408);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabel";
            // 
            // uxDoeldiameterDataGridView
            // 
            this.uxDoeldiameterDataGridView.AllowUserToAddRows = false;
            this.uxDoeldiameterDataGridView.AllowUserToDeleteRows = false;
            this.uxDoeldiameterDataGridView.AllowUserToResizeRows = false;
            this.uxDoeldiameterDataGridView.CausesValidation = false;
            this.uxDoeldiameterDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDoeldiameterDataGridView.Location = new System.Drawing.Point(6, 7);
            this.uxDoeldiameterDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxDoeldiameterDataGridView.MultiSelect = false;
            this.uxDoeldiameterDataGridView.Name = "uxDoeldiameterDataGridView";
            this.uxDoeldiameterDataGridView.ReadOnly = true;
            this.uxDoeldiameterDataGridView.RowHeadersVisible = false;
            this.uxDoeldiameterDataGridView.RowTemplate.Height = 24;
            this.uxDoeldiameterDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxDoeldiameterDataGridView.Size = new System.Drawing.Size(316, 340);
            this.uxDoeldiameterDataGridView.TabIndex = 15;
            // 
            // frmDoeldiameter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(610, 506);
            this.ControlBox = false;
            this.Controls.Add(this.uxInfoGroupBox);
            this.Controls.Add(this.uxOKButton);
            this.Name = "frmDoeldiameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Doeldiameter";
            this.uxInfoGroupBox.ResumeLayout(false);
            this.uxDoeldiameterTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDoeldiameterChart)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDoeldiameterDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.GroupBox uxInfoGroupBox;
        private System.Windows.Forms.Button uxLeeftijdsverdelingCopyToClipboardButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart uxDoeldiameterChart;
        private System.Windows.Forms.TabControl uxDoeldiameterTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView uxDoeldiameterDataGridView;
    }
}
