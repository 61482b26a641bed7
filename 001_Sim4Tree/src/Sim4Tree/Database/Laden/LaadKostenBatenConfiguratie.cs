/*
 * Fills the rows already shown in four cost-benefit grids with the values stored for one saved
 * configuration id. It adds and removes no grid rows. Each row is matched to a stored row by its
 * key columns; when a match exists, the first result overwrites the editable cells, and rows
 * without a match keep their values. Grid positions 0 to 3 and the column positions mirror those
 * BewaarKostenBatenConfiguratie writes. Each grid's DataSource must be a BindingSource over a
 * DataTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Database.Laden
{
    public class LaadKostenBatenConfiguratie
    {
        private int Id { get; set; }

        private List<DataGridView> Sources { get; set; }

        public LaadKostenBatenConfiguratie(int id, List<DataGridView> sources)
        {
            Id = id;
            Sources = sources;
        }

        /// <summary>
        /// Uses the four grids in the same column layout the saver writes.
        /// </summary>
        public void Laad()
        {
            // The four fills are independent, and each touches only its own grid.
            TechnischeKostenPerBoomsoort();
            JaarlijkseKosten();
            StamhoutPerBoomsoort();
            AndereOpbrengsten();
        }

        private DataTable ViewNaarTable(object view)
        {
            return (DataTable)((BindingSource)view).DataSource;
        }

        /// <summary>
        /// Doubles single quotes so description text can sit inside the quoted where clause. Null
        /// becomes an empty string.
        /// </summary>
        private static string Escape(object value)
        {
            return System.Convert.ToString(value).Replace("'", "''");
        }

        private void TechnischeKostenPerBoomsoort()
        {
            var source = Sources[0];
            DataTable observableTable = ViewNaarTable(source.DataSource);
            // The match key is the configuration id, the species id in column 1 and the
            // description in column 4. Actief, bedrag and tijdstipparameter go back into columns
            // 3, 6 and 8.
            foreach (DataRow row in observableTable.Rows)
            {
                var select = string.Format(
                        "select Actief, Bedrag, TijdstipParameter from TechnischeKostenPerBoomsoort where KostenBatenConfiguratieId = {0} and BoomsoortId = {1} and Omschrijving = '{2}'",
                        Id, row[1], Escape(row[4]));
                DataTable data = DataUtil.Instance.ExecuteSimpleQuery("TechnischeKostenPerBoomsoort", select);
                if (data.Rows.Count != 0)
                {
                    DataRow inserted = data.Rows[0];
                    row[3] = inserted[0];
                    row[6] = inserted[1];
                    row[8] = inserted[2];
                }
            }
        }

        private void JaarlijkseKosten()
        {
            var source = Sources[1];
            DataTable observableTable = ViewNaarTable(source.DataSource);
            // Matched on the description in column 4 only, so two rows with the same description
            // both take the first stored row.
            foreach (DataRow row in observableTable.Rows)
            {
                var select = string.Format(
                            "select Actief, Bedrag from JaarlijkseKosten where KostenBatenConfiguratieId = {0} and omschrijving = '{1}'",
                        Id, Escape(row[4]));
                DataTable data = DataUtil.Instance.ExecuteSimpleQuery("JaarlijkseKosten", select);
                if (data.Rows.Count != 0)
                {
                    DataRow inserted = data.Rows[0];
                    row[3] = inserted[0];
                    row[5] = inserted[1];
                }
            }
        }

        private void StamhoutPerBoomsoort()
        {
            var source = Sources[2];
            DataTable observableTable = ViewNaarTable(source.DataSource);
            // The match key is the species id in column 1 plus the diameter text in column 3. Only
            // bedrag, column 4, is restored.
            foreach (DataRow row in observableTable.Rows)
            {
                var select = string.Format(
                            "select Bedrag from StamhoutPerBoomsoort where KostenBatenConfiguratieId = {0} and BoomsoortId = {1} and Diameter = '{2}'",
                        Id, row[1], Escape(row[3]));
                DataTable data = DataUtil.Instance.ExecuteSimpleQuery("StamhoutPerBoomsoort", select);
                if (data.Rows.Count != 0)
                {
                    DataRow inserted = data.Rows[0];
                    row[4] = inserted[0];
                }
            }
        }

        private void AndereOpbrengsten()
        {
            var source = Sources[3];
            DataTable observableTable = ViewNaarTable(source.DataSource);
            // Matched on the description in column 7. Actief, bedrag, tijdstipparameters and
            // opmerkingen go back into columns 6, 8, 11 and 12.
            foreach (DataRow row in observableTable.Rows)
            {
                var select = string.Format(
                            "select Actief, Bedrag, TijdstipParameters, Opmerkingen from AndereOpbrengsten where KostenBatenConfiguratieId = {0} and Omschrijving = '{1}'",
                        Id, Escape(row[7]));
                DataTable data = DataUtil.Instance.ExecuteSimpleQuery("AndereOpbrengsten", select);
                if (data.Rows.Count != 0)
                {
                    DataRow inserted = data.Rows[0];
                    row[6] = inserted[0];
                    row[8] = inserted[1];
                    // The saver writes an empty column 11 as the text 'null', so that text becomes
                    // DBNull again here and the cell is restored as empty.
                    row[11] = (string)inserted[2] != "null" ? inserted[2] : System.DBNull.Value;
                    row[12] = inserted[3];
                }
            }
        }
    }
}
