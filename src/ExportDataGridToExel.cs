using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
namespace ObdaNor
{
    class ExportDataGridToExel
    {
        public ExportDataGridToExel()
        {
        }
        /// <summary>
        /// Writes the title, a blank line, the quoted visible headers and then each row's quoted
        /// visible values, all tab-separated, and then opens the saved file where the system can.
        /// </summary>
        public static void Drukuj(DataGridView dataGridView,string tytul)
        {
           
            Stream myStream;
            
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "CSV (rozdzielony przecinkami) (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    Zapisz(dataGridView, tytul, myStream);
                    System.Diagnostics.Process m = new System.Diagnostics.Process();
                    // The file is started by name, so the shell opens it with the program
                    // associated with its extension. Where no such program can be started (under
                    // Mono), the file stays saved and the export ends there.
                    m.StartInfo.FileName = saveFileDialog1.FileNames[0];
                    try { m.Start(); } catch (System.ComponentModel.Win32Exception) { }
                }
            }
        }

        /// <summary>
        /// Writes the grid to the stream and closes it.
        /// </summary>
        public static void Zapisz(DataGridView dataGridView, string tytul, Stream myStream)
        {
                    // Code to write the stream goes here.
                  
                        StreamWriter outp = new StreamWriter(myStream, Encoding.Unicode);
                    outp.WriteLine(tytul);
                    outp.WriteLine("");
                    string sSeparator = "";
                    for (int item = 0; item < dataGridView.ColumnCount; item++)
                    {
                        // Hidden columns are skipped in both the header and the rows, so each
                        // value stays under its own header.
                        if (dataGridView.Columns[item].Visible)
                        {
                            sSeparator += "\"";
                            sSeparator += dataGridView.Columns[item].HeaderText;
                            // Every field, including the last one, is followed by a tab.
                            sSeparator += "\"\t";
                        }
                    }
                    outp.WriteLine(sSeparator);
                    for (int row = 0; row < dataGridView.RowCount; row++)
                    {
                        string dane = "";
                        for (int item = 0; item < dataGridView.ColumnCount; item++)
                        {
                            if (dataGridView.Columns[item].Visible)
                            {
                                dane += "\"";
                                // A null cell value becomes an empty string here, so the row still
                                // writes "" for that column. A quote inside the value is doubled, so
                                // the field ends at its own closing quote; tabs and line breaks stay
                                // inside the quoted field.
                                dane += Convert.ToString(dataGridView[item, row].Value).Replace("\"", "\"\"");
                                dane += "\"\t";
                            }
                        }
                        outp.WriteLine(dane);
                    }


                    // Closing the writer flushes the buffered text before the file is handed to
                    // another program.
                    outp.Close();

                    myStream.Close();
        }
    }
}
