using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        /// <summary>
        /// Wykonuje akcję, która otwiera okna modalne (także MessageBox); każde nowe widoczne okno
        /// trafia raz do obsługi, która ma je zamknąć.
        /// </summary>
        public static void PrzyOknach(Action akcja, Action<Form> obsluga)
        {
            HashSet<Form> znane = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer zegar = new Timer())
            {
                zegar.Interval = 200;
                zegar.Tick += delegate
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                        if (okno.Visible && znane.Add(okno))
                            obsluga(okno);
                };
                zegar.Start();
                akcja();
            }
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obiekt);
        }
    }
}
