using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IT9000InterfaceDll;
using MulDevice;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MulDevice.Tests
{
    /// <summary>
    /// Starts the plug-in as the host does and drives it as a user would: the forms run on the test
    /// thread, which pumps their messages while it waits.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public readonly MulDevice Plug = new MulDevice();
        public readonly MulDeviceForm Form;

        /// <summary>Each device is "TYPE:ALIAS:ADDRESS", as the example host takes them.</summary>
        public Ui(params string[] devices)
        {
            List<CMulDeviceBaseInformation> lst = devices.Select(d => d.Split(':')).Select(sl =>
                new CMulDeviceBaseInformation { DeviceType = sl[0], DeviceAliasName = sl[1], iHardwareAddr = int.Parse(sl[2]) }).ToList();
            Form = (MulDeviceForm)Plug.Initialize(lst);
            Plug.UpdateUILanguage("English");
            Form.Show();
            PumpUntil(() => SelectDevice != null);
        }

        public frmSelectDevice SelectDevice
        {
            get { return Get<frmSelectDevice>(Form, "FfmSelectDeviceForm"); }
        }

        /// <summary>Double-clicks the alias in the device list and returns the panel it added, if any.</summary>
        public T AddPanel<T>(string sAlias) where T : UserControl
        {
            int iCount = PublicClass.DeviceControlList.Count;
            SelectDevice.lstDeviceList.SelectedItem = sAlias;
            Call(SelectDevice, "lstDeviceList_DoubleClick", SelectDevice.lstDeviceList, EventArgs.Empty);
            return PublicClass.DeviceControlList.Count == iCount ? null : (T)PublicClass.DeviceControlList.Last().obj;
        }

        public void Dispose()
        {
            Plug.DisposePlug();
            Form.Dispose();
        }

        public static void PumpUntil(Func<bool> done, int iTimeout = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < iTimeout, "timed out waiting");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string sField)
        {
            return (T)o.GetType().GetField(sField, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(o);
        }

        public static object Call(object o, string sMethod, params object[] args)
        {
            Type t = o.GetType();
            MethodInfo m = null;
            while (m == null)
            {
                m = t.GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                t = t.BaseType;
            }
            return m.Invoke(o, args);
        }

        /// <summary>Sets up the simulated instrument at iAddr before a panel reads it.</summary>
        public static void Send(int iAddr, params string[] commands)
        {
            foreach (string sCommand in commands)
                Assert.Equal(1, IteVirtualLayerClass.IteDC_WriteCmd(iAddr, sCommand));
        }

        /// <summary>Asks the simulated instrument at iAddr, as the panels do.</summary>
        public static string Query(int iAddr, string sCommand)
        {
            byte[] buf = new byte[255];
            Assert.Equal(1, IteVirtualLayerClass.IteDC_ReadCmd(iAddr, sCommand, buf));
            return Encoding.ASCII.GetString(buf).Trim('\0');
        }
    }

    /// <summary>
    /// Answers the modal dialogs the plug-in opens, in turn, from a timer that runs inside their
    /// message loops.
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
        private readonly Timer FTimer = new Timer { Interval = 50 };
        private readonly Queue<Action<Form>> FAnswers;
        private readonly HashSet<Form> FSeen = new HashSet<Form>();
        public int Shown;

        public DialogAnswers(params Action<Form>[] answers)
        {
            FAnswers = new Queue<Action<Form>>(answers);
            FTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible && FSeen.Add(f))
                    {
                        Shown++;
                        FAnswers.Dequeue()(f);
                    }
                }
            };
            FTimer.Start();
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>Fills in Save Data's input box and presses OK.</summary>
        public static Action<Form> TableName(string sName)
        {
            return f =>
            {
                frmInputBox fm = (frmInputBox)f;
                fm.edtTableName.Text = sName;
                fm.edtSaveIntervalTime.Value = 1;
                fm.DialogResult = DialogResult.OK;
            };
        }

        public void Dispose()
        {
            FTimer.Dispose();
        }
    }
}
