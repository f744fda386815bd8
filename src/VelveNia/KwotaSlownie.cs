/*
 * Spells a decimal złoty amount in Polish words, with the grosze as digits over 100. The public
 * overload cuts the integer part into a thousands group and the last one to three digits, and
 * passes each group as a char array to the private overload, which spells hundreds, tens and
 * units. A negative amount is spelled as its absolute value after "minus ".
 */
using System.Collections.Generic;

namespace VelveNia
{
    public class KwotaSlownie
    {
        /// <summary>
        /// Takes one to three digit characters, and more than three gives "Błąd". A zero digit adds
        /// no word, and the three parts are always joined with two spaces, so "5" gives "  pięć"
        /// and "012" gives "  dwanaście".
        /// </summary>
        static private string LSlownie(char[] setka)
        {
            string zSetka = "";
            string zDziesiatka = "";
            string zJednosc = "";
            string zWynik = "";
            char zCyfra = ' ';

            if (setka.Length > 3) { return "Błąd"; }

            if (setka.Length == 3)
            {
                zCyfra = setka[0];
                if (zCyfra == '1') { zSetka = "sto"; }
                else if (zCyfra == '2') { zSetka = "dwieście"; }
                else if (zCyfra == '3') { zSetka = "trzysta"; }
                else if (zCyfra == '4') { zSetka = "czterysta"; }
                else if (zCyfra == '5') { zSetka = "pięćset"; }
                else if (zCyfra == '6') { zSetka = "sześćset"; }
                else if (zCyfra == '7') { zSetka = "siedemset"; }
                else if (zCyfra == '8') { zSetka = "osiemset"; }
                else if (zCyfra == '9') { zSetka = "dziewięćset"; }
            }

            if (setka.Length >= 2)
            {
                if (setka.Length == 3)
                {
                    zCyfra = setka[1];
                }
                else if (setka.Length == 2)
                {
                    zCyfra = setka[0];
                }

                // A tens digit of 1 makes a teen word, which is stored in zJednosc so that the
                // units step below is skipped: "17" gives "siedemnaście", not "siedem".
                if (zCyfra == '1')
                {
                    if (setka.Length == 3)
                    {
                        zCyfra = setka[2];
                    }
                    else if (setka.Length == 2)
                    {
                        zCyfra = setka[1];
                    }

                    if (zCyfra == '0') { zJednosc = "dziesięć"; }
                    else if (zCyfra == '1') { zJednosc = "jedenaście"; }
                    else if (zCyfra == '2') { zJednosc = "dwanaście"; }
                    else if (zCyfra == '3') { zJednosc = "trzynaście"; }
                    else if (zCyfra == '4') { zJednosc = "czternaście"; }
                    else if (zCyfra == '5') { zJednosc = "piętnaście"; }
                    else if (zCyfra == '6') { zJednosc = "szesnaście"; }
                    else if (zCyfra == '7') { zJednosc = "siedemnaście"; }
                    else if (zCyfra == '8') { zJednosc = "osiemnaście"; }
                    else if (zCyfra == '9') { zJednosc = "dziewiętnaście"; }
                }
                else if (zCyfra == '2') { zDziesiatka = "dwadzieścia"; }
                else if (zCyfra == '3') { zDziesiatka = "trzydzieści"; }
                else if (zCyfra == '4') { zDziesiatka = "czterdzieści"; }
                else if (zCyfra == '5') { zDziesiatka = "pięćdziesiąt"; }
                else if (zCyfra == '6') { zDziesiatka = "sześćdziesiąt"; }
                else if (zCyfra == '7') { zDziesiatka = "siedemdziesiąt"; }
                else if (zCyfra == '8') { zDziesiatka = "osiemdziesiąt"; }
                else if (zCyfra == '9') { zDziesiatka = "dziewięćdziesiąt"; }
            }

            // The units digit is read at index 2, 1 or 0 according to the array's length, so it is
            // always the last character.
            if (setka.Length >= 1 && zJednosc == "")
            {
                if (setka.Length == 3)
                {
                    zCyfra = setka[2];
                }
                else if (setka.Length == 2)
                {
                    zCyfra = setka[1];
                }
                else if (setka.Length == 1)
                {
                    zCyfra = setka[0];
                }

                if (zCyfra == '1') { zJednosc = "jeden"; }
                else if (zCyfra == '2') { zJednosc = "dwa"; }
                else if (zCyfra == '3') { zJednosc = "trzy"; }
                else if (zCyfra == '4') { zJednosc = "cztery"; }
                else if (zCyfra == '5') { zJednosc = "pięć"; }
                else if (zCyfra == '6') { zJednosc = "sześć"; }
                else if (zCyfra == '7') { zJednosc = "siedem"; }
                else if (zCyfra == '8') { zJednosc = "osiem"; }
                else if (zCyfra == '9') { zJednosc = "dziewięć"; }
            }
            zWynik = string.Format("{0} {1} {2}", zSetka, zDziesiatka, zJednosc);

            return zWynik;
        }

        /// <summary>
        /// For 1234,56 the result is "  jeden tysiąc. dwieście trzydzieści cztery zł. 56/100".
        /// Amounts from 1,000,000 up give an empty string.
        /// </summary>
        static public string LSlownie(decimal kwota)
        {
            string zCel = "";
            string zKwota = "";
            char[] zSetka = new char[] { ' ', ' ', ' ' };

            // The recursion runs only once, since -kwota is positive: -5 gives "minus " followed
            // by the words for 5.
            if (kwota < 0) return "minus " + LSlownie(-kwota);
            // Keeps characters up to the current culture's decimal separator, so zKwota is the
            // integer part.
            foreach (char c in kwota.ToString().ToCharArray())
            {
                if (c == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0]) break;
                zKwota += c;
            }

            // The limit is tested on the whole amount, so 999999.99 still passes and its thousands
            // group has at most three digits.
            if (kwota >= 1000000)
            {
                return "";
            }
            else if (kwota >= 1000)
            {
                // All digits except the last three form the thousands group: "12345" gives "12",
                // read as "dwanaście". The word follows the count: 1 "tysiąc", 2-4 (not 12-14)
                // "tysiące", otherwise "tysięcy".
                zSetka = zKwota.Remove(zKwota.Length - 3).ToCharArray();
                zCel += LSlownie(zSetka);
                int zTysiace = int.Parse(new string(zSetka));
                if (zTysiace == 1) { zCel += " tysiąc. "; }
                else if (zTysiace % 10 >= 2 && zTysiace % 10 <= 4 && zTysiace % 100 / 10 != 1) { zCel += " tysiące. "; }
                else { zCel += " tysięcy. "; }
            }

            // cntDigits ends as the length of zKwota capped at 3, so "45" takes both digits and
            // "1234" takes "234".
            int cntDigits = 0;
            for (int i = 0; i < zKwota.Length; i++)
            {
                if (++cntDigits >= 3) break;
            }
            // For exactly 1000 the last group is "000", which spells as spaces only, so no word
            // comes before "zł.".
            zSetka = zKwota.ToCharArray(zKwota.Length - cntDigits, cntDigits);
            zCel += LSlownie(zSetka);
            // The fraction is the amount minus its integer part, times 100, cut down by the int
            // cast: 12.345 gives 34 and 3.5 gives 50.
            int zGr = (int)((kwota - decimal.Parse(zKwota)) * 100);
            zCel += " zł. " + zGr.ToString() + "/100";

            return zCel;
        }
    }
}
