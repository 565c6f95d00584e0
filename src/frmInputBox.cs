using System.Collections.Generic;
using System.Windows.Forms;

namespace MulDevice
{
    /// <summary>
    /// Asks for the name of the logging table and the logging period in whole seconds.
    /// </summary>
    public partial class frmInputBox : Form
    {
        public frmInputBox(Dictionary<string, string> lstLanguage)
        {
            InitializeComponent();
            Text = lstLanguage["SaveData"];
            lblTableName.Text = lstLanguage["TableName"];
            lblSaveInterval.Text = lstLanguage["SaveInterval"];
            btnOK.Text = lstLanguage["OK"];
            btnCancel.Text = lstLanguage["Cancel"];
        }
    }
}
