/*
 * Loads one user row from the Users table into an object, and fills combo boxes with active users.
 * The constructor queries by ID with a parameter. The two static helpers bind Name as the display
 * text and UserID as the value. T reads localized strings from the class's resource set, and
 * FillComboBox uses it for its optional extra entry. GetDataTable preselects the ID in
 * UserLoginForm.UserID when that ID is non-zero.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace ObdaNor
{
    public class CUser
    {
        /// <summary>
        /// Odczyt parses these by name from the UserType column, so the stored text must match a
        /// member name exactly; otherwise Enum.Parse throws ArgumentException.
        /// </summary>
        public enum UserTypes
        {
            admin,      // dostep do wszystkiego
            recep,      // dostep do wszystkiego, poza sekretarka
            mrecep,     // dostep w minimalnym zakresie do recepcji
            portal      // dostep tylko i wylacznie do portalu
        }

        public int UserID;
        public string Name = "";
        public string UserName = "";
        public string Email = "";
        public string Password = "";
        public UserTypes UserType;
        public DateTime LastVisitDate = DateTime.Now;
        public bool Active = true;

        private static DataTable tabUser;
        private static DateTime dtUpdate = DateTime.Now;

        /// <summary>
        /// An ID of 0 skips the query, and the object keeps its defaults: empty strings, Active
        /// true, UserID 0 and LastVisitDate set to the construction time.
        /// </summary>
        public CUser(int userID)
        {
            if (userID != 0)
            {
                Odczyt(userID);
            }
        }
	
        private void Odczyt(int userID)
        {
            CKWSQL.Command Command = new CKWSQL.Command("SELECT * FROM Users WHERE UserID = @UserID");
            Command.AddParameter("@UserID", SqlDbType.Int, userID);
            DataTable dt = DataBase.Basic.ExecuteDataTable(Command);

            // Only a result of exactly one row fills the fields; any other count leaves every
            // default in place.
            if (dt.Rows.Count == 1)
            {
                UserID = (int)dt.Rows[0]["UserID"];
                Name = dt.Rows[0]["Name"].ToString();
                UserName = dt.Rows[0]["UserName"].ToString();
                Email = dt.Rows[0]["Email"].ToString();
                Password = dt.Rows[0]["Password"].ToString();
                // A DBNull LastVisitDate turns into empty text through ToString, so this check
                // keeps the construction-time default instead of failing the DateTime cast.
                if (dt.Rows[0]["LastVisitDate"].ToString() != "")
                {
                    LastVisitDate = (DateTime)dt.Rows[0]["LastVisitDate"];
                }
                UserType = (UserTypes)Enum.Parse(typeof(UserTypes), dt.Rows[0]["UserType"].ToString());
                Active = Convert.ToBoolean(dt.Rows[0]["Active"]);
            }
            else
            {
                MessageBox.Show("");
            }
        }


        public static int ActiveUserPoziom = 0;

        /// <summary>
        /// ResourceManager.GetString returns null for a name that is not in the resources, so
        /// callers can get null back.
        /// </summary>
        public static String T(String nazwa){
            return LocRM.GetString(nazwa);
        }

        /// <summary>
        /// The base name must match the embedded resources of this class, or lookups throw
        /// MissingManifestResourceException.
        /// </summary>
        static ResourceManager LocRM = new ResourceManager("ObdaNor.CUser", typeof(CUser).Assembly);

        /// <summary>
        /// Fills the given combo box rather than returning a table. If the logged-in ID is not
        /// among the active users, for example an inactive user 5, SelectedValue stays null and the
        /// fallback below selects the first row.
        /// </summary>
        public static void GetDataTable(ComboBox userComboBox)
        {
            CKWSQL.Command Command = new CKWSQL.Command("SELECT * FROM [Users] WHERE ([Active] = 1)");
            DataTable dt = DataBase.Basic.ExecuteDataTable(Command);
            BindingSource bindingSource1 = new BindingSource();

            bindingSource1.DataSource = dt;
            userComboBox.DataSource = bindingSource1;
            userComboBox.DisplayMember = "Name";
            userComboBox.ValueMember = "UserID";

            if (UserLoginForm.UserID != 0)
            {
                userComboBox.SelectedValue = UserLoginForm.UserID;
            }
            if (userComboBox.SelectedValue == null && userComboBox.Items.Count >= 1)
            {
                userComboBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// With pierwszyPusty, a row (0, T("Wszyscy")) is appended. The name order comes from the
        /// SQL and not from the bound view, so this row appears after all the sorted users and is
        /// then selected through value 0. Without that option, SelectedIndex = 0 throws
        /// ArgumentOutOfRangeException when there are no active users.
        /// </summary>
        public static void FillComboBox(ComboBox cbUsers, bool pierwszyPusty)
        {
            DataTable UsersTable = DataBase.Basic.ExecuteDataTable("Select UserID, Name From [Users] WHERE [Active] = 1 ORDER BY [Name]");
            cbUsers.DataSource = UsersTable;

            if (pierwszyPusty)
            {
                UsersTable.Rows.Add(new Object[] { 0, CUser.T("Wszyscy") });
            }

            cbUsers.DisplayMember = "Name";
            cbUsers.ValueMember = "UserID";

            if (pierwszyPusty)
            {
                cbUsers.SelectedValue = 0;
            }
            else
            {
                cbUsers.SelectedIndex = 0;
            }
        }
    }
}
