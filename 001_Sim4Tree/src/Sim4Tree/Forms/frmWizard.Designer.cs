namespace Sim4Tree.Forms
{
    partial class frmWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.ToolStrip uxWizardToolStrip;
        protected System.Windows.Forms.ToolStripButton uxVorigeStapToolStripButton;
        protected System.Windows.Forms.ToolStripButton uxVolgendeStapToolStripButton;
        protected System.Windows.Forms.ToolStripButton uxAfsluitenToolStripButton;
        protected System.Windows.Forms.ToolStripButton uxHelpToolStripButton;
        protected System.Windows.Forms.ToolStripSeparator uxWizardToolStripSeparator2;
        protected System.Windows.Forms.ToolStripButton uxHerbeginToolStripButton;
        protected System.Windows.Forms.ToolStripSeparator uxWizardToolStripSeparator1;
        protected System.Windows.Forms.ToolStripDropDownButton uxSim4TreeToolStripDropDownButton;
        protected System.Windows.Forms.ToolStripMenuItem uxScenarioBeheerToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator uwWizardMenuToolStripMenuItemSeparator2;
        protected System.Windows.Forms.ToolStripMenuItem uxUpdateSoftwareToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator uxWizardToolStripSeparator3;
        protected System.Windows.Forms.ToolStripTextBox uxStapTitelToolStripTextBox;
        protected System.Windows.Forms.ToolStripSeparator uxWizardToolStripSeparator4;
        protected System.Windows.Forms.ToolStripSeparator uwWizardMenuToolStripMenuItemSeparator1;
        private System.Windows.Forms.ToolStripMenuItem uxToonConfiguratiebestandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxBoomsoortenlijstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem volledigeBackupDatabaseToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        protected System.Windows.Forms.ToolStripButton uxToolStripButtonSaveScenario;
        public System.Windows.Forms.ToolStripButton uxFeedbackToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem licentieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registratieSoftwareToolStripMenuItem;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizard));
            this.uxWizardToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxStapTitelToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.uxWizardToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxVorigeStapToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxVolgendeStapToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxWizardToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxHerbeginToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxWizardToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.uxHelpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxAfsluitenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxFeedbackToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxWizardToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.uxSim4TreeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.uxScenarioBeheerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxBoomsoortenlijstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uwWizardMenuToolStripMenuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxToonConfiguratiebestandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volledigeBackupDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uwWizardMenuToolStripMenuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxUpdateSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.licentieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.uxToolStripButtonSaveScenario = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.registratieSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxWizardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxWizardToolStrip
            // 
            this.uxWizardToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxWizardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxStapTitelToolStripTextBox,
            this.uxWizardToolStripSeparator1,
            this.uxVorigeStapToolStripButton,
            this.uxVolgendeStapToolStripButton,
            this.uxWizardToolStripSeparator2,
            this.uxHerbeginToolStripButton,
            this.uxWizardToolStripSeparator3,
            this.uxHelpToolStripButton,
            this.uxAfsluitenToolStripButton,
            this.uxFeedbackToolStripButton,
            this.uxWizardToolStripSeparator4,
            this.uxSim4TreeToolStripDropDownButton,
            this.toolStripButton1,
            this.uxToolStripButtonSaveScenario});
            this.uxWizardToolStrip.Location = new System.Drawing.Point(0, 0);
            this.uxWizardToolStrip.Name = "uxWizardToolStrip";
            this.uxWizardToolStrip.Size = new System.Drawing.Size(1346, 25);
            this.uxWizardToolStrip.TabIndex = 0;
            // 
            // uxStapTitelToolStripTextBox
            // 
            this.uxStapTitelToolStripTextBox.AutoSize = false;
            this.uxStapTitelToolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxStapTitelToolStripTextBox.Name = "uxStapTitelToolStripTextBox";
            this.uxStapTitelToolStripTextBox.ReadOnly = true;
            this.uxStapTitelToolStripTextBox.Size = new System.Drawing.Size(395, 23);
            this.uxStapTitelToolStripTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.uxStapTitelToolStripTextBox.TextChanged += new System.EventHandler(this.uxStapTitelToolStripTextBox_TextChanged);
            // 
            // uxWizardToolStripSeparator1
            // 
            this.uxWizardToolStripSeparator1.Name = "uxWizardToolStripSeparator1";
            this.uxWizardToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // uxVorigeStapToolStripButton
            // 
            this.uxVorigeStapToolStripButton.Image = global::Sim4Tree.Properties.Resources.NavBack;
            this.uxVorigeStapToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxVorigeStapToolStripButton.Name = "uxVorigeStapToolStripButton";
            this.uxVorigeStapToolStripButton.Size = new System.Drawing.Size(85, 22);
            this.uxVorigeStapToolStripButton.Text = "Vorige stap";
            this.uxVorigeStapToolStripButton.ToolTipText = "Vorige stap";
            this.uxVorigeStapToolStripButton.Click += new System.EventHandler(this.uxVorigeStapToolStripButton_Click);
            // 
            // uxVolgendeStapToolStripButton
            // 
            this.uxVolgendeStapToolStripButton.Image = global::Sim4Tree.Properties.Resources.NavForward;
            this.uxVolgendeStapToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxVolgendeStapToolStripButton.Name = "uxVolgendeStapToolStripButton";
            this.uxVolgendeStapToolStripButton.Size = new System.Drawing.Size(101, 22);
            this.uxVolgendeStapToolStripButton.Text = "Volgende stap";
            this.uxVolgendeStapToolStripButton.ToolTipText = "Volgende stap";
            this.uxVolgendeStapToolStripButton.Click += new System.EventHandler(this.uxVolgendeStapToolStripButton_Click);
            // 
            // uxWizardToolStripSeparator2
            // 
            this.uxWizardToolStripSeparator2.Name = "uxWizardToolStripSeparator2";
            this.uxWizardToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // uxHerbeginToolStripButton
            // 
            this.uxHerbeginToolStripButton.Image = global::Sim4Tree.Properties.Resources.home;
            this.uxHerbeginToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxHerbeginToolStripButton.Name = "uxHerbeginToolStripButton";
            this.uxHerbeginToolStripButton.Size = new System.Drawing.Size(76, 22);
            this.uxHerbeginToolStripButton.Text = "Herbegin";
            this.uxHerbeginToolStripButton.ToolTipText = "Herbegin";
            this.uxHerbeginToolStripButton.Click += new System.EventHandler(this.uxHerbeginToolStripButton_Click);
            // 
            // uxWizardToolStripSeparator3
            // 
            this.uxWizardToolStripSeparator3.Name = "uxWizardToolStripSeparator3";
            this.uxWizardToolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // uxHelpToolStripButton
            // 
            this.uxHelpToolStripButton.Image = global::Sim4Tree.Properties.Resources.Help;
            this.uxHelpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxHelpToolStripButton.Name = "uxHelpToolStripButton";
            this.uxHelpToolStripButton.Size = new System.Drawing.Size(92, 22);
            this.uxHelpToolStripButton.Text = "Handleiding";
            this.uxHelpToolStripButton.ToolTipText = "Handleiding";
            this.uxHelpToolStripButton.Click += new System.EventHandler(this.uxHelpToolStripButton_Click);
            // 
            // uxAfsluitenToolStripButton
            // 
            this.uxAfsluitenToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxAfsluitenToolStripButton.Image = global::Sim4Tree.Properties.Resources.grass_close_edit;
            this.uxAfsluitenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAfsluitenToolStripButton.Name = "uxAfsluitenToolStripButton";
            this.uxAfsluitenToolStripButton.Size = new System.Drawing.Size(74, 22);
            this.uxAfsluitenToolStripButton.Text = "Afsluiten";
            this.uxAfsluitenToolStripButton.ToolTipText = "Afsluiten";
            this.uxAfsluitenToolStripButton.Click += new System.EventHandler(this.uxAfsluitenToolStripButton_Click);
            // 
            // uxFeedbackToolStripButton
            // 
            this.uxFeedbackToolStripButton.Image = global::Sim4Tree.Properties.Resources.feedback;
            this.uxFeedbackToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxFeedbackToolStripButton.Name = "uxFeedbackToolStripButton";
            this.uxFeedbackToolStripButton.Size = new System.Drawing.Size(88, 22);
            this.uxFeedbackToolStripButton.Text = "Servicedesk";
            this.uxFeedbackToolStripButton.Click += new System.EventHandler(this.uxFeedbackToolStripButton_Click);
            // 
            // uxWizardToolStripSeparator4
            // 
            this.uxWizardToolStripSeparator4.Name = "uxWizardToolStripSeparator4";
            this.uxWizardToolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // uxSim4TreeToolStripDropDownButton
            // 
            this.uxSim4TreeToolStripDropDownButton.AutoToolTip = false;
            this.uxSim4TreeToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxScenarioBeheerToolStripMenuItem,
            this.uxBoomsoortenlijstToolStripMenuItem,
            this.uwWizardMenuToolStripMenuItemSeparator1,
            this.uxToonConfiguratiebestandToolStripMenuItem,
            this.volledigeBackupDatabaseToolStripMenuItem,
            this.uwWizardMenuToolStripMenuItemSeparator2,
            this.uxUpdateSoftwareToolStripMenuItem,
            this.registratieSoftwareToolStripMenuItem,
            this.toolStripMenuItem1,
            this.licentieToolStripMenuItem});
            this.uxSim4TreeToolStripDropDownButton.Image = global::Sim4Tree.Properties.Resources.tool1;
            this.uxSim4TreeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxSim4TreeToolStripDropDownButton.Name = "uxSim4TreeToolStripDropDownButton";
            this.uxSim4TreeToolStripDropDownButton.Size = new System.Drawing.Size(61, 22);
            this.uxSim4TreeToolStripDropDownButton.Text = "Extra";
            // 
            // uxScenarioBeheerToolStripMenuItem
            // 
            this.uxScenarioBeheerToolStripMenuItem.Image = global::Sim4Tree.Properties.Resources.system_file_manager1;
            this.uxScenarioBeheerToolStripMenuItem.Name = "uxScenarioBeheerToolStripMenuItem";
            this.uxScenarioBeheerToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.uxScenarioBeheerToolStripMenuItem.Text = "Scenario\'s beheren...";
            this.uxScenarioBeheerToolStripMenuItem.Click += new System.EventHandler(this.uxScenarioBeheerToolStripMenuItem_Click);
            // 
            // uxBoomsoortenlijstToolStripMenuItem
            // 
            this.uxBoomsoortenlijstToolStripMenuItem.Image = global::Sim4Tree.Properties.Resources.tree;
            this.uxBoomsoortenlijstToolStripMenuItem.Name = "uxBoomsoortenlijstToolStripMenuItem";
            this.uxBoomsoortenlijstToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.uxBoomsoortenlijstToolStripMenuItem.Text = "Boomsoortenlijst...";
            this.uxBoomsoortenlijstToolStripMenuItem.Click += new System.EventHandler(this.uxBoomsoortenlijstToolStripMenuItem_Click);
            // 
            // uwWizardMenuToolStripMenuItemSeparator1
            // 
            this.uwWizardMenuToolStripMenuItemSeparator1.Name = "uwWizardMenuToolStripMenuItemSeparator1";
            this.uwWizardMenuToolStripMenuItemSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // uxToonConfiguratiebestandToolStripMenuItem
            // 
            this.uxToonConfiguratiebestandToolStripMenuItem.Image = global::Sim4Tree.Properties.Resources.settings3;
            this.uxToonConfiguratiebestandToolStripMenuItem.Name = "uxToonConfiguratiebestandToolStripMenuItem";
            this.uxToonConfiguratiebestandToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.uxToonConfiguratiebestandToolStripMenuItem.Text = "Toon configuratiebestand...";
            this.uxToonConfiguratiebestandToolStripMenuItem.Click += new System.EventHandler(this.uxToonConfiguratiebestandToolStripMenuItem_Click);
            // 
            // volledigeBackupDatabaseToolStripMenuItem
            // 
            this.volledigeBackupDatabaseToolStripMenuItem.Image = global::Sim4Tree.Properties.Resources.database_go;
            this.volledigeBackupDatabaseToolStripMenuItem.Name = "volledigeBackupDatabaseToolStripMenuItem";
            this.volledigeBackupDatabaseToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.volledigeBackupDatabaseToolStripMenuItem.Text = "Volledige back-up database...";
            this.volledigeBackupDatabaseToolStripMenuItem.Click += new System.EventHandler(this.volledigeBackupDatabaseToolStripMenuItem_Click);
            // 
            // uwWizardMenuToolStripMenuItemSeparator2
            // 
            this.uwWizardMenuToolStripMenuItemSeparator2.Name = "uwWizardMenuToolStripMenuItemSeparator2";
            this.uwWizardMenuToolStripMenuItemSeparator2.Size = new System.Drawing.Size(225, 6);
            // 
            // uxUpdateSoftwareToolStripMenuItem
            // 
            this.uxUpdateSoftwareToolStripMenuItem.Image = global::Sim4Tree.Properties.Resources.update1;
            this.uxUpdateSoftwareToolStripMenuItem.Name = "uxUpdateSoftwareToolStripMenuItem";
            this.uxUpdateSoftwareToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.uxUpdateSoftwareToolStripMenuItem.Text = "Update software...";
            this.uxUpdateSoftwareToolStripMenuItem.Click += new System.EventHandler(this.uxUpdateSoftwareToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(225, 6);
            // 
            // licentieToolStripMenuItem
            // 
            this.licentieToolStripMenuItem.Name = "licentieToolStripMenuItem";
            this.licentieToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.licentieToolStripMenuItem.Text = "Licentie";
            this.licentieToolStripMenuItem.Click += new System.EventHandler(this.licentieToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "&Save config";
            // 
            // uxToolStripButtonSaveScenario
            // 
            this.uxToolStripButtonSaveScenario.Image = global::Sim4Tree.Properties.Resources.sc_save;
            this.uxToolStripButtonSaveScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxToolStripButtonSaveScenario.Name = "uxToolStripButtonSaveScenario";
            this.uxToolStripButtonSaveScenario.Size = new System.Drawing.Size(118, 22);
            this.uxToolStripButtonSaveScenario.Text = "&Scenario Opslaan";
            this.uxToolStripButtonSaveScenario.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "backup";
            this.saveFileDialog1.Filter = "backup files (*.backup)|*.backup|All files (*.*)|*.*";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Back-up database";
            // 
            // registratieSoftwareToolStripMenuItem
            // 
            this.registratieSoftwareToolStripMenuItem.Image = global::Sim4Tree.Properties.Resources.register;
            this.registratieSoftwareToolStripMenuItem.Name = "registratieSoftwareToolStripMenuItem";
            this.registratieSoftwareToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.registratieSoftwareToolStripMenuItem.Text = "Registratie software...";
            this.registratieSoftwareToolStripMenuItem.Click += new System.EventHandler(this.RegistratieSoftwareToolStripMenuItem_Click);
            // 
            // frmWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxWizardToolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmWizard";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sim4Tree";
            this.uxWizardToolStrip.ResumeLayout(false);
            this.uxWizardToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
