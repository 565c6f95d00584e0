namespace MulDevice
{
    partial class frmQueryData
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
            this.panTop = new System.Windows.Forms.Panel();
            this.lblTableName = new System.Windows.Forms.Label();
            this.edtTableName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.grdData = new System.Windows.Forms.DataGridView();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.lblTableName);
            this.panTop.Controls.Add(this.edtTableName);
            this.panTop.Controls.Add(this.btnQuery);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(640, 40);
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(10, 12);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Text = "Table Name";
            // 
            // edtTableName
            // 
            this.edtTableName.Location = new System.Drawing.Point(110, 9);
            this.edtTableName.Name = "edtTableName";
            this.edtTableName.Size = new System.Drawing.Size(240, 22);
            this.edtTableName.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(360, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 26);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "Query";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grdData
            // 
            this.grdData.AllowUserToAddRows = false;
            this.grdData.AllowUserToDeleteRows = false;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.Name = "grdData";
            this.grdData.ReadOnly = true;
            this.grdData.TabIndex = 2;
            // 
            // frmQueryData
            // 
            this.AcceptButton = this.btnQuery;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.panTop);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Name = "frmQueryData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Query";
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lblTableName;
        public System.Windows.Forms.TextBox edtTableName;
        public System.Windows.Forms.Button btnQuery;
        public System.Windows.Forms.DataGridView grdData;
    }
}
