/*
 * Holds one set of values as static fields behind get/set properties, so every part of the
 * application reads and writes the same copy until it is overwritten. The first seven values
 * describe a training (number, name, company and four dates), and the last seven describe one
 * trainee. Nothing here resets them. Until set, strings are null and dates are DateTime.MinValue.
 */
using System;
using System.Windows.Forms;


namespace ObdaNor
{
    class PodmienDane
    {
        private static string szkolenieNr; public static string SzkolenieNr { get { return szkolenieNr; } set { szkolenieNr = value; } }
        private static string nazwaSzkolenia; public static string NazwaSzkolenia { get { return nazwaSzkolenia; } set { nazwaSzkolenia = value; } }
        private static string firma; public static string Firma { get { return firma; } set { firma = value; } }
        private static DateTime dataS; public static DateTime DataS { get { return dataS; } set { dataS = value; } }
        private static DateTime dataE; public static DateTime DataE { get { return dataE; } set { dataE = value; } }
        private static DateTime dataWys; public static DateTime DataWys { get { return dataWys; } set { dataWys = value; } }
        private static DateTime dataKon; public static DateTime DataKon { get { return dataKon; } set { dataKon = value; } }

        /// <summary>
        /// The second group of seven values, about the trainee.
        /// </summary>
        private static string kursantNr; public static string KursantNr { get { return kursantNr; } set { kursantNr = value; } }
        private static string imie; public static string Imie { get { return imie; } set { imie = value; } }
        private static string nazwisko; public static string Nazwisko { get { return nazwisko; } set { nazwisko = value; } }
        private static string firmaKlienta; public static string FirmaKlienta { get { return firmaKlienta; } set { firmaKlienta = value; } }
        private static DateTime dataUr; public static DateTime DataUr { get { return dataUr; } set { dataUr = value; } }
        private static string miejsceUr; public static string MiejsceUr { get { return miejsceUr; } set { miejsceUr = value; } }
        private static string wojewodztwoUr; public static string WojewodztwoUr { get { return wojewodztwoUr; } set { wojewodztwoUr = value; } }
    }
}
