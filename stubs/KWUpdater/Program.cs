// Zastępnik programu KWUpdater.exe producenta: serwer aktualizacji jest tu nieosiągalny,
// więc program tylko o tym informuje i kończy pracę.
using System;

namespace KWUpdater
{
    static class Program
    {
        static int Main(string[] args)
        {
            // args: adres serwera aktualizacji, nazwa programu, wersja programu
            Console.WriteLine("KWUpdater: serwer aktualizacji {0} jest nieosiągalny; program {1} {2} nie został zaktualizowany.",
                args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : "", args.Length > 2 ? args[2] : "");
            return 0;
        }
    }
}
