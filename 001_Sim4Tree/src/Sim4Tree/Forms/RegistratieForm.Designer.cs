using System.Windows.Forms;

namespace Sim4Tree.Forms
{
    partial class RegistratieForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistratieForm));
            this.buttonWindowPanel = new System.Windows.Forms.Panel();
            this.btnRegistreer = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNaam = new System.Windows.Forms.Label();
            this.lblVoornaam = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblOpmerking = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtNaam = new System.Windows.Forms.TextBox();
            this.txtVoornaam = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtOpmerking = new System.Windows.Forms.TextBox();
            this.tlpRegistratieCheck = new System.Windows.Forms.TableLayoutPanel();
            this.linkCyvaTra = new System.Windows.Forms.LinkLabel();
            this.chkRegistrieUitvoeren = new System.Windows.Forms.CheckBox();
            this.buttonWindowPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpRegistratieCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonWindowPanel
            // 
            this.buttonWindowPanel.Controls.Add(this.btnRegistreer);
            this.buttonWindowPanel.Controls.Add(this.btnCancel);
            this.buttonWindowPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonWindowPanel.Location = new System.Drawing.Point(0, 305);
            this.buttonWindowPanel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonWindowPanel.Name = "buttonWindowPanel";
            this.buttonWindowPanel.Size = new System.Drawing.Size(676, 75);
            this.buttonWindowPanel.TabIndex = 0;
            // 
            // btnRegistreer
            // 
            this.btnRegistreer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegistreer.Enabled = false;
            this.btnRegistreer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegistreer.Image = global::Sim4Tree.Properties.Resources.register;
            this.btnRegistreer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegistreer.Location = new System.Drawing.Point(340, 21);
            this.btnRegistreer.Margin = new System.Windows.Forms.Padding(4);
            this.btnRegistreer.Name = "btnRegistreer";
            this.btnRegistreer.Size = new System.Drawing.Size(156, 39);
            this.btnRegistreer.TabIndex = 1;
            this.btnRegistreer.Text = "&Registreer";
            this.btnRegistreer.UseVisualStyleBackColor = true;
            this.btnRegistreer.Click += new System.EventHandler(this.BtnRegistreer_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::Sim4Tree.Properties.Resources.grass_close_edit;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(504, 21);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(156, 39);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblNaam, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVoornaam, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblEmail, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblOpmerking, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNaam, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtVoornaam, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtEmail, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtOpmerking, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tlpRegistratieCheck, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(676, 305);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblNaam
            // 
            this.lblNaam.AutoSize = true;
            this.lblNaam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaam.Location = new System.Drawing.Point(7, 58);
            this.lblNaam.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblNaam.Name = "lblNaam";
            this.lblNaam.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblNaam.Size = new System.Drawing.Size(81, 16);
            this.lblNaam.TabIndex = 0;
            this.lblNaam.Text = "Naam (*): ";
            // 
            // lblVoornaam
            // 
            this.lblVoornaam.AutoSize = true;
            this.lblVoornaam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoornaam.Location = new System.Drawing.Point(7, 88);
            this.lblVoornaam.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblVoornaam.Name = "lblVoornaam";
            this.lblVoornaam.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblVoornaam.Size = new System.Drawing.Size(107, 16);
            this.lblVoornaam.TabIndex = 1;
            this.lblVoornaam.Text = "Voornaam (*): ";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(7, 118);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblEmail.Size = new System.Drawing.Size(78, 16);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "Email (*): ";
            // 
            // lblOpmerking
            // 
            this.lblOpmerking.AutoSize = true;
            this.lblOpmerking.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpmerking.Location = new System.Drawing.Point(7, 148);
            this.lblOpmerking.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblOpmerking.Name = "lblOpmerking";
            this.lblOpmerking.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblOpmerking.Size = new System.Drawing.Size(94, 16);
            this.lblOpmerking.TabIndex = 3;
            this.lblOpmerking.Text = "Opmerking: ";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblInfo, 2);
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(10, 10);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(656, 32);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "Via de registratie kan u makkelijker op de hoogte blijven van de nieuwigheden en " +
    "releases van Sim4Tree. \r\nDeze registratie is optioneel. Velden met een (*) zijn v" +
    "erplicht.";
            // 
            // txtNaam
            // 
            this.txtNaam.Location = new System.Drawing.Point(128, 56);
            this.txtNaam.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.txtNaam.Name = "txtNaam";
            this.txtNaam.Size = new System.Drawing.Size(538, 22);
            this.txtNaam.TabIndex = 5;
            // 
            // txtVoornaam
            // 
            this.txtVoornaam.Location = new System.Drawing.Point(128, 86);
            this.txtVoornaam.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.txtVoornaam.Name = "txtVoornaam";
            this.txtVoornaam.Size = new System.Drawing.Size(538, 22);
            this.txtVoornaam.TabIndex = 6;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(128, 116);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(538, 22);
            this.txtEmail.TabIndex = 7;
            // 
            // txtOpmerking
            // 
            this.txtOpmerking.Location = new System.Drawing.Point(128, 146);
            this.txtOpmerking.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.txtOpmerking.Multiline = true;
            this.txtOpmerking.Name = "txtOpmerking";
            this.txtOpmerking.Size = new System.Drawing.Size(537, 65);
            this.txtOpmerking.TabIndex = 8;
            // 
            // tlpRegistratieCheck
            // 
            this.tlpRegistratieCheck.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tlpRegistratieCheck, 2);
            this.tlpRegistratieCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.8806F));
            this.tlpRegistratieCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.1194F));
            this.tlpRegistratieCheck.Controls.Add(this.linkCyvaTra, 1, 1);
            this.tlpRegistratieCheck.Controls.Add(this.chkRegistrieUitvoeren, 0, 0);
            this.tlpRegistratieCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRegistratieCheck.Location = new System.Drawing.Point(3, 219);
            this.tlpRegistratieCheck.Name = "tlpRegistratieCheck";
            this.tlpRegistratieCheck.RowCount = 2;
            this.tlpRegistratieCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.03614F));
            this.tlpRegistratieCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.96386F));
            this.tlpRegistratieCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRegistratieCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRegistratieCheck.Size = new System.Drawing.Size(670, 83);
            this.tlpRegistratieCheck.TabIndex = 9;
            // 
            // linkCyvaTra
            // 
            this.linkCyvaTra.AutoSize = true;
            this.linkCyvaTra.Location = new System.Drawing.Point(364, 48);
            this.linkCyvaTra.Name = "linkCyvaTra";
            this.linkCyvaTra.Size = new System.Drawing.Size(255, 16);
            this.linkCyvaTra.TabIndex = 1;
            this.linkCyvaTra.TabStop = true;
            this.linkCyvaTra.Text = "https://www.bosbeheer-privacy.example/privacy-policy";
            this.linkCyvaTra.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkCyvaTra_LinkClicked);
            // 
            // chkRegistrieUitvoeren
            // 
            this.chkRegistrieUitvoeren.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkRegistrieUitvoeren.Location = new System.Drawing.Point(42, 3);
            this.chkRegistrieUitvoeren.Name = "chkRegistrieUitvoeren";
            this.tlpRegistratieCheck.SetRowSpan(this.chkRegistrieUitvoeren, 2);
            this.chkRegistrieUitvoeren.Size = new System.Drawing.Size(316, 77);
            this.chkRegistrieUitvoeren.TabIndex = 2;
            this.chkRegistrieUitvoeren.Text = "Ik ben akkoord dat Cyvatra mijn bovenstaande persoonsgegevens beheert volgend" +
    " de privacy-policy zoals beschreven op ";
            this.chkRegistrieUitvoeren.UseVisualStyleBackColor = true;
            this.chkRegistrieUitvoeren.CheckedChanged += new System.EventHandler(this.ChkRegistrieUitvoeren_CheckedChanged);
            // 
            // RegistratieForm
            // 
            this.AcceptButton = this.btnRegistreer;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(676, 380);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonWindowPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistratieForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registratie module";
            this.Load += new System.EventHandler(this.RegistratieForm_Load);
            this.buttonWindowPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlpRegistratieCheck.ResumeLayout(false);
            this.tlpRegistratieCheck.PerformLayout();
            this.ResumeLayout(false);

        }

        private Panel buttonWindowPanel;
        private Button btnRegistreer;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblNaam;
        private Label lblVoornaam;
        private Label lblEmail;
        private Label lblOpmerking;
        private Label lblInfo;
        private TextBox txtNaam;
        private TextBox txtVoornaam;
        private TextBox txtEmail;
        private TextBox txtOpmerking;
        private TableLayoutPanel tlpRegistratieCheck;
        private LinkLabel linkCyvaTra;
        private CheckBox chkRegistrieUitvoeren;
    }
}
