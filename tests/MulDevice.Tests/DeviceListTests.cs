/*
 * Drives the main form end to end through its device list and instrument panels: adding a panel by
 * alias, closing it, the all-on switch, saving and loading parameters, channel aliases, the PV6000
 * source and load modes, and the contract/expand button. Each test passes strings of three
 * colon-separated fields (type, alias, number) to Ui. It then adds panels by alias, works their
 * controls, and checks both the controls and the answers Ui.Query gives for the same numbers. Each
 * test uses its own numbers, and every Ui is disposed by a using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxisAnalogLibrary;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace MulDevice.Tests
{
    public class DeviceListTests
    {
        [Fact]
        public void APanelAddedFromTheListGoesBackToItWhenClosed()
        {
            // PV9999 names a type with no panel, so the test expects AddPanel to give null for its
            // alias while the alias stays listed.
            using (Ui ui = new Ui("PV3100:Supply1:121", "PV9999:Other:122"))
            {
                ListBox.ObjectCollection items = ui.SelectDevice.lstDeviceList.Items;
                // Adding a panel must take its alias out of the list box and leave exactly this
                // one control in panMain.
                PV3100 panel = ui.AddPanel<PV3100>("Supply1");
                Assert.Same(panel, ui.Form.panMain.Controls.Cast<Control>().Single());
                Assert.Equal("Supply1", panel.GetDeviceName());
                Assert.DoesNotContain("Supply1", items.Cast<string>());
                // An alias of a type with no panel stays in the list.
                Assert.Null(ui.AddPanel<UserControl>("Other"));
                Assert.Contains("Other", items.Cast<string>());

                // Closing must undo the add: panMain and PublicClass.DeviceControlList become
                // empty, and Supply1 is back in the list.
                Ui.Get<ButtonX>(panel, "btnClose").PerformClick();
                Assert.Empty(ui.Form.panMain.Controls);
                Assert.Empty(PublicClass.DeviceControlList);
                Assert.Contains("Supply1", items.Cast<string>());

                // Closing the list only hides it; the Device List button shows it again.
                frmSelectDevice list = ui.SelectDevice;
                list.Close();
                Assert.False(list.Visible);
                Ui.Get<ButtonItem>(ui.Form, "btnSelectDevice").PerformClick();
                Assert.True(list.Visible);
                Assert.Same(list, ui.SelectDevice);
            }
        }

        [Fact]
        public void EachKindOfPanelShowsItsInstrumentsReadingsAndSetpoints()
        {
            string[] types = { "PV3100", "PV3900", "PV6000", "PV6500" };
            // The expected readings follow from these settings: 12 for voltage, and 12 × 2 = 24
            // for power.
            for (int i = 0; i < types.Length; i++)
                Ui.Send(181 + i, "VOLT 12", "CURR 2", "OUTP 1");
            using (Ui ui = new Ui(types.Select((t, i) => t + ":" + t + ":" + (181 + i)).ToArray()))
            {
                foreach (string sType in types)
                {
                    UserControl panel = ui.AddPanel<UserControl>(sType);
                    // The voltage check is given to Ui.PumpUntil as a condition rather than
                    // asserted at once.
                    Ui.PumpUntil(() => Ui.Get<AxiSevenSegmentAnalogX>(panel, "edtMeasureV").Value == 12);
                    // PV6000 keeps its voltage setpoint in edtPowerVSet rather than edtVSet, and
                    // it is left out of the power check.
                    Assert.Equal(12, Ui.Get<AxiAnalogOutputX>(panel, sType == "PV6000" ? "edtPowerVSet" : "edtVSet").Value);
                    if (sType != "PV6000")
                        Assert.Equal(24, Ui.Get<AxiSevenSegmentAnalogX>(panel, "edtMeasureW").Value);
                }
            }
        }

        [Fact]
        public void APanelStillPollsWhenALanguageEntryIsMissing()
        {
            string[] types = { "PV3900", "PV6000", "PV6500" };
            for (int i = 0; i < types.Length; i++)
                Ui.Send(191 + i, "VOLT 12", "CURR 2", "OUTP 1");
            using (Ui ui = new Ui(types.Select((t, i) => t + ":" + t + ":" + (191 + i)).ToArray()))
            {
                // The On entry is removed from the shared language table before any panel is
                // added. The test passes only if each panel's voltage reading still reaches 12.
                PublicClass.LanguageList.Remove("On");
                foreach (string sType in types)
                {
                    UserControl panel = ui.AddPanel<UserControl>(sType);
                    Ui.PumpUntil(() => Ui.Get<AxiSevenSegmentAnalogX>(panel, "edtMeasureV").Value == 12);
                }
            }
        }

        [Fact]
        public void TheAllOnSwitchTurnsEveryPanelsOutputOnAndOff()
        {
            string[] types = { "PV3100", "PV3100D", "PV3000", "PV3200", "PV3900", "PV6000", "PV6100", "PV6500", "PV6900" };
            using (Ui ui = new Ui(types.Select((t, i) => t + ":D" + i + ":" + (131 + i)).ToArray()))
            {
                // PV3100D must come out as a PV3100 panel, while every other type gives a panel
                // class of its own name.
                for (int i = 0; i < types.Length; i++)
                    Assert.Equal(types[i] == "PV3100D" ? "PV3100" : types[i], ui.AddPanel<UserControl>("D" + i).GetType().Name);
                SwitchButtonItem switchOnOff = Ui.Get<SwitchButtonItem>(ui.Form, "switchOnOff");
                // Setting Value directly, without a click, must turn OUTP? to 1 on all nine
                // numbers from 131 to 139, and setting it false must turn them back to 0.
                switchOnOff.Value = true;
                for (int i = 0; i < types.Length; i++)
                    Assert.Equal("1", Ui.Query(131 + i, "OUTP?"));
                switchOnOff.Value = false;
                for (int i = 0; i < types.Length; i++)
                    Assert.Equal("0", Ui.Query(131 + i, "OUTP?"));
            }
        }

        [Fact]
        public void SavedParamtersLoadBackIntoTheInstruments()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "MulDeviceTest.par");
            using (Ui ui = new Ui("PV3100:Supply1:141", "PV3900:Sup39:142"))
            {
                PV3100 supply = ui.AddPanel<PV3100>("Supply1");
                PV3900 sup39 = ui.AddPanel<PV3900>("Sup39");
                supply.edtVSet.Value = 12.5;
                supply.edtASet.Value = 1.5;
                sup39.edtVSet.Value = 30;
                sup39.edtASet.Value = 4;
                Ui.Call(ui.Form, "SaveParamter", sFile);

                // The setpoints are changed after saving, and the VOLT? answer of 3 shows that
                // edits reach the instrument at once. So the 12.5 read after loading can only come
                // from the file.
                supply.edtVSet.Value = 3;
                sup39.edtASet.Value = 0.5;
                Assert.Equal("3", Ui.Query(141, "VOLT?"));
                Ui.Call(ui.Form, "LoadParamter", sFile);
                Assert.Equal(new[] { "12.5", "1.5", "30", "4" },
                    new[] { Ui.Query(141, "VOLT?"), Ui.Query(141, "CURR?"), Ui.Query(142, "VOLT?"), Ui.Query(142, "CURR?") });
                // Loading must restore the panel controls as well as the instrument.
                Assert.Equal(12.5, supply.edtVSet.Value);
                Assert.Equal(4, sup39.edtASet.Value);
            }
            File.Delete(sFile);
        }

        [Fact]
        public void AnAliasNameAtNDrivesChannelN()
        {
            using (Ui ui = new Ui("PV3100:Twin@2:151"))
            {
                // The alias ends in @2, so the setpoint of 7 must appear only under the CHAN 2;:
                // prefix, while the query without a prefix still answers 0.
                ui.AddPanel<PV3100>("Twin@2").edtVSet.Value = 7;
                Assert.Equal("7", Ui.Query(151, "CHAN 2;:VOLT?"));
                Assert.Equal("0", Ui.Query(151, "VOLT?"));
            }
        }

        [Fact]
        public void ThePV6000SwitchesBetweenSourceAndLoadAndItsLoadModes()
        {
            // The panel starts on the side and in the load mode the instrument reports.
            Ui.Send(161, "SYST:FUNC LOAD", "FUNC POW");
            using (Ui ui = new Ui("PV6000:Bidir:161"))
            {
                PV6000 panel = ui.AddPanel<PV6000>("Bidir");
                SwitchButton switchPowerOrLoad = Ui.Get<SwitchButton>(panel, "switchPowerOrLoad");
                // With the instrument on LOAD in power mode, the switch starts off and btnCW is
                // the button shown with the Flat color table.
                Assert.False(switchPowerOrLoad.Value);
                Assert.Equal(eButtonColor.Flat, Ui.Get<ButtonX>(panel, "btnCW").ColorTable);
                Assert.Equal("LOAD", Ui.Query(161, "SYST:FUNC?"));

                // After CR is chosen, the next value from edtLoadSet must be stored under RES. In
                // the same way, after the switch moves to SOURCE, edtPowerVSet must write VOLT.
                Ui.Get<ButtonX>(panel, "btnCR").PerformClick();
                Assert.Equal("RESISTANCE", Ui.Query(161, "FUNC?"));
                panel.edtLoadSet.Value = 50;
                Assert.Equal("50", Ui.Query(161, "RES?"));

                switchPowerOrLoad.Value = true;
                Assert.Equal("SOURCE", Ui.Query(161, "SYST:FUNC?"));
                panel.edtPowerVSet.Value = 24;
                Assert.Equal("24", Ui.Query(161, "VOLT?"));
                // The handler is called by name with the panel as sender, and it must set the
                // function to CURRENT.
                Ui.Call(panel, "rdbPowerConfigCC_Click", panel, EventArgs.Empty);
                Assert.Equal("CURRENT", Ui.Query(161, "FUNC?"));
            }
        }

        [Fact]
        public void TheMoreButtonContractsAndExpandsEachPanel()
        {
            using (Ui ui = new Ui("PV3100:Supply1:171", "PV3900:Sup39:172", "PV6500:Load65:173"))
            {
                foreach (string sAlias in new[] { "Supply1", "Sup39", "Load65" })
                {
                    UserControl panel = ui.AddPanel<UserControl>(sAlias);
                    ButtonX btnMore = Ui.Get<ButtonX>(panel, "btnMore");
                    btnMore.PerformClick();
                    // One click contracts each panel type to 55 pixels, and its tooltip then
                    // offers Expand. A second click restores 200 pixels and the Contract tooltip.
                    Assert.Equal(new object[] { 55, PublicClass.LanguageList["Expand"] }, new object[] { panel.Height, btnMore.Tooltip });
                    btnMore.PerformClick();
                    Assert.Equal(new object[] { 200, PublicClass.LanguageList["Contract"] }, new object[] { panel.Height, btnMore.Tooltip });
                }
            }
        }
    }
}
