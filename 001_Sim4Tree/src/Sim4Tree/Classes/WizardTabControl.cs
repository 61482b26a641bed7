/*
 * A TabControl for wizard pages that, at run time, hides its tab strip and ignores Ctrl+Tab, so
 * pages change only from code; in the designer the tabs stay visible for editing.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Sim4Tree.Classes
{
    class WizardTabControl: TabControl
    {
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x1328 && !this.DesignMode)   // TCM_ADJUSTRECT
            {
                // Answering the message with 1 and skipping the base call keeps the page area at
                // full control size, which hides the tab headers.
                m.Result = new IntPtr(1);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        /// <summary>
        /// Ctrl+Shift+Tab also has Control set and KeyCode Tab, so it is blocked as well.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs ke)
        {
            // Important: disable the Ctrl+Tab key
            if (ke.Control && ke.KeyCode == Keys.Tab) return;
            base.OnKeyDown(ke);
        }
    }
}
