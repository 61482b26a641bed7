/*
 * Checks the flexible yield tables that Hoofd builds from a kbon, a last age and a per-year
 * thinning list, returning a DataTable with ages held as strings in "iage". The tests compare
 * YTAmerikaanseEikSF with the columns of YTZomereikSF and with the fixed array of
 * YTAmerikaanseEik, a short YTZomereikSF table with a longer one, and the rows produced for an
 * irregular thinning list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FlexibleYieldTables;
using Xunit;

namespace Sim4Tree.Tests
{
    public class YieldTableTests
    {
        /// <summary>
        /// Dunningslijst zoals General.GetFlexibleYieldTable ze doorgeeft: een positief getal in
        /// elk dunningsjaar, hier om de vijf jaar.
        /// </summary>
        private static List<int> ElkeVijfJaar()
        {
            // Index 0 is a placeholder so that each index equals its year: the list has 231
            // entries, and years 5, 10 … 230 hold 5.
            List<int> lijst = new List<int> { 0 };
            for (int jaar = 1; jaar <= 230; jaar++)
            {
                lijst.Add(jaar % 5 == 0 ? 5 : 0);
            }
            return lijst;
        }

        private static string[] Kolommen(DataTable tabel)
        {
            // Each entry joins the name and the type name, so the comparison catches differences
            // in column order and in type, not only in names.
            return tabel.Columns.Cast<DataColumn>().Select(k => k.ColumnName + ":" + k.DataType.Name).ToArray();
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void AmerikaanseEikSF_HeeftDeKolommenVanDeAndereSFTabellen(int kbon)
        {
            DataTable eik = YTAmerikaanseEikSF.Hoofd(kbon, 200, ElkeVijfJaar());

            Assert.Equal(Kolommen(YTZomereikSF.Hoofd(kbon, 200, ElkeVijfJaar())), Kolommen(eik));
            // A last age of 200 with a thinning every five years gives 200 / 5 = 40 rows.
            Assert.Equal(40, eik.Rows.Count);
            Assert.All(eik.Rows.Cast<DataRow>(), rij => Assert.Equal(kbon.ToString(), rij["kbon"]));
        }

        /// <summary>
        /// Met een dunning om de vijf jaar geeft de flexibele tabel dezelfde waarden als de vaste
        /// tabel van YTAmerikaanseEik.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void AmerikaanseEikSF_GeeftDeVasteTabelBijDunningOmDeVijfJaar(int kbon)
        {
            DataTable flexibel = YTAmerikaanseEikSF.Hoofd(kbon, 120, ElkeVijfJaar());
            double[,,] vast = YTAmerikaanseEik.Hoofd();

            // A last age of 120 gives 120 / 5 = 24 rows, compared with fixed rows 1 … 24.
            Assert.Equal(24, flexibel.Rows.Count);
            for (int rij = 1; rij <= 24; rij++)
            {
                // Column 0 is skipped, and flexible row rij - 1 meets fixed row rij; values must
                // agree to 9 decimal places.
                for (int kolom = 1; kolom < 30; kolom++)
                {
                    // The cell is converted with the table's Locale, so number formatting follows
                    // the table rather than the test machine's culture.
                    Assert.Equal(vast[kbon, rij, kolom], Convert.ToDouble(flexibel.Rows[rij - 1][kolom], flexibel.Locale), 9);
                }
            }
        }

        /// <summary>
        /// De lopende aanwas van het laatste jaar rekent met de hoogten van de jaren erna, zoals
        /// een langere tabel voor datzelfde jaar.
        /// </summary>
        [Fact]
        public void ZomereikSF_LaatsteRijIsDieVanEenLangereTabel()
        {
            DataTable kort = YTZomereikSF.Hoofd(1, 120, ElkeVijfJaar());
            DataRow laatste = kort.Rows[kort.Rows.Count - 1];
            // The 125-year table also has a row for age 120, and that row is the reference.
            DataRow lang = YTZomereikSF.Hoofd(1, 125, ElkeVijfJaar()).Rows.Cast<DataRow>().Single(r => (string)r["iage"] == "120");

            Assert.Equal("120", laatste["iage"]);
            Assert.Equal(lang["icg"], laatste["icg"]);
            Assert.Equal(lang["icv"], laatste["icv"]);
        }

        [Fact]
        public void AmerikaanseEikSF_GeeftEnkelRijenVoorDeDunningsjaren()
        {
            // 210 zeros cover indexes 0 to 209, so every chosen year, up to 150, fits in the list.
            List<int> lijst = Enumerable.Repeat(0, 210).ToList();
            int[] dunningsjaren = { 7, 19, 33, 60, 61, 150 };
            foreach (int jaar in dunningsjaren)
            {
                lijst[jaar] = 1;
            }

            DataTable tabel = YTAmerikaanseEikSF.Hoofd(3, 200, lijst);

            // Rows appear only for the marked years and in their order, including the adjacent
            // years 60 and 61.
            Assert.Equal(dunningsjaren.Select(j => j.ToString()), tabel.Rows.Cast<DataRow>().Select(r => (string)r["iage"]));
        }
    }
}
