/*
 * Shows every row of a table the user names in a read-only grid, read through the main form's
 * OleDb connection. The constructor keeps the main form and takes its captions from
 * PublicClass.LanguageList. A Query click checks the name with the main form, fills a new
 * DataTable, binds it to grdData, and then closes the shared connection whatever happened.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MulDevice
{
    /// <summary>
    /// Shows the rows of a logging table that Save Data wrote, read through the main form's
    /// database connection.
    /// </summary>
    public partial class frmQueryData : Form
    {
        private MulDeviceForm FMainWindow;

        public frmQueryData(MulDeviceForm fm)
        {
            InitializeComponent();
            FMainWindow = fm;
            Text = PublicClass.LanguageList["DataQuery"];
            lblTableName.Text = PublicClass.LanguageList["TableName"];
            btnQuery.Text = PublicClass.LanguageList["Query"];
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string sTableName = edtTableName.Text.Trim();
            // A blank name is rejected before the main form is asked, so isTableExists is never
            // called with an empty string. Both cases show the same TableNotExists message.
            if (sTableName == "" || !FMainWindow.isTableExists(sTableName))
            {
                MessageBox.Show(PublicClass.LanguageList["TableNotExists"]);
                return;
            }
            try
            {
                DataTable dt = new DataTable();
                new OleDbDataAdapter("select * from " + sTableName, FMainWindow.FcnDatabaseLink).Fill(dt);
                grdData.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed here even if it was already open before the click, so
                // it is always left closed after a query.
                if (FMainWindow.FcnDatabaseLink.State == ConnectionState.Open)
                    FMainWindow.FcnDatabaseLink.Close();
            }
        }
    }
}
