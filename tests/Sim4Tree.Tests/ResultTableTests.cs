/*
 * Checks the choice dictionaries behind the result table: how many groupings and focus choices
 * each decision level offers, that keys run 0, 1, 2, ... in order, and that the map and evenness
 * variables sit one below their enum value.
 */
using System.Collections.Generic;
using System.Linq;
using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils.ResultTable;
using Xunit;

namespace Sim4Tree.Tests
{
    /// <summary>
    /// frmResultsTable zet de sleutel van elke keuze om naar de enum die de resultaten-SQL leest;
    /// de sleutels moeten daarvoor 0, 1, 2, ... zijn in de volgorde van die omzetting.
    /// </summary>
    public class ResultTableTests
    {
        /// <summary>
        /// The keys are compared as a sequence, so a gap, a duplicate or another order fails. With
        /// aantal 7 the keys must enumerate exactly 0 to 6.
        /// </summary>
        private static void AssertSleutelsVanafNul(IDictionary<int, string> dictionary, int aantal)
        {
            Assert.Equal(Enumerable.Range(0, aantal), dictionary.Keys);
        }

        [Theory]
        [InlineData(1, 7)]
        [InlineData(2, 2)]
        public void PerRegio_GeeftPerNiveauDeGroeperingen(int beslissingsniveau, int aantal)
        {
            // Decision level 1 gives seven groupings; level 2 gives only two.
            IDictionary<int, string> dictionary = new PerRegioDictionary(beslissingsniveau).MaakDictionary();

            AssertSleutelsVanafNul(dictionary, aantal);
            // De kolomkop is de tekst zonder "Per ".
            Assert.All(dictionary.Values, tekst => Assert.StartsWith("Per ", tekst));
        }

        [Theory]
        [InlineData(1, 12, "Eén diameterklasse")]
        [InlineData(2, 4, "Eén diameterklasse")]
        public void PerRegioFocus_BegintZonderFocusEnEindigtMetDeDiameterklasse(int beslissingsniveau, int aantal, string laatste)
        {
            IDictionary<int, string> dictionary = new PerRegioFocusDictionary(beslissingsniveau).MaakDictionary();

            AssertSleutelsVanafNul(dictionary, aantal);
            // Key 0 is the choice without focus. The last key, 11 on level 1 or 3 on level 2, is
            // the single diameter class.
            Assert.Equal("Geen focus", dictionary[0]);
            Assert.Equal(laatste, dictionary[aantal - 1]);
        }

        [Fact]
        public void KaartVariabelen_VolgenDeKaartvariabeleEnum()
        {
            IDictionary<int, string> dictionary = new KaartVariabelenDictionary().MaakDictionary();

            AssertSleutelsVanafNul(dictionary, 6);
            // Each key is its enum value minus one, so the enum is cast to int and lowered by one
            // to find its entry.
            Assert.Equal("Soortenverdeling", dictionary[(int)DataSim4Tree.ResultsData_KaartVariabele_enum.Soortenverdeling - 1]);
            Assert.Equal("Inheems / exoot", dictionary[(int)DataSim4Tree.ResultsData_KaartVariabele_enum.Inheems - 1]);
        }

        [Fact]
        public void GelijkVariabelen_EnkelDeDiversiteitLigtNietTussen0En1()
        {
            IDictionary<int, string> dictionary = new GelijkVariabelenDictionary().MaakDictionary();

            AssertSleutelsVanafNul(dictionary, 5);
            // frmResultsTable zet "(0 - 1)" achter elke variabele zonder "diversiteit" in de naam.
            Assert.Equal(new[] { (int)Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit - 1 },
                dictionary.Where(paar => paar.Value.Contains("diversiteit")).Select(paar => paar.Key));
        }
    }
}
