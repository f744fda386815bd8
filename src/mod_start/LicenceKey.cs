using System.Collections.Generic;
using System.IO;

namespace ObdaNor.mod_start
{
    /// <summary>
    /// Sprawdzanie klucza licencji zapisanego przez rejestrację (tabela [Key], wiersz 0).
    /// </summary>
    public static class LicenceKey
    {
        /// <summary>
        /// True tylko wtedy, gdy zapisany klucz odpowiada temu komputerowi.
        /// </summary>
        public static bool SprLicence(bool komunikat)
        {
            object klucz = DataBase.Basic.ExecuteScalar("SELECT [Key] FROM [Key] WHERE [KeyID] = 0");
            return klucz != null && klucz.ToString() == KMail.LicenceKey.Hash("EvneRix12" + string.Concat(GetCPUIdList()));
        }

        /// <summary>
        /// Identyfikatory procesorów tego komputera (producent, rodzina, model, wersja).
        /// </summary>
        public static string[] GetCPUIdList()
        {
            List<string> lista = new List<string>();
            if (File.Exists("/proc/cpuinfo"))
            {
                string id = "";
                foreach (string linia in File.ReadAllLines("/proc/cpuinfo"))
                {
                    string[] pola = linia.Split(new char[] { ':' }, 2);
                    string nazwa = pola[0].Trim();
                    if (nazwa == "vendor_id" || nazwa == "cpu family" || nazwa == "model" || nazwa == "stepping")
                        id += pola[1].Trim();
                    else if (linia.Trim() == "" && id != "")
                    {
                        lista.Add(id);
                        id = "";
                    }
                }
                if (id != "") lista.Add(id);
            }
            return lista.ToArray();
        }
    }
}
