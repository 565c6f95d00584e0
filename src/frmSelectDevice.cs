/*
 * Fills the pick list from the aliases in the shared PublicClass.MulDeviceBaseInformationList,
 * which must already be filled when the form is built. A double-click maps the chosen alias back
 * to its instrument entry, builds the panel for its DeviceType, docks it in the main form's
 * panMain and records the pairing in PublicClass.DeviceControlList. The alias then leaves the
 * list, so what remains is the set of instruments without a panel yet.
 */
using System;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace MulDevice
{
    /// <summary>
    /// Lists the aliases of the instruments the host handed in; double-clicking one adds its panel
    /// to the main form. Closing only hides the form, so the main form can show it again.
    /// </summary>
    public partial class frmSelectDevice : Form
    {
        /// <summary>
        /// The form whose panMain receives the panels, also handed to each panel's constructor.
        /// </summary>
        private MulDeviceForm FMainWindow;

        public frmSelectDevice(MulDeviceForm fm)
        {
            InitializeComponent();
            FMainWindow = fm;
            foreach (CMulDeviceBaseInformation info in PublicClass.MulDeviceBaseInformationList)
            {
                lstDeviceList.Items.Add(info.DeviceAliasName);
            }
        }

        /// <summary>
        /// DeviceType is matched after trimming spaces and with case kept, so " PV6000 " finds a
        /// panel but "pv6000" gives null; PV3100D shares the PV3100 panel.
        /// </summary>
        private UserControl CreatePanel(CMulDeviceBaseInformation info)
        {
            switch (info.DeviceType.Trim())
            {
                case "PV3100":
                case "PV3100D":
                    return new PV3100(info, FMainWindow);
                case "PV3000":
                    return new PV3000(info, FMainWindow);
                case "PV3200":
                    return new PV3200(info, FMainWindow);
                case "PV3900":
                    return new PV3900(info, FMainWindow);
                case "PV6000":
                    return new PV6000(info, FMainWindow);
                case "PV6100":
                    return new PV6100(info, FMainWindow);
                case "PV6500":
                    return new PV6500(info, FMainWindow);
                case "PV6900":
                    return new PV6900(info, FMainWindow);
            }
            return null;
        }

        private void lstDeviceList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space leaves no selection and does nothing.
            if (lstDeviceList.SelectedItem == null)
                return;
            string sAlias = lstDeviceList.SelectedItem.ToString();
            // If two instruments share an alias, the first entry with that alias is always the one
            // used.
            foreach (CMulDeviceBaseInformation info in PublicClass.MulDeviceBaseInformationList)
            {
                if (info.DeviceAliasName != sAlias)
                    continue;
                UserControl panel = CreatePanel(info);
                // A type with no panel keeps its alias in the list.
                if (panel == null)
                    return;
                ((DevComponents.DotNetBar.ExpandablePanel)panel.Controls["panTitle"]).TitleText = sAlias;
                panel.Dock = DockStyle.Top;
                FMainWindow.panMain.Controls.Add(panel);
                // Docked panels stack in the order they are added.
                panel.BringToFront();
                // The entry is added only after a panel was docked, so the list's count grows
                // exactly when a panel appears.
                PublicClass.DeviceControlList.Add(new DeviceControlClass { DeviceBaseInformation = info, obj = panel });
                // Removing the alias keeps the same instrument from getting a second panel from
                // this list.
                lstDeviceList.Items.Remove(sAlias);
                return;
            }
        }

        private void frmSelectDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a close by the user is turned into hiding; other reasons, such as the
                // application exiting or the owner form closing, let the form close.
                e.Cancel = true;
                Hide();
            }
        }
    }
}
