using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TEMPerLive
{
    // The texts of every window in each language, kept in Language.txt beside the program: a line
    // "form<TAB>key<TAB>English<TAB>Chinese" a key, the column names in the first line and the
    // default language in the line "default<TAB>language".
    public static class LanguageConfig
    {
        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt"); }
        }

        public static string ReadDefaultLanguage()
        {
            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                if (line.StartsWith("default\t"))
                    return line.Split('\t')[1];
            }
            return "English";
        }

        public static void WriteDefaultLanguage(string language)
        {
            string[] lines = File.ReadAllLines(FilePath, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("default\t"))
                    lines[i] = "default\t" + language;
            }
            File.WriteAllLines(FilePath, lines, Encoding.UTF8);
        }

        // The texts of one window in one language, keyed by the lower-case key.
        public static Hashtable ReadResourceShowText(string formName, string language)
        {
            Hashtable texts = new Hashtable();
            string[] lines = File.ReadAllLines(FilePath, Encoding.UTF8);
            int column = Array.IndexOf(lines[0].Split('\t'), language);
            foreach (string line in lines)
            {
                string[] fields = line.Split('\t');
                if (fields[0] == formName && fields.Length > column)
                    texts[fields[1].ToLower()] = fields[column].Replace("\\n", "\n");
            }
            return texts;
        }

        // Sets the Text of each control of the window whose Name has a text.
        public static void getNames(Control form, string language)
        {
            setNames(form.Controls, ReadResourceShowText(form.Name, language));
        }

        private static void setNames(Control.ControlCollection controls, Hashtable texts)
        {
            foreach (Control control in controls)
            {
                if (texts.ContainsKey(control.Name.ToLower()))
                    control.Text = (string)texts[control.Name.ToLower()];
                setNames(control.Controls, texts);
            }
        }
    }
}
