namespace Application_Installer
{
    partial class ApplicationInstaller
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ServerSystemInstaller = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSSI = new System.Windows.Forms.Button();
            this.chbFiles = new System.Windows.Forms.CheckedListBox();
            this.ClientSystemInstaller = new System.Windows.Forms.TabPage();
            this.grpCSI = new System.Windows.Forms.GroupBox();
            this.btnCSI = new System.Windows.Forms.Button();
            this.chkCSI = new System.Windows.Forms.CheckedListBox();
            this.POSSystemInstaller = new System.Windows.Forms.TabPage();
            this.grpPSI = new System.Windows.Forms.GroupBox();
            this.btnPSI = new System.Windows.Forms.Button();
            this.chkPSI = new System.Windows.Forms.CheckedListBox();
            this.FaxSystemInstaller = new System.Windows.Forms.TabPage();
            this.btnFSI = new System.Windows.Forms.Button();
            this.grpFSI = new System.Windows.Forms.GroupBox();
            this.chkFSI = new System.Windows.Forms.CheckedListBox();
            this.SureScriptClientSystem = new System.Windows.Forms.TabPage();
            this.grpSSCSI = new System.Windows.Forms.GroupBox();
            this.btnSSCSI = new System.Windows.Forms.Button();
            this.chksscsi = new System.Windows.Forms.CheckedListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkSqlServer = new System.Windows.Forms.CheckBox();
            this.chkCrystalReport = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.ServerSystemInstaller.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.ClientSystemInstaller.SuspendLayout();
            this.grpCSI.SuspendLayout();
            this.POSSystemInstaller.SuspendLayout();
            this.grpPSI.SuspendLayout();
            this.FaxSystemInstaller.SuspendLayout();
            this.grpFSI.SuspendLayout();
            this.SureScriptClientSystem.SuspendLayout();
            this.grpSSCSI.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Location = new System.Drawing.Point(12, 403);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(629, 42);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Progress";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(549, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "0% Completed";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(13, 19);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(530, 13);
            this.progressBar1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 190);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(629, 207);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application Status";
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(6, 19);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(617, 173);
            this.listBox1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ServerSystemInstaller);
            this.tabControl1.Controls.Add(this.ClientSystemInstaller);
            this.tabControl1.Controls.Add(this.POSSystemInstaller);
            this.tabControl1.Controls.Add(this.FaxSystemInstaller);
            this.tabControl1.Controls.Add(this.SureScriptClientSystem);
            this.tabControl1.Location = new System.Drawing.Point(12, 47);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(629, 141);
            this.tabControl1.TabIndex = 6;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // ServerSystemInstaller
            // 
            this.ServerSystemInstaller.Controls.Add(this.groupBox3);
            this.ServerSystemInstaller.Location = new System.Drawing.Point(4, 22);
            this.ServerSystemInstaller.Name = "ServerSystemInstaller";
            this.ServerSystemInstaller.Padding = new System.Windows.Forms.Padding(3);
            this.ServerSystemInstaller.Size = new System.Drawing.Size(621, 115);
            this.ServerSystemInstaller.TabIndex = 0;
            this.ServerSystemInstaller.Text = "Server System Installer";
            this.ServerSystemInstaller.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSSI);
            this.groupBox3.Controls.Add(this.chbFiles);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(609, 123);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // btnSSI
            // 
            this.btnSSI.Location = new System.Drawing.Point(6, 74);
            this.btnSSI.Name = "btnSSI";
            this.btnSSI.Size = new System.Drawing.Size(75, 23);
            this.btnSSI.TabIndex = 1;
            this.btnSSI.Text = "Install";
            this.btnSSI.UseVisualStyleBackColor = true;
            this.btnSSI.Click += new System.EventHandler(this.btnSSI_Install_Click);
            // 
            // chbFiles
            // 
            this.chbFiles.CheckOnClick = true;
            this.chbFiles.ColumnWidth = 200;
            this.chbFiles.FormattingEnabled = true;
            this.chbFiles.Items.AddRange(new object[] {
            "AdvancedRx",
            "RxAutoTransmit",
            "AdvancedRxWindowService",
            "AdvRxClientConnect",
            "RxAutoRefill"});
            this.chbFiles.Location = new System.Drawing.Point(6, 19);
            this.chbFiles.MultiColumn = true;
            this.chbFiles.Name = "chbFiles";
            this.chbFiles.Size = new System.Drawing.Size(597, 49);
            this.chbFiles.TabIndex = 0;
            // 
            // ClientSystemInstaller
            // 
            this.ClientSystemInstaller.Controls.Add(this.grpCSI);
            this.ClientSystemInstaller.Location = new System.Drawing.Point(4, 22);
            this.ClientSystemInstaller.Name = "ClientSystemInstaller";
            this.ClientSystemInstaller.Padding = new System.Windows.Forms.Padding(3);
            this.ClientSystemInstaller.Size = new System.Drawing.Size(621, 115);
            this.ClientSystemInstaller.TabIndex = 1;
            this.ClientSystemInstaller.Text = "Client System Installer";
            this.ClientSystemInstaller.UseVisualStyleBackColor = true;
            // 
            // grpCSI
            // 
            this.grpCSI.Controls.Add(this.btnCSI);
            this.grpCSI.Controls.Add(this.chkCSI);
            this.grpCSI.Location = new System.Drawing.Point(6, 6);
            this.grpCSI.Name = "grpCSI";
            this.grpCSI.Size = new System.Drawing.Size(609, 123);
            this.grpCSI.TabIndex = 1;
            this.grpCSI.TabStop = false;
            // 
            // btnCSI
            // 
            this.btnCSI.Location = new System.Drawing.Point(6, 62);
            this.btnCSI.Name = "btnCSI";
            this.btnCSI.Size = new System.Drawing.Size(75, 23);
            this.btnCSI.TabIndex = 2;
            this.btnCSI.Text = "Install";
            this.btnCSI.UseVisualStyleBackColor = true;
            this.btnCSI.Click += new System.EventHandler(this.btnCSI_Click);
            // 
            // chkCSI
            // 
            this.chkCSI.CheckOnClick = true;
            this.chkCSI.FormattingEnabled = true;
            this.chkCSI.Items.AddRange(new object[] {
            "AdvancedRx"});
            this.chkCSI.Location = new System.Drawing.Point(6, 19);
            this.chkCSI.MultiColumn = true;
            this.chkCSI.Name = "chkCSI";
            this.chkCSI.Size = new System.Drawing.Size(597, 19);
            this.chkCSI.TabIndex = 0;
            // 
            // POSSystemInstaller
            // 
            this.POSSystemInstaller.Controls.Add(this.grpPSI);
            this.POSSystemInstaller.Location = new System.Drawing.Point(4, 22);
            this.POSSystemInstaller.Name = "POSSystemInstaller";
            this.POSSystemInstaller.Padding = new System.Windows.Forms.Padding(3);
            this.POSSystemInstaller.Size = new System.Drawing.Size(621, 115);
            this.POSSystemInstaller.TabIndex = 2;
            this.POSSystemInstaller.Text = "POSSystemInstaller";
            this.POSSystemInstaller.UseVisualStyleBackColor = true;
            // 
            // grpPSI
            // 
            this.grpPSI.Controls.Add(this.btnPSI);
            this.grpPSI.Controls.Add(this.chkPSI);
            this.grpPSI.Location = new System.Drawing.Point(6, 6);
            this.grpPSI.Name = "grpPSI";
            this.grpPSI.Size = new System.Drawing.Size(609, 123);
            this.grpPSI.TabIndex = 2;
            this.grpPSI.TabStop = false;
            // 
            // btnPSI
            // 
            this.btnPSI.Location = new System.Drawing.Point(6, 65);
            this.btnPSI.Name = "btnPSI";
            this.btnPSI.Size = new System.Drawing.Size(75, 23);
            this.btnPSI.TabIndex = 2;
            this.btnPSI.Text = "Install";
            this.btnPSI.UseVisualStyleBackColor = true;
            this.btnPSI.Click += new System.EventHandler(this.btnPSI_Click);
            // 
            // chkPSI
            // 
            this.chkPSI.CheckOnClick = true;
            this.chkPSI.FormattingEnabled = true;
            this.chkPSI.Items.AddRange(new object[] {
            "AdvancedPOS",
            "AdvancedRx"});
            this.chkPSI.Location = new System.Drawing.Point(6, 19);
            this.chkPSI.MultiColumn = true;
            this.chkPSI.Name = "chkPSI";
            this.chkPSI.Size = new System.Drawing.Size(597, 19);
            this.chkPSI.TabIndex = 0;
            // 
            // FaxSystemInstaller
            // 
            this.FaxSystemInstaller.Controls.Add(this.btnFSI);
            this.FaxSystemInstaller.Controls.Add(this.grpFSI);
            this.FaxSystemInstaller.Location = new System.Drawing.Point(4, 22);
            this.FaxSystemInstaller.Name = "FaxSystemInstaller";
            this.FaxSystemInstaller.Size = new System.Drawing.Size(621, 115);
            this.FaxSystemInstaller.TabIndex = 3;
            this.FaxSystemInstaller.Text = "Fax System Installer";
            this.FaxSystemInstaller.UseVisualStyleBackColor = true;
            // 
            // btnFSI
            // 
            this.btnFSI.Location = new System.Drawing.Point(9, 70);
            this.btnFSI.Name = "btnFSI";
            this.btnFSI.Size = new System.Drawing.Size(75, 23);
            this.btnFSI.TabIndex = 2;
            this.btnFSI.Text = "Install";
            this.btnFSI.UseVisualStyleBackColor = true;
            this.btnFSI.Click += new System.EventHandler(this.btnFSI_Click);
            // 
            // grpFSI
            // 
            this.grpFSI.Controls.Add(this.chkFSI);
            this.grpFSI.Location = new System.Drawing.Point(6, 3);
            this.grpFSI.Name = "grpFSI";
            this.grpFSI.Size = new System.Drawing.Size(609, 48);
            this.grpFSI.TabIndex = 3;
            this.grpFSI.TabStop = false;
            // 
            // chkFSI
            // 
            this.chkFSI.CheckOnClick = true;
            this.chkFSI.ColumnWidth = 150;
            this.chkFSI.FormattingEnabled = true;
            this.chkFSI.HorizontalScrollbar = true;
            this.chkFSI.Items.AddRange(new object[] {
            "AdvancedRx",
            "AdvancedRxfaxService"});
            this.chkFSI.Location = new System.Drawing.Point(6, 19);
            this.chkFSI.MultiColumn = true;
            this.chkFSI.Name = "chkFSI";
            this.chkFSI.Size = new System.Drawing.Size(574, 19);
            this.chkFSI.TabIndex = 0;
            // 
            // SureScriptClientSystem
            // 
            this.SureScriptClientSystem.Controls.Add(this.grpSSCSI);
            this.SureScriptClientSystem.Location = new System.Drawing.Point(4, 22);
            this.SureScriptClientSystem.Name = "SureScriptClientSystem";
            this.SureScriptClientSystem.Size = new System.Drawing.Size(621, 115);
            this.SureScriptClientSystem.TabIndex = 4;
            this.SureScriptClientSystem.Text = "Sure Script Client System";
            this.SureScriptClientSystem.UseVisualStyleBackColor = true;
            // 
            // grpSSCSI
            // 
            this.grpSSCSI.Controls.Add(this.btnSSCSI);
            this.grpSSCSI.Controls.Add(this.chksscsi);
            this.grpSSCSI.Location = new System.Drawing.Point(6, 12);
            this.grpSSCSI.Name = "grpSSCSI";
            this.grpSSCSI.Size = new System.Drawing.Size(609, 91);
            this.grpSSCSI.TabIndex = 4;
            this.grpSSCSI.TabStop = false;
            // 
            // btnSSCSI
            // 
            this.btnSSCSI.Location = new System.Drawing.Point(3, 53);
            this.btnSSCSI.Name = "btnSSCSI";
            this.btnSSCSI.Size = new System.Drawing.Size(75, 23);
            this.btnSSCSI.TabIndex = 2;
            this.btnSSCSI.Text = "Install";
            this.btnSSCSI.UseVisualStyleBackColor = true;
            this.btnSSCSI.Click += new System.EventHandler(this.btnSSCSI_Click);
            // 
            // chksscsi
            // 
            this.chksscsi.CheckOnClick = true;
            this.chksscsi.ColumnWidth = 250;
            this.chksscsi.FormattingEnabled = true;
            this.chksscsi.Items.AddRange(new object[] {
            "AdvancedRx_SSClient",
            "SS_Client_Restore_DB_19_Mar_2014"});
            this.chksscsi.Location = new System.Drawing.Point(6, 19);
            this.chksscsi.MultiColumn = true;
            this.chksscsi.Name = "chksscsi";
            this.chksscsi.Size = new System.Drawing.Size(597, 19);
            this.chksscsi.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkSqlServer);
            this.groupBox4.Controls.Add(this.chkCrystalReport);
            this.groupBox4.Location = new System.Drawing.Point(14, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(627, 40);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            // 
            // chkSqlServer
            // 
            this.chkSqlServer.AutoSize = true;
            this.chkSqlServer.Checked = true;
            this.chkSqlServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSqlServer.Location = new System.Drawing.Point(121, 19);
            this.chkSqlServer.Name = "chkSqlServer";
            this.chkSqlServer.Size = new System.Drawing.Size(75, 17);
            this.chkSqlServer.TabIndex = 1;
            this.chkSqlServer.Text = "Sql Server";
            this.chkSqlServer.UseVisualStyleBackColor = true;
            // 
            // chkCrystalReport
            // 
            this.chkCrystalReport.AutoSize = true;
            this.chkCrystalReport.Checked = true;
            this.chkCrystalReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCrystalReport.Location = new System.Drawing.Point(8, 19);
            this.chkCrystalReport.Name = "chkCrystalReport";
            this.chkCrystalReport.Size = new System.Drawing.Size(92, 17);
            this.chkCrystalReport.TabIndex = 0;
            this.chkCrystalReport.Text = "Crystal Report";
            this.chkCrystalReport.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(12, 451);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "E&xit";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnExit_Click_1);
            // 
            // ApplicationInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 483);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ApplicationInstaller";
            this.Text = "ApplicationInstaller";
            this.Load += new System.EventHandler(this.ApplicationInstaller_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ServerSystemInstaller.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ClientSystemInstaller.ResumeLayout(false);
            this.grpCSI.ResumeLayout(false);
            this.POSSystemInstaller.ResumeLayout(false);
            this.grpPSI.ResumeLayout(false);
            this.FaxSystemInstaller.ResumeLayout(false);
            this.grpFSI.ResumeLayout(false);
            this.SureScriptClientSystem.ResumeLayout(false);
            this.grpSSCSI.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage ServerSystemInstaller;
        private System.Windows.Forms.TabPage ClientSystemInstaller;
        private System.Windows.Forms.TabPage POSSystemInstaller;
        private System.Windows.Forms.TabPage FaxSystemInstaller;
        private System.Windows.Forms.TabPage SureScriptClientSystem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckedListBox chbFiles;
        private System.Windows.Forms.GroupBox grpCSI;
        private System.Windows.Forms.CheckedListBox chkCSI;
        private System.Windows.Forms.GroupBox grpPSI;
        private System.Windows.Forms.CheckedListBox chkPSI;
        private System.Windows.Forms.GroupBox grpFSI;
        private System.Windows.Forms.CheckedListBox chkFSI;
        private System.Windows.Forms.GroupBox grpSSCSI;
        private System.Windows.Forms.CheckedListBox chksscsi;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkSqlServer;
        private System.Windows.Forms.CheckBox chkCrystalReport;
        private System.Windows.Forms.Button btnSSI;
        private System.Windows.Forms.Button btnCSI;
        private System.Windows.Forms.Button btnPSI;
        private System.Windows.Forms.Button btnFSI;
        private System.Windows.Forms.Button btnSSCSI;
        private System.Windows.Forms.Button button2;
    }
}
