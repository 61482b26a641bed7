using System;

namespace Sim4Tree.Utils
{
    public class PostgreSQLVersion
    {
        /// <summary>
        /// De versie van de PostgreSQL database.
        /// </summary>
        private string SQLVersion { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sqlVersion">De versie van de PostgreSQL database.</param>
        public PostgreSQLVersion(string sqlVersion)
        {
            // Lowercasing here lets GetVersion strip the "postgresql " prefix whatever its case in
            // the server text.
            this.SQLVersion = sqlVersion.ToLower();
        }

        /// <summary>
        /// Om de versie uit te lezen.
        /// </summary>
        /// <returns>De versie van de PostgreSQL versie.</returns>
        public string GetVersion()
        {
            // Keeps text before the first comma, e.g. "postgresql 9.6.3, compiled by ..." gives
            // "9.6.3"; without a comma Substring throws.
            string Version = SQLVersion.Substring(0, SQLVersion.IndexOf(','));
            return Version.Replace("postgresql ", "");
        }
    }
}
