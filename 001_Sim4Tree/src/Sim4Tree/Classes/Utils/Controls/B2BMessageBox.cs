/*
 * Shows a fixed text in a Windows Forms MessageBox. The text is set once at construction, and each
 * public method chooses a title, icon and buttons before calling the shared Toon helper, which
 * returns the MessageBox result. ToonVraag is the one method with Yes and No; the others show OK.
 * QUAVONIXMessageBox adds no behaviour and passes its text to the base constructor.
 */
using System.Windows.Forms;

namespace Sim4Tree.Classes.Utils.Controls
{
    /// <summary>
    /// Berichtvenster van het programma: de gekozen soort bepaalt titel, icoon en knoppen.
    /// </summary>
    public class B2BMessageBox
    {
        private readonly string mBericht;

        public B2BMessageBox(string bericht)
        {
            mBericht = bericht;
        }

        /// <summary>
        /// The returned DialogResult is dropped; with one OK button it carries no choice.
        /// </summary>
        public void ToonBericht()
        {
            Toon("Sim4Tree", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ToonControle()
        {
            Toon("Sim4Tree controle", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public void ToonError()
        {
            Toon("Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ToonWaarschuwing()
        {
            Toon("Sim4Tree waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Ja/Nee-vraag; geeft DialogResult.Yes of DialogResult.No terug.
        /// </summary>
        public DialogResult ToonVraag()
        {
            return Toon("Sim4Tree bevestiging", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private DialogResult Toon(string titel, MessageBoxButtons knoppen, MessageBoxIcon icoon)
        {
            return MessageBox.Show(mBericht, titel, knoppen, icoon);
        }
    }

    /// <summary>
    /// Oudere naam van hetzelfde berichtvenster.
    /// </summary>
    public class QUAVONIXMessageBox : B2BMessageBox
    {
        public QUAVONIXMessageBox(string bericht) : base(bericht)
        {
        }
    }
}
