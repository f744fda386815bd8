/*
 * Edits subjects (Przedmiot) and their levels (Poziom) in two linked grids. On load each table is
 * filled through CPrzedmiot or CPoziom, and the object they return is kept to be passed back to
 * their UpdateDataTable when saving. Whenever the current subject changes, the levels grid is
 * refiltered to show only that subject's active levels. Edits and deletions stay in the in-memory
 * tables until OK, which sends subjects first and then levels; a newly added subject, however, is
 * sent to UpdateDataTable as soon as its dialog returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ObdaNor
{
    public partial class OperationPrzedmiot : Form
    {
        private DataTable tabPoziom = new DataTable("Poziom");
        /// <summary>
        /// Returned by CPoziom.FillDataTable; this form never reads it and only hands it back to
        /// CPoziom.UpdateDataTable.
        /// </summary>
        private object daPoziom;
        private BindingSource bsPoziom = new BindingSource();
        private DataTable tabPrzedmiot = new DataTable("Przedmiot");
        private object daPrzedmiot;
        private BindingSource bsPrzedmiot = new BindingSource();
        public OperationPrzedmiot()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Both tables are filled and bound before RefreshPoziom runs, because the filter is read
        /// from bsPrzedmiot.Current.
        /// </summary>
        private void OperationPrzedmiot_Load(object sender, EventArgs e)
        {
            daPoziom = CPoziom.FillDataTable(this.tabPoziom);
            bsPoziom.DataSource = tabPoziom;
            daPrzedmiot = CPrzedmiot.FillDataTable(this.tabPrzedmiot);
            bsPrzedmiot.DataSource = tabPrzedmiot;
            RefreshPoziom();
            dgvPoziom.DataSource = bsPoziom;
            CPoziom.DataGridView(dgvPoziom);
            dgvPrzedmiot.DataSource = bsPrzedmiot;
            CPrzedmiot.DataGridView(dgvPrzedmiot);
        }

        /// <summary>
        /// For a current subject with PrzedmiotID 7 the filter becomes "PrzedmiotID = '7' AND
        /// Active = 1", sorted by Nazwa. With no current subject it matches only rows whose
        /// PrzedmiotID is 0, and the sort is left unchanged.
        /// </summary>
        private void RefreshPoziom()
        {
            DataRowView przedmiot = (DataRowView)bsPrzedmiot.Current;
            if (przedmiot != null)
            {
                bsPoziom.Filter = "PrzedmiotID = " + "'" + przedmiot["PrzedmiotID"].ToString() + "'" + " AND Active = 1";
                bsPoziom.Sort = "Nazwa";
            }
            else
            {
                bsPoziom.Filter = "PrzedmiotID = 0 AND Active = 1";
            }
            dgvPoziom.Refresh();
        }

        private void przedmiotDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.RefreshPoziom();
        }

        private void dodajBtn_Click(object sender, EventArgs e)
        {
            DataRowView przedmiot = (DataRowView)bsPrzedmiot.AddNew();
            bsPrzedmiot.Position = bsPrzedmiot.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
            // New subjects start active, so they pass the "Active = 1" filter set after a
            // deletion.
            przedmiot["Active"] = true;
            EditPrzedmiot dialog1 = new EditPrzedmiot(przedmiot);
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                this.Validate();
                this.bsPrzedmiot.EndEdit();
                // Only this path sends subjects to UpdateDataTable before the form's OK; an edit
                // from edytujBtn waits for zapiszBtn.
                CPrzedmiot.UpdateDataTable(this.tabPrzedmiot, daPrzedmiot);
            }
            else
                this.bsPrzedmiot.CancelEdit();
            this.dgvPrzedmiot.Refresh();
        }

        private void edytujBtn_Click(object sender, EventArgs e)
        {
            DataRowView przedmiot = (DataRowView)bsPrzedmiot.Current;
            EditPrzedmiot dialog1 = new EditPrzedmiot(przedmiot);
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                this.Validate();
                this.bsPrzedmiot.EndEdit();
            }
            else
                this.bsPrzedmiot.CancelEdit();
            this.dgvPrzedmiot.Refresh();
        }

        /// <summary>
        /// Subjects are never removed, only marked inactive and then hidden by filtering the list
        /// to Active = 1, after which the levels grid follows the new current row.
        /// </summary>
        private void usunBtn_Click(object sender, EventArgs e)
        {
            DataRowView przedmiot = (DataRowView)bsPrzedmiot.Current;
            if (przedmiot == null)
                return;
            try // dla MySql BOOL to String
            {
                przedmiot["Active"] = "false";
            }
            catch (Exception)
            {
                // Runs only when the column rejects the string "false".
                przedmiot["Active"] = 0;
            }
            this.bsPrzedmiot.EndEdit();
            bsPrzedmiot.Filter = "Active = 1";
            dgvPrzedmiot.Refresh();
            this.RefreshPoziom();
        }

        private void dodajbtn2_Click(object sender, EventArgs e)
        {
            DataRowView przedmiot = (DataRowView)bsPrzedmiot.Current;
            // A level needs a subject; with none listed nothing is added.
            if (przedmiot == null)
                return;
            DataRowView poziom = (DataRowView)bsPoziom.AddNew();
            bsPoziom.Position = bsPoziom.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
            // Copying the subject's key keeps the new level inside the current levels filter, so
            // it stays visible while the dialog edits it.
            poziom["PrzedmiotID"] = przedmiot["PrzedmiotID"];
            poziom["Nazwa"] = "Nazwa poziomu";
            try // dla MySql BOOL to String
            {
                poziom["Active"] = true;
            }
            catch (Exception)
            {
                poziom["Active"] = 1;
            }
            AddPoziom dialog1 = new AddPoziom(poziom);
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                this.Validate();
                this.bsPoziom.EndEdit();
            }
            else
            {
                this.bsPoziom.CancelEdit();
            }
            this.dgvPoziom.Refresh();
        }

        private void edytujBtn2_Click(object sender, EventArgs e)
        {
            DataRowView poziom = (DataRowView)bsPoziom.Current;
            AddPoziom dialog1 = new AddPoziom(poziom);
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                this.Validate();
                this.bsPoziom.EndEdit();
            }
            else
                this.bsPoziom.CancelEdit();
            this.dgvPoziom.Refresh();
        }

        private void usunBtn2_Click(object sender, EventArgs e)
        {
            DataRowView poziom = (DataRowView)bsPoziom.Current;
            if (poziom == null)
                return;
            // A level for which Helper.PoziomCzyUzywany returns more than zero is only marked
            // inactive; otherwise its row is deleted from the table.
            if (Helper.PoziomCzyUzywany((int)poziom["PoziomID"]) > 0)
            {
                try // dla MySql BOOL to String
                {
                    poziom["Active"] = "false";
                }
                catch (Exception)
                {
                    poziom["Active"] = 0;
                }
                this.bsPoziom.EndEdit();
            }
            else
                this.bsPoziom.RemoveCurrent();
            // The refilter drops the level that was just marked inactive from view.
            this.RefreshPoziom();
        }

        /// <summary>
        /// The tables are not sent to any UpdateDataTable call, so unsaved edits are lost when the
        /// form is disposed.
        /// </summary>
        private void anulujBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        private void zapiszBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Subjects are sent before levels. If the level update throws, the subject update
                // has already been sent, and the warning below is still shown.
                this.Validate();
                this.bsPrzedmiot.EndEdit();
                CPrzedmiot.UpdateDataTable(this.tabPrzedmiot, daPrzedmiot);
                this.bsPoziom.EndEdit();
                CPoziom.UpdateDataTable(this.tabPoziom, daPoziom);
            }
            catch
            {
                // The window stays open, so the changes can be corrected or given up with Anuluj.
                MessageBox.Show("Zmiany nie zostały zapisane!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Dispose();
        }

        /// <summary>
        /// Swaps to the highlighted help image while the pointer is over it; MouseLeave swaps it
        /// back.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBox1.Image = Properties.Resources.help3;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = Properties.Resources.help2;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Reuses the single StartForm instance, points it at the program's web page and brings
            // it to the front.
            StartForm f = StartForm.Instance();
            f.Url = "http://www.vendor.example/programy/evnerix/index.html";
            f.Show();
            f.Activate();
        }
}
}
