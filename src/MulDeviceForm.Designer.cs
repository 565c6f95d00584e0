namespace MulDevice
{
    partial class MulDeviceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MulDeviceForm));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSelectDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveData = new DevComponents.DotNetBar.ButtonItem();
            this.btnDataQuery = new DevComponents.DotNetBar.ButtonItem();
            this.switchOnOff = new DevComponents.DotNetBar.SwitchButtonItem();
            this.panMain = new System.Windows.Forms.Panel();
            this.btnLoadParamter = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveParamter = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Calibri", 9F);
            this.bar1.Images = this.imageList1;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSelectDevice,
            this.btnSaveData,
            this.btnDataQuery,
            this.btnLoadParamter,
            this.btnSaveParamter,
            this.labelItem2,
            this.switchOnOff});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(864, 41);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_OUTLLIBR0072.ico");
            this.imageList1.Images.SetKeyName(1, "ico_OUTLLIBR0074.ico");
            // 
            // btnSelectDevice
            // 
            this.btnSelectDevice.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSelectDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDevice.Image")));
            this.btnSelectDevice.Name = "btnSelectDevice";
            this.btnSelectDevice.Text = "DeviceList";
            this.btnSelectDevice.Click += new System.EventHandler(this.btnSelectDevice_Click);
            // 
            // btnSaveData
            // 
            this.btnSaveData.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveData.ImageIndex = 0;
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Tag = "0";
            this.btnSaveData.Text = "Save Data";
            this.btnSaveData.Tooltip = "Start Save Data";
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // btnDataQuery
            // 
            this.btnDataQuery.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDataQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnDataQuery.Image")));
            this.btnDataQuery.ImageIndex = 1;
            this.btnDataQuery.Name = "btnDataQuery";
            this.btnDataQuery.Text = "Data Query";
            this.btnDataQuery.Click += new System.EventHandler(this.btnDataQuery_Click);
            // 
            // switchOnOff
            // 
            this.switchOnOff.ButtonWidth = 100;
            this.switchOnOff.Name = "switchOnOff";
            this.switchOnOff.OffText = "Off";
            this.switchOnOff.OnText = "On";
            this.switchOnOff.ValueChanged += new System.EventHandler(this.switchOnOff_ValueChanged);
            // 
            // panMain
            // 
            this.panMain.AutoScroll = true;
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 41);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(864, 367);
            this.panMain.TabIndex = 1;
            // 
            // btnLoadParamter
            // 
            this.btnLoadParamter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLoadParamter.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadParamter.Image")));
            this.btnLoadParamter.Name = "btnLoadParamter";
            this.btnLoadParamter.Text = "Load Paramter";
            this.btnLoadParamter.Click += new System.EventHandler(this.btnLoadParamter_Click);
            // 
            // btnSaveParamter
            // 
            this.btnSaveParamter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveParamter.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParamter.Image")));
            this.btnSaveParamter.Name = "btnSaveParamter";
            this.btnSaveParamter.Text = "Save Paramter";
            this.btnSaveParamter.Click += new System.EventHandler(this.btnSaveParamter_Click);
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "  ";
            // 
            // MulDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 408);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.bar1);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Name = "MulDeviceForm";
            this.Text = "MulDeviceForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MulDeviceForm_FormClosing);
            this.Shown += new System.EventHandler(this.MulDeviceForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnDataQuery;
        private DevComponents.DotNetBar.ButtonItem btnSelectDevice;
        public System.Windows.Forms.Panel panMain;
        public DevComponents.DotNetBar.ButtonItem btnSaveData;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.SwitchButtonItem switchOnOff;
        private DevComponents.DotNetBar.ButtonItem btnLoadParamter;
        private DevComponents.DotNetBar.ButtonItem btnSaveParamter;
        private DevComponents.DotNetBar.LabelItem labelItem2;
    }
}
