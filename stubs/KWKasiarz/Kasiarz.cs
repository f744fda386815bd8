// Zastępnik (stand-in) biblioteki KWKasiarz (sterownik drukarki fiskalnej producenta):
// każdą transakcję (pozycje, płatność, sumę) dopisuje do pliku kasa.txt obok programu i odpowiada true.
using System;
using System.IO;
using System.Text;

namespace KWKasiarz
{
    public static class Kasiarz
    {
        static readonly DrukarkaFiskalna drukarka = new DrukarkaFiskalna();

        /// <summary>Opens the register; the text file is always there, so true.</summary>
        public static bool DrukarkaOpen(bool pokazKomunikaty)
        {
            return true;
        }

        public static DrukarkaFiskalna Drukarka { get { return drukarka; } }
    }

    public class DrukarkaFiskalna
    {
        StringBuilder transakcja;

        internal DrukarkaFiskalna() { }

        internal static string PlikKasy
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kasa.txt"); }
        }

        /// <summary>Starts a receipt; false while another one is still open (as a real register).</summary>
        public bool TransactionStart()
        {
            if (transakcja != null)
                return false;
            transakcja = new StringBuilder();
            transakcja.AppendLine("=== Paragon " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ===");
            return true;
        }

        public bool TransactionLine(byte lp, string nazwa, decimal ilosc, string jednostka, char ptu,
                                    decimal cena, decimal wartosc, decimal rabat)
        {
            if (transakcja == null)
                return false;
            transakcja.AppendFormat("{0}. {1}  {2} {3} x {4:F2} = {5:F2}  PTU {6}", lp, nazwa, ilosc, jednostka, cena, wartosc, ptu);
            if (rabat != 0)
                transakcja.AppendFormat("  rabat {0}%", rabat);
            transakcja.AppendLine();
            return true;
        }

        public bool TransactionFinish(decimal wplata, decimal suma)
        {
            return Zakoncz("Wpłata gotówką: " + wplata.ToString("F2"), suma);
        }

        public bool TransactionFinish(decimal wplata, decimal karta, decimal kredyt, decimal suma, string opis1, string opis2)
        {
            string platnosc = "Wpłata gotówką: " + wplata.ToString("F2") + Environment.NewLine
                            + ("Karta: " + karta.ToString("F2") + " " + opis1).TrimEnd() + Environment.NewLine
                            + ("Kredyt: " + kredyt.ToString("F2") + " " + opis2).TrimEnd();
            return Zakoncz(platnosc, suma);
        }

        public void TransactionCancel()
        {
            transakcja = null;
        }

        /// <summary>Opens the cash drawer; noted in the file.</summary>
        public void OtworzKase()
        {
            File.AppendAllText(PlikKasy, "=== Otwarcie szuflady " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ===" + Environment.NewLine, Encoding.UTF8);
        }

        bool Zakoncz(string platnosc, decimal suma)
        {
            if (transakcja == null)
                return false;
            transakcja.AppendLine(platnosc);
            transakcja.AppendLine("Suma: " + suma.ToString("F2"));
            File.AppendAllText(PlikKasy, transakcja.ToString() + Environment.NewLine, Encoding.UTF8);
            transakcja = null;
            return true;
        }
    }
}
