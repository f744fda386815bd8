/*
 * Reads and writes single key=value settings in an INI-style text file. Each call rereads the
 * whole file as UTF-8 and each write rewrites all of it, so nothing is cached between calls. A
 * missing file reads as empty and is created by the first write.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ObdaNor
{
    /// <summary>
    /// Plik ustawień w formacie INI ([Sekcja], klucz=wartość).
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Zwraca def, gdy klucza (albo pliku) nie ma.
        /// </summary>
        public string ReadValue(string section, string key, string def)
        {
            string sekcja = "";
            // The current section is tracked line by line, and the first matching key line in the
            // requested section wins. Lines are compared after trimming, so "Port = 5" does not
            // match key "Port".
            foreach (string linia in Linie())
            {
                string l = linia.Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    sekcja = l.Substring(1, l.Length - 2);
                else if (sekcja == section && l.StartsWith(key + "="))
                    return l.Substring(key.Length + 1);
            }
            return def;
        }

        public int ReadValue(string section, string key, int def)
        {
            int wartosc;
            // A missing key and a value that does not parse as an int both fall back to def.
            return int.TryParse(ReadValue(section, key, def.ToString()), out wartosc) ? wartosc : def;
        }

        public void WriteValue(string section, string key, string value)
        {
            List<string> linie = Linie();
            int poczatek = linie.FindIndex(l => l.Trim() == "[" + section + "]");
            if (poczatek == -1)
            {
                linie.Add("[" + section + "]");
                linie.Add(key + "=" + value);
            }
            else
            {
                int i = poczatek + 1;
                // The scan stops at the next section header. An absent key is therefore inserted
                // at the end of its own section, and an existing line is replaced in place.
                while (i < linie.Count && !linie[i].Trim().StartsWith("[") && !linie[i].Trim().StartsWith(key + "="))
                    i++;
                if (i < linie.Count && linie[i].Trim().StartsWith(key + "="))
                    linie[i] = key + "=" + value;
                else
                    linie.Insert(i, key + "=" + value);
            }
            File.WriteAllLines(path, linie.ToArray(), Encoding.UTF8);
        }

        public void WriteValue(string section, string key, int value)
        {
            WriteValue(section, key, value.ToString());
        }

        private List<string> Linie()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }
    }
}
