using System;
using System.Collections.Generic;
using System.Data;

namespace Sim4Tree.Utils
{
    /// <summary>
    /// Groups rows by year in column 0 and pads earlier years with column 1 items from one template
    /// year.
    /// </summary>
    public class RowEqualizer
    {
        /// <summary>
        /// De tabel die er moet worden gecontroleerd.
        /// </summary>
        System.Data.DataTable table;

        /// <summary>
        /// De constructor.
        /// </summary>
        /// <param name="table">De tabel die er moet worden gecontroleerd.</param>
        public RowEqualizer(System.Data.DataTable table)
        {
            this.table = table;
        }

        /// <summary>
        /// Om de tabel gelijk te maken.
        /// </summary>
        /// <returns>Een gelijke tabel.</returns>
        public System.Data.DataTable Equalise()
        {
            IDictionary<string, List<DataRow>> dictionary = CreateDictionary();
            // The first enumerated year's row count is the reference that decides which year
            // serves as template.
            int initialCount = InitialCount(dictionary);
            // Copies only the dictionary, not its lists, so rows added through the copy also land
            // in dictionary's lists; keys never change while enumerated.
            IDictionary<string, List<DataRow>> updatedDictionary = new Dictionary<string, List<DataRow>>(dictionary);

            foreach (KeyValuePair<string, List<DataRow>> entry in dictionary)
            {
                string key = entry.Key;
                List<DataRow> rows = entry.Value;

                if (rows.Count > initialCount)
                {
                    AddTheMissingRows(key, rows, updatedDictionary);
                    // Only the first year with more rows than the reference is used as template.
                    break;
                }
            }

            // Returns a new table; the caller must use it, as the field table keeps added rows at
            // its end.
            return SortTable(table);
        }

        /// <summary>
        /// Om de tabel te sorteren op dezelfde manier als Postgres doet. De setting van de tabel blijft overigens behouden.
        /// </summary>
        /// <param name="table">De tabel dat gesorteerd dient te worden.</param>
        /// <returns>De gesorteerde tabel.</returns>
        private System.Data.DataTable SortTable(System.Data.DataTable table)
        {
            DataView dv = table.DefaultView;
            dv.Sort = "jaar asc";
            table = dv.ToTable();
            return table;
        }

        /// <summary>
        /// Om een dictionary aan te maken met als sleutel het jaar. In de value bevindt zich een lijst met DataRows met het betreffende jaar.
        /// </summary>
        /// <returns>De dictionary.</returns>
        private IDictionary<string, List<DataRow>> CreateDictionary()
        {
            IDictionary<string, List<DataRow>> dictionary = new Dictionary<string, List<DataRow>>();

            foreach (DataRow row in table.Rows)
            {
                // Years are matched as text from ToString, so every row of one year must render
                // identically.
                string yearInRow = row[0].ToString();

                if (dictionary.ContainsKey(yearInRow))
                {
                    dictionary[yearInRow].Add(row);
                }
                else
                {
                    List<DataRow> rowsInDictionary = new List<DataRow>();
                    rowsInDictionary.Add(row);
                    dictionary.Add(yearInRow, rowsInDictionary);
                }
            }
            
            return dictionary;
        }

        /// <summary>
        /// Om te bepalen hoeveel rijen er voor een bepaald jaar bestaan, waarbij vanuit wordt gegaan dat de eerste rij de standaard situatie bevat.
        /// </summary>
        /// <param name="dictionary">De dictionary met jaren en rijen.</param>
        /// <returns>Het aantal rijen dat er initieel in bevonden zijn.</returns>
        private int InitialCount(IDictionary<string, List<DataRow>> dictionary)
        {
            IEnumerator<KeyValuePair<string, List<DataRow>>> dictionaryEnumerator = dictionary.GetEnumerator();
            // On an empty table MoveNext returns false and Current.Value is null, so the Count
            // access throws.
            dictionaryEnumerator.MoveNext();
            return dictionaryEnumerator.Current.Value.Count;
        }

        /// <summary>
        /// Om de rijen te bepalen die niet bestaan en deze toe te voegen anders aan de betreffende jaarlijst.
        /// </summary>
        /// <param name="year">Het jaar.</param>
        /// <param name="rows">Lijst met DataRows in het jaar.</param>
        /// <param name="dictionary">De dictionary met de jaarlijsten.</param>
        private void AddTheMissingRows(string year, List<DataRow> rows, IDictionary<string, List<DataRow>> dictionary)
        {
            IDictionary<string, List<DataRow>> updatedDictionary = new Dictionary<string, List<DataRow>>(dictionary);
            foreach (KeyValuePair<string, List<DataRow>> entry in dictionary)
            {
                if (entry.Key.Equals(year))
                {
                    // Years enumerated at or after the template year are left unchanged.
                    break;
                }

                List<DataRow> currentDictionaryRows = entry.Value;
                for (int i = 0; i < rows.Count; i++)
                {
                    // Adds at most one row per year, at the first gap or mismatch. E.g. template
                    // A,B,C: year with A,B gets C; year with A,C gets B, ending A,C,B.
                    if (i >= currentDictionaryRows.Count || !currentDictionaryRows[i][1].Equals(rows[i][1]))
                    {
                        DataRow tempRow = table.NewRow();
                        tempRow[0] = entry.Key;
                        tempRow[1] = rows[i][1];
                        table.Rows.Add(tempRow);
                        updatedDictionary[entry.Key].Add(tempRow);
                        break;
                    }
                }
            }
        }
    }
}
