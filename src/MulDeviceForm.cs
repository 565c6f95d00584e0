/*
 * Hosts several instrument panels inside panMain and drives them as a group: one switch turns
 * every output on or off, parameter files save and restore setpoints, and a timer logs readings
 * into an Access database. The constructor stores the device list and locale separators in static
 * PublicClass members and prepares, but does not open, the OleDb link. When the form is shown, it
 * opens the device selection window. Every other handler walks PublicClass.DeviceControlList,
 * casting each entry's obj by its runtime type. Logging needs a fixed order: CreateTable asks for
 * a table and interval, StartDataSave opens the link and starts the timer, SaveDataThread inserts
 * rows on each tick, and StopDataSave disposes the timer and closes the link.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;

using DevComponents.DotNetBar;
using System.Globalization;
using System.Data;
using System.Data.OleDb;

using System.Xml;

namespace MulDevice
{
    public partial class MulDeviceForm : Form
    {

        #region "Language"
        /// <summary>
        /// Win32 call that copies one locale setting, chosen by LCType, into lpLCData, using at
        /// most cchData characters; the constructor uses it to read the user's list separator.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern int GetLocaleInfo(
            int Locale, int LCType, System.Text.StringBuilder lpLCData, int cchData);
        #endregion
        /// <summary>
        /// Access table that receives logged rows; it stays empty until CreateTable succeeds, and
        /// SaveDataThread writes nothing while it is empty.
        /// </summary>
        string FsTableName = "";
        /// <summary>
        /// Logging period in whole seconds, taken from the input dialog; StartDataSave multiplies
        /// it by 1000, so a value of 3 gives a timer period of 3000 ms.
        /// </summary>
        int FiSaveInterval = 1;
        #region "Init"
        /// <summary>
        /// Sets up the program-wide state in PublicClass before any handler runs; the database link
        /// is only created here, and it stays closed until a method opens it.
        /// </summary>
        public MulDeviceForm(List<IT9000InterfaceDll.CMulDeviceBaseInformation> lst)
        {
            InitializeComponent();
            // CloseForm later walks this same list and removes each device's panel.
            PublicClass.MulDeviceBaseInformationList = lst;//Save Base Information
            // A fresh list replaces any earlier one, so each new form starts with no panels
            // registered.
            PublicClass.DeviceControlList = new List<DeviceControlClass>();
            //The current define Decimal symbol
            PublicClass.DecimalPoint = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            //The current define CSV symbol
            StringBuilder sb = new StringBuilder(255);
            // Fills a 255-character buffer with the user's list separator; when the separator is
            // ";", the buffer holds ";" and FsCSV becomes ';'.
            GetLocaleInfo(
                0x0400, //LOCALE_USER_DEFAULT
                0x0000000C,//LOCALE_SCSVLISTSEPARATOR
                sb, 255);
            string s = sb.ToString();
            // Keeps just the first character, because FsCSV holds a single char.
            PublicClass.FsCSV = s[0];

            // If the database file exists, this leaves FcnDatabaseLink set but closed; otherwise
            // the field stays null and every database method returns early.
            LinkToAccessDatabase();
           
        }
        /// <summary>
        /// 读取对应语言的UI界面语言信息
        /// </summary>
        /// <param name="sXmlName"></param>
        /// <param name="sLanguage"></param>
        /// <returns></returns>
        private Dictionary<string, string> ReadUILanguage(string sXmlName, string sLanguage)
        {
            // A missing file gives null, which UpdateUILanguage treats as no translation, so the
            // button texts stay unchanged.
            if (File.Exists(sXmlName) == false)
                return null;
            Dictionary<string, string> dc = new Dictionary<string, string>();
            try
            {
                #region "使用XML"
                // Expected layout: Root, then MulDeviceForm, then Language elements with a Name
                // attribute, each holding Label elements with Name and Title attributes.
                XDocument xDoc = XDocument.Load(sXmlName);

                XElement Root = xDoc.Element("Root");
                XElement languagePattern = Root.Element("MulDeviceForm");
                IEnumerable<XNode> languages = languagePattern.Descendants("Language");
                foreach (XNode language in languages)
                {
                    // The first Language whose Name equals sLanguage wins; later ones with the
                    // same name are never read, because the method returns inside the loop.
                    if (language is XElement && ((XElement)language).Attribute("Name").Value == sLanguage)
                    {
                        IEnumerable<XNode> labels = ((XElement)language).Descendants("Label");
                        foreach (XNode s in labels)
                        {

                            if (s is XElement)
                            {
                                // A duplicate label Name makes Add throw, and a missing attribute
                                // throws on Value; both are caught below, so the result is null
                                // rather than a partial dictionary.
                                dc.Add(((XElement)s).Attribute("Name").Value, ((XElement)s).Attribute("Title").Value);//获取界面标签对应的实际的内容

                            }
                        }
                        return dc;

                    }
                }
                #endregion
            }
            catch { }
            // Reached when no Language element matches or when loading or parsing failed.
            return null;

        }
        /// <summary>
        /// 更换界面显示的语言
        /// </summary>
        /// <param name="sLanguage"></param>
        public void UpdateUILanguage(string sLanguage)
        {
            try
            {
                // The file is looked up in the Config folder under the executable's folder.
                string sXmlFile = Application.StartupPath + "\\Config\\Language.xml";
                if (!System.IO.File.Exists(sXmlFile))
                {
                    MessageBox.Show("Language.xml isn't Exists!");
                    return;
                }
                // The same dictionary supplies message texts and the Save Data toggle text
                // elsewhere in this form, so it has to be loaded before logging is used.
                PublicClass.LanguageList = ReadUILanguage(sXmlFile, sLanguage);
                if (PublicClass.LanguageList != null)
                {
                    // Each lookup throws KeyNotFoundException for an absent key; the catch then
                    // shows the message, and buttons set before the failing key keep their new
                    // text.
                    btnSelectDevice.Text = PublicClass.LanguageList["DeviceList"];
                    btnSaveData.Text = PublicClass.LanguageList["SaveData"];
                    btnDataQuery.Text = PublicClass.LanguageList["DataQuery"];
                    btnLoadParamter.Text = PublicClass.LanguageList["LoadParamter"];
                    btnSaveParamter.Text = PublicClass.LanguageList["SaveParamter"];
                }

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Finds the panel whose alias matches, closes it through its own type, removes it from
        /// panMain and from the registry, and returns the alias to the selection window's list.
        /// </summary>
        public void DeleteDevice(IT9000InterfaceDll.CMulDeviceBaseInformation dbi)
        {
            foreach (DeviceControlClass ctl in PublicClass.DeviceControlList)
            {
                // Only the stored alias is trimmed, so a dbi alias with surrounding spaces never
                // matches.
                if (ctl.DeviceBaseInformation.DeviceAliasName.Trim().Equals(dbi.DeviceAliasName))
                {
                    // Every panel stops polling its instrument before it is removed.
                    if (ctl.DeviceBaseInformation.DeviceType.Trim().Equals("PV3100"))
                    {
                        ((PV3100)(ctl.obj)).CloseForm();
                    }
                    else if (ctl.DeviceBaseInformation.DeviceType.Trim().Equals("PV3100D"))
                    {
                        ((PV3100)(ctl.obj)).CloseForm();
                    }
                    else if (ctl.DeviceBaseInformation.DeviceType.Trim().Equals("PV3000"))
                    {
                        ((PV3000)(ctl.obj)).CloseForm();
                    }
                    else if (ctl.DeviceBaseInformation.DeviceType.Trim().Equals("PV3900"))
                    {
                        ((PV3900)(ctl.obj)).CloseForm();
                    }
                    else if (ctl.obj is PV3200)
                    {
                        ((PV3200)(ctl.obj)).CloseForm();
                    }
                    else if (ctl.obj is PV6000)
                    {
                        ((PV6000)(ctl.obj)).CloseForm();
                    }
                    else if (ctl.obj is PV6500)
                    {
                        ((PV6500)(ctl.obj)).CloseForm();
                    }
                    panMain.Controls.Remove(ctl.obj);
                    // Removing from the list being enumerated works here only because the break
                    // below leaves the loop before the enumerator moves on; moving on would throw
                    // InvalidOperationException.
                    PublicClass.DeviceControlList.Remove(ctl);
                    // When the selection window exists, the alias goes back into its list so the
                    // device can be picked again.
                    if (FfmSelectDeviceForm != null)
                    {
                        FfmSelectDeviceForm.lstDeviceList.Items.Add(dbi.DeviceAliasName);
                    }
                    break;
                }

            }

        }
        #region "断开窗口"
        /// <summary>
        /// Stops logging, disposes the selection window and removes every listed device's panel;
        /// FormClosing calls it.
        /// </summary>
        public void CloseForm()
        {
            // A logging run is stopped, so its timer and the open connection are released.
            StopDataSave();
            try
            {
                FfmSelectDeviceForm.Dispose();
                // Cleared before DeleteDevice runs, so DeleteDevice does not add aliases back to
                // the disposed window's list.
                FfmSelectDeviceForm = null;
                // Entries with no matching panel find nothing in DeleteDevice and leave the
                // registry unchanged.
                foreach (IT9000InterfaceDll.CMulDeviceBaseInformation baseInfo in PublicClass.MulDeviceBaseInformationList)
                {
                    DeleteDevice(baseInfo);
                }
            }
            catch { }

        }
        #endregion
        #region "UI Control"
        /// <summary>
        /// Selection window, created when the form is first shown and reused after that; CloseForm
        /// disposes it and sets it to null.
        /// </summary>
        frmSelectDevice FfmSelectDeviceForm;
        private void btnSelectDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // An existing window is shown again rather than recreated, so its device list
                // keeps its current entries.
                if (FfmSelectDeviceForm != null)
                {
                    FfmSelectDeviceForm.Show();
                }
                else
                {
                    FfmSelectDeviceForm = new frmSelectDevice(this);
                    FfmSelectDeviceForm.Show();
                }
            }
            catch
            {
            }
        }

        private void MulDeviceForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The selection window opens as soon as the form appears, so devices can be picked
                // right away.
                FfmSelectDeviceForm = new frmSelectDevice(this);
                FfmSelectDeviceForm.Show();
            }
            catch
            {
            }
        }

        private void MulDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer and releases the panels before the form goes away.
            CloseForm();
        }
        #endregion

        private void btnDataQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modally and disposed right after it closes; StartDataSave disables this
                // button while logging runs.
                frmQueryData fm = new frmQueryData(this);
                fm.ShowDialog();
                fm.Dispose();
            }
            catch { }
        }

        #region "Data Save"
        /// <summary>
        /// Shared OleDb link to the Access file, null when the file is missing; most methods open
        /// it on demand and close it in finally, while StartDataSave leaves it open for the timer
        /// until StopDataSave.
        /// </summary>
        public OleDbConnection FcnDatabaseLink = null;
        private void LinkToAccessDatabase()
        {
            // The database file is fixed: MulDeviceDb.mdb in the DB folder under the executable's
            // folder.
            string filename = Application.StartupPath + "\\DB\\MulDeviceDb.mdb";
            if (!System.IO.File.Exists(filename))
            {
                return;
            }
            try
            {
                //创建连接对象，注意Data Source属性为文件全路径
                string strconn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename;
                // Creating the connection only parses the string; the file is not touched until
                // Open.
                FcnDatabaseLink = new OleDbConnection(strconn);
            }
            catch
            {
                MessageBox.Show(PublicClass.LanguageList["DatabaseLinkFail"]);
            }
        }
        /// <summary>
        /// Checks for a table by running a SELECT against it: any failure, including a missing
        /// table, gives false, and a null link gives false as well.
        /// </summary>
        public bool isTableExists(string sTableName)
        {
            bool bReturn = false;
            if (FcnDatabaseLink == null)
                return bReturn;
            try
            {
                string sql = "select * from " + sTableName;
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                {
                    FcnDatabaseLink.Open();
                }
                OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);

                OleDbDataReader odrData = command.ExecuteReader();
                odrData.Close();
                bReturn = true;
            }
            catch
            {
                bReturn = false;
            }
            finally
            {
                // The link is closed whatever its state was on entry, so it is always closed after
                // this call; StartDataSave reopens it when logging begins.
                if (FcnDatabaseLink.State == ConnectionState.Open)
                    FcnDatabaseLink.Close();
            }
            return bReturn;
        }
        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool CreateTable(string sTableName, string sql)
        {
            // Wraps the column list in CREATE TABLE with the given name and runs it; errors are
            // shown in a message box and return false.
            try
            {
                if (FcnDatabaseLink == null)
                    return false;
                //define sql CREATE TABLE ID(NAME VARCHAR(12), AGE INTEGER);
                sql = "CREATE TABLE " + sTableName + "(" + sql + ")";
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                {
                    FcnDatabaseLink.Open();
                }

                OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // The null check also covers the early return above, since finally runs on that
                // path too.
                if (FcnDatabaseLink != null && FcnDatabaseLink.State == ConnectionState.Open)
                    FcnDatabaseLink.Close();
            }

        }
        /// <summary>
        /// Drops the named table; CreateTable calls it when the user agrees to overwrite, and
        /// errors are only shown.
        /// </summary>
        public void DeleteTable(string sTableName)
        {
            try
            {
                if (FcnDatabaseLink == null)
                    return;
                string sql = "drop TABLE " + sTableName;
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                {
                    FcnDatabaseLink.Open();
                }

                OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                FcnDatabaseLink.Close();
            }
        }
        /// <summary>
        /// Asks for a table name and logging interval, then makes sure the table exists with the
        /// logging columns; true means logging may start.
        /// </summary>
        private bool CreateTable()
        {
            frmInputBox fm = new frmInputBox(PublicClass.LanguageList);
            // The default name is "Table" followed by the current time in
            // year_month_day_hour_minute_second form, so each run gets a new name unless the user
            // edits it.
            fm.edtTableName.Text = "Table" + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
            if (fm.ShowDialog() == DialogResult.OK)
            {
              
                // A cancelled dialog or an empty name returns false, and the button stays in its
                // start state.
                if (fm.edtTableName.Text == "")
                    return false;
                FsTableName = fm.edtTableName.Text;
                FiSaveInterval = ((int)fm.edtSaveIntervalTime.Value);
                try
                {
                    // Autoincrement key, device name, three float readings and the save time as
                    // text; SaveDataThread fills the last five columns in this order.
                    string sql = "Id AUTOINCREMENT PRIMARY KEY,DeviceName varchar(50),Voltage float,CurrentA float,Power float,SaveTime varchar(30)";
                    if (isTableExists(FsTableName))
                    {
                        // Yes drops and recreates the table, which empties it; No skips creation
                        // and falls through to return true, so new rows are appended to the
                        // existing table.
                        if (MessageBox.Show(PublicClass.LanguageList["tablealreadyexists"], PublicClass.LanguageList["Overwritten"], System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DeleteTable(FsTableName);
                            return CreateTable(FsTableName, sql);
                        }
                    }
                    else
                        return CreateTable(FsTableName, sql);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(PublicClass.LanguageList["SaveDataFail"] + "\r\n" + ex.Message);                  
                    return false;
                }
                // Reached after the user answers No to the overwrite prompt.
                return true;
            }
            return false;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="obj"></param>
        void SaveDataThread(object obj)
        {
            // With no table chosen there is nowhere to write.
            if (FsTableName == "")
                return;
            // StopDataSave closes the link, so a tick that fires after stopping returns here.
            if (FcnDatabaseLink.State == ConnectionState.Closed)
                return;
            // Runs on a thread-pool thread at each timer tick; an exception for one panel ends the
            // loop for that tick, so the panels after it get no row until the next tick.
            try
            {
                // Writes one row per registered panel whose type is listed below, always in the
                // same column order.
                foreach (DeviceControlClass myDevice in PublicClass.DeviceControlList)
                {
                    if (myDevice.obj is PV3100)
                    {
                        CMeasureData md = ((PV3100)(myDevice.obj)).GetSaveData();
                        // For 12.5 V, F4 gives "12.5000"; where the decimal separator is ",", it
                        // gives "12,5000", and the Replace turns this back into "12.5000" so the
                        // value stays one SQL literal rather than two comma-separated ones.
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        // Single quotes in the name are doubled, so A'B is written as 'A''B'; the
                        // time is stored as text in yyyy-MM-dd HH:mm:ss form, taken when the row
                        // is built.
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();

                    }
                    else if (myDevice.obj is PV3200)
                    {
                        CMeasureData md = ((PV3200)(myDevice.obj)).GetSaveData();
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();
                    }
                    else if (myDevice.obj is PV3000)
                    {
                        CMeasureData md = ((PV3000)(myDevice.obj)).GetSaveData();
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();
                    }
                    else if (myDevice.obj is PV6000)
                    {
                        CMeasureData md = ((PV6000)(myDevice.obj)).GetSaveData();
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();
                    }
                    else if (myDevice.obj is PV6100)
                    {
                        CMeasureData md = ((PV6100)(myDevice.obj)).GetSaveData();
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();
                    }
                    else if (myDevice.obj is PV6900)
                    {
                        CMeasureData md = ((PV6900)(myDevice.obj)).GetSaveData();
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();
                    }
                    else if (myDevice.obj is PV3900 || myDevice.obj is PV6500)
                    {
                        // PV3900 and PV6500 share this branch; the conditional picks the cast that
                        // matches the object's actual type.
                        CMeasureData md = myDevice.obj is PV3900 ? ((PV3900)(myDevice.obj)).GetSaveData() : ((PV6500)(myDevice.obj)).GetSaveData();
                        string Voltage = string.Format("{0:F4}", md.fVoltage);
                        Voltage = Voltage.Replace(PublicClass.DecimalPoint, ".");
                        string Current = string.Format("{0:F4}", md.fCurrent);
                        Current = Current.Replace(PublicClass.DecimalPoint, ".");
                        string Power = string.Format("{0:F4}", md.fPower);
                        Power = Power.Replace(PublicClass.DecimalPoint, ".");
                        string SaveString = "'" + (md.sName ?? "").Replace("'", "''") + "'," + Voltage + "," + Current + "," + Power + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        string sql = "INSERT INTO " + FsTableName + "(DeviceName ,Voltage,CurrentA,Power,SaveTime) VALUES(" + SaveString + ")";
                        OleDbCommand command = new OleDbCommand(sql, FcnDatabaseLink);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private delegate void DelegateStopDataSave();
        /// <summary>
        /// Opens the link and starts the periodic timer; if a timer already exists it is left
        /// running, so a second call does not double the writes.
        /// </summary>
        private void StartDataSave()
        {
            try
            {
                if (FcnDatabaseLink == null)
                    return;
                // The query window can't be opened while logging runs; StopDataSave enables it
                // again.
                btnDataQuery.Enabled = false;
                if (FSaveDataTimer == null)
                {
                    if (FcnDatabaseLink.State == ConnectionState.Closed)
                    {
                        FcnDatabaseLink.Open();
                    }
                    int period = FiSaveInterval * 1000;
                    // A due time of 0 writes the first rows immediately; with FiSaveInterval 1,
                    // further rows follow every 1000 ms.
                    FSaveDataTimer = new System.Threading.Timer(SaveDataThread, null, 0, period);
                }
            }
            catch (Exception ex)
            {
                // Logging did not start, so the button goes back to its start state.
                StopDataSave();
                // Restores the start text, so the next click tries to start logging again.
                btnSaveData.Text = PublicClass.LanguageList["SaveData"];
                MessageBox.Show(PublicClass.LanguageList["SaveDataFail"] + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Disposes the timer, closes the link and re-enables the query button; when nothing is
        /// running, it just re-enables the button.
        /// </summary>
        private void StopDataSave()
        {
            try
            {
                btnDataQuery.Enabled = true;
                if (FSaveDataTimer != null)
                {
                    FSaveDataTimer.Dispose(); // 释放资源
                    // Set to null so the next StartDataSave builds a new timer, since it creates
                    // one only when this field is null.
                    FSaveDataTimer = null;
                }
                if (FcnDatabaseLink.State == ConnectionState.Open)
                    FcnDatabaseLink.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Periodic timer whose callback is SaveDataThread; it is non-null from StartDataSave until
        /// StopDataSave.
        /// </summary>
        private System.Threading.Timer FSaveDataTimer = null;

        private void btnSaveData_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's text picks the action: when it equals the localized SaveData entry,
                // logging starts, otherwise it stops; the text is swapped each time, so clicks
                // alternate.
                if (btnSaveData.Text == PublicClass.LanguageList["SaveData"])
                {
                    //也可以不创建表，如果用户创建了已经表,该表满足需求可以
                    if (!CreateTable())
                        return;
                    // Set before StartDataSave because a failure there puts the start text back.
                    btnSaveData.Text = PublicClass.LanguageList["StopSave"];
                    StartDataSave();
                }
                else
                {
                    btnSaveData.Text = PublicClass.LanguageList["SaveData"];
                    StopDataSave();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Sends the switch's new value to every registered panel of the listed types; the two
        /// loops differ only in the argument they pass.
        /// </summary>
        private void switchOnOff_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (switchOnOff.Value)
                {
                    foreach (DeviceControlClass myDevice in PublicClass.DeviceControlList)
                    {
                        // Each panel type needs its own cast, because the code calls SetOnOff
                        // through the concrete type.
                        if (myDevice.obj is PV3100)
                        {
                            ((PV3100)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV3200)
                        {
                            ((PV3200)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV3000)
                        {
                            ((PV3000)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV6000)
                        {
                            ((PV6000)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV6100)
                        {
                            ((PV6100)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV6900)
                        {
                            ((PV6900)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV6500)
                        {
                            ((PV6500)(myDevice.obj)).SetOnOff(true);
                        }
                        else if (myDevice.obj is PV3900)
                        {
                            ((PV3900)(myDevice.obj)).SetOnOff(true);
                        }
                    }
                }
                else
                {
                    foreach (DeviceControlClass myDevice in PublicClass.DeviceControlList)
                    {
                        if (myDevice.obj is PV3100)
                        {
                            ((PV3100)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV3200)
                        {
                            ((PV3200)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV3000)
                        {
                            ((PV3000)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV6000)
                        {
                            ((PV6000)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV6100)
                        {
                            ((PV6100)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV6900)
                        {
                            ((PV6900)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV6500)
                        {
                            ((PV6500)(myDevice.obj)).SetOnOff(false);
                        }
                        else if (myDevice.obj is PV3900)
                        {
                            ((PV3900)(myDevice.obj)).SetOnOff(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //Load Paramter
        private void LoadParamter(string sFileName)
        {
            // A missing file does nothing and shows no message.
            if (!File.Exists(sFileName))
                return;
            try
            {
                List<CSaveSetParamter> lstParamter = new List<CSaveSetParamter>();
                XmlDocument myXml = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // during loading.
                myXml.XmlResolver = null;
                myXml.Load(sFileName);
                // Expects a root named ParamterData whose children carry DeviceName, fV and fA
                // attributes, as SaveParamter writes them; a missing root leaves ParameterData
                // null, and the resulting exception is shown below.
                XmlNode ParameterData = myXml.SelectSingleNode("ParamterData");
                XmlNodeList lst = ParameterData.ChildNodes;

                foreach (XmlNode node in lst)
                {
                    CSaveSetParamter par = new CSaveSetParamter();
                    XmlElement ele = (XmlElement)node;
                    par.sDeviceName = ele.GetAttribute("DeviceName");
                    // Parsed with the current culture, the same culture SaveParamter uses to
                    // write; 12.5 saved as "12,5" in a comma-decimal locale reads back correctly
                    // there, and an empty or missing attribute throws FormatException.
                    par.fV = Convert.ToDouble(ele.GetAttribute("fV"));
                    par.fA = Convert.ToDouble(ele.GetAttribute("fA"));
                    lstParamter.Add(par);
                }
                // All entries are parsed before any panel is touched, so a bad entry aborts the
                // load without changing any setpoint.
                foreach (DeviceControlClass myDevice in PublicClass.DeviceControlList)
                {
                    // PV3100 and PV3900 panels receive setpoints here; each takes the first entry
                    // whose name equals its own device name.
                    if (myDevice.obj is PV3100)
                    {
                        foreach (CSaveSetParamter par in lstParamter)
                        {
                            if (((PV3100)(myDevice.obj)).GetDeviceName() == par.sDeviceName)
                            {
                                ((PV3100)(myDevice.obj)).SetVAValue(par.sDeviceName, par.fV, par.fA);
                                break;
                            }
                        }
                    }
                    else if (myDevice.obj is PV3900)
                    {
                        foreach (CSaveSetParamter par in lstParamter)
                        {
                            if (((PV3900)(myDevice.obj)).GetDeviceName() == par.sDeviceName)
                            {
                                ((PV3900)(myDevice.obj)).SetVAValue(par.sDeviceName, par.fV, par.fA);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnLoadParamter_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The dialog lists .par files.
            ofd.Filter = "*.par|*.par";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                LoadParamter(ofd.FileName);
            }
            ofd.Dispose();
        }
        /// <summary>
        /// Rebuilds the file from scratch, with one Paramter element per PV3100 or PV3900 panel in
        /// registry order, in the layout LoadParamter reads.
        /// </summary>
        private void SaveParamter(string sFileName)
        {
            try
            {
                XmlDocument myXml = new XmlDocument();
                if (File.Exists(sFileName))
                    File.Delete(sFileName);
                XmlNode xmlData = myXml.CreateElement("ParamterData");
                myXml.AppendChild(xmlData);
                string sDeviceName = "";
                double fV = 0;
                double fA = 0;
                foreach (DeviceControlClass myDevice in PublicClass.DeviceControlList)
                {
                    if (myDevice.obj is PV3100)
                    {
                        // Reset before each call, so a value that GetVASetValue leaves unwritten
                        // does not carry over from the previous panel.
                        sDeviceName = "";
                        fV = 0;
                        fA = 0;
                        ((PV3100)(myDevice.obj)).GetVASetValue(ref sDeviceName, ref fV, ref fA);
                        XmlElement ele = myXml.CreateElement("Paramter");
                        ele.SetAttribute("DeviceName", sDeviceName);
                        // Written with the current culture's decimal separator, which LoadParamter
                        // parses with the same culture.
                        ele.SetAttribute("fV", fV.ToString());
                        ele.SetAttribute("fA", fA.ToString());
                        xmlData.AppendChild(ele);
                    }
                    else if (myDevice.obj is PV3900)
                    {
                        sDeviceName = "";
                        fV = 0;
                        fA = 0;
                        ((PV3900)(myDevice.obj)).GetVASetValue(ref sDeviceName, ref fV, ref fA);
                        XmlElement ele = myXml.CreateElement("Paramter");
                        ele.SetAttribute("DeviceName", sDeviceName);
                        ele.SetAttribute("fV", fV.ToString());
                        ele.SetAttribute("fA", fA.ToString());
                        xmlData.AppendChild(ele);
                    }
                }
                myXml.Save(sFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnSaveParamter_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.par|*.par";
            // The chosen file is deleted and written again by SaveParamter.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                SaveParamter(sfd.FileName);
            }
            sfd.Dispose();
        }

    
    }
}
