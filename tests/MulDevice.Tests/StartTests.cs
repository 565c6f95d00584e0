/*
 * Checks the plug-in's start-up and shutdown: the form it builds, the toolbar texts taken from the
 * Title attributes in Config/Language.xml, an unrecognised language leaving those texts as they
 * are, and disposal emptying the main panel and the device list and stopping each panel's reading.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;
using Xunit;

namespace MulDevice.Tests
{
    public class StartTests
    {
        private static string Title(string sName)
        {
            XDocument xDoc = XDocument.Load(Path.Combine(Application.StartupPath, "Config", "Language.xml"));
            // First throws if no Label has that Name, so a missing entry fails the test instead of
            // yielding a null to compare.
            return xDoc.Descendants("Label").First(l => (string)l.Attribute("Name") == sName).Attribute("Title").Value;
        }

        [Fact]
        public void InitializeGivesTheFormAndTheLanguageSetsTheToolbar()
        {
            using (Ui ui = new Ui("PV3100:Supply1:101"))
            {
                Assert.IsType<MulDeviceForm>(ui.Form);
                Assert.Equal(Title("DeviceList"), Ui.Get<ButtonItem>(ui.Form, "btnSelectDevice").Text);
                Assert.Equal(Title("SaveData"), ui.Form.btnSaveData.Text);
                // The listed name is the middle part of the spec string passed to Ui.
                Assert.Equal(new object[] { "Supply1" }, ui.SelectDevice.lstDeviceList.Items.Cast<object>());
            }
        }

        [Fact]
        public void AnUnknownLanguageLeavesTheTextsAsTheyAre()
        {
            using (Ui ui = new Ui())
            {
                ui.Plug.UpdateUILanguage("Klingon");
                Assert.Equal(Title("DeviceList"), Ui.Get<ButtonItem>(ui.Form, "btnSelectDevice").Text);
                Assert.Equal(Title("SaveData"), ui.Form.btnSaveData.Text);
            }
        }

        [Fact]
        public void DisposePlugClosesEveryPanel()
        {
            Ui ui = new Ui("PV3100:Supply1:111", "PV6000:Bidir:112");
            PV3100 supply = ui.AddPanel<PV3100>("Supply1");
            PV6000 bidir = ui.AddPanel<PV6000>("Bidir");
            // Dispose is called directly instead of through using, so the form and panels can
            // still be inspected after it.
            ui.Dispose();
            Assert.Empty(ui.Form.panMain.Controls);
            Assert.Empty(PublicClass.DeviceControlList);
            Assert.False(Ui.Get<Timer>(supply, "timerReadData").Enabled);
            Assert.Null(Ui.Get<System.Threading.Thread>(bidir, "FReadPowerDataThread"));
        }
    }
}
