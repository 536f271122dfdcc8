using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The program's own database: every setting is a row of the Parameters table, found by
    /// section and key and held as text. The table is made the first time the file is opened.
    /// Forms keep their place per operator.
    /// </summary>
    public class DataBaseApp : DataBaseBase
    {
        public const string ParameterTable = "Parameters";

        /// <summary>
        /// A new file has no Parameters table, so the first open makes it and then opens it.
        /// </summary>
        public override bool Open(bool VersionCheck = false)
        {
            if (!base.Open(VersionCheck))
                return false;
            if (OpenTable(ParameterTable))
                return true;
            // Section and key hold at most 64 characters, so form, control and key names must fit;
            // the value has no such limit.
            return Execute("CREATE TABLE " + ParameterTable + " (Section TEXT(64), ParameterKey TEXT(64), ParameterValue MEMO)")
                && OpenTable(ParameterTable, "", true);
        }

        private bool Execute(string sql, params object[] values)
        {
            // Execute opens the database itself when no data set is loaded.
            if (DataSet == null && !Open())
                return false;
            try
            {
                OleCommand.CommandText = sql;
                // Parameters are cleared before and after, so no value of one statement reaches
                // the next.
                OleCommand.Parameters.Clear();
                foreach (object value in values)
                    OleCommand.Parameters.AddWithValue("?", value);
                OleCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // A failing statement is logged and reported as false; it never throws to the
                // caller.
                SyvoVio.Logger.I.WriteError("{0}: {1} {2}", MDBName, sql, ex.Message);
                return false;
            }
            finally
            {
                OleCommand.Parameters.Clear();
            }
        }

        /// <summary>
        /// Called only under lock(this), since the table is shared with the other members.
        /// </summary>
        private DataTable Parameters()
        {
            if (!OpenTable(ParameterTable))
                return null;
            return DataTable;
        }

        /// <summary>The stored text, or null when the key has none</summary>
        public string Find(string section, string key)
        {
            lock (this)
            {
                DataTable table = Parameters();
                if (table == null)
                    return null;
                // The comparison is case-sensitive and the first matching row wins.
                foreach (DataRow row in table.Rows)
                    if (Convert.ToString(row["Section"]) == section && Convert.ToString(row["ParameterKey"]) == key)
                        return Convert.ToString(row["ParameterValue"]);
                return null;
            }
        }

        public bool Contains(string section)
        {
            lock (this)
            {
                DataTable table = Parameters();
                if (table == null)
                    return false;
                foreach (DataRow row in table.Rows)
                    if (Convert.ToString(row["Section"]) == section)
                        return true;
                return false;
            }
        }

        private void Store(string section, string key, string text)
        {
            lock (this)
            {
                DataTable table = Parameters();
                if (table == null)
                    return;
                // Delete then insert keeps one row per section and key in the file, whether or not
                // the key was stored before.
                Execute("DELETE FROM " + ParameterTable + " WHERE Section = ? AND ParameterKey = ?", section, key);
                Execute("INSERT INTO " + ParameterTable + " (Section, ParameterKey, ParameterValue) VALUES (?, ?, ?)", section, key, text);
                // Select() returns a copy of the rows, so rows can be removed from the table while
                // looping.
                foreach (DataRow row in table.Select())
                    if (Convert.ToString(row["Section"]) == section && Convert.ToString(row["ParameterKey"]) == key)
                        table.Rows.Remove(row);
                table.Rows.Add(section, key, text);
                // The file already holds the row, so the cached table is marked unchanged.
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Round-trip and invariant culture make the text read back on any machine: 1.5 is stored
        /// as "1.5", never "1,5". Null is stored as "".
        /// </summary>
        public static string ToText(object value)
        {
            if (value == null) return "";
            if (value is DateTime) return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            if (value is DateTimeBase) return ((DateTimeBase)value).Default.ToString("o", CultureInfo.InvariantCulture);
            if (value is NumericBase) return ((NumericBase)value).DefaultText;
            if (value is Streng) return ((Streng)value).Default;
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        /// <summary>The text as a value of the type of current; current when it does not read</summary>
        public static object FromText(string text, Type type, object current)
        {
            try
            {
                if (type == typeof(string)) return text;
                // RoundtripKind keeps the kind written by "o", so a UTC time reads back as UTC.
                if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                if (type == typeof(DateAndTime)) return new DateAndTime(DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
                if (type == typeof(Date)) return new Date(DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
                // Case-sensitive here, unlike GetComboBoxValue.
                if (type.IsEnum) return Enum.Parse(type, text);
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            catch
            {
                return current;
            }
        }

        /// <summary>
        /// A missing key leaves value unchanged; a stored empty text is not missing and sets a
        /// string to "".
        /// </summary>
        public void LoadPara<T>(string section, string key, ref T value)
        {
            string text = Find(section, key);
            if (text != null)
                value = (T)FromText(text, typeof(T), value);
        }

        /// <summary>
        /// These values are changed in place, so no ref is needed.
        /// </summary>
        public void LoadPara(string section, string key, NumericBase value)
        {
            string text = Find(section, key);
            if (text != null)
                value.DefaultText = text;
        }

        public void LoadPara(string section, string key, Streng value)
        {
            string text = Find(section, key);
            if (text != null)
                value.Default = text;
        }

        public void SavePara(string section, string key, object value)
        {
            Store(section, key, ToText(value));
        }

        public bool LoadBool(string section, string key, bool value)
        {
            LoadPara(section, key, ref value);
            return value;
        }

        public string LoadString(string section, string key, string value)
        {
            LoadPara(section, key, ref value);
            return value;
        }

        public int LoadInt(string section, string key, int value)
        {
            LoadPara(section, key, ref value);
            return value;
        }

        /// <summary>
        /// Puts the form where the operator left it. A display (the program's main form) that
        /// would end up mostly off the screens is put back at 20,20.
        /// </summary>
        public void LoadForm(Form form, bool display = false)
        {
            // The keys are per operator: operator X stores "X_Left" and so on under the form's
            // name. Each one falls back to the form's current bound.
            string key = MainApplication.OperatorName + "_";
            int left = LoadInt(form.Name, key + "Left", form.Left);
            int top = LoadInt(form.Name, key + "Top", form.Top);
            int width = LoadInt(form.Name, key + "Width", form.Width);
            int height = LoadInt(form.Name, key + "Height", form.Height);
            // Without a manual start position the form would not open at the loaded place.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(left, top);
            // Only sizable forms take the stored size; fixed dialogs keep their own.
            if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                form.Size = new System.Drawing.Size(width, height);
            if (display && !Util.isFormHalfVisible(form))
                form.Location = new System.Drawing.Point(20, 20);
        }

        public void SaveForm(Form form)
        {
            // Minimized or maximized bounds are not saved, so the last normal place is kept.
            if (form.WindowState != FormWindowState.Normal)
                return;
            string key = MainApplication.OperatorName + "_";
            SavePara(form.Name, key + "Left", form.Left);
            SavePara(form.Name, key + "Top", form.Top);
            SavePara(form.Name, key + "Width", form.Width);
            SavePara(form.Name, key + "Height", form.Height);
        }

        public void LoadComboBoxItems(string section, ComboBox comboBox)
        {
            // A missing count loads nothing. Empty and duplicate items are skipped, and items
            // already listed stay.
            int count = LoadInt(section, "Count", 0);
            for (int i = 0; i < count; i++)
            {
                string item = LoadString(section, "Item" + i, "");
                if (item != "" && !comboBox.Items.Contains(item))
                    comboBox.Items.Add(item);
            }
        }

        public void SaveComboBoxItems(string section, ComboBox comboBox)
        {
            // A shorter list leaves older ItemN rows past the new count; they are not read.
            SavePara(section, "Count", comboBox.Items.Count);
            for (int i = 0; i < comboBox.Items.Count; i++)
                SavePara(section, "Item" + i, comboBox.Items[i].ToString());
        }

        /// <summary>Text boxes, combo boxes and check and radio buttons of the form keep their values</summary>
        public void LoadControlValues(Form form)
        {
            ControlValues(form.Name, form, false);
        }

        public void SaveControlValues(Form form)
        {
            ControlValues(form.Name, form, true);
        }

        /// <summary>
        /// Every value is keyed by control name under the form's section at any depth, so the names
        /// must be unique in the form. Only controls of none of the listed kinds are searched for
        /// children.
        /// </summary>
        private void ControlValues(string section, Control parent, bool save)
        {
            foreach (Control control in parent.Controls)
            {
                CheckBox check = control as CheckBox;
                RadioButton radio = control as RadioButton;
                if (control is TextBox || control is ComboBox)
                {
                    if (save) SavePara(section, control.Name, control.Text);
                    else control.Text = LoadString(section, control.Name, control.Text);
                }
                else if (check != null)
                {
                    if (save) SavePara(section, control.Name, check.Checked);
                    else check.Checked = LoadBool(section, control.Name, check.Checked);
                }
                else if (radio != null)
                {
                    if (save) SavePara(section, control.Name, radio.Checked);
                    else radio.Checked = LoadBool(section, control.Name, radio.Checked);
                }
                else
                    ControlValues(section, control, save);
            }
        }

        public void GetLocalizedForm(Control form, ToolTip toolTip = null)
        {
            App.DataBaseText.GetLocalizedForm(form, toolTip);
        }
    }
}
