// Zastępnik (stand-in) kontrolki edytora RTF TextRuler (TextRuler.AdvancedTextEditorControl):
// RichTextBox z wczytaniem pliku .rtf, podmianą pól ($Nazwisko itp.) i wydrukiem tekstu przez PrintDocument.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TextRuler.AdvancedTextEditorControl
{
    public class AdvancedTextEditor : UserControl
    {
        readonly RichTextBox richTextBox = new RichTextBox { Dock = DockStyle.Fill };
        readonly Button drukujButton = new Button { Text = "Drukuj", Dock = DockStyle.Top };
        bool widocznyDrukuj = true;

        /// <summary>Placeholders; value[i] takes the place of text[i] when printing.</summary>
        public List<string> text = new List<string>();
        public List<string> value = new List<string>();

        public AdvancedTextEditor()
        {
            drukujButton.Click += (s, e) => Drukuj(true);
            Controls.Add(richTextBox);
            Controls.Add(drukujButton);
        }

        /// <summary>Shows or hides the editor's own print button.</summary>
        public bool VisibleTextEdytorPrint
        {
            get { return widocznyDrukuj; }
            set { widocznyDrukuj = value; drukujButton.Visible = value; }
        }

        /// <summary>Loads an .rtf file into the editor.</summary>
        public void Open(string path)
        {
            richTextBox.LoadFile(path, RichTextBoxStreamType.RichText);
        }

        /// <summary>
        /// Prints the document's text with each placeholder replaced by its value; the editor keeps
        /// the placeholders. With pokazOknoDrukowania the printer dialog comes first.
        /// </summary>
        public void Drukuj(bool pokazOknoDrukowania)
        {
            string tresc = richTextBox.Text;
            for (int i = 0; i < text.Count && i < value.Count; i++)
                tresc = tresc.Replace(text[i], value[i]);

            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrintPage += (s, e) => e.Graphics.DrawString(tresc, richTextBox.Font, Brushes.Black, e.MarginBounds);
                if (pokazOknoDrukowania)
                    using (PrintDialog dialog = new PrintDialog { Document = doc })
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return;
                doc.Print();
            }
        }
    }
}
