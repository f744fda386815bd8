// Zastępnik (stand-in) biblioteki KWKasiarz (sterownik drukarki fiskalnej producenta):
// ustawienia kasy fiskalizującej paragony (DrukujParagon włączone, pozostałe wyłączone).
namespace KWKasiarz
{
    public static class Settings
    {
        public static class Option
        {
            public static bool DrukujParagon { get; set; } = true;
            public static bool DrukujFakture { get; set; }
            public static bool DrukujRachunek { get; set; }
            public static bool DrukPlatnosc { get; set; }
        }
    }
}
