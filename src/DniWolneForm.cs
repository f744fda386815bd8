/*
 * Edits a table of date ranges in a grid. Load fills a DataTable through CKursDniWolne and binds
 * it to the grid via bsKursDniWolne. The add button checks the two pickers and appends a row. The
 * delete button removes the selected row. Zapisz passes the table and the object returned at load
 * back to CKursDniWolne.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObdaNor
{
    public partial class DniWolneForm : Form
    {
        public DniWolneForm()
        {
            InitializeComponent();
        }

        private void DniWolneForm_Load(object sender, EventArgs e)
        {
            tabKursDniWolne = new System.Data.DataTable();
            // The returned object is kept and handed to UpdateDataTable on save, so saving relies
            // on Load having run first.
            daKursDniWolne = CKursDniWolne.FillDataTable(tabKursDniWolne);
            bsKursDniWolne.DataSource = tabKursDniWolne;
            kursDniWolneDataGridView.DataSource = bsKursDniWolne;
            kursDniWolneDataGridView.Columns[0].Visible = false;
            kursDniWolneDataGridView.Columns["DataStart"].HeaderText = "Data rozp.";
            kursDniWolneDataGridView.Columns["DataEnd"].HeaderText = "Data koń.";
        }
        private void zapiszBtn_Click(object sender, EventArgs e)
        {
            // A negative result counts as failure, and the form then stays open with its edits
            // intact.
            if (CKursDniWolne.UpdateDataTable(tabKursDniWolne, daKursDniWolne) >= 0)
            {
                DialogResult = DialogResult.OK;
                Dispose();
            }
        }
        private void addDzienTBtn_Click(object sender, EventArgs e)

        {

            if(ValidateSprawdzDaty())

            { 

                DataRowView rowView = (DataRowView)bsKursDniWolne.AddNew();
                bsKursDniWolne.Position = bsKursDniWolne.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz

                        rowView["DataStart"] = dataStartDateTimePicker.Value;

                        rowView["DataEnd"] = dataEndDateTimePicker.Value;

                        // Commits the new row into tabKursDniWolne; it reaches storage only
                        // through UpdateDataTable.
                        bsKursDniWolne.EndEdit();

            }

        }

        private void dellDzienTBtn_Click(object sender, EventArgs e)
        {
            if (bsKursDniWolne.Count > 0)
            {
                bsKursDniWolne.RemoveCurrent();
            }
        }


        private bool ValidateSprawdzDaty()
        {

            DateTime date = dataStartDateTimePicker.Value;

            // Drops the time of day and writes it back to the picker. For example, start 5 May
            // 14:00 and end 5 May 09:00 both become 00:00, giving diff 0, which is accepted.
            dataStartDateTimePicker.Value = new DateTime(date.Year, date.Month, date.Day);

            DateTime dateStart = dataStartDateTimePicker.Value;

            date = dataEndDateTimePicker.Value;

            dataEndDateTimePicker.Value = new DateTime(date.Year, date.Month, date.Day);

            DateTime dateEnd = dataEndDateTimePicker.Value;

            long diff = (dateEnd - dateStart).Ticks;

            if (diff >= 0)

            {

                // The empty message clears any earlier error icon shown beside textBox1.
                errorProvider1.SetError(textBox1, "");

                return true;

            }

            else

            {

                errorProvider1.SetError(textBox1, "Data rozpoczęcia musi być mniejsza lub równa dacie zakończenia");

                return false;

            }

        }    
    }
}
