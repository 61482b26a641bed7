using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Util_Library;
using Xunit;

namespace Sim4Tree.Tests
{
    /// <summary>
    /// De regels van Util waar de SQL-opbouw, de invoercontroles en het bewaren van scenario's op steunen.
    /// </summary>
    public class UtilTests
    {
        // De formulieren lezen het getal daarna met Convert in de huidige cultuur, dus de controle volgt die cultuur.
        [Theory]
        [InlineData("12,5", true, false)]
        [InlineData("2030", true, true)]
        [InlineData("tien", false, false)]
        public void CheckIsGetal_VolgtDeHuidigeCultuur(string tekst, bool isDouble, bool isInteger)
        {
            CultureInfo vorige = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("nl-BE");
            try
            {
                Assert.Equal(isDouble, Util.CheckIsDouble(tekst));
                Assert.Equal(isInteger, Util.CheckIsInteger(tekst));
            }
            finally
            {
                CultureInfo.CurrentCulture = vorige;
            }
        }

        [Theory]
        [InlineData("a, b, ", "a, b")]
        [InlineData("a, b", "a, b")]
        public void StringDeleteLastPart_VerwijdertEnkelEenAfsluitendDeel(string tekst, string verwacht)
        {
            Assert.Equal(verwacht, Util.StringDeleteLastPart(tekst, ", "));
        }

        [Theory]
        [InlineData("SELECT 1", "SELECT 1;")]
        [InlineData("SELECT 1;", "SELECT 1;")]
        public void StringAppendIfNotPresentAtTheEnd_VoegtEenmaalToe(string tekst, string verwacht)
        {
            Assert.Equal(verwacht, Util.StringAppendIfNotPresentAtTheEnd(tekst, ";"));
        }

        // De kosten-batenberekening neemt het nummer na de laatste "_" van de uitvoerkolom.
        [Theory]
        [InlineData("emo_ecoservice_12", "_", true, "12")]
        [InlineData("1 - I - a", " - ", false, "I - a")]
        [InlineData("geen", "_", true, "geen")]
        public void RightString_NeemtDeTekstNaHetScheidingsteken(string tekst, string scheiding, bool vanafLaatste, string verwacht)
        {
            Assert.Equal(verwacht, Util.RightString(tekst, scheiding, vanafLaatste));
        }

        [Fact]
        public void LeftStringEnListIntToString_ScheidenEnVoegenSamen()
        {
            Assert.Equal("2021", Util.LeftString("2021 - 2025", " - "));
            Assert.Equal("1,2,3", Util.ListIntToString(new List<int> { 1, 2, 3 }));
        }

        [Theory]
        [InlineData("test_pixel", "Test_pixel")]
        [InlineData("", "")]
        public void ToUpperFirstLetter_ZetEnkelDeEersteLetterInHoofdletter(string tekst, string verwacht)
        {
            Assert.Equal(verwacht, Util.ToUpperFirstLetter(tekst));
        }

        // De naam wordt een SQL-alias zonder aanhalingstekens; leeg betekent dat de code een eigen alias kiest.
        [Theory]
        [InlineData("Volume (m³/ha)", "volume_mha")]
        [InlineData("(%)", "")]
        public void StringToColumnName_GeeftEenBruikbareKolomnaam(string naam, string verwacht)
        {
            Assert.Equal(verwacht, Util.StringToColumnName(naam));
        }

        // 1.1 * 100 is in double iets meer dan 110; naar boven afronden mag daar niet 1.11 van maken.
        [Theory]
        [InlineData(85.123456, 85.1235, 85.1234)]
        [InlineData(1.1, 1.1, 1.1)]
        [InlineData(-2.00005, -2.0000, -2.0001)]
        public void RoundUpEnRoundDown_RondenOpVierDecimalen(double waarde, double naarBoven, double naarBeneden)
        {
            Assert.Equal(naarBoven, Util.RoundUp(waarde, 4));
            Assert.Equal(naarBeneden, Util.RoundDown(waarde, 4));
        }

