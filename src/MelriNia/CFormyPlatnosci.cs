/*
 * Reads, saves, deletes and lists rows of the FormyPlatnosci table through DataBase.Basic
 * commands, and binds them to a WinForms ComboBox. An instance holds one row's ID and Nazwa: the
 * constructor loads them when given a nonzero ID, and Zapis writes them back. The static methods
 * work on the whole table without an instance.
 */
using System.Windows.Forms;
using System.Data;

using CKWSQL;
namespace ObdaNor.MelriNia
{
  class CFormyPlatnosci
  {
    public int FormyPlatnosciID;
    public string Nazwa = "";

    public CFormyPlatnosci(int FormyPlatnosciID)
    {
      // An ID of 0 means a new record, so no query runs and Nazwa stays empty.
      if (FormyPlatnosciID != 0)
        Odczyt(FormyPlatnosciID);
    }

    private void Odczyt(int FormyPlatnosciID)
    {
      CKWSQL.Command myComm = new CKWSQL.Command("SELECT * FROM FormyPlatnosci WHERE FormyPlatnosciID = @FormyPlatnosciID");
      myComm.AddParameter("@FormyPlatnosciID", SqlDbType.Int, FormyPlatnosciID);
      DataTable dtTmp = DataBase.Basic.ExecuteDataTable(myComm);
      // If no row or more than one row comes back, the fields keep their current values and only a
      // message is shown.
      if (dtTmp.Rows.Count == 1)
      {
        this.FormyPlatnosciID = (int)dtTmp.Rows[0]["FormyPlatnosciID"];
        Nazwa = dtTmp.Rows[0]["Nazwa"].ToString();
      }
      else
        MessageBox.Show("Forma płatności nie została dodana");

    }

    public bool Zapis()
    {
      string myZapytanie = "";
      // A zero or negative ID inserts a new row; a positive ID updates the existing one. Both
      // parameters are added whichever statement is chosen.
      if (this.FormyPlatnosciID <= 0)
        myZapytanie = "Insert Into [FormyPlatnosci] ([Nazwa]) Values (@Nazwa);";
      else
        myZapytanie = "UPDATE [FormyPlatnosci] SET [Nazwa] = @Nazwa WHERE ([FormyPlatnosciID] = @FormyPlatnosciID)";

      CKWSQL.Command myComm = new CKWSQL.Command(myZapytanie);
      myComm.AddParameter("@FormyPlatnosciID", SqlDbType.Int, this.FormyPlatnosciID);
      myComm.AddParameter("@Nazwa", SqlDbType.NVarChar, this.Nazwa);

      if (DataBase.Basic.ExecuteNonQuery(myComm) == 1)
      {
        // Only an ID of exactly 0 reads back the new ID; a negative ID keeps its value after the
        // insert.
        if (this.FormyPlatnosciID == 0)
        {
          // The new ID is the largest ID among rows with this name. For example, if rows 3 and 7
          // are both named the same, 7 is read.
          myZapytanie = "SELECT MAX([FormyPlatnosciID]) FROM [FormyPlatnosci] WHERE (Nazwa = @Nazwa)";
          myComm = new CKWSQL.Command(myZapytanie);
          myComm.AddParameter("@Nazwa", SqlDbType.NVarChar, this.Nazwa);
          this.FormyPlatnosciID = int.Parse(DataBase.Basic.ExecuteScalar(myComm).ToString());
        }

        return true;
      }
      else
        return false;
    }

    public static bool Usun(int FormyPlatnosciID)
    {
      CKWSQL.Command myComm = new Command("DELETE FROM [FormyPlatnosci] WHERE (([FormyPlatnosciID] = @FormyPlatnosciID))");
      myComm.AddParameter("@FormyPlatnosciID", SqlDbType.Int, FormyPlatnosciID);
      // Returns true only when exactly one row was deleted.
      if (DataBase.Basic.ExecuteNonQuery(myComm) == 1)
        return true;
      else
        return false;
    }

    public static DataTable GetTable()
    {
      DataTable myDane = DataBase.Basic.ExecuteDataTable("SELECT * FROM FormyPlatnosci ORDER BY Nazwa");

      // The first returned column becomes the primary key, so callers can use Rows.Find on it.
      myDane.Columns[0].Unique = true;
      DataColumn[] PrimaryKeyColumns = new DataColumn[1];
      PrimaryKeyColumns[0] = myDane.Columns[0];
      myDane.PrimaryKey = PrimaryKeyColumns;
      return myDane;
    }

    public static void FillComboBox(ComboBox cbForma, bool pierwszyPusty)
    {
      DataTable myDane = DataBase.Basic.ExecuteDataTable("Select FormyPlatnosciID, Nazwa From [FormyPlatnosci] ORDER BY [Nazwa]");
      cbForma.DataSource = myDane;
      // The placeholder row has value 0 and is inserted at the top after binding, so SelectedValue
      // = 0 selects it.
      if (pierwszyPusty)
      {
        DataRow pusty = myDane.NewRow();
        pusty.ItemArray = new object[] { 0, "-- All --" };
        myDane.Rows.InsertAt(pusty, 0);
      }
      cbForma.DisplayMember = "Nazwa";
      cbForma.ValueMember = "FormyPlatnosciID";
      if (pierwszyPusty)
        cbForma.SelectedValue = 0;
      else
        cbForma.SelectedIndex = 0;
    }
  }
}
