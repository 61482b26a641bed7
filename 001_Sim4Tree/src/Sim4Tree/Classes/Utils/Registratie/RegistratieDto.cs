using System;
using System.Data;

namespace Sim4Tree.Classes.Utils.Registratie
{
    /// <summary>
    /// De registratie van de gebruiker, zoals bewaard in de tabel registraties.
    /// </summary>
    public class RegistratieDto
    {
        /// <summary>
        /// Id van de bewaarde rij; 0 zolang de registratie nooit bewaard werd.
        /// </summary>
        private readonly int mId;

        /// <summary>
        /// Nog niets bewaard: alle kolommen zijn not null, dus de teksten starten leeg, en het is de
        /// eerste keer.
        /// </summary>
        public RegistratieDto()
        {
            Naam = Voornaam = Email = Opmerking = "";
            IsEersteKeer = true;
        }

        public RegistratieDto(DataRow row)
        {
            mId = Convert.ToInt32(row["id"]);
            Naam = row["naam"].ToString();
            Voornaam = row["voornaam"].ToString();
            Email = row["email"].ToString();
            Opmerking = row["opmerking"].ToString();
            IsEersteKeer = Convert.ToBoolean(row["eerstekeer"]);
            IsGeregistreerd = Convert.ToBoolean(row["geregistreerd"]);
            IsVoorwaarden = Convert.ToBoolean(row["voorwaarden"]);
            IsTweedeRegistratie = Convert.ToBoolean(row["tweederegistratie"]);
        }

        public string Naam { get; set; }
        public string Voornaam { get; set; }
        public string Email { get; set; }
        public string Opmerking { get; set; }
        public bool IsVoorwaarden { get; set; }
        public bool IsEersteKeer { get; set; }
        public bool IsGeregistreerd { get; set; }
        public bool IsTweedeRegistratie { get; set; }

        public bool IsNieuw()
        {
            return mId == 0;
        }

        /// <summary>
        /// De verplichte velden (*) naam, voornaam en e-mail zijn ingevuld.
        /// </summary>
        public bool KanRegistreren()
        {
            return !string.IsNullOrWhiteSpace(Naam) && !string.IsNullOrWhiteSpace(Voornaam) && !string.IsNullOrWhiteSpace(Email);
        }

        /// <summary>
        /// Een registratie die al verstuurd werd maar nog niet opnieuw (tweederegistratie werd door
        /// een update van de database terug op false gezet) wordt bij het opstarten opnieuw verstuurd.
        /// </summary>
        public bool MoetMailVerstuurdWorden()
        {
            return IsGeregistreerd && !IsTweedeRegistratie;
        }

        public string InsertRegistratieString()
        {
            return "insert into registraties (naam, voornaam, email, opmerking, eerstekeer, geregistreerd, voorwaarden, tweederegistratie) values (" +
                   Tekst(Naam) + ", " + Tekst(Voornaam) + ", " + Tekst(Email) + ", " + Tekst(Opmerking) + ", " +
                   Waarde(IsEersteKeer) + ", " + Waarde(IsGeregistreerd) + ", " + Waarde(IsVoorwaarden) + ", " + Waarde(IsTweedeRegistratie) + ");";
        }

        public string UpdateRegistratieString()
        {
            return "update registraties set naam = " + Tekst(Naam) + ", voornaam = " + Tekst(Voornaam) + ", email = " + Tekst(Email) +
                   ", opmerking = " + Tekst(Opmerking) + ", eerstekeer = " + Waarde(IsEersteKeer) + ", geregistreerd = " + Waarde(IsGeregistreerd) +
                   ", voorwaarden = " + Waarde(IsVoorwaarden) + ", tweederegistratie = " + Waarde(IsTweedeRegistratie) + " where id = " + mId + ";";
        }

        /// <summary>
        /// SQL-tekst tussen quotes; een quote in de tekst wordt verdubbeld en null wordt ''.
        /// </summary>
        private static string Tekst(string waarde)
        {
            return "'" + (waarde ?? "").Replace("'", "''") + "'";
        }

        private static string Waarde(bool waarde)
        {
            return waarde ? "true" : "false";
        }
    }
}
