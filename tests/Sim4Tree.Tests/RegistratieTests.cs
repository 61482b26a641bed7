/*
 * Checks RegistratieDto against a saved registraties row and against a fresh instance: whether it
 * counts as new, whether its mail must be sent, which fields registration needs, and the exact
 * insert and update SQL it builds, with quotes in names doubled.
 */
using System.Data;
using Sim4Tree.Classes.Utils.Registratie;
using Xunit;

namespace Sim4Tree.Tests
{
    public class RegistratieTests
    {
        /// <summary>
        /// Een rij zoals LaadRegistratie ze uit de tabel registraties leest.
        /// </summary>
        private static RegistratieDto Bewaard(int id, bool geregistreerd, bool tweedeRegistratie)
        {
            // The columns follow the table's order because Rows.Add below fills them by position:
            // id, four text columns, then four bools.
            DataTable tabel = new DataTable();
            tabel.Columns.Add("id", typeof(int));
            foreach (string kolom in new[] { "naam", "voornaam", "email", "opmerking" })
            {
                tabel.Columns.Add(kolom);
            }
            foreach (string kolom in new[] { "eerstekeer", "geregistreerd", "voorwaarden", "tweederegistratie" })
            {
                tabel.Columns.Add(kolom, typeof(bool));
            }
            // The values run in order: eerstekeer false, the given geregistreerd, voorwaarden
            // true, then the given tweederegistratie. The apostrophe in the surname lets the SQL
            // tests check that quotes are doubled.
            return new RegistratieDto(tabel.Rows.Add(id, "O'Brien", "Jan", "jan@voorbeeld.be", "", false, geregistreerd, true, tweedeRegistratie));
        }

        [Fact]
        public void IsNieuw_EnkelZolangNietsBewaardWerd()
        {
            Assert.True(new RegistratieDto().IsNieuw());
            // A dto built from a row, here with id 5, is not new even though eerstekeer,
            // geregistreerd and tweederegistratie are all false.
            Assert.False(Bewaard(5, false, false).IsNieuw());
        }

        /// <summary>
        /// Een registratie die verstuurd werd maar waarvan tweederegistratie terug op false staat,
        /// wordt bij het opstarten opnieuw verstuurd.
        /// </summary>
        [Theory]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        [InlineData(false, true, false)]
        public void MoetMailVerstuurdWorden(bool geregistreerd, bool tweedeRegistratie, bool verwacht)
        {
            // Only geregistreerd true with tweederegistratie false asks for a mail; the other
            // three pairs give false.
            Assert.Equal(verwacht, Bewaard(1, geregistreerd, tweedeRegistratie).MoetMailVerstuurdWorden());
        }

        [Theory]
        [InlineData("Peeters", "An", "an@voorbeeld.be", true)]
        [InlineData("", "An", "an@voorbeeld.be", false)]
        [InlineData("Peeters", " ", "an@voorbeeld.be", false)]
        [InlineData("Peeters", "An", "", false)]
        public void KanRegistreren_VraagtDeVerplichteVelden(string naam, string voornaam, string email, bool verwacht)
        {
            RegistratieDto dto = new RegistratieDto() { Naam = naam, Voornaam = voornaam, Email = email };

            Assert.Equal(verwacht, dto.KanRegistreren());
        }

        [Fact]
        public void InsertRegistratieString_SchrijftAlleKolommen()
        {
            // Eerstekeer and tweederegistratie are not set here, yet the expected text writes true
            // and false for them, so those are the values a new dto starts with.
            RegistratieDto dto = new RegistratieDto() { Naam = "O'Brien", Voornaam = "Jan", Email = "jan@voorbeeld.be", IsVoorwaarden = true, IsGeregistreerd = true };

            Assert.Equal("insert into registraties (naam, voornaam, email, opmerking, eerstekeer, geregistreerd, voorwaarden, tweederegistratie) " +
                         "values ('O''Brien', 'Jan', 'jan@voorbeeld.be', '', true, true, true, false);", dto.InsertRegistratieString());
        }

        [Fact]
        public void UpdateRegistratieString_WijzigtDeBewaardeRij()
        {
            // The where clause takes id 5 and eerstekeer false from the saved row; only
            // tweederegistratie is changed before the update text is built.
            RegistratieDto dto = Bewaard(5, true, false);
            dto.IsTweedeRegistratie = true;

            Assert.Equal("update registraties set naam = 'O''Brien', voornaam = 'Jan', email = 'jan@voorbeeld.be', opmerking = '', " +
                         "eerstekeer = false, geregistreerd = true, voorwaarden = true, tweederegistratie = true where id = 5;", dto.UpdateRegistratieString());
        }
    }
}
