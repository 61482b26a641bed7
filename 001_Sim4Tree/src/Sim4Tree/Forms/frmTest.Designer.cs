namespace Sim4Tree.Forms
{
    partial class frmTest
    {
        /// <summary> 
        /// Variable nodig voor de designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button uxTest1Button;

        private System.Windows.Forms.TextBox uxTestTextBox;
        private System.Windows.Forms.Button uxTest2Button;
        private System.Windows.Forms.TextBox uxTestInput1TextBox;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox t_StopSimul;
        private System.Windows.Forms.CheckBox chck_StopSimul;
        private System.Windows.Forms.Button b_CheckChck;
        #region Windows Form Designer generated code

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
            this.uxTest1Button = new System.Windows.Forms.Button();
            this.uxTestTextBox = new System.Windows.Forms.TextBox();
            this.uxTest2Button = new System.Windows.Forms.Button();
            this.uxTestInput1TextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.t_StopSimul = new System.Windows.Forms.TextBox();
            this.chck_StopSimul = new System.Windows.Forms.CheckBox();
            this.b_CheckChck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uxTest1Button
            // 
            this.uxTest1Button.Location = new System.Drawing.Point(12, 59);
            this.uxTest1Button.Name = "uxTest1Button";
            this.uxTest1Button.Size = new System.Drawing.Size(93, 28);
            this.uxTest1Button.TabIndex = 43;
            this.uxTest1Button.Text = "Test1";
            this.uxTest1Button.UseVisualStyleBackColor = true;
            this.uxTest1Button.Click += new System.EventHandler(this.uxTestButton_Click);
            // 
            // uxTestTextBox
            // 
            this.uxTestTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxTestTextBox.Location = new System.Drawing.Point(12, 135);
            this.uxTestTextBox.Multiline = true;
            this.uxTestTextBox.Name = "uxTestTextBox";
            this.uxTestTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxTestTextBox.Size = new System.Drawing.Size(451, 351);
            this.uxTestTextBox.TabIndex = 49;
            // 
            // uxTest2Button
            // 
            this.uxTest2Button.Location = new System.Drawing.Point(128, 59);
            this.uxTest2Button.Name = "uxTest2Button";
            this.uxTest2Button.Size = new System.Drawing.Size(93, 28);
            this.uxTest2Button.TabIndex = 50;
            this.uxTest2Button.Text = "Test2";
            this.uxTest2Button.UseVisualStyleBackColor = true;
            this.uxTest2Button.Click += new System.EventHandler(this.uxTest2Button_Click);
            // 
            // uxTestInput1TextBox
            // 
            this.uxTestInput1TextBox.Location = new System.Drawing.Point(12, 12);
            this.uxTestInput1TextBox.Name = "uxTestInput1TextBox";
            this.uxTestInput1TextBox.Size = new System.Drawing.Size(100, 20);
            this.uxTestInput1TextBox.TabIndex = 51;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(276, 49);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(113, 38);
            this.button1.TabIndex = 52;
            this.button1.Text = "Fill textbox";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // t_StopSimul
            // 
            this.t_StopSimul.Location = new System.Drawing.Point(285, 9);
            this.t_StopSimul.Name = "t_StopSimul";
            this.t_StopSimul.Size = new System.Drawing.Size(104, 20);
            this.t_StopSimul.TabIndex = 54;
            // 
            // chck_StopSimul
            // 
            this.chck_StopSimul.AutoSize = true;
            this.chck_StopSimul.Location = new System.Drawing.Point(168, 9);
            this.chck_StopSimul.Name = "chck_StopSimul";
            this.chck_StopSimul.Size = new System.Drawing.Size(93, 17);
            this.chck_StopSimul.TabIndex = 53;
            this.chck_StopSimul.Text = "Stop Simulatie";
            this.chck_StopSimul.UseVisualStyleBackColor = true;
            // 
            // b_CheckChck
            // 
            this.b_CheckChck.Location = new System.Drawing.Point(130, 26);
            this.b_CheckChck.Name = "b_CheckChck";
            this.b_CheckChck.Size = new System.Drawing.Size(90, 23);
            this.b_CheckChck.TabIndex = 55;
            this.b_CheckChck.Text = "Check chck";
            this.b_CheckChck.UseVisualStyleBackColor = true;
            this.b_CheckChck.Click += new System.EventHandler(this.b_CheckChck_Click);
            // 
            // frmTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 498);
            this.Controls.Add(this.b_CheckChck);
            this.Controls.Add(this.t_StopSimul);
            this.Controls.Add(this.chck_StopSimul);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.uxTestInput1TextBox);
            this.Controls.Add(this.uxTest2Button);
            this.Controls.Add(this.uxTestTextBox);
            this.Controls.Add(this.uxTest1Button);
            this.Name = "frmTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
