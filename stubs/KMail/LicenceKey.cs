// Zastępnik biblioteki KMail producenta: skrót (hash) używany jako klucz licencji.
using System.Security.Cryptography;
using System.Text;

namespace KMail
{
    public static class LicenceKey
    {
        /// <summary>
        /// Skrót MD5 tekstu jako 32 znaki szesnastkowe (kolumna [Key] ma 32 znaki).
        /// </summary>
        public static string Hash(string tekst)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(tekst)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
