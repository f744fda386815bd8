// Zastępnik (stand-in) biblioteki GalneFen.Tools producenta: drukuje formularz tak, jak wygląda na ekranie.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GalneFen.Tools
{
    public static class FormPrint
    {
        /// <summary>Prints an image of the form (DrawToBitmap) within the given margins, scaled down to fit.</summary>
        public static void Print(Form form, Margins margins)
        {
            using (Bitmap obraz = new Bitmap(form.Width, form.Height))
            using (PrintDocument doc = new PrintDocument())
            {
                form.DrawToBitmap(obraz, new Rectangle(0, 0, form.Width, form.Height));
                doc.DocumentName = form.Text;
                doc.DefaultPageSettings.Margins = margins;
                doc.DefaultPageSettings.Landscape = obraz.Width > obraz.Height;
                doc.PrintPage += (s, e) =>
                {
                    Rectangle pole = e.MarginBounds;
                    float skala = System.Math.Min(1f, System.Math.Min((float)pole.Width / obraz.Width, (float)pole.Height / obraz.Height));
                    e.Graphics.DrawImage(obraz, pole.X, pole.Y, obraz.Width * skala, obraz.Height * skala);
                };
                doc.Print();
            }
        }
    }
}
