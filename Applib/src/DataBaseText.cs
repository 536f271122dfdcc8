using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Translations of the texts the programs show (C:\Evredor\Elements\MDB\Text.mdb): the
    /// section is the language, the key the English text or "form.control". Where a text has no
    /// translation the English one is shown; in developer mode the English texts are collected.
    /// </summary>
    public class DataBaseText : DataBaseApp
    {
        /// <summary>
        /// App.BaseDirectory must be set before this is built; the path is fixed at construction.
        /// </summary>
        public DataBaseText()
        {
            MDBName = SyvoVio.Util.LocalPath(App.BaseDirectory + @"\MDB\Text.mdb");
        }

        public string LoadText(string key, string english)
        {
            // For English nothing is looked up. In developer mode each text not yet stored under
            // "English" is added, which collects the texts to translate.
            if (Command.UserLanguage == "English")
            {
                if (SyvoVio.Logger.I.DeveloperMode && Find("English", key) == null)
                    SavePara("English", key, english);
                return english;
            }
            string text = Find(Command.UserLanguage, key);
            // An empty translation counts as none.
            return string.IsNullOrEmpty(text) ? english : text;
        }

        public string GetLocalizedText(string english)
        {
            return LoadText(english, english);
        }

        public void GetLocalizedForm(Control form, ToolTip toolTip = null)
        {
            form.Text = LoadText(form.Name, form.Text);
            foreach (Control control in form.Controls)
                GetLocalizedControl(control, form.Name, toolTip);
        }

        public void GetLocalizedControl(Control control, string formName)
        {
            GetLocalizedControl(control, formName, null);
        }

        private void GetLocalizedControl(Control control, string formName, ToolTip toolTip)
        {
            // Nested controls also use the form's name, so the key is always "form.control".
            string key = formName + "." + control.Name;
            // The text of text and combo boxes is data, not a label, so it is left alone.
            if (!string.IsNullOrEmpty(control.Text) && !(control is TextBox) && !(control is ComboBox))
                control.Text = LoadText(key, control.Text);
            // A tool tip's key is "form.control.ToolTip".
            if (toolTip != null && !string.IsNullOrEmpty(toolTip.GetToolTip(control)))
                toolTip.SetToolTip(control, LoadText(key + ".ToolTip", toolTip.GetToolTip(control)));
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
                foreach (ToolStripItem item in strip.Items)
                    GetLocalizedItem(item, formName);
            foreach (Control child in control.Controls)
                GetLocalizedControl(child, formName, toolTip);
        }

        private void GetLocalizedItem(ToolStripItem item, string formName)
        {
            if (!string.IsNullOrEmpty(item.Text))
                item.Text = LoadText(formName + "." + item.Name, item.Text);
            ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
            if (dropDown != null)
                foreach (ToolStripItem child in dropDown.DropDownItems)
                    GetLocalizedItem(child, formName);
        }

        /// <summary>Selects the item named value (an enum name); a value not listed is shown as text</summary>
        public static void SetComboBoxValue(ComboBox comboBox, string value)
        {
            int index = comboBox.Items.IndexOf(value);
            if (index >= 0)
                comboBox.SelectedIndex = index;
            else
                comboBox.Text = value;
        }

        public static T GetComboBoxValue<T>(ComboBox comboBox)
        {
            // Case is ignored and spaces trimmed; a text that names no member of T throws
            // ArgumentException.
            return (T)System.Enum.Parse(typeof(T), comboBox.Text.Trim(), true);
        }
    }
}
