// Zastępnik (stand-in) biblioteki GalneFen.Tools producenta: drukuje formularz tak, jak wygląda na ekranie.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GalneFen.Tools
{
    public static class FormPrint
    {
        /// <summary>Prints an image of the form's client area within the given margins, scaled down to fit.</summary>
        public static void Print(Form form, Margins margins)
        {
            using (Bitmap obraz = new Bitmap(Math.Max(1, form.ClientSize.Width), Math.Max(1, form.ClientSize.Height)))
            using (PrintDocument doc = new PrintDocument())
            {
                using (Graphics g = Graphics.FromImage(obraz))
                {
                    g.Clear(form.BackColor);
                    if (form.BackgroundImage != null)
                        g.DrawImage(form.BackgroundImage, 0, 0);
                }
                Point poczatek = form.PointToScreen(Point.Empty);
                RysujPotomne(form, obraz, poczatek);

                doc.DocumentName = form.Text;
                doc.DefaultPageSettings.Margins = margins;
                doc.DefaultPageSettings.Landscape = obraz.Width > obraz.Height;
                doc.PrintPage += (s, e) =>
                {
                    Rectangle pole = e.MarginBounds;
                    float skala = Math.Min(1f, Math.Min((float)pole.Width / obraz.Width, (float)pole.Height / obraz.Height));
                    e.Graphics.DrawImage(obraz, pole.X, pole.Y, obraz.Width * skala, obraz.Height * skala);
                };
                doc.Print();
            }
        }

        // DrawToBitmap under Mono leaves out a control's children, so each visible control is drawn
        // in turn (bottom of the z-order first) at its place relative to the form's client area.
        static void RysujPotomne(Control rodzic, Bitmap obraz, Point poczatek)
        {
            for (int i = rodzic.Controls.Count - 1; i >= 0; i--)
            {
                Control c = rodzic.Controls[i];
                if (!c.Visible)
                    continue;
                Point p = rodzic.PointToScreen(c.Location);
                c.DrawToBitmap(obraz, new Rectangle(p.X - poczatek.X, p.Y - poczatek.Y, c.Width, c.Height));
                RysujPotomne(c, obraz, poczatek);
            }
        }
    }
}
