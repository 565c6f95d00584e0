/*
 * Drives the main form through Ui and DialogAnswers to check data logging from start to finish. It
 * covers starting a save with a table name, the toolbar texts and the query button while logging
 * runs, the rows written to the SQLite file, how an existing table is kept or replaced, and what
 * the query form shows. Each test builds its table name from the current ticks, so runs do not
 * share a table, and reads the results back through Sql.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Mono.Data.Sqlite;
using Xunit;

namespace MulDevice.Tests
{
    public class SaveDataTests
    {
        /// <summary>Runs SQL on the database file the plug-in logs to, beside the test program.</summary>
        private static DataTable Sql(string sql, string sDeviceName = null)
        {
            using (SqliteConnection cn = new SqliteConnection("Data Source=" + Path.Combine(Application.StartupPath, "DB", "MulDeviceDb.mdb")))
            {
                cn.Open();
                SqliteCommand command = new SqliteCommand(sql, cn);
                // @name is bound on every call, as null when no sDeviceName is given, so callers
                // only put @name into their SQL when they filter by device.
                command.Parameters.AddWithValue("@name", sDeviceName);
                DataTable dt = new DataTable();
                // The adapter loads the query's rows and columns into dt, which stays usable after
                // the using block closes the connection.
                new SqliteDataAdapter(command).Fill(dt);
                return dt;
            }
        }

        private static ButtonItem DataQueryButton(Ui ui)
        {
            return Ui.Get<ButtonItem>(ui.Form, "btnDataQuery");
        }

        private static void StartSaveData(Ui ui, params Action<Form>[] answers)
        {
            // The DialogAnswers scope covers only this click; the same button also stops logging,
            // so a later plain PerformClick stops it without any answers.
            using (new DialogAnswers(answers))
                ui.Form.btnSaveData.PerformClick();
        }

        [Fact]
        public void LoggingWritesARowForEachPanelWithItsReadings()
        {
            // The first number matches the last part of the device spec passed to Ui below; VOLT
            // and CURR set the readings the assertions expect, for example 12 and 2.5.
            Ui.Send(191, "VOLT 12", "CURR 2.5", "OUTP 1");
            Ui.Send(192, "VOLT 5", "CURR 1", "OUTP 1");
            string sTable = "Log" + DateTime.Now.Ticks;
            using (Ui ui = new Ui("PV3100:Supply1:191", "PV6500:Load65:192"))
            {
                ui.AddPanel<PV3100>("Supply1");
                ui.AddPanel<PV6500>("Load65");
                StartSaveData(ui, DialogAnswers.TableName(sTable));
                Assert.Equal(PublicClass.LanguageList["StopSave"], ui.Form.btnSaveData.Text);
                Assert.False(DataQueryButton(ui).Enabled);
                // Rows arrive while logging runs, so the test pumps messages until at least four
                // exist before clicking again to stop.
                Ui.PumpUntil(() => Sql("select * from " + sTable).Rows.Count >= 4);
                ui.Form.btnSaveData.PerformClick();
                Assert.Equal(PublicClass.LanguageList["SaveData"], ui.Form.btnSaveData.Text);
                Assert.True(DataQueryButton(ui).Enabled);
            }
            // Power is checked as voltage times current: 12 × 2.5 = 30 here and 5 × 1 = 5 for
            // Load65, comparing only each device's first row.
            Assert.Equal(new object[] { 12.0, 2.5, 30.0 }, Sql("select Voltage, CurrentA, Power from " + sTable + " where DeviceName = @name", "Supply1").Rows[0].ItemArray);
            Assert.Equal(new object[] { 5.0, 1.0, 5.0 }, Sql("select Voltage, CurrentA, Power from " + sTable + " where DeviceName = @name", "Load65").Rows[0].ItemArray);
        }

        [Fact]
        public void AnExistingTableIsKeptOrReplacedAsAnswered()
        {
            string sTable = "Keep" + DateTime.Now.Ticks;
            using (Ui ui = new Ui())
            {
                StartSaveData(ui, DialogAnswers.TableName(sTable));
                // Stopping at once leaves the table created but empty, so the inserted Earlier row
                // is its only row.
                ui.Form.btnSaveData.PerformClick();
                Sql("insert into " + sTable + " (DeviceName) values (@name)", "Earlier");

                // Naming an existing table brings up a question; answering No keeps the Earlier
                // row, while answering Yes below leaves the table with no rows.
                StartSaveData(ui, DialogAnswers.TableName(sTable), DialogAnswers.Reply(DialogResult.No));
                ui.Form.btnSaveData.PerformClick();
                Assert.Equal(1, Sql("select * from " + sTable).Rows.Count);

                StartSaveData(ui, DialogAnswers.TableName(sTable), DialogAnswers.Reply(DialogResult.Yes));
                ui.Form.btnSaveData.PerformClick();
                Assert.Equal(0, Sql("select * from " + sTable).Rows.Count);

                // An empty name starts nothing.
                StartSaveData(ui, DialogAnswers.TableName(""));
                Assert.Equal(PublicClass.LanguageList["SaveData"], ui.Form.btnSaveData.Text);
            }
        }

        [Fact]
        public void DataQueryShowsTheLoggedRowsOfTheTableNamed()
        {
            Ui.Send(195, "VOLT 9", "CURR 1", "OUTP 1");
            string sTable = "Query" + DateTime.Now.Ticks;
            using (Ui ui = new Ui("PV3100:Supply1:195"))
            {
                ui.AddPanel<PV3100>("Supply1");
                StartSaveData(ui, DialogAnswers.TableName(sTable));
                Ui.PumpUntil(() => Sql("select * from " + sTable).Rows.Count >= 2);
                ui.Form.btnSaveData.PerformClick();
                // The count is taken after logging has stopped, so the grid must show exactly this
                // many rows rather than at least this many.
                int iLogged = Sql("select * from " + sTable).Rows.Count;

                object[] shown = null;
                using (new DialogAnswers(f =>
                {
                    // The handler runs on the query form that opens: it fills in the table name,
                    // queries, captures the grid values and closes the form so the click can
                    // return.
                    frmQueryData fm = (frmQueryData)f;
                    fm.edtTableName.Text = sTable;
                    fm.btnQuery.PerformClick();
                    shown = new object[] { fm.grdData.Rows.Count, fm.grdData.Rows[0].Cells["DeviceName"].Value, fm.grdData.Rows[0].Cells["Voltage"].Value };
                    fm.Close();
                }))
                    DataQueryButton(ui).PerformClick();
                Assert.Equal(new object[] { iLogged, "Supply1", 9.0 }, shown);

                // An unknown name shows a message and no rows.
                using (frmQueryData fm = new frmQueryData(ui.Form))
                using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Reply(DialogResult.OK)))
                {
                    fm.Show();
                    fm.edtTableName.Text = "NoSuchTable";
                    fm.btnQuery.PerformClick();
                    // Shown counts the dialogs answered, so exactly one message must appear for
                    // the unknown table.
                    Assert.Equal(1, answers.Shown);
                    Assert.Equal(0, fm.grdData.Rows.Count);
                }
            }
        }
    }
}
