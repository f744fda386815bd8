// Zastępnik (stand-in) kontrolki raportów Microsoft Report Viewer (Microsoft.Reporting.WinForms):
// zamiast renderowania .rdlc pokazuje i drukuje parametry raportu i wiersze źródeł danych jako zwykły tekst.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { Percent, PageWidth }

    public enum DisplayMode { Normal, PrintLayout }

    public class RenderingCompleteEventArgs : EventArgs { }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public class ReportViewer : UserControl
    {
        readonly LocalReport localReport = new LocalReport();
        // Like the real viewer, RenderingComplete comes later from the message loop, not from
        // inside RefreshReport: callers call RefreshReport again from their handlers.
        readonly System.Windows.Forms.Timer renderTimer = new System.Windows.Forms.Timer { Interval = 1 };

        public ReportViewer()
        {
            BackColor = SystemColors.Window;
            AutoScroll = true;
            ResizeRedraw = true;
            renderTimer.Tick += RenderTimer_Tick;
        }

        public LocalReport LocalReport { get { return localReport; } }
        public bool ShowToolBar { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;
        public ZoomMode ZoomMode { get; set; } = ZoomMode.Percent;

        public event RenderingCompleteEventHandler RenderingComplete;

        /// <summary>The text view has one layout, so the mode changes nothing.</summary>
        public void SetDisplayMode(DisplayMode mode) { }

        /// <summary>Draws the report as text on the control, then raises RenderingComplete.</summary>
        public void RefreshReport()
        {
            Text = localReport.Render();
            AutoScrollMinSize = TextRenderer.MeasureText(Text, Font) + new Size(16, 16);
            Invalidate();
            renderTimer.Stop();
            renderTimer.Start();
        }

        void RenderTimer_Tick(object sender, EventArgs e)
        {
            renderTimer.Stop();
            if (!IsDisposed && RenderingComplete != null)
                RenderingComplete(this, new RenderingCompleteEventArgs());
        }

        /// <summary>Shows the printer dialog and on OK prints the report's text; returns the dialog's result.</summary>
        public DialogResult PrintDialog()
        {
            string strona = Text.Length > 0 ? Text : localReport.Render();
            using (PrintDocument doc = new PrintDocument())
            using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
            {
                doc.DocumentName = "Raport";
                doc.PrintPage += (s, e) => e.Graphics.DrawString(strona, Font, Brushes.Black, e.MarginBounds);
                dialog.Document = doc;
                DialogResult wynik = dialog.ShowDialog();
                if (wynik == DialogResult.OK)
                    doc.Print();
                return wynik;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            using (Brush pedzel = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, pedzel, 4, 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                renderTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
