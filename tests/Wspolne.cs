using System.Reflection;
using Xunit;

// Testy korzystają z jednej bazy i statycznych ustawień programu, więc idą po kolei.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvneRix.Tests
{
    static class Wspolne
    {
        /// <summary>
        /// Wywołuje prywatną obsługę zdarzenia formularza (np. kliknięcie przycisku) bez pokazywania go.
        /// </summary>
        public static void Klik(object form, string metoda)
        {
            form.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { null, System.EventArgs.Empty });
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obiekt);
        }
    }
}
