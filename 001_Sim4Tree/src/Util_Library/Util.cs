using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Util_Library
{
    //
    // Class Util
    // Algemene hulpprogramma's: tekst, getallen, lijsten, bestanden, processen en Windows Forms controls
    public static class Util
    {
        #region Constants
        // Marks "no value" in numeric fields, e.g. an unbounded maximum felled area.
        public const int INT_LARGEST_NEGATIVE_VALUE = int.MinValue;

        private static readonly Random mRandom = new Random();
        #endregion

        #region Strings
        // n line breaks, used to build SQL and messages.
        public static string NL(int n = 1)
        {
            return Repeat(Environment.NewLine, n);
        }

        public static string Repeat(string s, int n)
        {
            return string.Concat(Enumerable.Repeat(s, n));
        }

        // Removes part once from the end of s, e.g. the trailing ", " of a built list; otherwise s is returned unchanged.
        public static string StringDeleteLastPart(string s, string part)
        {
            return s.EndsWith(part, StringComparison.Ordinal) ? s.Substring(0, s.Length - part.Length) : s;
        }

        public static string StringAppendIfNotPresentAtTheEnd(string s, string end)
        {
            return s.EndsWith(end, StringComparison.Ordinal) ? s : s + end;
        }

        // Text before the first separator; s itself when the separator is absent.
        public static string LeftString(string s, string separator)
        {
            int i = s.IndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? s : s.Substring(0, i);
        }

        // Text after the first separator, or after the last one when from_last_separator is set; s itself when absent.
        public static string RightString(string s, string separator, bool from_last_separator = false)
        {
            int i = from_last_separator ? s.LastIndexOf(separator, StringComparison.Ordinal) : s.IndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? s : s.Substring(i + separator.Length);
        }

        public static string ToUpperFirstLetter(string s)
        {
            return s == "" ? s : char.ToUpper(s[0]) + s.Substring(1);
        }

        // Turns a display name into an unquoted SQL column name: lower case, white space becomes "_", other signs are dropped.
        // Gives "" when nothing usable is left, e.g. "Volume (m³/ha)" gives "volume_mha".
        public static string StringToColumnName(string s)
        {
            return new string(s.ToLower().Select(c => char.IsWhiteSpace(c) ? '_' : c).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
        }

        // "spc_name_nl" gives "Spc name nl".
        public static string ColumnNameToHeader(string s)
        {
            return ToUpperFirstLetter(s.Replace("_", " ").Trim());
        }

        public static string BooleanToString(bool b, string lang)
        {
            if (lang == "nl") return b ? "waar" : "onwaar";
            return b ? "true" : "false";
        }

        public static T StringToEnum<T>(string s)
        {
            return (T)Enum.Parse(typeof(T), s);
        }

        // e.g. 20240131
        public static string DateNowReversedSimple()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }
        #endregion

        #region Numbers
        // Same culture and number styles as Convert.ToDouble / Convert.ToInt32, which the callers use next.
        public static bool CheckIsDouble(string s)
        {
            double d;
            return double.TryParse(s, out d);
        }

        public static bool CheckIsInteger(string s)
        {
            int i;
            return int.TryParse(s, out i);
        }

        // In decimal, so that 1.1 stays 1.1; from the round-trip text, as (decimal)d keeps only 15 digits.
        public static double RoundUp(double d, int digits)
        {
            decimal factor = (decimal)Math.Pow(10, digits);
            return (double)(Math.Ceiling(ToDecimal(d) * factor) / factor);
        }

        public static double RoundDown(double d, int digits)
        {
            decimal factor = (decimal)Math.Pow(10, digits);
            return (double)(Math.Floor(ToDecimal(d) * factor) / factor);
        }

        private static decimal ToDecimal(double d)
        {
            return decimal.Parse(d.ToString("R", CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        // 1 gives 0, 0.1 gives 1, 0.01 gives 2.
        public static int NumberGetNumberOfDecimalPlaces(double d)
        {
            string s = ((decimal)d).ToString(CultureInfo.InvariantCulture);
            return s.Contains(".") ? s.TrimEnd('0').Length - s.IndexOf('.') - 1 : 0;
        }

        // count numbers between min and max (max included when max_inclusive), sorted on request.
        public static List<int> RandomListInt(int count, int min, int max, bool max_inclusive, bool sorted)
        {
            List<int> list = new List<int>();
            for (int i = 0; i < count; i++) list.Add(mRandom.Next(min, max_inclusive ? max + 1 : max));
            if (sorted) list.Sort();
            return list;
        }
        #endregion

        #region Lists
        public static string ListIntToString(List<int> list, string separator = ",")
        {
            return string.Join(separator, list);
        }

        public static string ListStringToString(List<string> list, string separator)
        {
            return string.Join(separator, list);
        }

        public static string ArrayStringToString(string[] array, string separator)
        {
            return string.Join(separator, array);
        }

        public static bool ListsIntFirstListContainsAllValuesOfSecondList(List<int> first, List<int> second)
        {
            return second.All(first.Contains);
        }
        #endregion

        #region Time
        public static string TimeSpanTotalTime(Stopwatch stopwatch, string lang)
        {
            return TimeSpanToText(stopwatch.Elapsed, lang);
        }

        // The time still needed when the rest of the progress bar goes as fast as the part already done.
        public static string TimeSpanRemainingTime(ProgressBar progressBar, Stopwatch stopwatch, string lang)
        {
            double done = (double)(progressBar.Value - progressBar.Minimum) / (progressBar.Maximum - progressBar.Minimum);
            return TimeSpanToText(TimeSpan.FromMilliseconds(stopwatch.ElapsedMilliseconds * (1 - done) / done), lang);
        }

        private static string TimeSpanToText(TimeSpan t, string lang)
        {
            return string.Format(lang == "en" ? "{0} h {1} min {2} s" : "{0} u {1} min {2} s", (int)t.TotalHours, t.Minutes, t.Seconds);
        }
        #endregion

        #region Files and application
        // Folder of the executable, ending in a directory separator so file names can be appended.
        public static string ApplicationDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
        }

        public static string ApplicationFileNameWithoutExtension()
        {
            return Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        }

        public static string ApplicationProductVersion()
        {
            return Application.ProductVersion;
        }

        public static bool ApplicationFormExists(string formName)
        {
            return Application.OpenForms[formName] != null;
        }

        public static void ApplicationCloseFormIfExists(string formName)
        {
            Form form = Application.OpenForms[formName];
            if (form != null) form.Close();
        }

        // Adds a directory separator unless the path already ends in one.
        public static string AppendBackSlash(string path)
        {
            return path.EndsWith("\\") || path.EndsWith("/") ? path : path + Path.DirectorySeparatorChar;
        }

        public static bool CheckIsDirectory(string path)
        {
            return Directory.Exists(path);
        }

        // An existing folder given as a full path; a relative one is not valid on its own.
        public static bool CheckIsValidDirectory(string path)
        {
            return Path.IsPathRooted(path) && Directory.Exists(path);
        }

        // A well-formed file path whose folder exists (the file itself may still have to be made).
        public static bool CheckIsValidPath(string path)
        {
            try
            {
                return Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path)));
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void CreateDirectoryIfNotExists(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }

        // Downloads url_folder + name to local_folder + name for each name; a file that fails is left out of the returned list.
        public static List<string> WebDownloadFileList(string url_folder, string local_folder, List<string> file_names, string proxy, ProgressBar progressBar, Label label)
        {
            List<string> downloaded = new List<string>();
            CreateDirectoryIfNotExists(local_folder);
            WebClient webClient = new WebClient();
            if (!string.IsNullOrEmpty(proxy)) webClient.Proxy = new WebProxy(proxy);
            if (progressBar != null) { progressBar.Value = 0; progressBar.Maximum = file_names.Count; }
            foreach (string name in file_names)
            {
                if (label != null) label.Text = name;
                Application.DoEvents();
                try
                {
                    webClient.DownloadFile(url_folder + name, local_folder + name);
                    downloaded.Add(name);
                }
                catch (Exception) { }
                if (progressBar != null) progressBar.Value++;
            }
            return downloaded;
        }

        public static string NetworkIPAddress()
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                if (address.AddressFamily == AddressFamily.InterNetwork) return address.ToString();
            return "";
        }

        // Process names as in Task Manager; a trailing ".exe" is ignored.
        public static bool ProcessExists(string processName)
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processName)).Length > 0;
        }

        public static void ProcessKill(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processName)))
            {
                process.Kill();
                process.WaitForExit();
            }
        }
        #endregion

        #region Serialization
        public static string SerializeToXML<T>(T o)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, o);
                return writer.ToString();
            }
        }

        // Empty or unreadable XML gives default(T), e.g. null for a scenario saved without it.
        public static T DeserializeFromXml<T>(string xml)
        {
            try
            {
                using (StringReader reader = new StringReader(xml))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        // Independent copy of a [Serializable] object, private fields included.
        public static T DeepClone<T>(T o)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, o);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
        #endregion

        #region Colors
        // "#RRGGBB"
        public static Color ColorCreateFromHexcode(string hex)
        {
            return ColorTranslator.FromHtml(hex);
        }

        public static Color ColorCreateRandom()
        {
            return Color.FromArgb(mRandom.Next(256), mRandom.Next(256), mRandom.Next(256));
        }
        #endregion

        #region Controls
        // Forms are laid out for the given DPI; on a screen with a higher DPI the font shrinks by that ratio so the text keeps fitting.
        // Child controls follow the font of their parent; a ToolStrip keeps its own font and is scaled with its own call.
        public static void FontScaleSizeUsingDpiX(this Control control, int dpi = 96)
        {
            control.Font = control.Font.FontScaleSizeUsingDpiX(dpi);
        }

        public static Font FontScaleSizeUsingDpiX(this Font font, int dpi)
        {
            float factor;
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero)) factor = dpi / graphics.DpiX;
            return factor < 1 ? new Font(font.FontFamily, font.Size * factor, font.Style, font.Unit) : font;
        }

        // Value (ValueMember) of the selected item, the item itself without a ValueMember; -99 when nothing is selected.
        public static int ComboBoxGetSelectedIntValue(ComboBox comboBox)
        {
            return comboBox.SelectedIndex < 0 ? -99 : Convert.ToInt32(ListItemValue(comboBox, comboBox.SelectedItem));
        }

        // Adds from, from + step, ... up to to; clear_items empties the list first, descending adds them from high to low.
        public static void ComboBoxFillWithSteps(ComboBox comboBox, int from, int to, int step, bool clear_items, bool descending)
        {
            if (clear_items) comboBox.Items.Clear();
            int first = comboBox.Items.Count;
            for (int value = from; value <= to; value += step) comboBox.Items.Insert(descending ? first : comboBox.Items.Count, value);
        }

        // Index of the item nearest to value.
        public static int ComboBoxFindClosestNumber(ComboBox comboBox, int value)
        {
            int best = 0;
            for (int i = 1; i < comboBox.Items.Count; i++)
                if (Math.Abs(Convert.ToInt32(comboBox.Items[i]) - value) < Math.Abs(Convert.ToInt32(comboBox.Items[best]) - value)) best = i;
            return best;
        }

        public static List<int> CheckedListBoxValuesToIntList(CheckedListBox checkedListBox)
        {
            List<int> values = new List<int>();
            foreach (object item in checkedListBox.CheckedItems) values.Add(Convert.ToInt32(ListItemValue(checkedListBox, item)));
            return values;
        }

        // Checks exactly the items whose value is in the list.
        public static void CheckedListBoxSetCheckStateUsingIntListValues(CheckedListBox checkedListBox, List<int> values)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
                checkedListBox.SetItemChecked(i, values.Contains(Convert.ToInt32(ListItemValue(checkedListBox, checkedListBox.Items[i]))));
        }

        private static object ListItemValue(ListControl listControl, object item)
        {
            return listControl.ValueMember == "" ? item : TypeDescriptor.GetProperties(item)[listControl.ValueMember].GetValue(item);
        }

        public static void ListBoxMoveUpOrDownSelectedItem(ListBox listBox, bool up = true)
        {
            int from = listBox.SelectedIndex, to = up ? from - 1 : from + 1;
            if (from < 0 || to < 0 || to >= listBox.Items.Count) return;
            object item = listBox.Items[from];
            listBox.Items.RemoveAt(from);
            listBox.Items.Insert(to, item);
            listBox.SelectedIndex = to;
        }

        // Small modal dialog with OK and Cancel; value holds the start text and, after OK, the entered text.
        public static DialogResult InputBox(string title, string prompt, ref string value, string lang, bool multiline = false)
        {
            int height = multiline ? 120 : 20;
            Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(400, height + 85) };
            TextBox textBox = new TextBox { Text = value, Multiline = multiline, AcceptsReturn = multiline, ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None, Bounds = new Rectangle(10, 30, 380, height) };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(230, height + 45, 75, 25) };
            Button cancelButton = new Button { Text = lang == "en" ? "Cancel" : "Annuleren", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(315, height + 45, 75, 25) };
            form.Controls.AddRange(new Control[] { new Label { Text = prompt, AutoSize = true, Location = new Point(10, 10) }, textBox, okButton, cancelButton });
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK) value = textBox.Text;
            form.Dispose();
            return result;
        }

        // Copies an image of the control; with check_for_exceptions a failure is shown in a message.
        public static void ControlCopyToClipboard(Control control, bool check_for_exceptions)
        {
            try
            {
                Bitmap bitmap = new Bitmap(control.Width, control.Height);
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                Clipboard.SetImage(bitmap);
            }
            catch (Exception e)
            {
                if (check_for_exceptions)
                    MessageBox.Show("Error: probleem bij kopieren naar klembord." + NL(2) + "Boodschap: " + e.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static void ChartCopyToClipboard(System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            ControlCopyToClipboard(chart, true);
        }
        #endregion

        #region DataGridView
        // Index of the row of the current cell, -1 when there is none.
        public static int DataGridViewCurrentRow(DataGridView dataGridView)
        {
            return dataGridView.CurrentCell == null ? -1 : dataGridView.CurrentCell.RowIndex;
        }

        // Makes the row current (first visible cell) and selects it; a row outside the grid (e.g. -99, not found) is ignored.
        public static void DataGridViewSetCurrentRow(DataGridView dataGridView, int row)
        {
            if (row < 0 || row >= dataGridView.RowCount) return;
            dataGridView.CurrentCell = dataGridView[dataGridView.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row];
            dataGridView.Rows[row].Selected = true;
        }

        // Index of the first row whose cell in the column shows value, -99 when there is none.
        public static int DataGridViewSearchRow(DataGridView dataGridView, int column, string value)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
                if (Convert.ToString(row.Cells[column].Value) == value) return row.Index;
            return -99;
        }

        // Moves a row of an unbound grid and keeps it current. With update_regelindex the first column, which holds the
        // rule index of the list behind the grid, keeps its value per position, so it follows the list after the same move.
        public static void DataGridViewMoveRow(DataGridView dataGridView, int from, int to, bool update_regelindex = false)
        {
            if (from < 0 || to < 0 || from >= dataGridView.RowCount || to >= dataGridView.RowCount) return;
            object[] regelindex = update_regelindex ? dataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray() : null;
            DataGridViewRow row = dataGridView.Rows[from];
            dataGridView.Rows.RemoveAt(from);
            dataGridView.Rows.Insert(to, row);
            if (update_regelindex)
                for (int i = 0; i < regelindex.Length; i++) dataGridView[0, i].Value = regelindex[i];
            DataGridViewSetCurrentRow(dataGridView, to);
        }

        // Sum of the numeric cells of the column.
        public static double DataGridViewCalculateSum(DataGridView dataGridView, string column)
        {
            double sum = 0, value;
            foreach (DataGridViewRow row in dataGridView.Rows)
                if (double.TryParse(Convert.ToString(row.Cells[column].Value), out value)) sum += value;
            return sum;
        }

        // Sizes the columns once to their widest cell, header included.
        public static void DataGridViewFitAllCells(DataGridView dataGridView)
        {
            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        // The visible columns as tab-separated text, header line first, e.g. for pasting into a spreadsheet.
        public static void DataGridViewCopyToClipboard(DataGridView dataGridView)
        {
            Clipboard.SetText(DataGridViewToText(dataGridView));
        }

        // Several grids in one text, each under its title when with_titles, separated by empty_lines empty lines.
        public static void DataGridViewCopyToClipboard(List<DataGridView> dataGridViews, List<string> titles, bool with_titles, int empty_lines)
        {
            string text = "";
            for (int i = 0; i < dataGridViews.Count; i++)
                text += (i > 0 ? NL(empty_lines) : "") + (with_titles ? titles[i] + NL() : "") + DataGridViewToText(dataGridViews[i]);
            Clipboard.SetText(text);
        }

        private static string DataGridViewToText(DataGridView dataGridView)
        {
            List<DataGridViewColumn> columns = dataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            StringBuilder text = new StringBuilder(string.Join("\t", columns.Select(c => c.HeaderText)) + NL());
            foreach (DataGridViewRow row in dataGridView.Rows)
                if (!row.IsNewRow) text.Append(string.Join("\t", columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue))) + NL());
            return text.ToString();
        }
        #endregion
    }
}
