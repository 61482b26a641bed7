namespace Sim4Tree.Forms
{
    partial class frmBosOverzichtsStatistieken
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBosOverzichtsStatistieken));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.uxLeeftijdsverdelingCopyToClipboardButton = new System.Windows.Forms.Button();
            this.uxLeeftijdsverdelingTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uxLeeftijdsverdelingChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uxOppervlaktePerLeeftijdDataGridView = new System.Windows.Forms.DataGridView();
            this.uxPixelselectieGroupBox = new System.Windows.Forms.GroupBox();
            this.uxSubRegiosLabel = new System.Windows.Forms.Label();
            this.uxSubRegiosStatutenTextBox = new System.Windows.Forms.TextBox();
            this.uxRegiosLabel = new System.Windows.Forms.Label();
            this.uxRegiosStatutenTextBox = new System.Windows.Forms.TextBox();
            this.uxTotaalOppBosLabel2 = new System.Windows.Forms.Label();
            this.uxTotaalOppBosTextBox = new System.Windows.Forms.TextBox();
            this.uxTotaalOppBosLabel = new System.Windows.Forms.Label();
            this.uxTotaalOppBosGroupBox = new System.Windows.Forms.GroupBox();
            this.uxInfoGroupBox.SuspendLayout();
            this.uxLeeftijdsverdelingTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeeftijdsverdelingChart)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOppervlaktePerLeeftijdDataGridView)).BeginInit();
            this.uxPixelselectieGroupBox.SuspendLayout();
            this.uxTotaalOppBosGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(327, 686);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(109, 30);
            this.uxOKButton.TabIndex = 4;
            this.uxOKButton.Text = "OK";
            this.uxOKButton.UseVisualStyleBackColor = true;
            // 
            // uxInfoGroupBox
            // 
            this.uxInfoGroupBox.Controls.Add(this.uxLeeftijdsverdelingCopyToClipboardButton);
            this.uxInfoGroupBox.Controls.Add(this.uxLeeftijdsverdelingTabControl);
            this.uxInfoGroupBox.Location = new System.Drawing.Point(11, 273);
            this.uxInfoGroupBox.Name = "uxInfoGroupBox";
            this.uxInfoGroupBox.Size = new System.Drawing.Size(741, 408);
            this.uxInfoGroupBox.TabIndex = 15;
            this.uxInfoGroupBox.TabStop = false;
            // 
            // uxLeeftijdsverdelingCopyToClipboardButton
            // 
            this.uxLeeftijdsverdelingCopyToClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("uxLeeftijdsverdelingCopyToClipboardButton.Image")));
            this.uxLeeftijdsverdelingCopyToClipboardButton.Location = new System.Drawing.Point(708, 11);
            this.uxLeeftijdsverdelingCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxLeeftijdsverdelingCopyToClipboardButton.Name = "uxLeeftijdsverdelingCopyToClipboardButton";
            this.uxLeeftijdsverdelingCopyToClipboardButton.Size = new System.Drawing.Size(27, 27);
            this.uxLeeftijdsverdelingCopyToClipboardButton.TabIndex = 26;
            this.uxLeeftijdsverdelingCopyToClipboardButton.TabStop = false;
            this.uxLeeftijdsverdelingCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxLeeftijdsverdelingCopyToClipboardButton.UseVisualStyleBackColor = true;
            this.uxLeeftijdsverdelingCopyToClipboardButton.Click += new System.EventHandler(this.uxLeeftijdsverdelingCopyToClipboardButton_Click);
            // 
            // uxLeeftijdsverdelingTabControl
            // 
            this.uxLeeftijdsverdelingTabControl.Controls.Add(this.tabPage1);
            this.uxLeeftijdsverdelingTabControl.Controls.Add(this.tabPage2);
            this.uxLeeftijdsverdelingTabControl.Location = new System.Drawing.Point(10, 19);
            this.uxLeeftijdsverdelingTabControl.Name = "uxLeeftijdsverdelingTabControl";
            this.uxLeeftijdsverdelingTabControl.SelectedIndex = 0;
            this.uxLeeftijdsverdelingTabControl.Size = new System.Drawing.Size(726, 383);
            this.uxLeeftijdsverdelingTabControl.TabIndex = 27;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uxLeeftijdsverdelingChart);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(718, 354);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Leeftijdsverdeling grafiek";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uxLeeftijdsverdelingChart
            // 
            this.uxLeeftijdsverdelingChart.BackColor = System.Drawing.SystemColors.Control;
            this.uxLeeftijdsverdelingChart.BorderlineColor = System.Drawing.Color.Black;
            this.uxLeeftijdsverdelingChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.Title = "Leeftijd";
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Opp (ha)";
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.uxLeeftijdsverdelingChart.ChartAreas.Add(chartArea1);
            this.uxLeeftijdsverdelingChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.uxLeeftijdsverdelingChart.Legends.Add(legend1);
            this.uxLeeftijdsverdelingChart.Location = new System.Drawing.Point(3, 3);
            this.uxLeeftijdsverdelingChart.Name = "uxLeeftijdsverdelingChart";
            this.uxLeeftijdsverdelingChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SeaGreen;
            series1.ChartArea = "ChartArea1";
            series1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            series1.Label = "#PERCENT{P1}";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.uxLeeftijdsverdelingChart.Series.Add(series1);
            this.uxLeeftijdsverdelingChart.Size = new System.Drawing.Size(712, 348);
            this.uxLeeftijdsverdelingChart.TabIndex = 26;
            this.uxLeeftijdsverdelingChart.Text = "Leeftijdsverdeling";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            title1.Name = "Title1";
            title1.Text = "Leeftijdsverdeling (alle soorten samen):";
            this.uxLeeftijdsverdelingChart.Titles.Add(title1);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.uxOppervlaktePerLeeftijdDataGridView);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(718, 354);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabel";
            // 
            // uxOppervlaktePerLeeftijdDataGridView
            // 
            this.uxOppervlaktePerLeeftijdDataGridView.AllowUserToAddRows = false;
            this.uxOppervlaktePerLeeftijdDataGridView.AllowUserToDeleteRows = false;
            this.uxOppervlaktePerLeeftijdDataGridView.AllowUserToResizeRows = false;
            this.uxOppervlaktePerLeeftijdDataGridView.CausesValidation = false;
            this.uxOppervlaktePerLeeftijdDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxOppervlaktePerLeeftijdDataGridView.Location = new System.Drawing.Point(6, 7);
            this.uxOppervlaktePerLeeftijdDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxOppervlaktePerLeeftijdDataGridView.MultiSelect = false;
            this.uxOppervlaktePerLeeftijdDataGridView.Name = "uxOppervlaktePerLeeftijdDataGridView";
            this.uxOppervlaktePerLeeftijdDataGridView.ReadOnly = true;
            this.uxOppervlaktePerLeeftijdDataGridView.RowHeadersVisible = false;
            this.uxOppervlaktePerLeeftijdDataGridView.RowTemplate.Height = 24;
            this.uxOppervlaktePerLeeftijdDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxOppervlaktePerLeeftijdDataGridView.Size = new System.Drawing.Size(215, 340);
            this.uxOppervlaktePerLeeftijdDataGridView.TabIndex = 15;
            // 
            // uxPixelselectieGroupBox
            // 
            this.uxPixelselectieGroupBox.Controls.Add(this.uxSubRegiosLabel);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxSubRegiosStatutenTextBox);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxRegiosLabel);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxRegiosStatutenTextBox);
            this.uxPixelselectieGroupBox.Location = new System.Drawing.Point(11, 5);
            this.uxPixelselectieGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxPixelselectieGroupBox.Name = "uxPixelselectieGroupBox";
            this.uxPixelselectieGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxPixelselectieGroupBox.Size = new System.Drawing.Size(741, 192);
            this.uxPixelselectieGroupBox.TabIndex = 16;
            this.uxPixelselectieGroupBox.TabStop = false;
            this.uxPixelselectieGroupBox.Text = "Pixelselectie";
            // 
            // uxSubRegiosLabel
            // 
            this.uxSubRegiosLabel.AutoSize = true;
            this.uxSubRegiosLabel.Location = new System.Drawing.Point(38, 110);
            this.uxSubRegiosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxSubRegiosLabel.Name = "uxSubRegiosLabel";
            this.uxSubRegiosLabel.Size = new System.Drawing.Size(85, 17);
            this.uxSubRegiosLabel.TabIndex = 3;
            this.uxSubRegiosLabel.Text = "Subselectie:";
            // 
            // uxSubRegiosStatutenTextBox
            // 
            this.uxSubRegiosStatutenTextBox.Location = new System.Drawing.Point(127, 110);
            this.uxSubRegiosStatutenTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxSubRegiosStatutenTextBox.Multiline = true;
            this.uxSubRegiosStatutenTextBox.Name = "uxSubRegiosStatutenTextBox";
            this.uxSubRegiosStatutenTextBox.ReadOnly = true;
            this.uxSubRegiosStatutenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxSubRegiosStatutenTextBox.Size = new System.Drawing.Size(608, 75);
            this.uxSubRegiosStatutenTextBox.TabIndex = 2;
            // 
            // uxRegiosLabel
            // 
            this.uxRegiosLabel.AutoSize = true;
            this.uxRegiosLabel.Location = new System.Drawing.Point(10, 25);
            this.uxRegiosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxRegiosLabel.Name = "uxRegiosLabel";
            this.uxRegiosLabel.Size = new System.Drawing.Size(113, 17);
            this.uxRegiosLabel.TabIndex = 1;
            this.uxRegiosLabel.Text = "Uitgangssituatie:";
            // 
            // uxRegiosStatutenTextBox
            // 
            this.uxRegiosStatutenTextBox.Location = new System.Drawing.Point(127, 25);
            this.uxRegiosStatutenTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegiosStatutenTextBox.Multiline = true;
            this.uxRegiosStatutenTextBox.Name = "uxRegiosStatutenTextBox";
            this.uxRegiosStatutenTextBox.ReadOnly = true;
            this.uxRegiosStatutenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxRegiosStatutenTextBox.Size = new System.Drawing.Size(608, 75);
            this.uxRegiosStatutenTextBox.TabIndex = 0;
            // 
            // uxTotaalOppBosLabel2
            // 
            this.uxTotaalOppBosLabel2.AutoSize = true;
            this.uxTotaalOppBosLabel2.Location = new System.Drawing.Point(239, 27);
            this.uxTotaalOppBosLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppBosLabel2.Name = "uxTotaalOppBosLabel2";
            this.uxTotaalOppBosLabel2.Size = new System.Drawing.Size(24, 17);
            this.uxTotaalOppBosLabel2.TabIndex = 8;
            this.uxTotaalOppBosLabel2.Text = "ha";
            // 
            // uxTotaalOppBosTextBox
            // 
            this.uxTotaalOppBosTextBox.Location = new System.Drawing.Point(167, 27);
            this.uxTotaalOppBosTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppBosTextBox.Name = "uxTotaalOppBosTextBox";
            this.uxTotaalOppBosTextBox.ReadOnly = true;
            this.uxTotaalOppBosTextBox.Size = new System.Drawing.Size(68, 22);
            this.uxTotaalOppBosTextBox.TabIndex = 7;
            this.uxTotaalOppBosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxTotaalOppBosLabel
            // 
            this.uxTotaalOppBosLabel.AutoSize = true;
            this.uxTotaalOppBosLabel.Location = new System.Drawing.Point(10, 27);
            this.uxTotaalOppBosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppBosLabel.Name = "uxTotaalOppBosLabel";
            this.uxTotaalOppBosLabel.Size = new System.Drawing.Size(155, 17);
            this.uxTotaalOppBosLabel.TabIndex = 6;
            this.uxTotaalOppBosLabel.Text = "Totaal aantal hectaren:";
            // 
            // uxTotaalOppBosGroupBox
            // 
            this.uxTotaalOppBosGroupBox.Controls.Add(this.uxTotaalOppBosLabel2);
            this.uxTotaalOppBosGroupBox.Controls.Add(this.uxTotaalOppBosTextBox);
            this.uxTotaalOppBosGroupBox.Controls.Add(this.uxTotaalOppBosLabel);
            this.uxTotaalOppBosGroupBox.Location = new System.Drawing.Point(11, 206);
            this.uxTotaalOppBosGroupBox.Name = "uxTotaalOppBosGroupBox";
            this.uxTotaalOppBosGroupBox.Size = new System.Drawing.Size(741, 58);
            this.uxTotaalOppBosGroupBox.TabIndex = 17;
            this.uxTotaalOppBosGroupBox.TabStop = false;
            this.uxTotaalOppBosGroupBox.Text = "Oppervlakte";
            // 
            // frmBosOverzichtsStatistieken
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(758, 720);
            this.ControlBox = false;
            this.Controls.Add(this.uxTotaalOppBosGroupBox);
            this.Controls.Add(this.uxPixelselectieGroupBox);
            this.Controls.Add(this.uxInfoGroupBox);
            this.Controls.Add(this.uxOKButton);
            this.Name = "frmBosOverzichtsStatistieken";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Overzichtsstatistieken";
            this.uxInfoGroupBox.ResumeLayout(false);
            this.uxLeeftijdsverdelingTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeeftijdsverdelingChart)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOppervlaktePerLeeftijdDataGridView)).EndInit();
            this.uxPixelselectieGroupBox.ResumeLayout(false);
            this.uxPixelselectieGroupBox.PerformLayout();
            this.uxTotaalOppBosGroupBox.ResumeLayout(false);
            this.uxTotaalOppBosGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.GroupBox uxInfoGroupBox;
        private System.Windows.Forms.Button uxLeeftijdsverdelingCopyToClipboardButton;
        private System.Windows.Forms.TabControl uxLeeftijdsverdelingTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataVisualization.Charting.Chart uxLeeftijdsverdelingChart;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView uxOppervlaktePerLeeftijdDataGridView;
        private System.Windows.Forms.GroupBox uxPixelselectieGroupBox;
        private System.Windows.Forms.Label uxTotaalOppBosLabel2;
        private System.Windows.Forms.TextBox uxTotaalOppBosTextBox;
        private System.Windows.Forms.Label uxTotaalOppBosLabel;
        private System.Windows.Forms.Label uxRegiosLabel;
        private System.Windows.Forms.TextBox uxRegiosStatutenTextBox;
        private System.Windows.Forms.GroupBox uxTotaalOppBosGroupBox;
        private System.Windows.Forms.Label uxSubRegiosLabel;
        private System.Windows.Forms.TextBox uxSubRegiosStatutenTextBox;
    }
}
