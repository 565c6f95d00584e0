namespace MulDevice
{
    partial class frmSelectDevice
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstDeviceList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstDeviceList
            // 
            this.lstDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDeviceList.Font = new System.Drawing.Font("Calibri", 11F);
            this.lstDeviceList.Name = "lstDeviceList";
            this.lstDeviceList.TabIndex = 0;
            this.lstDeviceList.DoubleClick += new System.EventHandler(this.lstDeviceList_DoubleClick);
            // 
            // frmSelectDevice
            // 
            this.ClientSize = new System.Drawing.Size(220, 260);
            this.Controls.Add(this.lstDeviceList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSelectDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeviceList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDevice_FormClosing);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ListBox lstDeviceList;
    }
}
