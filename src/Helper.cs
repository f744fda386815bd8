/*
 * Static helpers for WinForms input boxes, plus a few scalar lookups over the Przydziel, Uczen and
 * Kurs tables. The input helpers come in pairs: a KeyPress handler accepts or rejects each key
 * against the current text, and a TextChanged handler rebuilds whatever text results. Both halves
 * share _znakUlamka, the current culture's decimal separator. In each pair, maxS is the total
 * digit count including maxE decimals, and the handler subtracts maxE to get the integer-part
 * limit. The Money4 variants switch from 7/2 to 9/4 when Settings.Faktury.ObliczanieCenyBrutto is
 * set.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;

namespace ObdaNor {
    internal class Helper {
        /// <summary>
        /// 0.ToString("F2") gives "0.00" or "0,00" under the current culture, so index 1 is the
        /// separator. The value is captured once at type initialization, and only the ZnakUlamka
        /// setter changes it afterwards.
        /// </summary>
        private static char _znakUlamka = 0.ToString("F2")[1];

        /// <summary>
        /// Under Mono a ContextMenuStrip, once shown, takes every keystroke until a mouse click
        /// (even after Hide), so a text box under a suggestion list could not be typed on. The
        /// capture is released; the list stays for the mouse. On .NET there is no such property.
        /// </summary>
        public static void ZwolnijKlawiature(ToolStrip lista) {
            // The property is non-public, so it is looked up by reflection with NonPublic |
            // Instance; a null result means nothing is set.
            System.Reflection.PropertyInfo p = typeof(ToolStrip).GetProperty("KeyboardActive", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (p != null)
                p.SetValue(lista, false, null);
            // Under Mono an empty list is shown as a blank strip that stays and takes the next
            // click; on .NET an empty list does not open.
            if (lista.Items.Count == 0)
                lista.Hide();
        }
        #region Funkcje Prywatne
        private int CountUczenKurs(int kursID) {
            CKWSQL.Command Command = new CKWSQL.Command("SELECT COUNT(*) FROM Przydziel WHERE KursID = @KursID");
            Command.AddParameter("@KursID", SqlDbType.Int, kursID);
            return (int)DataBase.Basic.ExecuteScalar(Command);
        }
        #endregion

        #region Funkcje Publiczne
        /// <summary>
        /// grupaID is bound to KursID. The scalar is cast straight to int, so the pair must match a
        /// Przydziel row.
        /// </summary>
        public static int GetPrzydzielID(int uczenID, int grupaID) {
            string sql = "SELECT PrzydzielID FROM Przydziel WHERE (UczenID = @UczenID AND KursID = @KursID)";
            CKWSQL.Command comm = new CKWSQL.Command(sql);
            comm.AddParameter("@UczenID", SqlDbType.Int, uczenID);
            comm.AddParameter("@KursID", SqlDbType.Int, grupaID);
            return (int)DataBase.Basic.ExecuteScalar(comm);
        }

        /// <summary>
        /// The first and last name are joined in SQL with one space, and the scalar's ToString is
        /// returned.
        /// </summary>
        public static string GetImieNazwisko(int przydzielID) {
            string sql = "SELECT     Uczen.Imie + ' ' + Uczen.Nazwisko FROM         Przydziel INNER JOIN                       Uczen ON Przydziel.UczenID = Uczen.UczenID WHERE     (Przydziel.PrzydzielID = @PrzydzielID)";
        
            CKWSQL.Command comm = new CKWSQL.Command(sql);
            comm.AddParameter("@PrzydzielID", SqlDbType.Int, przydzielID);
            return DataBase.Basic.ExecuteScalar(comm).ToString();
        }

        public static string GetAdresUcznia(int przydzielID) {
            string sql = "SELECT     Uczen.Adres FROM         Przydziel INNER JOIN                       Uczen ON Przydziel.UczenID = Uczen.UczenID WHERE     (Przydziel.PrzydzielID = @PrzydzielID)";

            CKWSQL.Command comm = new CKWSQL.Command(sql);
            comm.AddParameter("@PrzydzielID", SqlDbType.Int, przydzielID);
            return DataBase.Basic.ExecuteScalar(comm).ToString();
        }

        /// <summary>
        /// Returns how many Kurs rows use the level, so 0 means the level is unused. A null scalar
        /// also yields 0 instead of failing in Convert.
        /// </summary>
        public static int PoziomCzyUzywany(int PoziomID) {
            string sql = "SELECT Count(PoziomID) FROM Kurs WHERE PoziomID = @PoziomID";
            CKWSQL.Command comm = new CKWSQL.Command(sql);
            comm.AddParameter("@PoziomID", SqlDbType.Int, PoziomID);
            object liczba = DataBase.Basic.ExecuteScalar(comm);
            if (liczba != null) {
                return Convert.ToInt32(liczba);
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Same date at midnight. Unlike dt.Date, the result's Kind is always Unspecified because
        /// the constructor takes no kind.
        /// </summary>
        public static DateTime PoczatekDnia(DateTime dt) {
            return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
        }

        #region int TextBox
        /// <summary>
        /// Lets through only digits and Backspace. Char.IsDigit also accepts other Unicode decimal
        /// digits; pasted text bypasses this handler entirely.
        /// </summary>
        public static void IntTextBox_KeyPress(KeyPressEventArgs e) {
            e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// Setting this changes the separator used by every handler in this class, for both
        /// KeyPress and TextChanged.
        /// </summary>
        public static char ZnakUlamka {
            get { return Helper._znakUlamka; }
            set { Helper._znakUlamka = value; }
        }

        /// <summary>
        /// Text longer than maxS is cut to maxS characters and then stripped of non-digits. For
        /// example, with maxS 3 and minS 1, "12a45" becomes "12a", then "12". Shorter text is not
        /// filtered, and empty text becomes minS. Each Text assignment raises TextChanged again,
        /// which re-enters this method with the new text.
        /// </summary>
        public static void IntTextBox_TextChanged(object sender, int maxS, int minS) {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text == minS.ToString()) {
                return;
            }

            if (textBox.Text.Length > maxS) {
                textBox.Text = textBox.Text.Remove(maxS);
                string newText = "";
                for (int i = 0; i < textBox.Text.Length; i++) {
                    if (char.IsDigit(textBox.Text[i])) {
                        newText += textBox.Text[i];
                    }
                }
                if (textBox.Text != newText) {
                    // Text with no digits left (e.g. pasted letters) is taken as minS.
                    if (newText != "" && int.Parse(newText) > minS) {
                        textBox.Text = newText;
                    } else {
                        textBox.Text = minS.ToString();
                    }
                }
                // The text is all digits at this point, either unchanged digits or the value just
                // set, so int.Parse only has to raise values below minS.
                if (int.Parse(textBox.Text) < minS) {
                    textBox.Text = minS.ToString();
                    return;
                }
            }
            else if (textBox.Text == "") {
                textBox.Text = minS.ToString();
            }
        }
        #endregion

        #region Money TextBox
        // mask format 0,00
        public static void Money2TextBox_KeyPress(object sender, KeyPressEventArgs e){
            int maxS = 7;
            int maxE = 2;

            bool tekstZaznaczony = false;

            TextBox textBox = (TextBox)sender;
            // A fully selected text, which includes empty text, is remembered so SelectAll can
            // restore it after the reformatting below moves the selection.
            if (textBox.SelectionLength == textBox.Text.Length) {
                tekstZaznaczony = true;
            }

            // zamiast . na , 
            // Under Mono the assignment moves the caret to 0, and the TextChanged it raises keeps it
            // there, so the caret and selection are put back before the key is handled.
            int poczatek = textBox.SelectionStart, dlugosc = textBox.SelectionLength;
            // Parses with the current culture, so the box must already hold a number; the paired
            // TextChanged handler keeps it that way by replacing empty text with 0. Reformatting
            // to exactly maxE decimals, for example "12" to "12,00", gives the digit counting
            // below a fixed shape.
            textBox.Text = decimal.Parse(textBox.Text).ToString("F" + maxE.ToString());
            textBox.Select(poczatek, dlugosc);

            maxS = maxS - maxE;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != _znakUlamka) {
                e.Handled = true;
                return;
            }
            
            // kasowanie
            if (e.KeyChar == (char)Keys.Back) {
                try {
                    if (textBox.Text[textBox.SelectionStart - 1] == _znakUlamka) {
                        textBox.SelectionStart = textBox.SelectionStart - 1;
                    }
                    e.Handled = false;


                } catch {
                }
                e.Handled = false;
                return;
            }

            bool flagaUlambek = false;
            int liczbaCyfrSzU = 0;
            int liczbaCyfrU = 0;

            // liczbaCyfrSzU counts the characters before the first separator; liczbaCyfrU counts
            // the separator and everything after it. For "123,45" with the caret at 4 and 7 typed:
            // the counts reach 3 and 3, and 3 > maxE. The caret is not at the end, so the text is
            // cut to "123,4" with the caret put back at 4, and inserting 7 there gives "123,74".
            // With the caret at the end, the key is rejected.
            foreach (char znak in textBox.Text) {
                if (znak == _znakUlamka) {
                    flagaUlambek = true;
                }
                if (!flagaUlambek) {
                    liczbaCyfrSzU++;
                } else {
                    liczbaCyfrU++;
                    if (liczbaCyfrU > maxE && textBox.SelectionStart >= liczbaCyfrSzU + 1) {
                        if (textBox.SelectionStart == textBox.Text.Length) {
                            e.Handled = true;
                            return;
                        }
                        e.Handled = false;
                        int ss = textBox.SelectionStart;
            
                        try {    
                            // usuwa wstawiajac liczbe
                            textBox.Text = textBox.Text.Remove(liczbaCyfrSzU + maxE);
                        } catch {
                        }
                        textBox.SelectionStart = ss;
                        return;
                    }
                }
            }

            // sprawdza czy został wstawiony dla całości
            if (!flagaUlambek) {
                int selectionStart = textBox.SelectionStart;
                textBox.Text = textBox.Text + _znakUlamka + "00";
                textBox.SelectionStart = selectionStart;
            }
            
            // The separator key only jumps the caret just past the existing separator and is
            // swallowed, so a second separator is never inserted: in "12,00" with the caret at 1,
            // the caret moves to 3.
            if (e.KeyChar == _znakUlamka) {
                int index = textBox.Text.LastIndexOf(_znakUlamka);
                if (index != -1) {
                    textBox.SelectionStart = index + 1;
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
                return;
            }
            

            // A full integer part, 5 digits here, rejects keys typed inside it. The one exception
            // is exactly 5 digits with a selection, where the key replaces the selected text. So
            // in "12345,00" a key at caret 2 is dropped unless something is selected.
            if (liczbaCyfrSzU >= maxS && textBox.SelectionStart <= maxS) {  
                if (liczbaCyfrSzU == maxS && textBox.SelectionLength >= 1) {
                    e.Handled = false;
                } else {
                    e.Handled = true;
                    return;
                }
            }

            if (tekstZaznaczony) {
                textBox.SelectAll();
            }
        }
        

        public static void Money4TextBox_KeyPress(object sender, KeyPressEventArgs e) {
            // Same flow as Money2TextBox_KeyPress; with the setting on, 9/4 leaves 5 integer
            // digits and 4 decimals.
            int maxS = 7;
            int maxE = 2;

            if (Settings.Faktury.ObliczanieCenyBrutto) {
                maxS = 9;
                maxE = 4;
            }
            bool tekstZaznaczony = false;

            TextBox textBox = (TextBox)sender;
            if (textBox.SelectionLength == textBox.Text.Length) {
                tekstZaznaczony = true;
            }

            // zamiast . na , 
            // Under Mono the assignment moves the caret to 0, and the TextChanged it raises keeps it
            // there, so the caret and selection are put back before the key is handled.
            int poczatek = textBox.SelectionStart, dlugosc = textBox.SelectionLength;
            // With 4 decimals, "1,5" is reformatted to "1,5000" before counting.
            textBox.Text = decimal.Parse(textBox.Text).ToString("F" + maxE.ToString());
            textBox.Select(poczatek, dlugosc);

            maxS = maxS - maxE;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != _znakUlamka) {
                e.Handled = true;
                return;
            }
            
            // kasowanie
            if (e.KeyChar == (char)Keys.Back) {
                try {
                    if (textBox.Text[textBox.SelectionStart - 1] == _znakUlamka) {
                        textBox.SelectionStart = textBox.SelectionStart - 1;
                    }
                    e.Handled = false;


                } catch {
                }
                e.Handled = false;
                return;
            }

            bool flagaUlambek = false;
            int liczbaCyfrSzU = 0;
            int liczbaCyfrU = 0;

            foreach (char znak in textBox.Text) {
                if (znak == _znakUlamka) {
                    flagaUlambek = true;
                }
                if (!flagaUlambek) {
                    liczbaCyfrSzU++;
                } else {
                    liczbaCyfrU++;
                    // Because the separator is counted, with maxE 4 the count first exceeds 4 at
                    // the fourth decimal: "1,2345" reaches 5.
                    if (liczbaCyfrU > maxE && textBox.SelectionStart >= liczbaCyfrSzU + 1) {
                        if (textBox.SelectionStart == textBox.Text.Length) {
                            e.Handled = true;
                            return;
                        }
                        e.Handled = false;
                        int ss = textBox.SelectionStart;

                        try {
                            // usuwa wstawiajac liczbe
                            textBox.Text = textBox.Text.Remove(liczbaCyfrSzU + maxE);
                        } catch {
                        }
                        textBox.SelectionStart = ss;
                        return;
                    }
                }
            }

            // sprawdza czy został wstawiony dla całości
            if (!flagaUlambek) {
                int selectionStart = textBox.SelectionStart;
                textBox.Text = textBox.Text + _znakUlamka + "00";
                textBox.SelectionStart = selectionStart;
            }
            
            if (e.KeyChar == _znakUlamka) {
                int index = textBox.Text.LastIndexOf(_znakUlamka);
                if (index != -1) {
                    textBox.SelectionStart = index + 1;
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
                return;
            }
            

            if (liczbaCyfrSzU >= maxS && textBox.SelectionStart <= maxS) {  
                if (liczbaCyfrSzU == maxS && textBox.SelectionLength >= 1) {
                    e.Handled = false;

                } else {
                    e.Handled = true;
                    return;
                }
            }

            if (tekstZaznaczony) {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Rebuilds the text from its digits and first separator, then formats it to 2 decimals.
        /// tmp is 10^5 = 100000. Building stops at the first digit that brings the value to tmp or
        /// above, and that digit is kept, so "1234567" becomes "123456,00". Empty text or a lone
        /// separator becomes 0 in F2 with the first character selected, so the next key replaces
        /// it.
        /// </summary>
        public static void Money2TextBox_TextChanged(object sender) {
            int maxS = 7;
            int maxE = 2;
            TextBox textBox = (TextBox)sender;

            maxS = maxS - maxE;
            int tmp = 1;
            for (int i = 1; i <= maxS; i++) {
                tmp = tmp * 10;
            }

            if (textBox.Text == "" || textBox.Text == _znakUlamka.ToString()) {
                textBox.Text = 0.ToString("F2");
                textBox.SelectionStart = 0; ;
                textBox.SelectionLength = 1;
                return;
            }

            string s = "";
            int selectionStart = textBox.SelectionStart;
            int selectionLenth = 0;

            // czy pierwszy znak jest źle wpisany
            if (textBox.Text[0] == _znakUlamka) {
                s = "0";
                selectionStart = 0;
                selectionLenth = 1;
            }

            bool pierwszyUlamek = false;

            // Any later separators are dropped, so "1,2,3" becomes "1,23"; non-digit characters
            // are skipped.
            foreach (char znak in textBox.Text) {
                if (znak == _znakUlamka) {
                    if (!pierwszyUlamek) {
                        s += znak;
                    }
                    pierwszyUlamek = true;
                } else if (char.IsDigit(znak)) {
                    s += znak;
                    if (decimal.Parse(s) >= tmp) {
                        break;
                    }
                }
            }

            // format dla ceny
            string format = "{0:F" + maxE + "}";
            s = string.Format(format, decimal.Parse(s));

            // Text is assigned only when it differs. The assignment raises TextChanged again, and
            // that second pass finds the text equal, which ends the recursion.
            if (textBox.Text != s) {
                textBox.Text = s;
                try {
                    textBox.SelectionStart = selectionStart;
                    textBox.SelectionLength = selectionLenth;
                } catch {
                }
            }
        }

        /// <summary>
        /// Same as Money2TextBox_TextChanged; tmp is 10^5 with both 7/2 and 9/4, since each leaves
        /// 5 integer digits.
        /// </summary>
        public static void Money4TextBox_TextChanged(object sender) {
            int maxS = 7;
            int maxE = 2;
            if (Settings.Faktury.ObliczanieCenyBrutto) {
                maxS = 9;
                maxE = 4;
            }

            TextBox textBox = (TextBox)sender;

            maxS = maxS - maxE;
            int tmp = 1;
            for (int i = 1; i <= maxS; i++) {
                tmp = tmp * 10;
            }

            if (textBox.Text == "" || textBox.Text == _znakUlamka.ToString()) {
                textBox.Text = 0.ToString("F2");
                textBox.SelectionStart = 0; ;
                textBox.SelectionLength = 1;
                return;
            }

            string s = "";
            int selectionStart = textBox.SelectionStart;
            int selectionLenth = 0;

            // czy pierwszy znak jest źle wpisany
            if (textBox.Text[0] == _znakUlamka) {
                s = "0";
                selectionStart = 0;
                selectionLenth = 1;
            }

            bool pierwszyUlamek = false;

            foreach (char znak in textBox.Text) {
                if (znak == _znakUlamka) {
                    if (!pierwszyUlamek) {
                        s += znak;
                    }
                    pierwszyUlamek = true;
                } else if (char.IsDigit(znak)) {
                    s += znak;
                    if (decimal.Parse(s) >= tmp) {
                        break;
                    }
                }
            }

            // format dla ceny

            string format = "{0:F" + maxE.ToString () + "}";

            s = string.Format(format, decimal.Parse(s));

            if (textBox.Text != s) {
                textBox.Text = s;
                try {
                    textBox.SelectionStart = selectionStart;
                    textBox.SelectionLength = selectionLenth;
                } catch {
                }
            }
        }
        #endregion

        #region Numeric TextBox
        /// <summary>
        /// Same key rules as the money handlers, but with limits from the caller, no reformatting
        /// first, and no replace-selection exception. Any key inside a full integer part is
        /// rejected.
        /// </summary>
        public static void NumericTextBox_KeyPress(TextBox textBox, KeyPressEventArgs e, int maxS, int maxE) {
            maxS = maxS - maxE;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != _znakUlamka) {
                e.Handled = true;
                return;
            }

            // kasowanie
            if (e.KeyChar == (char)Keys.Back) {
                try {
                    if (textBox.Text[textBox.SelectionStart - 1] == _znakUlamka) {
                        textBox.SelectionStart = textBox.SelectionStart - 1;
                    }
                    e.Handled = false;
                } catch {
                }
                e.Handled = false;
                return;
            }

            bool flagaUlambek = false;
            int liczbaCyfrSzU = 0;
            int liczbaCyfrU = 0;

            foreach (char znak in textBox.Text) {
                if (znak == _znakUlamka) {
                    flagaUlambek = true;
                }
                if (!flagaUlambek) {
                    liczbaCyfrSzU++;
                }
                else {
                    liczbaCyfrU++;
                    if (liczbaCyfrU > maxE && textBox.SelectionStart >= liczbaCyfrSzU + 1) {
                        if (textBox.SelectionStart == textBox.Text.Length) {
                            e.Handled = true;
                            return;
                        }
                        e.Handled = false;
                        int ss = textBox.SelectionStart;

                        try {
                            // usuwa wstawiajac liczbe
                            textBox.Text = textBox.Text.Remove(liczbaCyfrSzU + maxE);
                        } catch {
                        }
                        textBox.SelectionStart = ss;
                        return;
                    }
                }
            }

            // sprawdza czy został wstawiony dla całości
            if (!flagaUlambek) {
                // The text was not reformatted first, so a text without a separator always gets
                // two zero decimals here, whatever maxE is.
                int selectionStart = textBox.SelectionStart;
                textBox.Text = textBox.Text + _znakUlamka + "00";
                textBox.SelectionStart = selectionStart;
            }

            if (e.KeyChar == _znakUlamka) {
                int index = textBox.Text.LastIndexOf(_znakUlamka);
                if (index != -1) {
                    textBox.SelectionStart = index + 1;
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
                return;
            }

            if (liczbaCyfrSzU >= maxS && textBox.SelectionStart <= maxS) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike the money handlers, the digit that reaches tmp is removed. With (9, 2),
        /// "123456789" grows to "12345678", which is at least 10000000, so it is cut back to
        /// "1234567" and shown as "1234567.00" or "1234567,00".
        /// </summary>
        public static void NumericTextBox_TextChanged(TextBox textBox, int maxS, int maxE) {
            maxS = maxS - maxE;
            int tmp = 1;
            // tmp = 10^maxS, the same limit as the key handler: with (9, 2) this is 10000000.
            for (int i = 1; i <= maxS; i++) {
                tmp = tmp * 10;
            }

            if (textBox.Text == "" || textBox.Text == _znakUlamka.ToString()) {
                textBox.Text = 0.ToString("F2");
                textBox.SelectionStart = 0; ;
                textBox.SelectionLength = 1;
                return;
            }

            string s = "";
            int selectionStart = textBox.SelectionStart;
            int selectionLenth = 0;

            if (textBox.Text[0] == _znakUlamka) {
                s = "0";
                selectionStart = 0;
                selectionLenth = 1;
            }

            bool pierwszyUlamek = false;

            foreach (char znak in textBox.Text) {
                if (znak == _znakUlamka) {
                    if (!pierwszyUlamek) {
                        s += znak;
                    }
                    pierwszyUlamek = true;
                }
                else if (char.IsDigit(znak)) {
                    s += znak;
                    if (decimal.Parse(s) >= tmp) {
                        s = s.Remove(s.Length - 1);
                        break;
                    }
                }
            }

            // format dla ceny
            string format = "{0:F" + maxE.ToString() + "}";
            s = string.Format(format, decimal.Parse(s));
            if (textBox.Text != s) {
                textBox.Text = s;
                try {
                    textBox.SelectionStart = selectionStart;
                    textBox.SelectionLength = selectionLenth;
                }
                catch {
                }
            }
        }
        #endregion

        #region String TextBox
        /// <summary>
        /// Cuts the text to maxS characters. The assignment raises TextChanged again, and the
        /// second call finds the length within bounds.
        /// </summary>
        public static void StringTextBox_TextChanged(TextBox textBox, int maxS) {
            if (textBox.Text.Length > maxS) {
                textBox.Text = textBox.Text.Remove(maxS);
            }
        }
        #endregion
    }
}
