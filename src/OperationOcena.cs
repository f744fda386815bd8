/*
 * Edits the list of grades. On load the rows are read into tabOcena through COcena.FillDataTable,
 * which also returns the object later handed back for saving, and are shown in the grid through
 * bsOcena with the OcenaID and Active columns hidden. The add, edit and remove buttons change only
 * the in-memory table; the save button writes all changes with COcena.UpdateDataTable and closes
 * with OK. Removing a grade marks it inactive and filters it out instead of deleting the row. When
 * saving fails, the table is reloaded and unsaved edits are lost.
 */
using System;
using System.Windows.Forms;
using ObdaNor.Properties;
using System.Data;
using System.Data.SqlClient;

namespace ObdaNor
{
    public partial class OperationOcena : Form
    {
        DataTable tabOcena = new DataTable("Ocena");
        BindingSource bsOcena = new BindingSource();
        /// <summary>
        /// Returned by each COcena.FillDataTable call and passed to the update calls together with
        /// tabOcena; it is replaced whenever the table is reloaded.
        /// </summary>
        object daOcena;

        public OperationOcena()
        {
            InitializeComponent();
        }

        private void ocenaBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Validate();
                this.bsOcena.EndEdit();
                DataBase.Basic.UpdateDataTable(tabOcena, daOcena);
            }
            catch
            {
                MessageBox.Show("Zmiany nie mogły zostały zapisane! \n Jest to spowodowane najprawdopodobniej tym, \n że próbujesz usunięta ocena już przydzielona uczynią. \n Zamiast usuwać sugerowane jest odznaczenie pola ‘Active’.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Reloading discards the failed edits, so the grid shows the stored rows again.
                daOcena = COcena.FillDataTable(tabOcena);
            }
        }

        /// <summary>
        /// Returns true when the user declines to save or the save succeeds, and false only when
        /// the update throws.
        /// </summary>
        private bool ZapisacZmiany()
        {
            if (MessageBox.Show("Zapisać dokonane zmiany?", "Zapisywanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    this.Validate();
                    this.bsOcena.EndEdit();
                    DataBase.Basic.UpdateDataTable(tabOcena, daOcena);
                    return true;
                }
                catch
                {
                    MessageBox.Show("Zmiany nie mogły zostały zapisane! \n Jest to spowodowane najprawdopodobniej tym, \n że próbujesz usunięta ocena już przydzielona uczynią. \n Zamiast usuwać sugerowane jest odznaczenie pola ‘Active’.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    daOcena = COcena.FillDataTable(tabOcena);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        private void OperationOcena_Load(object sender, EventArgs e)
        {
            daOcena = COcena.FillDataTable(tabOcena);
            this.bsOcena.DataSource = tabOcena;

            this.dgvOcena.DataSource = this.bsOcena;
            // The grid builds its columns from the table once its DataSource is set, so these
            // names must match columns returned by FillDataTable.
            this.dgvOcena.Columns["OcenaID"].Visible = false;
            this.dgvOcena.Columns["Active"].Visible = false;
        }

        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            DataRowView rowV = (DataRowView)bsOcena.Current;
            // If the Active column does not accept a bool, the integer 1 is stored instead;
            // usunBtn_Click uses the same pattern with false and 0.
            try
            {

                rowV["Active"] = true;
            }
            catch (Exception) 
            {
                rowV["Active"] = 1;
            }
        }

        private void dodajBtn_Click(object sender, EventArgs e)
        {
            // An empty name adds nothing.
            if(nazwaTextBox.Text.Length > 0 )
            {
                DataRowView rowV = (DataRowView)bsOcena.AddNew();
                bsOcena.Position = bsOcena.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
                rowV["Nazwa"] = nazwaTextBox.Text;
                rowV["Active"] = true;
            }
        }

        private void edytujBtn_Click(object sender, EventArgs e)
        {
            DataRowView rowV = (DataRowView)bsOcena.Current;
            if (rowV != null)
            {
                // The row is changed only when a name is typed; the Active flag is copied from the
                // check box as it stands.
                if (nazwaTextBox.Text.Length > 0)
                {
                    rowV["Nazwa"] = nazwaTextBox.Text;
                    rowV["Active"] = activeCheckBox.Checked;
                    bsOcena.EndEdit();
                    dgvOcena.Refresh();
                }
            }
        }

        private void usunBtn_Click(object sender, EventArgs e)
        {
            DataRowView rowV = (DataRowView)bsOcena.Current;
            if (rowV != null)
            {
                //wybór pokazuje tylko aktywne - tylko one maja byc usuniete (nie kasowane)
                try
                {
                    // The row is kept and only flagged inactive, so the update writes a change to
                    // Active rather than a delete.
                    rowV["Active"] = false;
                }
                catch (Exception) 
                {
                    rowV["Active"] = 0;
                }
                bsOcena.EndEdit();
                // From the first removal on, the binding source shows only active rows for the
                // rest of the dialog.
                bsOcena.Filter = "Active = 1";
                dgvOcena.Refresh();
            }
        }

        private void zastosujBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate and EndEdit first push any pending grid or row edit into tabOcena, so
                // the update includes it.
                this.Validate();
                this.bsOcena.EndEdit();

                COcena.UpdateDataTable(tabOcena, daOcena);

                //przekazuje wybór glównemu formowi
                DialogResult = DialogResult.OK;
                // DialogResult is set before Dispose so that OK is the result the dialog reports.
                this.Dispose();
            }
            catch
            {
                MessageBox.Show("Zmiany nie mogły zostały zapisane!\nNajprawdopodobniej została usunięta jakaś ocena, przydzielona już uczniowi.\nOdznacz ocenie, której już nie chcesz używać status pola ‘Active’.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                daOcena = COcena.FillDataTable(tabOcena);
            }
        }

        private void anulujBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void ocenaDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            DataRowView rowV = (DataRowView)bsOcena.Current;
            if (rowV != null)
            {
                // Rows with an empty name, such as the blank default grade the form's note asks
                // for, leave the text box and check box unchanged.
                if (rowV["Nazwa"].ToString() != "" && rowV["Active"] != null)
                {
                    nazwaTextBox.Text = rowV["Nazwa"].ToString();
                    activeCheckBox.Checked = Convert.ToBoolean(rowV["Active"]);
                }
            }
            else
            {
                // With no current row the fields reset to an empty name and a checked Active box.
                nazwaTextBox.Text = "";
                activeCheckBox.Checked = true;
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Opens the help page for grades in the shared StartForm window and brings it to the
            // front.
            StartForm sForm = StartForm.Instance();
            sForm.Url = @"http://www.help-site.example/programy/evnerix/oceny.html";
            sForm.Show();
            sForm.Activate();
        }
    }
}
