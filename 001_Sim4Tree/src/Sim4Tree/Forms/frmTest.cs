/*
 * A test form whose buttons each run a separate experiment on its text boxes: showing a number
 * list from Util_Library, writing 1000 timestamped lines, and ending the running process when the
 * check box is ticked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmTest : Form
    {
        public frmTest()
        {
            InitializeComponent();
        }

        private void uxTestButton_Click(object sender, EventArgs e)
        {
            uxTestTextBox.Clear();
            List<int> test1 = Util_Library.Util.RandomListInt(1100, 0, 1000, true, true);
            uxTestTextBox.Text = Util_Library.Util.ListIntToString(test1, Util_Library.Util.NL(1));
        }

        private void uxTest2Button_Click(object sender, EventArgs e)
        {
            uxTestInput1TextBox.Text = "Ping!!";
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int i = 1;

            foreach (Process p in Process.GetProcesses())
            {
            }

            for (i = 0; i < 1000; i++)
            {
                uxTestTextBox.Text = i.ToString() + "  Pompom - " + DateTime.Now.ToString("g") + Environment.NewLine + uxTestTextBox.Text;
                // DoEvents lets the box repaint between passes; without it the box updates only
                // after all 1000 passes.
                Application.DoEvents();
            }
        }

        private void b_CheckChck_Click(object sender, EventArgs e)
        {
            if (chck_StopSimul.Checked)
            {
                Process p = Process.GetCurrentProcess();
                t_StopSimul.Text = p.ProcessName;
                // Kill ends this very process, so the application stops at once, without the
                // form's normal closing.
                p.Kill();
            }
        }
    }
}
