namespace MulDevice
{
    partial class frmInputBox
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
            this.lblTableName = new System.Windows.Forms.Label();
            this.edtTableName = new System.Windows.Forms.TextBox();
            this.lblSaveInterval = new System.Windows.Forms.Label();
            this.edtSaveIntervalTime = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.edtSaveIntervalTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(12, 15);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Text = "Table Name";
            // 
            // edtTableName
            // 
            this.edtTableName.Location = new System.Drawing.Point(130, 12);
            this.edtTableName.Name = "edtTableName";
            this.edtTableName.Size = new System.Drawing.Size(200, 22);
            this.edtTableName.TabIndex = 0;
            // 
            // lblSaveInterval
            // 
            this.lblSaveInterval.AutoSize = true;
            this.lblSaveInterval.Location = new System.Drawing.Point(12, 47);
            this.lblSaveInterval.Name = "lblSaveInterval";
            this.lblSaveInterval.Text = "Interval (s)";
            // 
            // edtSaveIntervalTime
            // 
            this.edtSaveIntervalTime.Location = new System.Drawing.Point(130, 44);
            this.edtSaveIntervalTime.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.edtSaveIntervalTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtSaveIntervalTime.Name = "edtSaveIntervalTime";
            this.edtSaveIntervalTime.Size = new System.Drawing.Size(80, 22);
            this.edtSaveIntervalTime.TabIndex = 1;
            this.edtSaveIntervalTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(174, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // frmInputBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 118);
            this.Controls.Add(this.lblTableName);
            this.Controls.Add(this.edtTableName);
            this.Controls.Add(this.lblSaveInterval);
            this.Controls.Add(this.edtSaveIntervalTime);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Data";
            ((System.ComponentModel.ISupportInitialize)(this.edtSaveIntervalTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTableName;
        public System.Windows.Forms.TextBox edtTableName;
        private System.Windows.Forms.Label lblSaveInterval;
        public System.Windows.Forms.NumericUpDown edtSaveIntervalTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
