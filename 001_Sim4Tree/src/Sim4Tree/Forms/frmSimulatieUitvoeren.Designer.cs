namespace Sim4Tree.Forms
{
    partial class frmSimulatieUitvoeren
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
            this.TaakTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uxTaak6BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak6ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak6TitelLabel = new System.Windows.Forms.Label();
            this.uxTaak6PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxTaak4PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxTaak4BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak4ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak4TitelLabel = new System.Windows.Forms.Label();
            this.uxTijd3Label = new System.Windows.Forms.Label();
            this.uxTaak3BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak3ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak3TitelLabel = new System.Windows.Forms.Label();
            this.uxTaak3PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxTaak2PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxTaak1TitelLabel = new System.Windows.Forms.Label();
            this.uxTaak1ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak1BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak2ProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxTaak2TitelLabel = new System.Windows.Forms.Label();
            this.uxTaak2BezigMetLabel = new System.Windows.Forms.Label();
            this.uxTaak1PlayPictureBox = new System.Windows.Forms.PictureBox();
            this.uxBezigMetGroupBox = new System.Windows.Forms.GroupBox();
            this.uxGekozenInVorigeStapGroupBox = new System.Windows.Forms.GroupBox();
            this.uxStatutenLabel = new System.Windows.Forms.Label();
            this.uxTotaalOppBosLabel2 = new System.Windows.Forms.Label();
            this.uxTotaalOppTextBox = new System.Windows.Forms.TextBox();
            this.uxTotaalOppBosLabel = new System.Windows.Forms.Label();
            this.uxRegiosLabel = new System.Windows.Forms.Label();
            this.uxRegiosStatutenTextBox = new System.Windows.Forms.TextBox();
            this.t_StopSimul = new System.Windows.Forms.TextBox();
            this.b_IntSimulation = new System.Windows.Forms.Button();
            this.t_LoopCount = new System.Windows.Forms.TextBox();
            this.TaakTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak6PlayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak4PlayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak3PlayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak2PlayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak1PlayPictureBox)).BeginInit();
            this.uxBezigMetGroupBox.SuspendLayout();
            this.uxGekozenInVorigeStapGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TaakTableLayoutPanel
            // 
            this.TaakTableLayoutPanel.AutoScroll = true;
            this.TaakTableLayoutPanel.ColumnCount = 5;
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TaakTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak6BezigMetLabel, 3, 4);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak6ProgressBar, 2, 4);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak6TitelLabel, 1, 4);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak6PlayPictureBox, 0, 4);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak4PlayPictureBox, 0, 3);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak4BezigMetLabel, 3, 3);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak4ProgressBar, 2, 3);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak4TitelLabel, 1, 3);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTijd3Label, 4, 2);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak3BezigMetLabel, 3, 2);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak3ProgressBar, 2, 2);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak3TitelLabel, 1, 2);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak3PlayPictureBox, 0, 2);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2PlayPictureBox, 0, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1TitelLabel, 1, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1ProgressBar, 2, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1BezigMetLabel, 3, 0);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2ProgressBar, 2, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2TitelLabel, 1, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak2BezigMetLabel, 3, 1);
            this.TaakTableLayoutPanel.Controls.Add(this.uxTaak1PlayPictureBox, 0, 0);
            this.TaakTableLayoutPanel.Location = new System.Drawing.Point(11, 29);
            this.TaakTableLayoutPanel.Name = "TaakTableLayoutPanel";
            this.TaakTableLayoutPanel.RowCount = 5;
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0096F));
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.9976F));
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.9976F));
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.9976F));
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.9976F));
            this.TaakTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TaakTableLayoutPanel.Size = new System.Drawing.Size(1200, 224);
            this.TaakTableLayoutPanel.TabIndex = 2;
            // 
            // uxTaak6BezigMetLabel
            // 
            this.uxTaak6BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak6BezigMetLabel.Location = new System.Drawing.Point(603, 176);
            this.uxTaak6BezigMetLabel.Name = "uxTaak6BezigMetLabel";
            this.uxTaak6BezigMetLabel.Size = new System.Drawing.Size(354, 23);
            this.uxTaak6BezigMetLabel.TabIndex = 30;
            this.uxTaak6BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak6ProgressBar
            // 
            this.uxTaak6ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak6ProgressBar.Location = new System.Drawing.Point(267, 179);
            this.uxTaak6ProgressBar.Name = "uxTaak6ProgressBar";
            this.uxTaak6ProgressBar.Size = new System.Drawing.Size(330, 23);
            this.uxTaak6ProgressBar.TabIndex = 29;
            // 
            // uxTaak6TitelLabel
            // 
            this.uxTaak6TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak6TitelLabel.Location = new System.Drawing.Point(39, 176);
            this.uxTaak6TitelLabel.Name = "uxTaak6TitelLabel";
            this.uxTaak6TitelLabel.Size = new System.Drawing.Size(222, 23);
            this.uxTaak6TitelLabel.TabIndex = 28;
            this.uxTaak6TitelLabel.Text = "Kosten en baten berekenen";
            this.uxTaak6TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTaak6PlayPictureBox
            // 
            this.uxTaak6PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak6PlayPictureBox.Location = new System.Drawing.Point(3, 179);
            this.uxTaak6PlayPictureBox.Name = "uxTaak6PlayPictureBox";
            this.uxTaak6PlayPictureBox.Size = new System.Drawing.Size(30, 31);
            this.uxTaak6PlayPictureBox.TabIndex = 27;
            this.uxTaak6PlayPictureBox.TabStop = false;
            // 
            // uxTaak4PlayPictureBox
            // 
            this.uxTaak4PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak4PlayPictureBox.Location = new System.Drawing.Point(3, 135);
            this.uxTaak4PlayPictureBox.Name = "uxTaak4PlayPictureBox";
            this.uxTaak4PlayPictureBox.Size = new System.Drawing.Size(30, 30);
            this.uxTaak4PlayPictureBox.TabIndex = 20;
            this.uxTaak4PlayPictureBox.TabStop = false;
            // 
            // uxTaak4BezigMetLabel
            // 
            this.uxTaak4BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak4BezigMetLabel.Location = new System.Drawing.Point(603, 132);
            this.uxTaak4BezigMetLabel.Name = "uxTaak4BezigMetLabel";
            this.uxTaak4BezigMetLabel.Size = new System.Drawing.Size(354, 23);
            this.uxTaak4BezigMetLabel.TabIndex = 19;
            this.uxTaak4BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak4ProgressBar
            // 
            this.uxTaak4ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak4ProgressBar.Location = new System.Drawing.Point(267, 135);
            this.uxTaak4ProgressBar.Name = "uxTaak4ProgressBar";
            this.uxTaak4ProgressBar.Size = new System.Drawing.Size(330, 23);
            this.uxTaak4ProgressBar.TabIndex = 18;
            // 
            // uxTaak4TitelLabel
            // 
            this.uxTaak4TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak4TitelLabel.Location = new System.Drawing.Point(39, 132);
            this.uxTaak4TitelLabel.Name = "uxTaak4TitelLabel";
            this.uxTaak4TitelLabel.Size = new System.Drawing.Size(222, 23);
            this.uxTaak4TitelLabel.TabIndex = 17;
            this.uxTaak4TitelLabel.Text = "Output berekenen";
            this.uxTaak4TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTijd3Label
            // 
            this.uxTijd3Label.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTijd3Label.Location = new System.Drawing.Point(963, 88);
            this.uxTijd3Label.Name = "uxTijd3Label";
            this.uxTijd3Label.Size = new System.Drawing.Size(234, 23);
            this.uxTijd3Label.TabIndex = 16;
            this.uxTijd3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak3BezigMetLabel
            // 
            this.uxTaak3BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak3BezigMetLabel.Location = new System.Drawing.Point(603, 88);
            this.uxTaak3BezigMetLabel.Name = "uxTaak3BezigMetLabel";
            this.uxTaak3BezigMetLabel.Size = new System.Drawing.Size(354, 23);
            this.uxTaak3BezigMetLabel.TabIndex = 13;
            this.uxTaak3BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak3ProgressBar
            // 
            this.uxTaak3ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak3ProgressBar.Location = new System.Drawing.Point(267, 91);
            this.uxTaak3ProgressBar.Name = "uxTaak3ProgressBar";
            this.uxTaak3ProgressBar.Size = new System.Drawing.Size(330, 23);
            this.uxTaak3ProgressBar.TabIndex = 12;
            // 
            // uxTaak3TitelLabel
            // 
            this.uxTaak3TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak3TitelLabel.Location = new System.Drawing.Point(39, 88);
            this.uxTaak3TitelLabel.Name = "uxTaak3TitelLabel";
            this.uxTaak3TitelLabel.Size = new System.Drawing.Size(222, 23);
            this.uxTaak3TitelLabel.TabIndex = 11;
            this.uxTaak3TitelLabel.Text = "Simulatie laten lopen";
            this.uxTaak3TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTaak3PlayPictureBox
            // 
            this.uxTaak3PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak3PlayPictureBox.Location = new System.Drawing.Point(3, 91);
            this.uxTaak3PlayPictureBox.Name = "uxTaak3PlayPictureBox";
            this.uxTaak3PlayPictureBox.Size = new System.Drawing.Size(30, 30);
            this.uxTaak3PlayPictureBox.TabIndex = 10;
            this.uxTaak3PlayPictureBox.TabStop = false;
            // 
            // uxTaak2PlayPictureBox
            // 
            this.uxTaak2PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2PlayPictureBox.Location = new System.Drawing.Point(3, 47);
            this.uxTaak2PlayPictureBox.Name = "uxTaak2PlayPictureBox";
            this.uxTaak2PlayPictureBox.Size = new System.Drawing.Size(30, 30);
            this.uxTaak2PlayPictureBox.TabIndex = 9;
            this.uxTaak2PlayPictureBox.TabStop = false;
            // 
            // uxTaak1TitelLabel
            // 
            this.uxTaak1TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1TitelLabel.Location = new System.Drawing.Point(39, 0);
            this.uxTaak1TitelLabel.Name = "uxTaak1TitelLabel";
            this.uxTaak1TitelLabel.Size = new System.Drawing.Size(222, 23);
            this.uxTaak1TitelLabel.TabIndex = 1;
            this.uxTaak1TitelLabel.Text = "Bepalen bedrijfstijd op startpunt";
            this.uxTaak1TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTaak1ProgressBar
            // 
            this.uxTaak1ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1ProgressBar.Location = new System.Drawing.Point(267, 3);
            this.uxTaak1ProgressBar.Name = "uxTaak1ProgressBar";
            this.uxTaak1ProgressBar.Size = new System.Drawing.Size(330, 23);
            this.uxTaak1ProgressBar.TabIndex = 2;
            // 
            // uxTaak1BezigMetLabel
            // 
            this.uxTaak1BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1BezigMetLabel.Location = new System.Drawing.Point(603, 0);
            this.uxTaak1BezigMetLabel.Name = "uxTaak1BezigMetLabel";
            this.uxTaak1BezigMetLabel.Size = new System.Drawing.Size(354, 23);
            this.uxTaak1BezigMetLabel.TabIndex = 3;
            this.uxTaak1BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak2ProgressBar
            // 
            this.uxTaak2ProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2ProgressBar.Location = new System.Drawing.Point(267, 47);
            this.uxTaak2ProgressBar.Name = "uxTaak2ProgressBar";
            this.uxTaak2ProgressBar.Size = new System.Drawing.Size(330, 23);
            this.uxTaak2ProgressBar.TabIndex = 4;
            // 
            // uxTaak2TitelLabel
            // 
            this.uxTaak2TitelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2TitelLabel.Location = new System.Drawing.Point(39, 44);
            this.uxTaak2TitelLabel.Name = "uxTaak2TitelLabel";
            this.uxTaak2TitelLabel.Size = new System.Drawing.Size(222, 23);
            this.uxTaak2TitelLabel.TabIndex = 5;
            this.uxTaak2TitelLabel.Text = "Ecosysteemdiensten op startpunt";
            this.uxTaak2TitelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uxTaak2BezigMetLabel
            // 
            this.uxTaak2BezigMetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak2BezigMetLabel.Location = new System.Drawing.Point(603, 44);
            this.uxTaak2BezigMetLabel.Name = "uxTaak2BezigMetLabel";
            this.uxTaak2BezigMetLabel.Size = new System.Drawing.Size(354, 23);
            this.uxTaak2BezigMetLabel.TabIndex = 6;
            this.uxTaak2BezigMetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTaak1PlayPictureBox
            // 
            this.uxTaak1PlayPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTaak1PlayPictureBox.Location = new System.Drawing.Point(3, 3);
            this.uxTaak1PlayPictureBox.Name = "uxTaak1PlayPictureBox";
            this.uxTaak1PlayPictureBox.Size = new System.Drawing.Size(30, 30);
            this.uxTaak1PlayPictureBox.TabIndex = 8;
            this.uxTaak1PlayPictureBox.TabStop = false;
            // 
            // uxBezigMetGroupBox
            // 
            this.uxBezigMetGroupBox.Controls.Add(this.TaakTableLayoutPanel);
            this.uxBezigMetGroupBox.Location = new System.Drawing.Point(23, 163);
            this.uxBezigMetGroupBox.Name = "uxBezigMetGroupBox";
            this.uxBezigMetGroupBox.Size = new System.Drawing.Size(1219, 259);
            this.uxBezigMetGroupBox.TabIndex = 3;
            this.uxBezigMetGroupBox.TabStop = false;
            this.uxBezigMetGroupBox.Text = "Bezig met";
            // 
            // uxGekozenInVorigeStapGroupBox
            // 
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxStatutenLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppBosLabel2);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppTextBox);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppBosLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxRegiosLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxRegiosStatutenTextBox);
            this.uxGekozenInVorigeStapGroupBox.Location = new System.Drawing.Point(23, 31);
            this.uxGekozenInVorigeStapGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGekozenInVorigeStapGroupBox.Name = "uxGekozenInVorigeStapGroupBox";
            this.uxGekozenInVorigeStapGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxGekozenInVorigeStapGroupBox.Size = new System.Drawing.Size(1219, 104);
            this.uxGekozenInVorigeStapGroupBox.TabIndex = 16;
            this.uxGekozenInVorigeStapGroupBox.TabStop = false;
            // 
            // uxStatutenLabel
            // 
            this.uxStatutenLabel.AutoSize = true;
            this.uxStatutenLabel.Location = new System.Drawing.Point(57, 35);
            this.uxStatutenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxStatutenLabel.Name = "uxStatutenLabel";
            this.uxStatutenLabel.Size = new System.Drawing.Size(76, 17);
            this.uxStatutenLabel.TabIndex = 12;
            this.uxStatutenLabel.Text = "&& statuten:";
            // 
            // uxTotaalOppBosLabel2
            // 
            this.uxTotaalOppBosLabel2.AutoSize = true;
            this.uxTotaalOppBosLabel2.Location = new System.Drawing.Point(1082, 18);
            this.uxTotaalOppBosLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppBosLabel2.Name = "uxTotaalOppBosLabel2";
            this.uxTotaalOppBosLabel2.Size = new System.Drawing.Size(24, 17);
            this.uxTotaalOppBosLabel2.TabIndex = 8;
            this.uxTotaalOppBosLabel2.Text = "ha";
            // 
            // uxTotaalOppTextBox
            // 
            this.uxTotaalOppTextBox.Location = new System.Drawing.Point(1000, 18);
            this.uxTotaalOppTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppTextBox.Name = "uxTotaalOppTextBox";
            this.uxTotaalOppTextBox.ReadOnly = true;
            this.uxTotaalOppTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTotaalOppTextBox.TabIndex = 7;
            this.uxTotaalOppTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxTotaalOppBosLabel
            // 
            this.uxTotaalOppBosLabel.AutoSize = true;
            this.uxTotaalOppBosLabel.Location = new System.Drawing.Point(852, 18);
            this.uxTotaalOppBosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppBosLabel.Name = "uxTotaalOppBosLabel";
            this.uxTotaalOppBosLabel.Size = new System.Drawing.Size(147, 17);
            this.uxTotaalOppBosLabel.TabIndex = 6;
            this.uxTotaalOppBosLabel.Text = "Totaal aantal hectare:";
            // 
            // uxRegiosLabel
            // 
            this.uxRegiosLabel.AutoSize = true;
            this.uxRegiosLabel.Location = new System.Drawing.Point(12, 18);
            this.uxRegiosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxRegiosLabel.Name = "uxRegiosLabel";
            this.uxRegiosLabel.Size = new System.Drawing.Size(121, 17);
            this.uxRegiosLabel.TabIndex = 1;
            this.uxRegiosLabel.Text = "Gekozen regio('s)";
            // 
            // uxRegiosStatutenTextBox
            // 
            this.uxRegiosStatutenTextBox.Location = new System.Drawing.Point(141, 18);
            this.uxRegiosStatutenTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegiosStatutenTextBox.Multiline = true;
            this.uxRegiosStatutenTextBox.Name = "uxRegiosStatutenTextBox";
            this.uxRegiosStatutenTextBox.ReadOnly = true;
            this.uxRegiosStatutenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxRegiosStatutenTextBox.Size = new System.Drawing.Size(629, 75);
            this.uxRegiosStatutenTextBox.TabIndex = 0;
            // 
            // t_StopSimul
            // 
            this.t_StopSimul.Location = new System.Drawing.Point(640, 457);
            this.t_StopSimul.Name = "t_StopSimul";
            this.t_StopSimul.Size = new System.Drawing.Size(104, 23);
            this.t_StopSimul.TabIndex = 19;
            this.t_StopSimul.Visible = false;
            // 
            // b_IntSimulation
            // 
            this.b_IntSimulation.Location = new System.Drawing.Point(358, 457);
            this.b_IntSimulation.Name = "b_IntSimulation";
            this.b_IntSimulation.Size = new System.Drawing.Size(201, 36);
            this.b_IntSimulation.TabIndex = 20;
            this.b_IntSimulation.Text = "&Stop simulatie";
            this.b_IntSimulation.UseVisualStyleBackColor = true;
            this.b_IntSimulation.Click += new System.EventHandler(this.b_IntSimulation_Click);
            // 
            // t_LoopCount
            // 
            this.t_LoopCount.Location = new System.Drawing.Point(782, 457);
            this.t_LoopCount.Name = "t_LoopCount";
            this.t_LoopCount.Size = new System.Drawing.Size(100, 23);
            this.t_LoopCount.TabIndex = 21;
            this.t_LoopCount.Visible = false;
            // 
            // frmSimulatieUitvoeren
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1531, 715);
            this.Controls.Add(this.t_LoopCount);
            this.Controls.Add(this.b_IntSimulation);
            this.Controls.Add(this.t_StopSimul);
            this.Controls.Add(this.uxGekozenInVorigeStapGroupBox);
            this.Controls.Add(this.uxBezigMetGroupBox);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmSimulatieUitvoeren";
            this.Shown += new System.EventHandler(this.frmSimulatieUitvoeren_Shown);
            this.Controls.SetChildIndex(this.uxBezigMetGroupBox, 0);
            this.Controls.SetChildIndex(this.uxGekozenInVorigeStapGroupBox, 0);
            this.Controls.SetChildIndex(this.t_StopSimul, 0);
            this.Controls.SetChildIndex(this.b_IntSimulation, 0);
            this.Controls.SetChildIndex(this.t_LoopCount, 0);
            this.TaakTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak6PlayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak4PlayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak3PlayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak2PlayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaak1PlayPictureBox)).EndInit();
            this.uxBezigMetGroupBox.ResumeLayout(false);
            this.uxGekozenInVorigeStapGroupBox.ResumeLayout(false);
            this.uxGekozenInVorigeStapGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel TaakTableLayoutPanel;
        private System.Windows.Forms.Label uxTaak1TitelLabel;
        private System.Windows.Forms.ProgressBar uxTaak1ProgressBar;
        private System.Windows.Forms.Label uxTaak1BezigMetLabel;
        private System.Windows.Forms.GroupBox uxBezigMetGroupBox;
        private System.Windows.Forms.ProgressBar uxTaak2ProgressBar;
        private System.Windows.Forms.Label uxTaak2TitelLabel;
        private System.Windows.Forms.Label uxTaak2BezigMetLabel;
        private System.Windows.Forms.PictureBox uxTaak1PlayPictureBox;
        private System.Windows.Forms.PictureBox uxTaak2PlayPictureBox;
        private System.Windows.Forms.Label uxTaak3BezigMetLabel;
        private System.Windows.Forms.ProgressBar uxTaak3ProgressBar;
        private System.Windows.Forms.Label uxTaak3TitelLabel;
        private System.Windows.Forms.PictureBox uxTaak3PlayPictureBox;
        private System.Windows.Forms.Label uxTijd3Label;
        private System.Windows.Forms.PictureBox uxTaak4PlayPictureBox;
        private System.Windows.Forms.Label uxTaak4BezigMetLabel;
        private System.Windows.Forms.ProgressBar uxTaak4ProgressBar;
        private System.Windows.Forms.Label uxTaak4TitelLabel;
        private System.Windows.Forms.GroupBox uxGekozenInVorigeStapGroupBox;
        private System.Windows.Forms.Label uxStatutenLabel;
        private System.Windows.Forms.Label uxTotaalOppBosLabel2;
        private System.Windows.Forms.TextBox uxTotaalOppTextBox;
        private System.Windows.Forms.Label uxTotaalOppBosLabel;
        private System.Windows.Forms.Label uxRegiosLabel;
        private System.Windows.Forms.TextBox uxRegiosStatutenTextBox;
        private System.Windows.Forms.Label uxTaak6BezigMetLabel;
        private System.Windows.Forms.ProgressBar uxTaak6ProgressBar;
        private System.Windows.Forms.Label uxTaak6TitelLabel;
        private System.Windows.Forms.PictureBox uxTaak6PlayPictureBox;
        private System.Windows.Forms.TextBox t_StopSimul;
        private System.Windows.Forms.Button b_IntSimulation;
        private System.Windows.Forms.TextBox t_LoopCount;
    }
}
