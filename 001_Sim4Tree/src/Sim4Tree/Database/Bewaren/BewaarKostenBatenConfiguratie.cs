/*
 * Saves a named cost-benefit configuration from four grids into the database. It writes one header
 * row in KostenBatenConfiguratie, then one row per grid row in technischekostenperboomsoort,
 * jaarlijksekosten, stamhoutperboomsoort and andereopbrengsten, each linked to the header's id.
 * Bewaar sets the order: header first, then the id, then grids 0 to 3 in turn. Each grid's
 * DataSource must be a BindingSource over a DataTable. Columns are read by position, the same
 * positions LaadKostenBatenConfiguratie reads back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Database.Bewaren
{
    public class BewaarKostenBatenConfiguratie
    {
        private string Naam { get; set; }

        private List<DataGridView> DataGridViews { get; set; } 

        public BewaarKostenBatenConfiguratie(string naam, List<DataGridView> dataGridViews)
        {
            Naam = naam;
            DataGridViews = dataGridViews;
        }

        public void Bewaar()
        {
            BewaarConfiguratie();
            // The child inserts are keyed by whatever GetLastId returns for
            // kostenbatenconfiguratie, so this call must come after the header insert above.
            var id = DataUtil.Instance.GetLastId("kostenbatenconfiguratie", "id");
            BewaarTechnischeKostenPerBoomsoort(id, DataGridViews[0].DataSource);
            BewaarJaarlijkseKosten(id, DataGridViews[1].DataSource);
            BewaarStamhoutPerBoomsoort(id, DataGridViews[2].DataSource);
            BewaarAndereOpbrengsten(id, DataGridViews[3].DataSource);
        }

        private int BewaarConfiguratie()
        {
            var sql = "insert into KostenBatenConfiguratie (Naam, Datum) values ('{0}', '{1}');";
            // Only the date part of the current time is stored, in yyyy-MM-dd form. Escape doubles
            // any quotes in the name.
            var insert = string.Format(sql, Escape(Naam), DateTime.Now.Date.ToString("yyyy-MM-dd"));
            return DataUtil.Instance.ExecuteSimpleInsert(insert);
        }

        private void BewaarTechnischeKostenPerBoomsoort(int id,  object view)
        {
            DataTable observableTable = ViewNaarTabel(view);
            // Grid columns used: 1 species id, 3 actief, 4 omschrijving, 5 beheer, 6 bedrag, 7
            // tijdstip, 8 tijdstipparameter. An empty column 8 becomes SQL null. InvariantCulture
            // writes decimals with a point, e.g. 12.5 rather than 12,5.
            foreach (DataRow row in observableTable.Rows)
            {
                //  boomsoortId, actief, omschrijving, beheer, bedrag, tijdstip, tijdstipparameter, kostebatenconfiguratieId
                var sql = string.Format(CultureInfo.InvariantCulture,
                        "insert into technischekostenperboomsoort (boomsoortid, actief, omschrijving, beheer, bedrag, tijdstip, tijdstipparameter, kostenbatenconfiguratieid) values ({0}, {1}, '{2}', '{3}', {4}, '{5}', {6}, {7});",
                        row[1], row[3], Escape(row[4]), Escape(row[5]), row[6], Escape(row[7]), row[8] is DBNull ? "null" : Convert.ToString(row[8], CultureInfo.InvariantCulture), id);
                DataUtil.Instance.ExecuteSimpleInsert(sql);
            }
        }

        private void BewaarJaarlijkseKosten(int id, object view)
        {
            DataTable observableTable = ViewNaarTabel(view);
            // Reads grid columns 3, 4 and 5 as actief, omschrijving and bedrag.
            foreach (DataRow row in observableTable.Rows)
            {
                // actief, omschrijving,  bedrag, kostenbatenconfiguratieid
                string query = string.Format(CultureInfo.InvariantCulture,
                            "insert into jaarlijksekosten (actief, omschrijving, bedrag, kostenbatenconfiguratieid) values ({0}, '{1}', {2}, {3})", 
                        row[3], Escape(row[4]), row[5], id);
                DataUtil.Instance.ExecuteSimpleInsert(query);
            }
        }

        private void BewaarStamhoutPerBoomsoort(int id, object view)
        {
            DataTable observableTable = ViewNaarTabel(view);
            // Reads column 1 as the species id, column 3 as the diameter, stored as quoted text,
            // and column 4 as bedrag.
            foreach (DataRow row in observableTable.Rows)
            {
                // boomsoortId, diameter, bedrag, kostenbatenconfiguratieid
                string query = string.Format(CultureInfo.InvariantCulture,
                    "insert into stamhoutperboomsoort (boomsoortid, diameter, bedrag, kostenbatenconfiguratieid) values ({0}, '{1}', {2}, {3})",
                    row[1], Escape(row[3]), row[4], id);
                DataUtil.Instance.ExecuteSimpleInsert(query);
            }
        }

        private void BewaarAndereOpbrengsten(int id, object view)
        {
            DataTable observableTable = ViewNaarTabel(view);
            // Reads columns 6 to 13. An empty column 11 is written as the quoted text 'null', not
            // SQL null, and the loader turns that text back into DBNull. An empty column 13
            // becomes a real SQL null.
            foreach (DataRow row in observableTable.Rows)
            {
                // actief, omschrijving, bedrag, eenheid, tijdstip, Tijdstipparameters, opmerkingen, percentage, kostenbatenconfiguratieid
                string query = string.Format(CultureInfo.InvariantCulture,
                            "insert into andereopbrengsten (actief, omschrijving, bedrag, eenheid, tijdstip, Tijdstipparameters, opmerkingen, percentage, kostenbatenconfiguratieid) values ({0}, '{1}', {2}, '{3}', '{4}', '{5}', '{6}', {7}, {8});",
                        row[6], Escape(row[7]), row[8], Escape(row[9]), Escape(row[10]), row[11] is DBNull ? "null" : Escape(row[11]), Escape(row[12]), row[13] is DBNull ? "null" : row[13].ToString(), id);
                DataUtil.Instance.ExecuteSimpleInsert(query);
            }
        }

        private DataTable ViewNaarTabel(object view)
        {
            return (DataTable)((BindingSource)view).DataSource;
        }

        /// <summary>
        /// Doubles single quotes so the text fits inside a quoted SQL literal, e.g. d'Arc becomes
        /// d''Arc. Null and DBNull both become an empty string.
        /// </summary>
        private static string Escape(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
