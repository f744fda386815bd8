/*
 * Plans the sessions of one course. There are two tables: weekly pattern rows in tabKursyDni, each
 * with a weekday, lecturer and start and end minutes, and dated session rows in tabKursyDzien.
 * DodajUsunWeekDay and PoprawDzienDataGridView generate dated sessions from the pattern, starting
 * at the date in startdateTP. They add sessions until the summed Minut reaches the course length,
 * skipping days-off ranges from tabDniWolne. All loops walk the rows by moving bsDni.Position and
 * bsDzien.Position, so the grids' current rows move with them. The edit flag keeps handlers and
 * generators idle until Load has bound both tables. Saving writes both tables back through the
 * adapter objects kept from Load.
 */
namespace ObdaNor
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Windows.Forms;

  public class KursDniForm : Form
  {
    #region controls
    private IContainer components;
    private Button zapiszBtn;
    private Button anulujBtn;
    private ComboBox dniLektorComboBox;
    private Button dellDzienTBtn;
    private Button button1;
    private Button addDzienTBtn;
    private Label label3;
    private Label label2;
    private ComboBox dniComboBox;
    private DataGridView dgvDni;
    private Label label1;
    private Label label5;
    private Label label6;
    private Label label7;
    private DataGridView dzienDataGridView;
    private Button addDzienBtn;
    private Button delDzienBtn;
    private DateTimePicker startdateTP;
    private PictureBox pictureBox1;
    private Label label8;
    private DateTimePicker zajeciaDataTP;
    private PictureBox pictureBox2;
    private Label label10;
    private Label label13;
    private ComboBox dzienLektorComboBox;
    private Button dniWolneBtn;
    private DateTimePicker minutDataTP;
    private DateTimePicker dniEnddateTP;
    private DateTimePicker dniStartdateTP;
    private ErrorProvider errorProvider1;
    private BindingSource kursDniWolneBindingSource;
    private Button exportBtn;
    private ToolTip toolTip1;
    private PictureBox pictureBox3;
    private Button btnWyzeruj;
    #endregion

    #region class vars
    private DataTable tabKursyDni = new DataTable("KursDni");
    private BindingSource bsDni = new BindingSource();
    /// <summary>
    /// Opaque handle returned by CKursDni.FillDataTable; it must be handed back with the same table
    /// to UpdateDataTable on save.
    /// </summary>
    private object daKursyDni;
    private DataTable tabKursyDzien = new DataTable("KursDzien");
    private BindingSource bsDzien = new BindingSource();
    private object daKursyDzien;
    /// <summary>
    /// Days-off ranges with DataStart and DataEnd. Replaced in Load and again after the days-off
    /// dialog returns OK, and read by CzyDzienWolny.
    /// </summary>
    private DataTable tabDniWolne = new DataTable("KursDniWolne");
    #endregion

    private int m_kursID;
    /// <summary>
    /// Course length in 60-minute hours, so m_lpGodzin * 60 is the minute target used by both
    /// generators.
    /// </summary>
    private decimal m_lpGodzin;
    /// <summary>
    /// Starts true so events raised while Load binds the grids do nothing. Load sets it to false
    /// once both tables and the combo boxes are ready.
    /// </summary>
    private bool edit = true;

    public KursDniForm(int kursID, byte lpGodzin)
    {
      this.InitializeComponent();
      this.m_kursID = kursID;
      // With lesson hours of 45 minutes, lpGodzin 30 becomes 30 * 45 / 60 = 22.5 hours, which is a
      // 1350-minute target.
      int minutGodziny = 60;
      if (Settings.Zajecia.GodzLek)
        minutGodziny = 45;
      this.m_lpGodzin = (decimal)lpGodzin * minutGodziny / 60;
    }

    #region Load
    private void KursDniForm_Load(object sender, EventArgs e)
    {
      CLektorzy.FillComboBox(this.dniLektorComboBox);
      CLektorzy.FillComboBox(this.dzienLektorComboBox);
      this.tabDniWolne = CKursDniWolne.GetTable();
      // Unbound text columns. PoprawDniDataGridView fills them from the hidden Dni, MinutStart and
      // MinutEnd values.
      this.dgvDni.Columns.Add("dzienColumnDGV", "Dzien");
      this.dgvDni.Columns.Add("odColumnDGV", "Od");
      this.dgvDni.Columns.Add("doColumnDGV", "Do");

      this.daKursyDni = CKursDni.FillDataTable(this.tabKursyDni, this.m_kursID);
      this.bsDni.DataSource = this.tabKursyDni;
      this.dgvDni.DataSource = this.bsDni;
      this.daKursyDzien = CKursDzien.FillDataTable(this.tabKursyDzien, this.m_kursID);
      this.bsDzien.DataSource = this.tabKursyDzien;
      this.dzienDataGridView.DataSource = this.bsDzien;

      this.dzienDataGridView.Columns["KursDzienID"].Visible = false;
      this.dzienDataGridView.Columns["KursID"].Visible = false;
      this.dzienDataGridView.Columns["LektorID"].Visible = false;
      this.dzienDataGridView.Columns["SalaID"].Visible = false;
      this.dzienDataGridView.Columns["Minut"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

      // Items run from Sunday at 0, the same numbering as DayOfWeek, so the selected index is
      // stored directly as Dni and compared with (byte)DayOfWeek. Index 1 is Monday.
      this.dniComboBox.SelectedIndex = 1;
      this.edit = false;

      // Runs after edit is cleared so the first pattern row is loaded into the editors and the
      // text columns get filled.
      this.UzupelnijPoZaznaczeniuDniDataGridView();
      this.PoprawDniDataGridView();
    }

    private void PoprawDniDataGridView()
    {
      this.dgvDni.Columns["KursDniID"].Visible = false;
      this.dgvDni.Columns["KursID"].Visible = false;
      this.dgvDni.Columns["LektorID"].Visible = false;
      this.dgvDni.Columns["SalaID"].Visible = false;
      this.dgvDni.Columns["Dni"].Visible = false;
      this.dgvDni.Columns["MinutStart"].Visible = false;
      this.dgvDni.Columns["MinutEnd"].Visible = false;

      // While loading, only the hidden-column setup above runs.
      if (this.edit)
        return;

      int hour;
      int min;

      foreach (DataGridViewRow row in this.dgvDni.Rows)
      {
        if (row.DataBoundItem == null) // pod Mono siatka dokłada puste wiersze przy dodawaniu
          continue;
        row.Cells["dzienColumnDGV"].Value = weekDay.GetNazwe(Convert.ToByte(row.Cells["Dni"].Value));
        // MinutStart and MinutEnd are minutes after midnight stored as short, and the cast fails
        // for any other column type. 1050 becomes "17:30" and 545 becomes "9:05".
        hour = (short)row.Cells["MinutStart"].Value / 60;
        min = (short)row.Cells["MinutStart"].Value - hour * 60;
        row.Cells["odColumnDGV"].Value = String.Format("{0}:{1:00}", hour, min);
        hour = (short)row.Cells["MinutEnd"].Value / 60;
        min = (short)row.Cells["MinutEnd"].Value - hour * 60;
        row.Cells["doColumnDGV"].Value = String.Format("{0}:{1:00}", hour, min);
      }
    }
    #endregion

    #region dgv events
    private void dniDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
    }

    private void dniDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      this.PoprawDzienDataGridView(this.startdateTP.Value);
    }

    private void dniDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      if (this.edit)
        return;

      this.UzupelnijPoZaznaczeniuDniDataGridView();
    }

    /// <summary>
    /// Copies the current pattern row into the weekday, lecturer and time editors. A row whose
    /// LektorID is DBNull gives "" from ToString and is skipped. A MinutStart of 1050 sets
    /// dniStartdateTP to today at 17:30.
    /// </summary>
    private void UzupelnijPoZaznaczeniuDniDataGridView()
    {
      DataRowView dnRV = (DataRowView)this.bsDni.Current;

      if (dnRV != null && dnRV["LektorID"].ToString() != "")
      {
        this.dniComboBox.SelectedIndex = Convert.ToByte(dnRV["Dni"]);
        this.dniLektorComboBox.SelectedValue = (int)dnRV["LektorID"];
        DateTime now = DateTime.Today;
        int hour = (short)dnRV["MinutStart"] / 60;
        int min = (short)dnRV["MinutStart"] - hour * 60;
        this.dniStartdateTP.Value = new DateTime(now.Year, now.Month, now.Day, hour, min, 0);
        hour = (short)dnRV["MinutEnd"] / 60;
        min = (short)dnRV["MinutEnd"] - hour * 60;
        this.dniEnddateTP.Value = new DateTime(now.Year, now.Month, now.Day, hour, min, 0);
      }
    }
    #endregion

    #region last days
    /// <summary>
    /// Regenerates every session from the start day on. Earlier sessions are kept, and their
    /// minutes count toward the target. New sessions are then added week by week from the pattern
    /// until the target is reached.
    /// </summary>
    private void DodajUsunWeekDay(DateTime startDate)
    {
      if (this.edit || this.bsDni.Count == 0)
        return;

      int min = 0;
      int kursMin = Convert.ToInt32(this.m_lpGodzin * 60);
      DateTime dzienStart = startDate;

      // dodaje istniejace dni do wyliczenia ostatnich min
      int i;

      // Removing a row shifts the later rows down one, so i is stepped back to revisit the same
      // index.
      for (i = 0; i < this.bsDzien.Count; i++)
      {
        this.bsDzien.Position = i;
        DataRowView dzienRV = (DataRowView)this.bsDzien.Current;
        DateTime data = (DateTime)dzienRV["Data"];

        // Sessions before the start day are kept and counted, and those from the start day on
        // are dropped and regenerated from the weekday rows, whatever the picker's time of day.
        if (data < startDate.Date)
        {
          min += (short)dzienRV["Minut"];
        }
        else
        {
          this.bsDzien.Remove(dzienRV);
          i--;
        }
      }

      if (this.bsDni.Count == 0)
        return;

      byte startWeekDay = (byte)startDate.DayOfWeek;

      // Each pass covers one week. Example: start on Wednesday (3) with Monday and Thursday rows.
      // In week one Monday gives dif -2, which falls before the start and is skipped, and Thursday
      // is added at +1. The next pass adds 7 days, so Monday lands 5 days after the start. Within
      // a week, sessions are added in pattern-row order, not date order.
      while (min < kursMin)
      {
        for (int j = 0; j < this.bsDni.Count; j++)
        {
          this.bsDni.Position = j;
          DataRowView dniRV = (DataRowView)this.bsDni.Current;
          byte selectedWeekDay = Convert.ToByte(dniRV["Dni"]);

          int dif = selectedWeekDay - startWeekDay;
          DateTime data = dzienStart.AddDays(dif);

          // data keeps the picker's time of day, so on the start weekday itself dif 0 gives data
          // equal to startDate and the day is included.
          if (startDate <= data && !this.CzyDzienWolny(data))
          {
            DataRowView dzienRV = (DataRowView)this.bsDzien.AddNew();
            this.bsDzien.Position = this.bsDzien.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
            dzienRV["KursID"] = this.m_kursID;
            dzienRV["LektorID"] = (int)dniRV["LektorID"];
            dzienRV["SalaID"] = 1;
            // Session start is midnight of the chosen day plus MinutStart, e.g. 1050 gives 17:30.
            dzienRV["Data"] = new DateTime(data.Year, data.Month, data.Day, 0, 0, 0);
            dzienRV["Data"] = ((DateTime)dzienRV["Data"]).AddMinutes((short)dniRV["MinutStart"]);
            dzienRV["Minut"] = (short)dniRV["MinutEnd"] - (short)dniRV["MinutStart"];
            min += (short)dzienRV["Minut"];

            // The session keeps its full pattern length, and the message reports the surplus
            // minutes. break leaves only the inner loop, and the while test then ends generation
            // because min is no longer below kursMin.
            if (min > kursMin)
            {
              MessageBox.Show("Ostatnie zajęcia będą krótsze od ustalonych o " + (min - kursMin).ToString() + " minut.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              break;
            }

            if (min == kursMin)
              return;
          }
        }

        dzienStart = dzienStart.AddDays(7);
      }
    }

    /// <summary>
    /// Unlike DodajUsunWeekDay, this only removes sessions that now fall on days off and counts
    /// every other session, whatever its date. It then fills the shortfall from the start date,
    /// skipping slots that already hold a session at the same date and time. A session zeroed by
    /// Wyzeruj counts 0 minutes, so a replacement is appended.
    /// </summary>
    private void PoprawDzienDataGridView(DateTime startDate2)
    {
      // Time of day is dropped so that a session on the start day at any hour passes startDate <=
      // data.
      DateTime startDate = new DateTime(startDate2.Year, startDate2.Month, startDate2.Day, 0, 0, 0);

      if (this.edit || this.bsDni.Count == 0)
        return;
      int min = 0;
      int kursMin = Convert.ToInt32(this.m_lpGodzin * 60);
      DateTime dzienStart;
      byte startWeekDay;

      dzienStart = startDate;
      startWeekDay = (byte)startDate.DayOfWeek;

      // dodaje istniejace dni do wyliczenia ostatnich min
      for (int i = 0; i < this.bsDzien.Count; i++)
      {
        this.bsDzien.Position = i;
        DataRowView dzienRV = (DataRowView)this.bsDzien.Current;
        DateTime data = (DateTime)dzienRV["Data"];

        if (this.CzyDzienWolny(data))
        {
          this.bsDzien.Remove(dzienRV);
          i--;
        }
        else
        {
          min += (short)dzienRV["Minut"];
        }
      }

      while (min < kursMin)
      {
        for (int j = 0; j < this.bsDni.Count; j++)
        {
          this.bsDni.Position = j;
          DataRowView dniRV = (DataRowView)this.bsDni.Current;
          byte selectedWeekDay = Convert.ToByte(dniRV["Dni"]);

          int dif = selectedWeekDay - startWeekDay;
          DateTime data = dzienStart.AddDays(dif);
          // The candidate already carries the pattern start time, so CzyDzienIstnieje can match an
          // existing session exactly.
          data = data.AddMinutes((short)dniRV["MinutStart"]);

          if (startDate <= data && !this.CzyDzienWolny(data) && !this.CzyDzienIstnieje(data))
          {
            DataRowView dzienRV = (DataRowView)this.bsDzien.AddNew();
            this.bsDzien.Position = this.bsDzien.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
            dzienRV["KursID"] = this.m_kursID;
            dzienRV["LektorID"] = (int)dniRV["LektorID"];
            dzienRV["SalaID"] = 1;
            dzienRV["Data"] = data;
            dzienRV["Minut"] = (short)dniRV["MinutEnd"] - (short)dniRV["MinutStart"];
            min += (short)dzienRV["Minut"];

            if (min > kursMin)
            {
              MessageBox.Show("Ostatnie zajęcia będą krótsze od ustalonych ustalonych o " + (min - kursMin).ToString() + " minut.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              break;
            }

            if (min == kursMin)
              return;
          }
        }

        dzienStart = dzienStart.AddDays(7);
      }
    }

    /// <summary>
    /// True when addDate is strictly after some range's DataStart and strictly before DataEnd plus
    /// one day. The whole end day therefore counts as off, while a time exactly equal to DataStart
    /// does not.
    /// </summary>
    private bool CzyDzienWolny(DateTime addDate)
    {
      foreach (DataRow dniWolneRowH in this.tabDniWolne.Rows)
      {
        if ((DateTime)dniWolneRowH["DataStart"] < addDate && (DateTime)dniWolneRowH["DataEnd"] > addDate.AddDays(-1))
          return true;
      }

      return false;
    }

    /// <summary>
    /// Compares full date and time for equality. The caller's position is restored so its current
    /// row and grid selection stay where they were.
    /// </summary>
    private bool CzyDzienIstnieje(DateTime addDate)
    {
      int oldPosition = this.bsDzien.Position;

      for (int i = 0; i < this.bsDzien.Count; i++)
      {
        this.bsDzien.Position = i;
        DataRowView dzienRV = (DataRowView)this.bsDzien.Current;

        if ((DateTime)dzienRV["Data"] == addDate)
        {
          this.bsDzien.Position = oldPosition;
          return true;
        }
      }

      this.bsDzien.Position = oldPosition;

      return false;
    }
    #endregion

    #region day events
    /// <summary>
    /// Loads the selected session into the single-day editors. The end picker gets start plus
    /// Minut, e.g. 17:30 with 90 minutes shows 19:00.
    /// </summary>
    private void dzienDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      DataRowView dzRV = (DataRowView)this.bsDzien.Current;

      if (dzRV != null && dzRV["LektorID"].ToString() != "")
      {
        DateTime data = (DateTime)dzRV["Data"];
        this.zajeciaDataTP.Value = data;
        int hour = (short)dzRV["Minut"] / 60;
        int min = (short)dzRV["Minut"] - hour * 60;

        DateTime now = new DateTime(data.Year, data.Month, data.Day, data.Hour, data.Minute, 0);
        now = now.AddHours(hour);
        now = now.AddMinutes(min);
        this.minutDataTP.Value = now;
        this.dzienLektorComboBox.SelectedValue = (int)dzRV["LektorID"];
      }
    }
    #endregion

    #region buttons
    private void addDzienTBtn_Click(object sender, EventArgs e)
    {
      if (this.SprawdzDni() == true)
      {
        DataRowView drv = (DataRowView)this.bsDni.AddNew();
        this.bsDni.Position = this.bsDni.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
        drv["KursID"] = this.m_kursID;
        drv["LektorID"] = (int)this.dniLektorComboBox.SelectedValue;
        drv["SalaID"] = 1;
        drv["Dni"] = this.dniComboBox.SelectedIndex;
        // Minutes after midnight, e.g. 17:30 is stored as 1050.
        drv["MinutStart"] = this.dniStartdateTP.Value.Hour * 60 + this.dniStartdateTP.Value.Minute;
        drv["MinutEnd"] = this.dniEnddateTP.Value.Hour * 60 + this.dniEnddateTP.Value.Minute;
        // Commits the new row before the generator walks bsDni, so the new weekday is included.
        this.bsDni.EndEdit();
        this.PoprawDniDataGridView();
        this.DodajUsunWeekDay(this.startdateTP.Value);
      }
    }

    private void dellDzienTBtn_Click(object sender, EventArgs e)
    {
      if (this.bsDni.Count == 0)
        return;

      // Removing the row also raises the grid's RowsRemoved handler, which runs
      // PoprawDzienDataGridView before the full regeneration below.
      this.bsDni.RemoveCurrent();
      this.DodajUsunWeekDay(this.startdateTP.Value);
    }

    private void dniWolneBtn_Click(object sender, EventArgs e)
    {
      DniWolneForm dniWolneForm = new DniWolneForm();
      DialogResult res = dniWolneForm.ShowDialog();
      dniWolneForm.Dispose();

      if (res == DialogResult.OK)
      {
        this.tabDniWolne = CKursDniWolne.GetTable();
        // Sessions of this course that now fall on days off are removed in memory and made up at
        // the end. PoprawDniWolneWBazie then looks at other courses' rows in the database.
        this.PoprawDzienDataGridView(this.startdateTP.Value);
        this.PoprawDniWolneWBazie(this.m_kursID);
      }
    }

    private void addDzienBtn_Click(object sender, EventArgs e)
    {
      if (this.SprawdzDzien() == true)
      {
        DataRowView drv = (DataRowView)this.bsDzien.AddNew();
        this.bsDzien.Position = this.bsDzien.Count - 1; // pod Mono AddNew nie przechodzi na nowy wiersz
        drv["KursID"] = this.m_kursID;
        drv["LektorID"] = (int)this.dzienLektorComboBox.SelectedValue;
        drv["SalaID"] = 1;
        DateTime data = this.zajeciaDataTP.Value;
        DateTime minute = this.minutDataTP.Value;
        // End minus start gives the length. ValidateDzienGodziny has already moved the end picker
        // onto the start's calendar day, so only Hours and Minutes matter: 17:30 to 19:00 gives
        // 90. No regeneration follows, so the course total rises by this length.
        TimeSpan ts = minute - data;
        drv["Data"] = data;
        drv["Minut"] = ts.Hours * 60 + ts.Minutes;
        this.bsDzien.EndEdit();
      }
    }

    private void btnWyzeruj_Click(object sender, EventArgs e)
    {
      DataRowView drv = (DataRowView)this.bsDzien.Current;

      if (drv != null)
      {
        // The row stays in place with 0 minutes, so the regeneration appends one extra session
        // elsewhere instead of refilling this slot.
        drv["Minut"] = 0;
        MessageBox.Show("Plan zajęć zostanie ponownie przeliczony na podstawie ustalonych kryteriów");
        this.PoprawDzienDataGridView(this.startdateTP.Value);
        this.dzienDataGridView.Refresh();
      }
    }

    private void delDzienBtn_Click(object sender, EventArgs e)
    {
      DataRowView drv = (DataRowView)this.bsDzien.Current;

      if (drv != null)
      {
        MessageBox.Show("Podczas przeliczania planu zajęć usunięte teraz zajęcia mogą zostać przywrócone. Użyj klawisza \"Wyzeruj\" aby tego uniknąć. Plan zajęć zostanie ponownie przeliczony na podstawie ustalonych kryteriów");
        // After removal CzyDzienIstnieje no longer finds this slot. If it is on or after the start
        // date and matches a pattern row, the generator may add it back.
        this.bsDzien.RemoveCurrent();
        this.PoprawDzienDataGridView(this.startdateTP.Value);
      }
    }

    private void zapiszBtn_Click(object sender, EventArgs e)
    {
      // Validate commits the focused editor and EndEdit commits pending rows before both tables
      // are written through the handles kept from Load.
      this.Validate();
      this.bsDni.EndEdit();
      this.bsDzien.EndEdit();

      CKursDni.UpdateDataTable(this.tabKursyDni, this.daKursyDni);
      CKursDzien.UpdateDataTable(this.tabKursyDzien, this.daKursyDzien);
    }

    private void anulujBtn_Click(object sender, EventArgs e)
    {
    }
    #endregion

    #region Validate
    private bool SprawdzDni()
    {
      // Each check sets or clears its own error icon. The && stops at the first failure, so later
      // fields keep their previous icon state.
      if (this.ValidateDniTygodnia() && this.ValidateDniGodziny() && this.ValidateDniLektor())
        return true;

      return false;
    }

    private bool ValidateDniTygodnia()
    {
      if (this.dniComboBox.SelectedIndex > -1)
      {
        this.errorProvider1.SetError(this.dniComboBox, "");
        return true;
      }
      this.errorProvider1.SetError(this.dniComboBox, "Wybierz dień tygodnia, w który odbywać się będą zajęcia.");
      return false;
    }

    private bool ValidateDniGodziny()
    {
      DateTime odGodziny = this.dniStartdateTP.Value;
      DateTime doGodziny = this.dniEnddateTP.Value;
      TimeSpan ts = doGodziny - odGodziny;

      // Requires the end to be later than the start, e.g. 17:30 to 19:00 gives 1:30 and passes.
      // Equal or earlier times give zero or negative components and fail.
      if (ts.Minutes > 0 || ts.Hours > 0)
      {
        this.errorProvider1.SetError(this.dniStartdateTP, "");
        return true;
      }
      this.errorProvider1.SetError(this.dniStartdateTP, "Godzina rozpoczęcia zajęc musi być mniejsza od godziny zakończenia.");
      return false;
    }

    private bool ValidateDniLektor()
    {
      if (this.dniLektorComboBox.SelectedIndex > -1)
      {
        this.errorProvider1.SetError(this.dniLektorComboBox, "");
        return true;
      }
      this.errorProvider1.SetError(this.dniLektorComboBox, "Lektor musi być podany");
      return false;
    }

    private void dniComboBox_Validated(object sender, EventArgs e)
    {
    }

    private void dniStartdateTP_Validated(object sender, EventArgs e)
    {
      this.ValidateDniGodziny();
    }

    private void dniLektorComboBox_Validated(object sender, EventArgs e)
    {
      this.ValidateDniLektor();
    }
    #endregion

    #region VALIDATE
    private bool SprawdzDzien()
    {
      if (this.ValidateDzienGodziny() && this.ValidateDzienLektor())
        return true;

      return false;
    }

    private bool ValidateDzienGodziny()
    {
      DateTime nowedata = this.zajeciaDataTP.Value;
      // Seconds are stripped from the start, and the end picker is moved to the start's date,
      // keeping its own hour and minute. The difference is then a same-day length. Both picker
      // values change as a side effect.
      this.zajeciaDataTP.Value = new DateTime(nowedata.Year, nowedata.Month, nowedata.Day, nowedata.Hour, nowedata.Minute, 0);
      nowedata = this.zajeciaDataTP.Value;
      DateTime odGodziny = nowedata;
      DateTime doGodziny = this.minutDataTP.Value;
      this.minutDataTP.Value = new DateTime(nowedata.Year, nowedata.Month, nowedata.Day, doGodziny.Hour, doGodziny.Minute, 0);
      doGodziny = this.minutDataTP.Value;
      TimeSpan ts = doGodziny - odGodziny;

      if (ts.Minutes > 0 || ts.Hours > 0)
      {
        this.errorProvider1.SetError(this.zajeciaDataTP, "");
        return true;
      }
      this.errorProvider1.SetError(this.zajeciaDataTP, "Godzina rozpoczęcia zajęc musi być mniejsza od godziny zakończenia.");
      return false;
    }

    private bool ValidateDzienLektor()
    {
      if (this.dzienLektorComboBox.SelectedIndex > -1)
      {
        this.errorProvider1.SetError(this.dzienLektorComboBox, "");
        return true;
      }
      this.errorProvider1.SetError(this.dzienLektorComboBox, "Należy dodać najpierw do bazy Lektorów prowadzących zajęcia");
      return false;
    }

    private void zajeciaDataTP_Validated(object sender, EventArgs e)
    {
      this.ValidateDzienGodziny();
    }

    private void minutDataTP_Validated(object sender, EventArgs e)
    {
      this.ValidateDzienGodziny();
    }

    private void dzienLektorComboBox_Validated(object sender, EventArgs e)
    {
    }
    #endregion

    private void exportBtn_Click(object sender, EventArgs e)
    {
      string grupa = "Plan zajęć dla grupy " + this.m_kursID.ToString();
      ExportDataGridToExel.Drukuj(this.dzienDataGridView, grupa);
    }

    /// <summary>
    /// Reads every days-off range from the database and selects KursDzien rows of all courses dated
    /// inside the same window CzyDzienWolny uses. Each row whose KursID differs from rozneOdGrupaID
    /// is passed to UsunDodajDniWolneSQL, because this course's own rows are handled in memory.
    /// </summary>
    private void PoprawDniWolneWBazie(int rozneOdGrupaID)
    {
      CKWSQL.Command cmd = new CKWSQL.Command(@"SELECT [DataStart], [DataEnd] FROM [KursDniWolne]");
      DataTable dtFerie = DataBase.Basic.ExecuteDataTable(cmd);

      foreach (DataRow dniWolneRow in dtFerie.Rows)
      {
        cmd = new CKWSQL.Command("SELECT * FROM [KursDzien] WHERE @DataStart < [Data] AND @DataEnd > [Data]");
        cmd.AddParameter("@DataStart", SqlDbType.DateTime, (DateTime)dniWolneRow["DataStart"]);
        cmd.AddParameter("@DataEnd", SqlDbType.DateTime, ((DateTime)dniWolneRow["DataEnd"]).AddDays(1));
        DataTable kursDzienTable = DataBase.Basic.ExecuteDataTable(cmd);

        foreach (DataRow KursDzienRow in kursDzienTable.Rows)
        {
          if (rozneOdGrupaID != (int)KursDzienRow["KursID"])
            this.UsunDodajDniWolneSQL(KursDzienRow);
        }
      }
    }

    private void UsunDodajDniWolneSQL(DataRow KursDzienRow)
    {
    }

    private void pictureBox3_Click(object sender, EventArgs e)
    {
      // Reuses the StartForm instance to show the help page and brings it to the front.
      StartForm tmp = StartForm.Instance();
      tmp.Url = @"http://www.velvenia.example/programy/evnerix/plan_zajec.html";
      tmp.Show();
      tmp.Activate();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Besides layout, this gives zapiszBtn DialogResult OK and anulujBtn Cancel, so either button
    /// closes the form when it is shown modally. It also wires both pattern time pickers to the
    /// same validation handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.Label label4;
      System.Windows.Forms.Label label14;
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      this.zapiszBtn = new System.Windows.Forms.Button();
      this.anulujBtn = new System.Windows.Forms.Button();
      this.dniLektorComboBox = new System.Windows.Forms.ComboBox();
      this.dellDzienTBtn = new System.Windows.Forms.Button();
      this.button1 = new System.Windows.Forms.Button();
      this.addDzienTBtn = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.dniComboBox = new System.Windows.Forms.ComboBox();
      this.dgvDni = new System.Windows.Forms.DataGridView();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.dzienDataGridView = new System.Windows.Forms.DataGridView();
      this.addDzienBtn = new System.Windows.Forms.Button();
      this.delDzienBtn = new System.Windows.Forms.Button();
      this.startdateTP = new System.Windows.Forms.DateTimePicker();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label8 = new System.Windows.Forms.Label();
      this.zajeciaDataTP = new System.Windows.Forms.DateTimePicker();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.label10 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.dzienLektorComboBox = new System.Windows.Forms.ComboBox();
      this.dniWolneBtn = new System.Windows.Forms.Button();
      this.minutDataTP = new System.Windows.Forms.DateTimePicker();
      this.dniEnddateTP = new System.Windows.Forms.DateTimePicker();
      this.dniStartdateTP = new System.Windows.Forms.DateTimePicker();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.exportBtn = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.btnWyzeruj = new System.Windows.Forms.Button();
      this.kursDniWolneBindingSource = new System.Windows.Forms.BindingSource(this.components);
      label4 = new System.Windows.Forms.Label();
      label14 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDni)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dzienDataGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kursDniWolneBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(12, 127);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(136, 13);
      label4.TabIndex = 7;
      label4.Text = "Lektor prowadzący zajęcia:";
      // 
      // label14
      // 
      label14.AutoSize = true;
      label14.Location = new System.Drawing.Point(8, 319);
      label14.Name = "label14";
      label14.Size = new System.Drawing.Size(136, 13);
      label14.TabIndex = 23;
      label14.Text = "Lektor prowadzący zajęcia:";
      // 
      // zapiszBtn
      // 
      this.zapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.zapiszBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.zapiszBtn.Image = global::ObdaNor.Properties.Resources.button_ok;
      this.zapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.zapiszBtn.Location = new System.Drawing.Point(314, 413);
      this.zapiszBtn.Name = "zapiszBtn";
      this.zapiszBtn.Size = new System.Drawing.Size(75, 23);
      this.zapiszBtn.TabIndex = 30;
      this.zapiszBtn.Text = "&Zapisz";
      this.zapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.zapiszBtn.UseVisualStyleBackColor = true;
      this.zapiszBtn.Click += new System.EventHandler(this.zapiszBtn_Click);
      // 
      // anulujBtn
      // 
      this.anulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.anulujBtn.Image = global::ObdaNor.Properties.Resources.button_cancel;
      this.anulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.anulujBtn.Location = new System.Drawing.Point(395, 413);
      this.anulujBtn.Name = "anulujBtn";
      this.anulujBtn.Size = new System.Drawing.Size(75, 23);
      this.anulujBtn.TabIndex = 31;
      this.anulujBtn.Text = "&Anuluj";
      this.anulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.anulujBtn.UseVisualStyleBackColor = true;
      this.anulujBtn.Click += new System.EventHandler(this.anulujBtn_Click);
      // 
      // dniLektorComboBox
      // 
      this.dniLektorComboBox.DisplayMember = "LektorID";
      this.dniLektorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dniLektorComboBox.FormattingEnabled = true;
      this.dniLektorComboBox.Location = new System.Drawing.Point(15, 143);
      this.dniLektorComboBox.Name = "dniLektorComboBox";
      this.dniLektorComboBox.Size = new System.Drawing.Size(182, 21);
      this.dniLektorComboBox.TabIndex = 8;
      this.dniLektorComboBox.ValueMember = "LektorID";
      this.dniLektorComboBox.Validated += new System.EventHandler(this.dniLektorComboBox_Validated);
      // 
      // dellDzienTBtn
      // 
      this.dellDzienTBtn.Image = global::ObdaNor.Properties.Resources.del;
      this.dellDzienTBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dellDzienTBtn.Location = new System.Drawing.Point(203, 141);
      this.dellDzienTBtn.Name = "dellDzienTBtn";
      this.dellDzienTBtn.Size = new System.Drawing.Size(75, 23);
      this.dellDzienTBtn.TabIndex = 11;
      this.dellDzienTBtn.Text = "&Usuń";
      this.dellDzienTBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.dellDzienTBtn.UseVisualStyleBackColor = true;
      this.dellDzienTBtn.Click += new System.EventHandler(this.dellDzienTBtn_Click);
      // 
      // button1
      // 
      this.button1.Image = global::ObdaNor.Properties.Resources.edit;
      this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.button1.Location = new System.Drawing.Point(203, 101);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.TabIndex = 10;
      this.button1.Text = "&Edytuj";
      this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Visible = false;
      // 
      // addDzienTBtn
      // 
      this.addDzienTBtn.Image = global::ObdaNor.Properties.Resources.@add;
      this.addDzienTBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.addDzienTBtn.Location = new System.Drawing.Point(203, 65);
      this.addDzienTBtn.Name = "addDzienTBtn";
      this.addDzienTBtn.Size = new System.Drawing.Size(75, 23);
      this.addDzienTBtn.TabIndex = 9;
      this.addDzienTBtn.Text = "&Dodaj";
      this.addDzienTBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.addDzienTBtn.UseVisualStyleBackColor = true;
      this.addDzienTBtn.Click += new System.EventHandler(this.addDzienTBtn_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label3.Location = new System.Drawing.Point(105, 107);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(22, 13);
      this.label3.TabIndex = 5;
      this.label3.Text = "do:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label2.Location = new System.Drawing.Point(12, 107);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(24, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Od:";
      // 
      // dniComboBox
      // 
      this.dniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dniComboBox.FormattingEnabled = true;
      this.dniComboBox.Items.AddRange(new object[] {
            "Niedziela",
            "Poniedziałek",
            "Wtorek",
            "Środa",
            "Czwartek",
            "Piątek",
            "Sobota"});
      this.dniComboBox.Location = new System.Drawing.Point(15, 64);
      this.dniComboBox.Name = "dniComboBox";
      this.dniComboBox.Size = new System.Drawing.Size(182, 21);
      this.dniComboBox.TabIndex = 1;
      this.dniComboBox.Validated += new System.EventHandler(this.dniComboBox_Validated);
      // 
      // dgvDni
      // 
      this.dgvDni.AllowUserToAddRows = false;
      this.dgvDni.AllowUserToDeleteRows = false;
      this.dgvDni.AllowUserToResizeColumns = false;
      this.dgvDni.AllowUserToResizeRows = false;
      this.dgvDni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvDni.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvDni.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.dgvDni.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDni.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvDni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvDni.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgvDni.Location = new System.Drawing.Point(284, 25);
      this.dgvDni.MultiSelect = false;
      this.dgvDni.Name = "dgvDni";
      this.dgvDni.ReadOnly = true;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDni.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.dgvDni.RowHeadersVisible = false;
      this.dgvDni.RowHeadersWidth = 5;
      this.dgvDni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvDni.Size = new System.Drawing.Size(186, 138);
      this.dgvDni.TabIndex = 13;
      this.dgvDni.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dniDataGridView_RowsAdded);
      this.dgvDni.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dniDataGridView_RowsRemoved);
      this.dgvDni.SelectionChanged += new System.EventHandler(this.dniDataGridView_SelectionChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(281, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(204, 13);
      this.label1.TabIndex = 12;
      this.label1.Text = "Dni tygodnia, w których odbywją się kursy";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(12, 48);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(189, 13);
      this.label5.TabIndex = 0;
      this.label5.Text = "Dni tygodnia, w które odbywa się kurs:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(12, 88);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(76, 13);
      this.label6.TabIndex = 2;
      this.label6.Text = "Godziny zajęć:";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(281, 181);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(128, 13);
      this.label7.TabIndex = 28;
      this.label7.Text = "Plan zajęć na dany dzień:";
      // 
      // dzienDataGridView
      // 
      this.dzienDataGridView.AllowUserToAddRows = false;
      this.dzienDataGridView.AllowUserToDeleteRows = false;
      this.dzienDataGridView.AllowUserToResizeColumns = false;
      this.dzienDataGridView.AllowUserToResizeRows = false;
      this.dzienDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.dzienDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
      this.dzienDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.dzienDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dzienDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.dzienDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dzienDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
      this.dzienDataGridView.Location = new System.Drawing.Point(284, 197);
      this.dzienDataGridView.MultiSelect = false;
      this.dzienDataGridView.Name = "dzienDataGridView";
      this.dzienDataGridView.ReadOnly = true;
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dzienDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
      this.dzienDataGridView.RowHeadersVisible = false;
      this.dzienDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dzienDataGridView.Size = new System.Drawing.Size(186, 210);
      this.dzienDataGridView.TabIndex = 29;
      this.dzienDataGridView.SelectionChanged += new System.EventHandler(this.dzienDataGridView_SelectionChanged);
      // 
      // addDzienBtn
      // 
      this.addDzienBtn.Image = global::ObdaNor.Properties.Resources.@add;
      this.addDzienBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.addDzienBtn.Location = new System.Drawing.Point(203, 252);
      this.addDzienBtn.Name = "addDzienBtn";
      this.addDzienBtn.Size = new System.Drawing.Size(75, 23);
      this.addDzienBtn.TabIndex = 26;
      this.addDzienBtn.Text = "&Dodaj";
      this.addDzienBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip1.SetToolTip(this.addDzienBtn, "Dodaj pojedyńczy dzień do planu zajęć.\r\nW ten sposób jednak liczba zajęć i przez to liczba godzin\r\nkursu wzrośnie ponad ustaloną.");
      this.addDzienBtn.UseVisualStyleBackColor = true;
      this.addDzienBtn.Click += new System.EventHandler(this.addDzienBtn_Click);
      // 
      // delDzienBtn
      // 
      this.delDzienBtn.Image = global::ObdaNor.Properties.Resources.del;
      this.delDzienBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.delDzienBtn.Location = new System.Drawing.Point(203, 333);
      this.delDzienBtn.Name = "delDzienBtn";
      this.delDzienBtn.Size = new System.Drawing.Size(75, 23);
      this.delDzienBtn.TabIndex = 27;
      this.delDzienBtn.Text = "&Usuń";
      this.delDzienBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip1.SetToolTip(this.delDzienBtn, "Jeśli w zaznaczonym terminie zajęcia nie mogły (nie mogą) odbyć się. \r\nCzas tych zajęc zostanie ustawiony na 0 minut, a do listy zostaną dodane \r\nkolejne zajęcia w wolnym terminie. ");
      this.delDzienBtn.UseVisualStyleBackColor = true;
      this.delDzienBtn.Click += new System.EventHandler(this.delDzienBtn_Click);
      // 
      // startdateTP
      // 
      this.startdateTP.CustomFormat = "";
      this.startdateTP.Location = new System.Drawing.Point(15, 25);
      this.startdateTP.Name = "startdateTP";
      this.startdateTP.Size = new System.Drawing.Size(182, 20);
      this.startdateTP.TabIndex = 15;
      this.toolTip1.SetToolTip(this.startdateTP, "Od ustalonego w tym miejscu dnia, zostaną\r\ndodane zajęcia (do plany zajęć poniżej),\r\nna podstawie wprowadzonych planowanych\r\ndni tygodnia powyżej.");
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Black;
      this.pictureBox1.Location = new System.Drawing.Point(15, 173);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(455, 2);
      this.pictureBox1.TabIndex = 71;
      this.pictureBox1.TabStop = false;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(12, 9);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(258, 13);
      this.label8.TabIndex = 14;
      this.label8.Text = "Data rozpoczęcia dodawania i usuwania nowych dni.";
      // 
      // zajeciaDataTP
      // 
      this.zajeciaDataTP.CustomFormat = "  dd MMMM yyyy      HH:mm";
      this.zajeciaDataTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.zajeciaDataTP.Location = new System.Drawing.Point(11, 271);
      this.zajeciaDataTP.Name = "zajeciaDataTP";
      this.zajeciaDataTP.Size = new System.Drawing.Size(186, 20);
      this.zajeciaDataTP.TabIndex = 20;
      this.zajeciaDataTP.Validated += new System.EventHandler(this.zajeciaDataTP_Validated);
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackColor = System.Drawing.Color.Black;
      this.pictureBox2.Location = new System.Drawing.Point(15, 243);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(262, 2);
      this.pictureBox2.TabIndex = 71;
      this.pictureBox2.TabStop = false;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(12, 255);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(166, 13);
      this.label10.TabIndex = 19;
      this.label10.Text = "Data i godzina rozpoczęcia zajęć:";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(12, 298);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(109, 13);
      this.label13.TabIndex = 21;
      this.label13.Text = "Godziny końca zajęć:";
      // 
      // dzienLektorComboBox
      // 
      this.dzienLektorComboBox.DisplayMember = "LektorID";
      this.dzienLektorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dzienLektorComboBox.FormattingEnabled = true;
      this.dzienLektorComboBox.Location = new System.Drawing.Point(11, 335);
      this.dzienLektorComboBox.Name = "dzienLektorComboBox";
      this.dzienLektorComboBox.Size = new System.Drawing.Size(182, 21);
      this.dzienLektorComboBox.TabIndex = 24;
      this.dzienLektorComboBox.ValueMember = "LektorID";
      this.dzienLektorComboBox.Validated += new System.EventHandler(this.dzienLektorComboBox_Validated);
      // 
      // dniWolneBtn
      // 
      this.dniWolneBtn.Image = global::ObdaNor.Properties.Resources.edit;
      this.dniWolneBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dniWolneBtn.Location = new System.Drawing.Point(43, 197);
      this.dniWolneBtn.Name = "dniWolneBtn";
      this.dniWolneBtn.Size = new System.Drawing.Size(201, 23);
      this.dniWolneBtn.TabIndex = 18;
      this.dniWolneBtn.Text = "Zarządzaj dniamy wolnymi od zajęć";
      this.dniWolneBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip1.SetToolTip(this.dniWolneBtn, "Zarządzanie dniami wolnymi od zajęć.\r\nWprowadzone w tym miejscu daty będą\r\nopuszczane podczas dodawania nowych\r\ndni tygodnia, w którę planowane są zajęcia.");
      this.dniWolneBtn.UseVisualStyleBackColor = true;
      this.dniWolneBtn.Click += new System.EventHandler(this.dniWolneBtn_Click);
      // 
      // minutDataTP
      // 
      this.minutDataTP.CustomFormat = "   HH:mm";
      this.minutDataTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.minutDataTP.Location = new System.Drawing.Point(127, 294);
      this.minutDataTP.Name = "minutDataTP";
      this.minutDataTP.ShowUpDown = true;
      this.minutDataTP.Size = new System.Drawing.Size(70, 20);
      this.minutDataTP.TabIndex = 22;
      this.minutDataTP.Validated += new System.EventHandler(this.minutDataTP_Validated);
      // 
      // dniEnddateTP
      // 
      this.dniEnddateTP.CustomFormat = "   HH:mm";
      this.dniEnddateTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dniEnddateTP.Location = new System.Drawing.Point(127, 104);
      this.dniEnddateTP.Name = "dniEnddateTP";
      this.dniEnddateTP.ShowUpDown = true;
      this.dniEnddateTP.Size = new System.Drawing.Size(70, 20);
      this.dniEnddateTP.TabIndex = 6;
      this.dniEnddateTP.Validated += new System.EventHandler(this.dniStartdateTP_Validated);
      // 
      // dniStartdateTP
      // 
      this.dniStartdateTP.CustomFormat = "   HH:mm";
      this.dniStartdateTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dniStartdateTP.Location = new System.Drawing.Point(33, 104);
      this.dniStartdateTP.Name = "dniStartdateTP";
      this.dniStartdateTP.ShowUpDown = true;
      this.dniStartdateTP.Size = new System.Drawing.Size(70, 20);
      this.dniStartdateTP.TabIndex = 4;
      this.dniStartdateTP.Validated += new System.EventHandler(this.dniStartdateTP_Validated);
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // exportBtn
      // 
      this.exportBtn.Location = new System.Drawing.Point(11, 361);
      this.exportBtn.Name = "exportBtn";
      this.exportBtn.Size = new System.Drawing.Size(182, 23);
      this.exportBtn.TabIndex = 25;
      this.exportBtn.Text = "Exportuj plan zajęć do pliku Excel'a ";
      this.toolTip1.SetToolTip(this.exportBtn, "Exportuje cały plan zajęć widoczny obok,\r\ndo pliku .csv obsługiwany przez np.:\r\nMicrosoft Excel");
      this.exportBtn.UseVisualStyleBackColor = true;
      this.exportBtn.Click += new System.EventHandler(this.exportBtn_Click);
      // 
      // pictureBox3
      // 
      this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pictureBox3.Image = global::ObdaNor.Properties.Resources.help2;
      this.pictureBox3.InitialImage = null;
      this.pictureBox3.Location = new System.Drawing.Point(6, 413);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(30, 31);
      this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox3.TabIndex = 72;
      this.pictureBox3.TabStop = false;
      this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
      // 
      // btnWyzeruj
      // 
      this.btnWyzeruj.Image = global::ObdaNor.Properties.Resources.del;
      this.btnWyzeruj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnWyzeruj.Location = new System.Drawing.Point(203, 304);
      this.btnWyzeruj.Name = "btnWyzeruj";
      this.btnWyzeruj.Size = new System.Drawing.Size(75, 23);
      this.btnWyzeruj.TabIndex = 27;
      this.btnWyzeruj.Text = "&Wyzeruj";
      this.btnWyzeruj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnWyzeruj.UseVisualStyleBackColor = true;
      this.btnWyzeruj.Click += new System.EventHandler(this.btnWyzeruj_Click);
      // 
      // KursDniForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(483, 448);
      this.Controls.Add(this.pictureBox3);
      this.Controls.Add(this.exportBtn);
      this.Controls.Add(this.dniStartdateTP);
      this.Controls.Add(this.dniEnddateTP);
      this.Controls.Add(this.dniWolneBtn);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.minutDataTP);
      this.Controls.Add(this.zajeciaDataTP);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.pictureBox2);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.startdateTP);
      this.Controls.Add(this.dzienDataGridView);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.dzienLektorComboBox);
      this.Controls.Add(this.dniLektorComboBox);
      this.Controls.Add(this.btnWyzeruj);
      this.Controls.Add(this.delDzienBtn);
      this.Controls.Add(this.dellDzienTBtn);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.addDzienBtn);
      this.Controls.Add(this.addDzienTBtn);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.dniComboBox);
      this.Controls.Add(this.dgvDni);
      this.Controls.Add(label14);
      this.Controls.Add(label4);
      this.Controls.Add(this.zapiszBtn);
      this.Controls.Add(this.anulujBtn);
      this.MinimizeBox = false;
      this.Name = "KursDniForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Plan zajęć";
      this.Load += new System.EventHandler(this.KursDniForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgvDni)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dzienDataGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.kursDniWolneBindingSource)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
