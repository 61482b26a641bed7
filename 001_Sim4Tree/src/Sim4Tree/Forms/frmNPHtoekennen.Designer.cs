namespace Sim4Tree.Forms
{
	partial class frmNPHtoekennen
	{
		/// <summary>
		/// Vereist ontwerpvariabele.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Gebruikte resources opruimen.
		/// </summary>
		/// <param name="disposing">True als beheerde resources verwijderd moeten worden; anders false.</param>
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
		/// Designer-ondersteuning - wijzig de inhoud van deze methode niet met de code-editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNPHtoekennen));
			this.uxNPHinputDataGridView = new System.Windows.Forms.DataGridView();
			this.uxNPHGroupBox = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.uxTotaalOppZonderNPHTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.uxTotaalOppNPHTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.uxTotaalOppEchtBosUitleg = new System.Windows.Forms.Label();
			this.uxTotaalOppEchtBosLabel2 = new System.Windows.Forms.Label();
			this.uxTotaalOppEchtBosTextBox = new System.Windows.Forms.TextBox();
			this.uxTotaalOppEchtBosLabel = new System.Windows.Forms.Label();
			this.uxCopyToClipboardButton = new System.Windows.Forms.Button();
			this.uxNPHtoekennenCheckBox = new System.Windows.Forms.CheckBox();
			this.uxRestrictionCheckBox = new System.Windows.Forms.CheckBox();
			this.uxRestrictionGroupBox = new System.Windows.Forms.GroupBox();
			this.RestrictieLabel1 = new System.Windows.Forms.Label();
			this.uxRestrictieOppTextBox1 = new System.Windows.Forms.TextBox();
			this.RestrictieLabel2 = new System.Windows.Forms.Label();
			this.uxRestrictieOppTextBox2 = new System.Windows.Forms.TextBox();
			this.RestrictieLabel3 = new System.Windows.Forms.Label();
			this.uxOverzichtGroupBox = new System.Windows.Forms.GroupBox();
			this.RestrictieLabel4 = new System.Windows.Forms.Label();
			this.RestrictieLabel5 = new System.Windows.Forms.Label();
			this.RestrictieLabel6 = new System.Windows.Forms.Label();
			this.RestrictieLabel6_sub = new System.Windows.Forms.Label();
			this.RestrictieLabel7 = new System.Windows.Forms.Label();
			this.RestrictieLabel8 = new System.Windows.Forms.Label();
			this.RestrictieLabel9_1 = new System.Windows.Forms.Label();
			this.RestrictieLabel9_2 = new System.Windows.Forms.Label();
			this.RestrictieLabel9_3 = new System.Windows.Forms.Label();
			this.RestrictieLabel9_4 = new System.Windows.Forms.Label();
			this.uxRestrictieOppTextBox3 = new System.Windows.Forms.TextBox();
			this.uxRestrictieOppTextBox4 = new System.Windows.Forms.TextBox();
			this.uxRestrictieOppTextBox5 = new System.Windows.Forms.TextBox();
			this.uxRestrictieOppTextBox6 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.uxNPHinputDataGridView)).BeginInit();
			this.uxNPHGroupBox.SuspendLayout();
			this.uxRestrictionGroupBox.SuspendLayout();
			this.uxOverzichtGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxNPHinputDataGridView
			// 
			this.uxNPHinputDataGridView.AllowUserToAddRows = false;
			this.uxNPHinputDataGridView.AllowUserToDeleteRows = false;
			this.uxNPHinputDataGridView.AllowUserToResizeRows = false;
			this.uxNPHinputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxNPHinputDataGridView.Location = new System.Drawing.Point(12, 20);
			this.uxNPHinputDataGridView.Margin = new System.Windows.Forms.Padding(4);
			this.uxNPHinputDataGridView.MultiSelect = false;
			this.uxNPHinputDataGridView.Name = "uxNPHinputDataGridView";
			this.uxNPHinputDataGridView.RowHeadersVisible = false;
			this.uxNPHinputDataGridView.RowHeadersWidth = 62;
			this.uxNPHinputDataGridView.RowTemplate.Height = 24;
			this.uxNPHinputDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.uxNPHinputDataGridView.Size = new System.Drawing.Size(578, 392);
			this.uxNPHinputDataGridView.TabIndex = 19;
			this.uxNPHinputDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxNPHinputDataGridView_CellEndEdit);
			// 
			// uxNPHGroupBox
			// 
			this.uxNPHGroupBox.Controls.Add(this.label3);
			this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppZonderNPHTextBox);
			this.uxNPHGroupBox.Controls.Add(this.label4);
			this.uxNPHGroupBox.Controls.Add(this.label1);
			this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppNPHTextBox);
			this.uxNPHGroupBox.Controls.Add(this.label2);
			this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosUitleg);
			this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosLabel2);
			this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosTextBox);
			this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosLabel);
			this.uxNPHGroupBox.Controls.Add(this.uxNPHinputDataGridView);
			this.uxNPHGroupBox.Location = new System.Drawing.Point(12, 75);
			this.uxNPHGroupBox.Name = "uxNPHGroupBox";
			this.uxNPHGroupBox.Size = new System.Drawing.Size(607, 508);
			this.uxNPHGroupBox.TabIndex = 20;
			this.uxNPHGroupBox.TabStop = false;
			this.uxNPHGroupBox.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(304, 477);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 17);
			this.label3.TabIndex = 31;
			this.label3.Text = "ha";
			// 
			// uxTotaalOppZonderNPHTextBox
			// 
			this.uxTotaalOppZonderNPHTextBox.Location = new System.Drawing.Point(225, 477);
			this.uxTotaalOppZonderNPHTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.uxTotaalOppZonderNPHTextBox.Name = "uxTotaalOppZonderNPHTextBox";
			this.uxTotaalOppZonderNPHTextBox.ReadOnly = true;
			this.uxTotaalOppZonderNPHTextBox.Size = new System.Drawing.Size(75, 23);
			this.uxTotaalOppZonderNPHTextBox.TabIndex = 30;
			this.uxTotaalOppZonderNPHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 477);
			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(212, 17);
			this.label4.TabIndex = 29;
			this.label4.Text = "Aantal hectare bos zonder NPH:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(304, 451);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 17);
			this.label1.TabIndex = 28;
			this.label1.Text = "ha";
			// 
			// uxTotaalOppNPHTextBox
			// 
			this.uxTotaalOppNPHTextBox.Location = new System.Drawing.Point(225, 451);
			this.uxTotaalOppNPHTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.uxTotaalOppNPHTextBox.Name = "uxTotaalOppNPHTextBox";
			this.uxTotaalOppNPHTextBox.ReadOnly = true;
			this.uxTotaalOppNPHTextBox.Size = new System.Drawing.Size(75, 23);
			this.uxTotaalOppNPHTextBox.TabIndex = 27;
			this.uxTotaalOppNPHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(44, 451);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(180, 17);
			this.label2.TabIndex = 26;
			this.label2.Text = "Totaal aantal hectare NPH:";
			// 
			// uxTotaalOppEchtBosUitleg
			// 
			this.uxTotaalOppEchtBosUitleg.AutoSize = true;
			this.uxTotaalOppEchtBosUitleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxTotaalOppEchtBosUitleg.Location = new System.Drawing.Point(331, 427);
			this.uxTotaalOppEchtBosUitleg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.uxTotaalOppEchtBosUitleg.Name = "uxTotaalOppEchtBosUitleg";
			this.uxTotaalOppEchtBosUitleg.Size = new System.Drawing.Size(243, 15);
			this.uxTotaalOppEchtBosUitleg.TabIndex = 25;
			this.uxTotaalOppEchtBosUitleg.Text = "(waters, open plekken... niet meegerekend)";
			// 
			// uxTotaalOppEchtBosLabel2
			// 
			this.uxTotaalOppEchtBosLabel2.AutoSize = true;
			this.uxTotaalOppEchtBosLabel2.Location = new System.Drawing.Point(304, 425);
			this.uxTotaalOppEchtBosLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.uxTotaalOppEchtBosLabel2.Name = "uxTotaalOppEchtBosLabel2";
			this.uxTotaalOppEchtBosLabel2.Size = new System.Drawing.Size(24, 17);
			this.uxTotaalOppEchtBosLabel2.TabIndex = 24;
			this.uxTotaalOppEchtBosLabel2.Text = "ha";
			// 
			// uxTotaalOppEchtBosTextBox
			// 
			this.uxTotaalOppEchtBosTextBox.Location = new System.Drawing.Point(225, 425);
			this.uxTotaalOppEchtBosTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.uxTotaalOppEchtBosTextBox.Name = "uxTotaalOppEchtBosTextBox";
			this.uxTotaalOppEchtBosTextBox.ReadOnly = true;
			this.uxTotaalOppEchtBosTextBox.Size = new System.Drawing.Size(75, 23);
			this.uxTotaalOppEchtBosTextBox.TabIndex = 23;
			this.uxTotaalOppEchtBosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// uxTotaalOppEchtBosLabel
			// 
			this.uxTotaalOppEchtBosLabel.AutoSize = true;
			this.uxTotaalOppEchtBosLabel.Location = new System.Drawing.Point(50, 425);
			this.uxTotaalOppEchtBosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.uxTotaalOppEchtBosLabel.Name = "uxTotaalOppEchtBosLabel";
			this.uxTotaalOppEchtBosLabel.Size = new System.Drawing.Size(174, 17);
			this.uxTotaalOppEchtBosLabel.TabIndex = 22;
			this.uxTotaalOppEchtBosLabel.Text = "Totaal aantal hectare bos:";
			// 
			// uxCopyToClipboardButton
			// 
			this.uxCopyToClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyToClipboardButton.Image")));
			this.uxCopyToClipboardButton.Location = new System.Drawing.Point(593, 45);
			this.uxCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
			this.uxCopyToClipboardButton.Name = "uxCopyToClipboardButton";
			this.uxCopyToClipboardButton.Size = new System.Drawing.Size(26, 25);
			this.uxCopyToClipboardButton.TabIndex = 14;
			this.uxCopyToClipboardButton.TabStop = false;
			this.uxCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.uxCopyToClipboardButton.UseVisualStyleBackColor = true;
			this.uxCopyToClipboardButton.Visible = false;
			this.uxCopyToClipboardButton.Click += new System.EventHandler(this.uxCopyToClipboardButton_Click);
			// 
			// uxNPHtoekennenCheckBox
			// 
			this.uxNPHtoekennenCheckBox.AutoSize = true;
			this.uxNPHtoekennenCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxNPHtoekennenCheckBox.Location = new System.Drawing.Point(12, 42);
			this.uxNPHtoekennenCheckBox.Name = "uxNPHtoekennenCheckBox";
			this.uxNPHtoekennenCheckBox.Size = new System.Drawing.Size(396, 28);
			this.uxNPHtoekennenCheckBox.TabIndex = 21;
			this.uxNPHtoekennenCheckBox.Text = "Niet-productief hooghout (NPH) toekennen";
			this.uxNPHtoekennenCheckBox.UseVisualStyleBackColor = true;
			this.uxNPHtoekennenCheckBox.CheckedChanged += new System.EventHandler(this.uxNPHtoekennenCheckBox_CheckedChanged);
			this.uxNPHtoekennenCheckBox.Click += new System.EventHandler(this.uxNPHtoekennenCheckBox_Click);
			// 
			// uxRestrictionCheckBox
			// 
			this.uxRestrictionCheckBox.AutoSize = true;
			this.uxRestrictionCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxRestrictionCheckBox.Location = new System.Drawing.Point(652, 42);
			this.uxRestrictionCheckBox.Name = "uxRestrictionCheckBox";
			this.uxRestrictionCheckBox.Size = new System.Drawing.Size(259, 28);
			this.uxRestrictionCheckBox.TabIndex = 21;
			this.uxRestrictionCheckBox.Text = "Oogstrestricties toekennen";
			this.uxRestrictionCheckBox.UseVisualStyleBackColor = true;
			this.uxRestrictionCheckBox.CheckedChanged += new System.EventHandler(this.uxRestrictiontoekennenCheckBox_CheckedChanged);
			// 
			// uxRestrictionGroupBox
			// 
			this.uxRestrictionGroupBox.Controls.Add(this.RestrictieLabel1);
			this.uxRestrictionGroupBox.Controls.Add(this.uxRestrictieOppTextBox1);
			this.uxRestrictionGroupBox.Controls.Add(this.RestrictieLabel2);
			this.uxRestrictionGroupBox.Controls.Add(this.uxRestrictieOppTextBox2);
			this.uxRestrictionGroupBox.Controls.Add(this.RestrictieLabel3);
			this.uxRestrictionGroupBox.Location = new System.Drawing.Point(652, 75);
			this.uxRestrictionGroupBox.Name = "uxRestrictionGroupBox";
			this.uxRestrictionGroupBox.Size = new System.Drawing.Size(622, 158);
			this.uxRestrictionGroupBox.TabIndex = 20;
			this.uxRestrictionGroupBox.TabStop = false;
			this.uxRestrictionGroupBox.Visible = false;
			// 
			// RestrictieLabel1
			// 
			this.RestrictieLabel1.AutoSize = true;
			this.RestrictieLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RestrictieLabel1.Location = new System.Drawing.Point(7, 19);
			this.RestrictieLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel1.Name = "RestrictieLabel1";
			this.RestrictieLabel1.Size = new System.Drawing.Size(308, 20);
			this.RestrictieLabel1.TabIndex = 24;
			this.RestrictieLabel1.Text = "Oppervlakte onder oogstrestrictie E1 (= nulbeheer):";
			// 
			// uxRestrictieOppTextBox1
			// 
			this.uxRestrictieOppTextBox1.Location = new System.Drawing.Point(61, 66);
			this.uxRestrictieOppTextBox1.Margin = new System.Windows.Forms.Padding(4);
			this.uxRestrictieOppTextBox1.Name = "uxRestrictieOppTextBox1";
			this.uxRestrictieOppTextBox1.ReadOnly = true;
			this.uxRestrictieOppTextBox1.Size = new System.Drawing.Size(75, 23);
			this.uxRestrictieOppTextBox1.TabIndex = 23;
			this.uxRestrictieOppTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// RestrictieLabel2
			// 
			this.RestrictieLabel2.AutoSize = true;
			this.RestrictieLabel2.Location = new System.Drawing.Point(144, 69);
			this.RestrictieLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel2.Name = "RestrictieLabel2";
			this.RestrictieLabel2.Size = new System.Drawing.Size(188, 17);
			this.RestrictieLabel2.TabIndex = 24;
			this.RestrictieLabel2.Text = "ha (integrale bosreservaten)";
			// 
			// uxRestrictieOppTextBox2
			// 
			this.uxRestrictieOppTextBox2.Location = new System.Drawing.Point(61, 97);
			this.uxRestrictieOppTextBox2.Margin = new System.Windows.Forms.Padding(4);
			this.uxRestrictieOppTextBox2.Name = "uxRestrictieOppTextBox2";
			this.uxRestrictieOppTextBox2.ReadOnly = true;
			this.uxRestrictieOppTextBox2.Size = new System.Drawing.Size(75, 23);
			this.uxRestrictieOppTextBox2.TabIndex = 23;
			this.uxRestrictieOppTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// RestrictieLabel3
			// 
			this.RestrictieLabel3.AutoSize = true;
			this.RestrictieLabel3.Location = new System.Drawing.Point(144, 100);
			this.RestrictieLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel3.Name = "RestrictieLabel3";
			this.RestrictieLabel3.Size = new System.Drawing.Size(236, 17);
			this.RestrictieLabel3.TabIndex = 24;
			this.RestrictieLabel3.Text = "ha (bossen gevoelig aan exploitatie)";
			// 
			// uxOverzichtGroupBox
			// 
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel4);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel5);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel6);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel6_sub);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel7);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel8);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_1);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_2);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_3);
			this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_4);
			this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox3);
			this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox4);
			this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox5);
			this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox6);
			this.uxOverzichtGroupBox.Location = new System.Drawing.Point(652, 248);
			this.uxOverzichtGroupBox.Name = "uxOverzichtGroupBox";
			this.uxOverzichtGroupBox.Size = new System.Drawing.Size(622, 239);
			this.uxOverzichtGroupBox.TabIndex = 20;
			this.uxOverzichtGroupBox.TabStop = false;
			this.uxOverzichtGroupBox.Visible = false;
			// 
			// RestrictieLabel4
			// 
			this.RestrictieLabel4.AutoSize = true;
			this.RestrictieLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RestrictieLabel4.Location = new System.Drawing.Point(7, 28);
			this.RestrictieLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel4.Name = "RestrictieLabel4";
			this.RestrictieLabel4.Size = new System.Drawing.Size(441, 20);
			this.RestrictieLabel4.TabIndex = 24;
			this.RestrictieLabel4.Text = "Overzicht bosoppervlakte (NPH en oogstrestrictie E1):";
			// 
			// RestrictieLabel5
			// 
			this.RestrictieLabel5.AutoSize = true;
			this.RestrictieLabel5.Location = new System.Drawing.Point(141, 71);
			this.RestrictieLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel5.Name = "RestrictieLabel5";
			this.RestrictieLabel5.Size = new System.Drawing.Size(174, 17);
			this.RestrictieLabel5.TabIndex = 22;
			this.RestrictieLabel5.Text = "Totaal aantal hectare bos:";
			// 
			// RestrictieLabel6
			// 
			this.RestrictieLabel6.AutoSize = true;
			this.RestrictieLabel6.Location = new System.Drawing.Point(135, 99);
			this.RestrictieLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel6.Name = "RestrictieLabel6";
			this.RestrictieLabel6.Size = new System.Drawing.Size(180, 17);
			this.RestrictieLabel6.TabIndex = 22;
			this.RestrictieLabel6.Text = "Totaal aantal hectare NPH:";
			// 
			// RestrictieLabel6_sub
			// 
			this.RestrictieLabel6_sub.AutoSize = true;
			this.RestrictieLabel6_sub.Location = new System.Drawing.Point(430, 99);
			this.RestrictieLabel6_sub.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel6_sub.Name = "RestrictieLabel6_sub";
			this.RestrictieLabel6_sub.Size = new System.Drawing.Size(161, 17);
			this.RestrictieLabel6_sub.TabIndex = 22;
			this.RestrictieLabel6_sub.Text = "(gebruiker gedefinieerd)";
			// 
			// RestrictieLabel7
			// 
			this.RestrictieLabel7.AutoSize = true;
			this.RestrictieLabel7.Location = new System.Drawing.Point(54, 127);
			this.RestrictieLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel7.Name = "RestrictieLabel7";
			this.RestrictieLabel7.Size = new System.Drawing.Size(261, 17);
			this.RestrictieLabel7.TabIndex = 22;
			this.RestrictieLabel7.Text = "Totaal aantal hectare oogstrestrictie E1:";
			// 
			// RestrictieLabel8
			// 
			this.RestrictieLabel8.AutoSize = true;
			this.RestrictieLabel8.Location = new System.Drawing.Point(37, 155);
			this.RestrictieLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel8.Name = "RestrictieLabel8";
			this.RestrictieLabel8.Size = new System.Drawing.Size(278, 17);
			this.RestrictieLabel8.TabIndex = 22;
			this.RestrictieLabel8.Text = "Totaal aantal hectare productief hooghout:";
			// 
			// RestrictieLabel9_1
			// 
			this.RestrictieLabel9_1.AutoSize = true;
			this.RestrictieLabel9_1.Location = new System.Drawing.Point(402, 71);
			this.RestrictieLabel9_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel9_1.Name = "RestrictieLabel9_1";
			this.RestrictieLabel9_1.Size = new System.Drawing.Size(24, 17);
			this.RestrictieLabel9_1.TabIndex = 22;
			this.RestrictieLabel9_1.Text = "ha";
			// 
			// RestrictieLabel9_2
			// 
			this.RestrictieLabel9_2.AutoSize = true;
			this.RestrictieLabel9_2.Location = new System.Drawing.Point(402, 155);
			this.RestrictieLabel9_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel9_2.Name = "RestrictieLabel9_2";
			this.RestrictieLabel9_2.Size = new System.Drawing.Size(24, 17);
			this.RestrictieLabel9_2.TabIndex = 22;
			this.RestrictieLabel9_2.Text = "ha";
			// 
			// RestrictieLabel9_3
			// 
			this.RestrictieLabel9_3.AutoSize = true;
			this.RestrictieLabel9_3.Location = new System.Drawing.Point(402, 99);
			this.RestrictieLabel9_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel9_3.Name = "RestrictieLabel9_3";
			this.RestrictieLabel9_3.Size = new System.Drawing.Size(24, 17);
			this.RestrictieLabel9_3.TabIndex = 22;
			this.RestrictieLabel9_3.Text = "ha";
			// 
			// RestrictieLabel9_4
			// 
			this.RestrictieLabel9_4.AutoSize = true;
			this.RestrictieLabel9_4.Location = new System.Drawing.Point(402, 127);
			this.RestrictieLabel9_4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.RestrictieLabel9_4.Name = "RestrictieLabel9_4";
			this.RestrictieLabel9_4.Size = new System.Drawing.Size(24, 17);
			this.RestrictieLabel9_4.TabIndex = 22;
			this.RestrictieLabel9_4.Text = "ha";
			// 
			// uxRestrictieOppTextBox3
			// 
			this.uxRestrictieOppTextBox3.Location = new System.Drawing.Point(323, 68);
			this.uxRestrictieOppTextBox3.Margin = new System.Windows.Forms.Padding(4);
			this.uxRestrictieOppTextBox3.Name = "uxRestrictieOppTextBox3";
			this.uxRestrictieOppTextBox3.ReadOnly = true;
			this.uxRestrictieOppTextBox3.Size = new System.Drawing.Size(75, 23);
			this.uxRestrictieOppTextBox3.TabIndex = 23;
			this.uxRestrictieOppTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// uxRestrictieOppTextBox4
			// 
			this.uxRestrictieOppTextBox4.Location = new System.Drawing.Point(323, 96);
			this.uxRestrictieOppTextBox4.Margin = new System.Windows.Forms.Padding(4);
			this.uxRestrictieOppTextBox4.Name = "uxRestrictieOppTextBox4";
			this.uxRestrictieOppTextBox4.ReadOnly = true;
			this.uxRestrictieOppTextBox4.Size = new System.Drawing.Size(75, 23);
			this.uxRestrictieOppTextBox4.TabIndex = 23;
			this.uxRestrictieOppTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// uxRestrictieOppTextBox5
			// 
			this.uxRestrictieOppTextBox5.Location = new System.Drawing.Point(323, 124);
			this.uxRestrictieOppTextBox5.Margin = new System.Windows.Forms.Padding(4);
			this.uxRestrictieOppTextBox5.Name = "uxRestrictieOppTextBox5";
			this.uxRestrictieOppTextBox5.ReadOnly = true;
			this.uxRestrictieOppTextBox5.Size = new System.Drawing.Size(75, 23);
			this.uxRestrictieOppTextBox5.TabIndex = 23;
			this.uxRestrictieOppTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// uxRestrictieOppTextBox6
			// 
			this.uxRestrictieOppTextBox6.Location = new System.Drawing.Point(323, 152);
			this.uxRestrictieOppTextBox6.Margin = new System.Windows.Forms.Padding(4);
			this.uxRestrictieOppTextBox6.Name = "uxRestrictieOppTextBox6";
			this.uxRestrictieOppTextBox6.ReadOnly = true;
			this.uxRestrictieOppTextBox6.Size = new System.Drawing.Size(75, 23);
			this.uxRestrictieOppTextBox6.TabIndex = 23;
			this.uxRestrictieOppTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// frmNPHtoekennen
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1346, 715);
			this.Controls.Add(this.uxCopyToClipboardButton);
			this.Controls.Add(this.uxOverzichtGroupBox);
			this.Controls.Add(this.uxRestrictionGroupBox);
			this.Controls.Add(this.uxRestrictionCheckBox);
			this.Controls.Add(this.uxNPHtoekennenCheckBox);
			this.Controls.Add(this.uxNPHGroupBox);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "frmNPHtoekennen";
			this.Controls.SetChildIndex(this.uxNPHGroupBox, 0);
			this.Controls.SetChildIndex(this.uxNPHtoekennenCheckBox, 0);
			this.Controls.SetChildIndex(this.uxRestrictionCheckBox, 0);
			this.Controls.SetChildIndex(this.uxRestrictionGroupBox, 0);
			this.Controls.SetChildIndex(this.uxOverzichtGroupBox, 0);
			this.Controls.SetChildIndex(this.uxCopyToClipboardButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.uxNPHinputDataGridView)).EndInit();
			this.uxNPHGroupBox.ResumeLayout(false);
			this.uxNPHGroupBox.PerformLayout();
			this.uxRestrictionGroupBox.ResumeLayout(false);
			this.uxRestrictionGroupBox.PerformLayout();
			this.uxOverzichtGroupBox.ResumeLayout(false);
			this.uxOverzichtGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.DataGridView uxNPHinputDataGridView;
		private System.Windows.Forms.GroupBox uxNPHGroupBox;
		private System.Windows.Forms.Button uxCopyToClipboardButton;
		private System.Windows.Forms.CheckBox uxNPHtoekennenCheckBox;
		private System.Windows.Forms.Label uxTotaalOppEchtBosUitleg;
		private System.Windows.Forms.Label uxTotaalOppEchtBosLabel2;
		private System.Windows.Forms.TextBox uxTotaalOppEchtBosTextBox;
		private System.Windows.Forms.Label uxTotaalOppEchtBosLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox uxTotaalOppNPHTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox uxTotaalOppZonderNPHTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox uxRestrictionCheckBox;
		private System.Windows.Forms.GroupBox uxRestrictionGroupBox;
		private System.Windows.Forms.Label RestrictieLabel1;
		private System.Windows.Forms.Label RestrictieLabel2;
		private System.Windows.Forms.Label RestrictieLabel3;
		private System.Windows.Forms.GroupBox uxOverzichtGroupBox;
		private System.Windows.Forms.Label RestrictieLabel4;
		private System.Windows.Forms.Label RestrictieLabel5;
		private System.Windows.Forms.Label RestrictieLabel6;
		private System.Windows.Forms.Label RestrictieLabel6_sub;
		private System.Windows.Forms.Label RestrictieLabel7;
		private System.Windows.Forms.Label RestrictieLabel8;
		private System.Windows.Forms.Label RestrictieLabel9_1;
		private System.Windows.Forms.Label RestrictieLabel9_2;
		private System.Windows.Forms.Label RestrictieLabel9_3;
		private System.Windows.Forms.Label RestrictieLabel9_4;
		private System.Windows.Forms.TextBox uxRestrictieOppTextBox1;
		private System.Windows.Forms.TextBox uxRestrictieOppTextBox2;
		private System.Windows.Forms.TextBox uxRestrictieOppTextBox3;
		private System.Windows.Forms.TextBox uxRestrictieOppTextBox4;
		private System.Windows.Forms.TextBox uxRestrictieOppTextBox5;
		private System.Windows.Forms.TextBox uxRestrictieOppTextBox6;

	}
}
