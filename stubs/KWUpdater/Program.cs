// Zastępnik programu KWUpdater.exe producenta: wysyła jedno zwykłe zapytanie pod podany adres
// serwera aktualizacji, podaje, co przyszło w odpowiedzi albo dlaczego się nie udało, i kończy
// pracę; niczego nie aktualizuje.
using System;
using System.Net;

namespace KWUpdater
{
    static class Program
    {
        static int Main(string[] args)
        {
            // args: adres serwera aktualizacji, nazwa programu, wersja programu
            string adres = args.Length > 0 ? args[0] : "";
            string wynik;
            try
            {
                HttpWebRequest zapytanie = (HttpWebRequest)WebRequest.Create(adres);
                zapytanie.Timeout = 15000;
                using (HttpWebResponse odpowiedz = (HttpWebResponse)zapytanie.GetResponse())
                    wynik = string.Format("odpowiedział: {0} {1}", (int)odpowiedz.StatusCode, odpowiedz.StatusDescription);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                HttpWebResponse odpowiedz = (HttpWebResponse)ex.Response;
                wynik = string.Format("odpowiedział: {0} {1}", (int)odpowiedz.StatusCode, odpowiedz.StatusDescription);
            }
            catch (Exception ex)
            {
                wynik = "jest nieosiągalny: " + ex.Message;
            }
            Console.WriteLine("KWUpdater: serwer aktualizacji {0} {1}; program {2} {3} nie został zaktualizowany.",
                adres, wynik, args.Length > 1 ? args[1] : "", args.Length > 2 ? args[2] : "");
            return 0;
        }
    }
}