        // Een drempel uit de hoe-vraag met 17 cijfers: naar beneden afgerond mag hij niet groter worden.
        [Fact]
        public void RoundDown_OpVijftienDecimalen_BlijftOnderDeWaarde()
        {
            Assert.True(Util.RoundDown(0.12345678901234567, 15) <= 0.12345678901234567);
            Assert.True(Util.RoundUp(0.12345678901234561, 15) >= 0.12345678901234561);
        }

        // De pixeloppervlakte per beslissingsniveau (1, 0.1, 0.01 ha) bepaalt het aantal getoonde decimalen.
        [Theory]
        [InlineData(1, 0)]
        [InlineData(0.1, 1)]
        [InlineData(0.01, 2)]
        public void NumberGetNumberOfDecimalPlaces_TeltDeDecimalen(double getal, int verwacht)
        {
            Assert.Equal(verwacht, Util.NumberGetNumberOfDecimalPlaces(getal));
        }

        [Fact]
        public void SerializeToXML_RegioKomtOngewijzigdTerugEnLegeXmlGeeftNull()
        {
            Regio regio = new Regio { RegioType = Regio.RegioType_enum.Provincies, RegioIdList = new List<int> { 1, 3 } };

            Regio terug = Util.DeserializeFromXml<Regio>(Util.SerializeToXML(regio));

            Assert.Equal(Regio.RegioType_enum.Provincies, terug.RegioType);
            Assert.Equal(new List<int> { 1, 3 }, terug.RegioIdList);
            Assert.Null(Util.DeserializeFromXml<Regio>(""));
        }

        [Fact]
        public void DeepClone_GeeftEenOnafhankelijkeKopie()
        {
            Regio regio = new Regio { RegioType = Regio.RegioType_enum.Zone, RegioIdList = new List<int> { 7 } };

            Regio kopie = Util.DeepClone(regio);
            kopie.RegioIdList.Add(8);

            Assert.Equal(Regio.RegioType_enum.Zone, kopie.RegioType);
            Assert.Equal(new List<int> { 7 }, regio.RegioIdList);
        }

        // Een jarenlijst na een lege keuze "alle jaren" houdt die keuze en toont het laatste jaar eerst.
        [Fact]
        public void ComboBoxFillWithSteps_VultOplopendOfAflopend()
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Items.Add("");

            Util.ComboBoxFillWithSteps(comboBox, 2020, 2030, 5, false, true);
            Assert.Equal(new object[] { "", 2030, 2025, 2020 }, comboBox.Items.Cast<object>());

            Util.ComboBoxFillWithSteps(comboBox, 10, 14, 2, true, false);
            Assert.Equal(new object[] { 10, 12, 14 }, comboBox.Items.Cast<object>());
        }

        // De verborgen eerste kolom is de index van de regel in de lijst; na een verschuiving blijft die per positie gelijk.
        [Fact]
        public void DataGridViewMoveRow_HoudtDeRegelindexPerPositie()
        {
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("regelindex", "regelindex");
            grid.Columns.Add("soort", "soort");
            grid.Rows.Add("0", "eik");
            grid.Rows.Add("1", "beuk");

            Util.DataGridViewMoveRow(grid, 1, 0, update_regelindex: true);

            Assert.Equal("0", grid[0, 0].Value);
            Assert.Equal("beuk", grid[1, 0].Value);
            Assert.Equal("1", grid[0, 1].Value);
        }

        // Een leeg veld in een regel houdt zijn plaats, zodat de volgende waarden onder hun eigen kolom blijven.
        [Fact]
        public void ConvertListOfStringsToDataTable_HoudtLegeVeldenOpHunPlaats()
        {
            System.Data.DataTable tabel = DataUtil.Instance.ConvertListOfStringsToDataTable(new List<string> { "a,b,c", "1,,3\r" }, new[] { ',', '\r', '\n' });

            Assert.Equal(new object[] { "1", "", "3" }, tabel.Rows[0].ItemArray);
        }
    }
}
