namespace MulDevice
{
    partial class PV6000
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PV6000));
            this.grpPowerPriority = new System.Windows.Forms.GroupBox();
            this.rdbPowerConfigCC = new System.Windows.Forms.RadioButton();
            this.rdbPowerConfigCV = new System.Windows.Forms.RadioButton();
            this.lblPowerOff = new System.Windows.Forms.Label();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.lblPowerOn = new System.Windows.Forms.Label();
            this.switchLoadOutputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.edtLoadSet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblCV = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.switchPowerOutputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.ledLoadPS = new AxisDigitalLibrary.AxiLedRectangleX();
            this.edtPowerASet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.panTitle = new DevComponents.DotNetBar.ExpandablePanel();
            this.switchPowerOrLoad = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.panLoad = new System.Windows.Forms.Panel();
            this.btnCW = new DevComponents.DotNetBar.ButtonX();
            this.btnCR = new DevComponents.DotNetBar.ButtonX();
            this.btnCC = new DevComponents.DotNetBar.ButtonX();
            this.btnCV = new DevComponents.DotNetBar.ButtonX();
            this.lblOff = new System.Windows.Forms.Label();
            this.lblOn = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMeasureLoadUnit = new System.Windows.Forms.Label();
            this.edtMeasureValue = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.panPower = new System.Windows.Forms.Panel();
            this.edtPowerVSet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblMeasureV = new System.Windows.Forms.Label();
            this.ledPowerPs = new AxisDigitalLibrary.AxiLedRectangleX();
            this.ledCC = new AxisDigitalLibrary.AxiLedRectangleX();
            this.ledCV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.edtMeasureA = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.edtMeasureV = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.grpPowerPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchLoadOutputOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoadSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPowerOutputOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledLoadPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerASet)).BeginInit();
            this.panTitle.SuspendLayout();
            this.panLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureValue)).BeginInit();
            this.panPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerVSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPowerPriority
            // 
            this.grpPowerPriority.BackColor = System.Drawing.Color.Transparent;
            this.grpPowerPriority.Controls.Add(this.rdbPowerConfigCC);
            this.grpPowerPriority.Controls.Add(this.rdbPowerConfigCV);
            this.grpPowerPriority.Location = new System.Drawing.Point(843, 1);
            this.grpPowerPriority.Name = "grpPowerPriority";
            this.grpPowerPriority.Size = new System.Drawing.Size(159, 37);
            this.grpPowerPriority.TabIndex = 181;
            this.grpPowerPriority.TabStop = false;
            this.grpPowerPriority.Text = "Priority";

            // 
            // rdbPowerConfigCC
            // 
            this.rdbPowerConfigCC.AutoSize = true;
            this.rdbPowerConfigCC.Location = new System.Drawing.Point(79, 14);
            this.rdbPowerConfigCC.Name = "rdbPowerConfigCC";
            this.rdbPowerConfigCC.Size = new System.Drawing.Size(64, 18);
            this.rdbPowerConfigCC.TabIndex = 1;
            this.rdbPowerConfigCC.Text = "Current";
            this.rdbPowerConfigCC.UseVisualStyleBackColor = true;
            this.rdbPowerConfigCC.Click += new System.EventHandler(this.rdbPowerConfigCC_Click);
            // 
            // rdbPowerConfigCV
            // 
            this.rdbPowerConfigCV.AutoSize = true;
            this.rdbPowerConfigCV.Checked = true;
            this.rdbPowerConfigCV.Location = new System.Drawing.Point(8, 14);
            this.rdbPowerConfigCV.Name = "rdbPowerConfigCV";
            this.rdbPowerConfigCV.Size = new System.Drawing.Size(66, 18);
            this.rdbPowerConfigCV.TabIndex = 0;
            this.rdbPowerConfigCV.TabStop = true;
            this.rdbPowerConfigCV.Text = "Voltage";
            this.rdbPowerConfigCV.UseVisualStyleBackColor = true;
            this.rdbPowerConfigCV.Click += new System.EventHandler(this.rdbPowerConfigCV_Click);
            // 
            // lblPowerOff
            // 
            this.lblPowerOff.AutoSize = true;
            this.lblPowerOff.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerOff.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblPowerOff.Location = new System.Drawing.Point(688, 10);
            this.lblPowerOff.Name = "lblPowerOff";
            this.lblPowerOff.Size = new System.Drawing.Size(29, 19);
            this.lblPowerOff.TabIndex = 179;
            this.lblPowerOff.Text = "Off";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Windows7Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // lblPowerOn
            // 
            this.lblPowerOn.AutoSize = true;
            this.lblPowerOn.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerOn.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblPowerOn.Location = new System.Drawing.Point(790, 10);
            this.lblPowerOn.Name = "lblPowerOn";
            this.lblPowerOn.Size = new System.Drawing.Size(28, 19);
            this.lblPowerOn.TabIndex = 178;
            this.lblPowerOn.Text = "On";
            // 
            // switchLoadOutputOnOff
            // 
            this.switchLoadOutputOnOff.Location = new System.Drawing.Point(372, 7);
            this.switchLoadOutputOnOff.Name = "switchLoadOutputOnOff";
            this.switchLoadOutputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchLoadOutputOnOff.OcxState")));
            this.switchLoadOutputOnOff.Size = new System.Drawing.Size(62, 23);
            this.switchLoadOutputOnOff.TabIndex = 194;
            this.switchLoadOutputOnOff.OnChange += new System.EventHandler(this.switchLoadOutputOnOff_OnChange);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(4, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnClose.Size = new System.Drawing.Size(21, 17);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnClose.TabIndex = 156;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F);
            this.label4.Location = new System.Drawing.Point(488, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 19);
            this.label4.TabIndex = 174;
            this.label4.Text = "PS";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Calibri", 12F);
            this.label5.Location = new System.Drawing.Point(426, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 19);
            this.label5.TabIndex = 172;
            this.label5.Text = "CC";
            // 
            // edtLoadSet
            // 
            this.edtLoadSet.Location = new System.Drawing.Point(235, 7);
            this.edtLoadSet.Name = "edtLoadSet";
            this.edtLoadSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtLoadSet.OcxState")));
            this.edtLoadSet.Size = new System.Drawing.Size(81, 24);
            this.edtLoadSet.TabIndex = 191;
            this.edtLoadSet.OnChange += new System.EventHandler(this.edtLoadSet_OnChange);
            // 
            // lblCV
            // 
            this.lblCV.AutoSize = true;
            this.lblCV.BackColor = System.Drawing.Color.Transparent;
            this.lblCV.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblCV.Location = new System.Drawing.Point(367, 12);
            this.lblCV.Name = "lblCV";
            this.lblCV.Size = new System.Drawing.Size(27, 19);
            this.lblCV.TabIndex = 170;
            this.lblCV.Text = "CV";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Calibri", 12F);
            this.label6.Location = new System.Drawing.Point(304, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 19);
            this.label6.TabIndex = 169;
            this.label6.Text = "A";
            // 
            // switchPowerOutputOnOff
            // 
            this.switchPowerOutputOnOff.Location = new System.Drawing.Point(727, 10);
            this.switchPowerOutputOnOff.Name = "switchPowerOutputOnOff";
            this.switchPowerOutputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchPowerOutputOnOff.OcxState")));
            this.switchPowerOutputOnOff.Size = new System.Drawing.Size(62, 22);
            this.switchPowerOutputOnOff.TabIndex = 180;
            this.switchPowerOutputOnOff.OnChange += new System.EventHandler(this.switchPowerOutputOnOff_OnChange);
            // 
            // ledLoadPS
            // 
            this.ledLoadPS.Location = new System.Drawing.Point(658, 7);
            this.ledLoadPS.Name = "ledLoadPS";
            this.ledLoadPS.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledLoadPS.OcxState")));
            this.ledLoadPS.Size = new System.Drawing.Size(22, 24);
            this.ledLoadPS.TabIndex = 190;
            // 
            // edtPowerASet
            // 
            this.edtPowerASet.Location = new System.Drawing.Point(606, 10);
            this.edtPowerASet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edtPowerASet.Name = "edtPowerASet";
            this.edtPowerASet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtPowerASet.OcxState")));
            this.edtPowerASet.Size = new System.Drawing.Size(81, 23);
            this.edtPowerASet.TabIndex = 177;
            this.edtPowerASet.OnChange += new System.EventHandler(this.edtPowerASet_OnChange);
            // 
            // panTitle
            // 
            this.panTitle.CanvasColor = System.Drawing.Color.Transparent;
            this.panTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panTitle.Controls.Add(this.switchPowerOrLoad);
            this.panTitle.Controls.Add(this.panLoad);
            this.panTitle.Controls.Add(this.panPower);
            this.panTitle.Controls.Add(this.btnClose);
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitle.ExpandButtonVisible = false;
            this.panTitle.Location = new System.Drawing.Point(0, 0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(1060, 65);
            this.panTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panTitle.Style.GradientAngle = 90;
            this.panTitle.TabIndex = 143;
            this.panTitle.TitleHeight = 20;
            this.panTitle.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panTitle.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTitle.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTitle.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panTitle.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTitle.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTitle.TitleStyle.GradientAngle = 90;
            this.panTitle.TitleText = "Title Bar";
            // 
            // switchPowerOrLoad
            // 
            // 
            // 
            // 
            this.switchPowerOrLoad.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchPowerOrLoad.Location = new System.Drawing.Point(37, 1);
            this.switchPowerOrLoad.Name = "switchPowerOrLoad";
            this.switchPowerOrLoad.OffText = "Load";
            this.switchPowerOrLoad.OnText = "Power";
            this.switchPowerOrLoad.Size = new System.Drawing.Size(89, 17);
            this.switchPowerOrLoad.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.switchPowerOrLoad.TabIndex = 163;
            this.switchPowerOrLoad.ValueChanged += new System.EventHandler(this.switchPowerOrLoad_ValueChanged);
            // 
            // panLoad
            // 
            this.panLoad.BackColor = System.Drawing.Color.Transparent;
            this.panLoad.Controls.Add(this.btnCW);
            this.panLoad.Controls.Add(this.btnCR);
            this.panLoad.Controls.Add(this.btnCC);
            this.panLoad.Controls.Add(this.btnCV);
            this.panLoad.Controls.Add(this.lblOff);
            this.panLoad.Controls.Add(this.lblOn);
            this.panLoad.Controls.Add(this.label3);
            this.panLoad.Controls.Add(this.lblMeasureLoadUnit);
            this.panLoad.Controls.Add(this.switchLoadOutputOnOff);
            this.panLoad.Controls.Add(this.edtLoadSet);
            this.panLoad.Controls.Add(this.ledLoadPS);
            this.panLoad.Controls.Add(this.edtMeasureValue);
            this.panLoad.Location = new System.Drawing.Point(6, 25);
            this.panLoad.Name = "panLoad";
            this.panLoad.Size = new System.Drawing.Size(1011, 38);
            this.panLoad.TabIndex = 161;
            // 
            // btnCW
            // 
            this.btnCW.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCW.BackColor = System.Drawing.Color.Transparent;
            this.btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCW.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCW.Location = new System.Drawing.Point(169, 5);
            this.btnCW.Name = "btnCW";
            this.btnCW.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCW.Size = new System.Drawing.Size(48, 27);
            this.btnCW.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCW.TabIndex = 198;
            this.btnCW.Tag = "1";
            this.btnCW.Text = "CW";
            this.btnCW.TextColor = System.Drawing.Color.Black;
            this.btnCW.Click += new System.EventHandler(this.btnCV_Click);
            // 
            // btnCR
            // 
            this.btnCR.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCR.BackColor = System.Drawing.Color.Transparent;
            this.btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCR.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCR.Location = new System.Drawing.Point(115, 5);
            this.btnCR.Name = "btnCR";
            this.btnCR.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCR.Size = new System.Drawing.Size(48, 27);
            this.btnCR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCR.TabIndex = 197;
            this.btnCR.Tag = "1";
            this.btnCR.Text = "CR";
            this.btnCR.TextColor = System.Drawing.Color.Black;
            this.btnCR.Click += new System.EventHandler(this.btnCV_Click);
            // 
            // btnCC
            // 
            this.btnCC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCC.BackColor = System.Drawing.Color.Transparent;
            this.btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCC.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCC.Location = new System.Drawing.Point(61, 5);
            this.btnCC.Name = "btnCC";
            this.btnCC.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCC.Size = new System.Drawing.Size(48, 27);
            this.btnCC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCC.TabIndex = 196;
            this.btnCC.Tag = "1";
            this.btnCC.Text = "CC";
            this.btnCC.TextColor = System.Drawing.Color.Black;
            this.btnCC.Click += new System.EventHandler(this.btnCV_Click);
            // 
            // btnCV
            // 
            this.btnCV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCV.BackColor = System.Drawing.Color.Transparent;
            this.btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCV.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCV.Location = new System.Drawing.Point(6, 5);
            this.btnCV.Name = "btnCV";
            this.btnCV.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCV.Size = new System.Drawing.Size(48, 27);
            this.btnCV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCV.TabIndex = 195;
            this.btnCV.Tag = "1";
            this.btnCV.Text = "CV";
            this.btnCV.TextColor = System.Drawing.Color.Black;
            this.btnCV.Click += new System.EventHandler(this.btnCV_Click);
            // 
            // lblOff
            // 
            this.lblOff.AutoSize = true;
            this.lblOff.BackColor = System.Drawing.Color.Transparent;
            this.lblOff.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblOff.Location = new System.Drawing.Point(332, 8);
            this.lblOff.Name = "lblOff";
            this.lblOff.Size = new System.Drawing.Size(29, 19);
            this.lblOff.TabIndex = 193;
            this.lblOff.Text = "Off";
            // 
            // lblOn
            // 
            this.lblOn.AutoSize = true;
            this.lblOn.BackColor = System.Drawing.Color.Transparent;
            this.lblOn.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblOn.Location = new System.Drawing.Point(435, 8);
            this.lblOn.Name = "lblOn";
            this.lblOn.Size = new System.Drawing.Size(28, 19);
            this.lblOn.TabIndex = 192;
            this.lblOn.Text = "On";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F);
            this.label3.Location = new System.Drawing.Point(681, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 19);
            this.label3.TabIndex = 189;
            this.label3.Text = "PS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMeasureLoadUnit
            // 
            this.lblMeasureLoadUnit.AutoSize = true;
            this.lblMeasureLoadUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblMeasureLoadUnit.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblMeasureLoadUnit.Location = new System.Drawing.Point(629, 10);
            this.lblMeasureLoadUnit.Name = "lblMeasureLoadUnit";
            this.lblMeasureLoadUnit.Size = new System.Drawing.Size(18, 19);
            this.lblMeasureLoadUnit.TabIndex = 188;
            this.lblMeasureLoadUnit.Text = "V";
            // 
            // edtMeasureValue
            // 
            this.edtMeasureValue.Enabled = true;
            this.edtMeasureValue.Location = new System.Drawing.Point(493, 5);
            this.edtMeasureValue.Name = "edtMeasureValue";
            this.edtMeasureValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureValue.OcxState")));
            this.edtMeasureValue.Size = new System.Drawing.Size(132, 28);
            this.edtMeasureValue.TabIndex = 187;
            // 
            // panPower
            // 
            this.panPower.BackColor = System.Drawing.Color.Transparent;
            this.panPower.Controls.Add(this.grpPowerPriority);
            this.panPower.Controls.Add(this.switchPowerOutputOnOff);
            this.panPower.Controls.Add(this.lblPowerOff);
            this.panPower.Controls.Add(this.lblPowerOn);
            this.panPower.Controls.Add(this.edtPowerASet);
            this.panPower.Controls.Add(this.edtPowerVSet);
            this.panPower.Controls.Add(this.label4);
            this.panPower.Controls.Add(this.label5);
            this.panPower.Controls.Add(this.lblCV);
            this.panPower.Controls.Add(this.label6);
            this.panPower.Controls.Add(this.lblMeasureV);
            this.panPower.Controls.Add(this.ledPowerPs);
            this.panPower.Controls.Add(this.ledCC);
            this.panPower.Controls.Add(this.ledCV);
            this.panPower.Controls.Add(this.edtMeasureA);
            this.panPower.Controls.Add(this.edtMeasureV);
            this.panPower.Location = new System.Drawing.Point(5, 22);
            this.panPower.Name = "panPower";
            this.panPower.Size = new System.Drawing.Size(1055, 41);
            this.panPower.TabIndex = 160;
            // 
            // edtPowerVSet
            // 
            this.edtPowerVSet.Location = new System.Drawing.Point(524, 11);
            this.edtPowerVSet.Name = "edtPowerVSet";
            this.edtPowerVSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtPowerVSet.OcxState")));
            this.edtPowerVSet.Size = new System.Drawing.Size(81, 23);
            this.edtPowerVSet.TabIndex = 176;
            this.edtPowerVSet.OnChange += new System.EventHandler(this.edtPowerVSet_OnChange);
            // 
            // lblMeasureV
            // 
            this.lblMeasureV.AutoSize = true;
            this.lblMeasureV.BackColor = System.Drawing.Color.Transparent;
            this.lblMeasureV.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblMeasureV.Location = new System.Drawing.Point(142, 12);
            this.lblMeasureV.Name = "lblMeasureV";
            this.lblMeasureV.Size = new System.Drawing.Size(18, 19);
            this.lblMeasureV.TabIndex = 167;
            this.lblMeasureV.Text = "V";
            // 
            // ledPowerPs
            // 
            this.ledPowerPs.Location = new System.Drawing.Point(463, 11);
            this.ledPowerPs.Name = "ledPowerPs";
            this.ledPowerPs.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledPowerPs.OcxState")));
            this.ledPowerPs.Size = new System.Drawing.Size(22, 23);
            this.ledPowerPs.TabIndex = 175;
            // 
            // ledCC
            // 
            this.ledCC.Location = new System.Drawing.Point(402, 11);
            this.ledCC.Name = "ledCC";
            this.ledCC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCC.OcxState")));
            this.ledCC.Size = new System.Drawing.Size(22, 23);
            this.ledCC.TabIndex = 173;
            // 
            // ledCV
            // 
            this.ledCV.Location = new System.Drawing.Point(343, 10);
            this.ledCV.Name = "ledCV";
            this.ledCV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCV.OcxState")));
            this.ledCV.Size = new System.Drawing.Size(22, 23);
            this.ledCV.TabIndex = 171;
            // 
            // edtMeasureA
            // 
            this.edtMeasureA.Enabled = true;
            this.edtMeasureA.Location = new System.Drawing.Point(168, 8);
            this.edtMeasureA.Name = "edtMeasureA";
            this.edtMeasureA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureA.OcxState")));
            this.edtMeasureA.Size = new System.Drawing.Size(132, 28);
            this.edtMeasureA.TabIndex = 168;
            // 
            // edtMeasureV
            // 
            this.edtMeasureV.Enabled = true;
            this.edtMeasureV.Location = new System.Drawing.Point(6, 8);
            this.edtMeasureV.Name = "edtMeasureV";
            this.edtMeasureV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureV.OcxState")));
            this.edtMeasureV.Size = new System.Drawing.Size(132, 28);
            this.edtMeasureV.TabIndex = 166;
            // 
            // PV6000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panTitle);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PV6000";
            this.Size = new System.Drawing.Size(1060, 65);
            this.grpPowerPriority.ResumeLayout(false);
            this.grpPowerPriority.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchLoadOutputOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoadSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPowerOutputOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledLoadPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerASet)).EndInit();
            this.panTitle.ResumeLayout(false);
            this.panLoad.ResumeLayout(false);
            this.panLoad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureValue)).EndInit();
            this.panPower.ResumeLayout(false);
            this.panPower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerVSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
        private System.Windows.Forms.GroupBox grpPowerPriority;
        private System.Windows.Forms.RadioButton rdbPowerConfigCC;
        private System.Windows.Forms.RadioButton rdbPowerConfigCV;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private AxisDigitalLibrary.AxiSwitchToggleX switchLoadOutputOnOff;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public AxisAnalogLibrary.AxiAnalogOutputX edtLoadSet;
        private System.Windows.Forms.Label lblCV;
        private System.Windows.Forms.Label label6;
        private AxisDigitalLibrary.AxiSwitchToggleX switchPowerOutputOnOff;
        private AxisDigitalLibrary.AxiLedRectangleX ledLoadPS;
        public AxisAnalogLibrary.AxiAnalogOutputX edtPowerASet;
        public DevComponents.DotNetBar.ExpandablePanel panTitle;
        private DevComponents.DotNetBar.Controls.SwitchButton switchPowerOrLoad;
        private System.Windows.Forms.Panel panLoad;
        private System.Windows.Forms.Label lblOff;
        private System.Windows.Forms.Label lblOn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMeasureLoadUnit;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureValue;
        private System.Windows.Forms.Panel panPower;
        public AxisAnalogLibrary.AxiAnalogOutputX edtPowerVSet;
        private System.Windows.Forms.Label lblMeasureV;
        private AxisDigitalLibrary.AxiLedRectangleX ledPowerPs;
        private AxisDigitalLibrary.AxiLedRectangleX ledCC;
        private AxisDigitalLibrary.AxiLedRectangleX ledCV;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureA;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureV;
        private DevComponents.DotNetBar.ButtonX btnCW;
        private DevComponents.DotNetBar.ButtonX btnCR;
        private DevComponents.DotNetBar.ButtonX btnCC;
        private DevComponents.DotNetBar.ButtonX btnCV;
        private System.Windows.Forms.Label lblPowerOff;
        private System.Windows.Forms.Label lblPowerOn;
    }
}
