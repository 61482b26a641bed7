/*
 * Holds one colour entry linked to a species id; the colour is given by name and converted to a
 * System.Drawing colour and to hexadecimal text.
 */
using System.Drawing;

namespace Sim4Tree.Classes
{
    public class SoortKleur
    {

        public int Id
        {
            get;
            set;
        }

        public string Naam
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Kleur
        {
            get;
            set;
        }

        public int SpeciesId
        {
            get;
            set;
        }

        /// <summary>
        /// Kleur is resolved by name through Color.FromName on each call.
        /// </summary>
        public Color Color()
        {
            return System.Drawing.Color.FromName(Kleur);
        }

        public string AlsRGB()
        {
            Color kleur = this.Color();
            // Two uppercase hex digits per channel, e.g. "Red" gives "FF0000"; AlsARGB puts alpha
            // first, giving "FFFF0000".
            return kleur.R.ToString("X2")+kleur.G.ToString("X2")+kleur.B.ToString("X2");
        }

        public string AlsARGB()
        {
            Color kleur = this.Color();
            return kleur.A.ToString("X2") + kleur.R.ToString("X2") + kleur.G.ToString("X2") + kleur.B.ToString("X2");
        }
        
    }
}
