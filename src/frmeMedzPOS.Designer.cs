namespace Application_Installer
{
    partial class frmeMedzPOS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmeMedzPOS));
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkService = new System.Windows.Forms.CheckBox();
            this.chkSql = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlInstallPos = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnPreviousInstallPos = new System.Windows.Forms.Button();
            this.btnCancelInstallPos = new System.Windows.Forms.Button();
            this.btnFinishInstallPos = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtInstallPOS = new System.Windows.Forms.RichTextBox();
            this.pnlCheckingSystem = new System.Windows.Forms.Panel();
            this.btnPreviousCheckSystem = new System.Windows.Forms.Button();
            this.btnCancelCheckSystem = new System.Windows.Forms.Button();
            this.btnNextCheckSystem = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCheckingSystem = new System.Windows.Forms.RichTextBox();
            this.pnlInstallSql = new System.Windows.Forms.Panel();
            this.btnRestoreSqlDB = new System.Windows.Forms.Button();
            this.btnPreviousInstalSql = new System.Windows.Forms.Button();
            this.btnCancelInstalSql = new System.Windows.Forms.Button();
            this.btnNextInstalSql = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtInstalSql = new System.Windows.Forms.RichTextBox();
            this.pnlTermCondition = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnTermCancel = new System.Windows.Forms.Button();
            this.btnTermNext = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pnlServiceType = new System.Windows.Forms.Panel();
            this.btnCancelServiceType = new System.Windows.Forms.Button();
            this.btnNextServiceType = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlInstallPos.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlCheckingSystem.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlInstallSql.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlTermCondition.SuspendLayout();
            this.pnlServiceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(586, 420);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "0% Completed";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 419);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(572, 15);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(90, 385);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(170, 17);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "I accept Terms and Conditions";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.chkService);
            this.groupBox3.Controls.Add(this.chkSql);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox3.Location = new System.Drawing.Point(66, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(572, 179);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Software Service Type";
            // 
            // chkService
            // 
            this.chkService.AutoSize = true;
            this.chkService.Checked = true;
            this.chkService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkService.Location = new System.Drawing.Point(38, 79);
            this.chkService.Name = "chkService";
            this.chkService.Size = new System.Drawing.Size(393, 23);
            this.chkService.TabIndex = 2;
            this.chkService.Text = "Connect Service [ for software update and reporting ]";
            this.chkService.UseVisualStyleBackColor = true;
            // 
            // chkSql
            // 
            this.chkSql.AutoSize = true;
            this.chkSql.Checked = true;
            this.chkSql.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSql.Location = new System.Drawing.Point(38, 56);
            this.chkSql.Name = "chkSql";
            this.chkSql.Size = new System.Drawing.Size(120, 23);
            this.chkSql.TabIndex = 0;
            this.chkSql.Text = "SQL Server r2";
            this.chkSql.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(444, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 18);
            this.label24.TabIndex = 603;
            this.label24.Text = "info@vendor.example";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(444, 44);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 18);
            this.label23.TabIndex = 602;
            this.label23.Text = "0000 000 0000";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(444, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(239, 32);
            this.label22.TabIndex = 601;
            this.label22.Text = "Unit 1, Sample Street, Sample City 000000 ";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SeaShell;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.pnlCheckingSystem);
            this.panel1.Controls.Add(this.pnlInstallSql);
            this.panel1.Controls.Add(this.pnlTermCondition);
            this.panel1.Controls.Add(this.pnlServiceType);
            this.panel1.Controls.Add(this.pnlInstallPos);
            this.panel1.Location = new System.Drawing.Point(11, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 439);
            this.panel1.TabIndex = 604;
            // 
            // pnlInstallPos
            // 
            this.pnlInstallPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInstallPos.Controls.Add(this.richTextBox1);
            this.pnlInstallPos.Controls.Add(this.btnPreviousInstallPos);
            this.pnlInstallPos.Controls.Add(this.btnCancelInstallPos);
            this.pnlInstallPos.Controls.Add(this.btnFinishInstallPos);
            this.pnlInstallPos.Controls.Add(this.groupBox5);
            this.pnlInstallPos.Location = new System.Drawing.Point(-1, -1);
            this.pnlInstallPos.Name = "pnlInstallPos";
            this.pnlInstallPos.Size = new System.Drawing.Size(697, 415);
            this.pnlInstallPos.TabIndex = 22;
            this.pnlInstallPos.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(544, 383);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(119, 25);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // btnPreviousInstallPos
            // 
            this.btnPreviousInstallPos.BackColor = System.Drawing.Color.MistyRose;
            this.btnPreviousInstallPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreviousInstallPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPreviousInstallPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousInstallPos.ForeColor = System.Drawing.Color.Brown;
            this.btnPreviousInstallPos.Location = new System.Drawing.Point(167, 379);
            this.btnPreviousInstallPos.Name = "btnPreviousInstallPos";
            this.btnPreviousInstallPos.Size = new System.Drawing.Size(138, 29);
            this.btnPreviousInstallPos.TabIndex = 22;
            this.btnPreviousInstallPos.Text = "Pre&vious";
            this.btnPreviousInstallPos.UseVisualStyleBackColor = false;
            this.btnPreviousInstallPos.Click += new System.EventHandler(this.btnPreviousInstallPos_Click);
            // 
            // btnCancelInstallPos
            // 
            this.btnCancelInstallPos.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelInstallPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelInstallPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelInstallPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelInstallPos.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelInstallPos.Location = new System.Drawing.Point(460, 379);
            this.btnCancelInstallPos.Name = "btnCancelInstallPos";
            this.btnCancelInstallPos.Size = new System.Drawing.Size(78, 29);
            this.btnCancelInstallPos.TabIndex = 21;
            this.btnCancelInstallPos.Text = "Close";
            this.btnCancelInstallPos.UseVisualStyleBackColor = false;
            this.btnCancelInstallPos.Click += new System.EventHandler(this.btnCancelInstallPos_Click);
            // 
            // btnFinishInstallPos
            // 
            this.btnFinishInstallPos.BackColor = System.Drawing.Color.MistyRose;
            this.btnFinishInstallPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFinishInstallPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFinishInstallPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinishInstallPos.ForeColor = System.Drawing.Color.Brown;
            this.btnFinishInstallPos.Location = new System.Drawing.Point(335, 379);
            this.btnFinishInstallPos.Name = "btnFinishInstallPos";
            this.btnFinishInstallPos.Size = new System.Drawing.Size(95, 29);
            this.btnFinishInstallPos.TabIndex = 20;
            this.btnFinishInstallPos.Text = "Start";
            this.btnFinishInstallPos.UseVisualStyleBackColor = false;
            this.btnFinishInstallPos.Click += new System.EventHandler(this.btnFinishInstallPos_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox5.Controls.Add(this.txtInstallPOS);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox5.Location = new System.Drawing.Point(3, 2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(689, 374);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Installing DravidorPOS Application";
            // 
            // txtInstallPOS
            // 
            this.txtInstallPOS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInstallPOS.Location = new System.Drawing.Point(4, 26);
            this.txtInstallPOS.Name = "txtInstallPOS";
            this.txtInstallPOS.Size = new System.Drawing.Size(682, 343);
            this.txtInstallPOS.TabIndex = 2;
            this.txtInstallPOS.Text = "";
            // 
            // pnlCheckingSystem
            // 
            this.pnlCheckingSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCheckingSystem.Controls.Add(this.btnPreviousCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.btnCancelCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.btnNextCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.groupBox2);
            this.pnlCheckingSystem.Location = new System.Drawing.Point(-1, -1);
            this.pnlCheckingSystem.Name = "pnlCheckingSystem";
            this.pnlCheckingSystem.Size = new System.Drawing.Size(697, 415);
            this.pnlCheckingSystem.TabIndex = 20;
            this.pnlCheckingSystem.Visible = false;
            // 
            // btnPreviousCheckSystem
            // 
            this.btnPreviousCheckSystem.BackColor = System.Drawing.Color.MistyRose;
            this.btnPreviousCheckSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreviousCheckSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPreviousCheckSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousCheckSystem.ForeColor = System.Drawing.Color.Brown;
            this.btnPreviousCheckSystem.Location = new System.Drawing.Point(177, 377);
            this.btnPreviousCheckSystem.Name = "btnPreviousCheckSystem";
            this.btnPreviousCheckSystem.Size = new System.Drawing.Size(138, 29);
            this.btnPreviousCheckSystem.TabIndex = 22;
            this.btnPreviousCheckSystem.Text = "Pre&vious";
            this.btnPreviousCheckSystem.UseVisualStyleBackColor = false;
            this.btnPreviousCheckSystem.Click += new System.EventHandler(this.btnPreviousCheckSystem_Click);
            // 
            // btnCancelCheckSystem
            // 
            this.btnCancelCheckSystem.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelCheckSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelCheckSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelCheckSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelCheckSystem.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelCheckSystem.Location = new System.Drawing.Point(439, 377);
            this.btnCancelCheckSystem.Name = "btnCancelCheckSystem";
            this.btnCancelCheckSystem.Size = new System.Drawing.Size(78, 29);
            this.btnCancelCheckSystem.TabIndex = 21;
            this.btnCancelCheckSystem.Text = "Ca&ncel";
            this.btnCancelCheckSystem.UseVisualStyleBackColor = false;
            this.btnCancelCheckSystem.Click += new System.EventHandler(this.btnCancelCheckSystem_Click);
            // 
            // btnNextCheckSystem
            // 
            this.btnNextCheckSystem.BackColor = System.Drawing.Color.MistyRose;
            this.btnNextCheckSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNextCheckSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextCheckSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextCheckSystem.ForeColor = System.Drawing.Color.Brown;
            this.btnNextCheckSystem.Location = new System.Drawing.Point(338, 377);
            this.btnNextCheckSystem.Name = "btnNextCheckSystem";
            this.btnNextCheckSystem.Size = new System.Drawing.Size(78, 29);
            this.btnNextCheckSystem.TabIndex = 20;
            this.btnNextCheckSystem.Text = "Sta&rt";
            this.btnNextCheckSystem.UseVisualStyleBackColor = false;
            this.btnNextCheckSystem.Click += new System.EventHandler(this.btnNextCheckSystem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.txtCheckingSystem);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox2.Location = new System.Drawing.Point(3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(689, 369);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Checking System Configuration";
            // 
            // txtCheckingSystem
            // 
            this.txtCheckingSystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCheckingSystem.Location = new System.Drawing.Point(6, 23);
            this.txtCheckingSystem.Name = "txtCheckingSystem";
            this.txtCheckingSystem.Size = new System.Drawing.Size(677, 339);
            this.txtCheckingSystem.TabIndex = 2;
            this.txtCheckingSystem.Text = "";
            // 
            // pnlInstallSql
            // 
            this.pnlInstallSql.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInstallSql.Controls.Add(this.btnRestoreSqlDB);
            this.pnlInstallSql.Controls.Add(this.btnPreviousInstalSql);
            this.pnlInstallSql.Controls.Add(this.btnCancelInstalSql);
            this.pnlInstallSql.Controls.Add(this.btnNextInstalSql);
            this.pnlInstallSql.Controls.Add(this.groupBox4);
            this.pnlInstallSql.Location = new System.Drawing.Point(-1, -1);
            this.pnlInstallSql.Name = "pnlInstallSql";
            this.pnlInstallSql.Size = new System.Drawing.Size(697, 415);
            this.pnlInstallSql.TabIndex = 21;
            this.pnlInstallSql.Visible = false;
            // 
            // btnRestoreSqlDB
            // 
            this.btnRestoreSqlDB.BackColor = System.Drawing.Color.MistyRose;
            this.btnRestoreSqlDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRestoreSqlDB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRestoreSqlDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreSqlDB.ForeColor = System.Drawing.Color.Brown;
            this.btnRestoreSqlDB.Location = new System.Drawing.Point(317, 379);
            this.btnRestoreSqlDB.Name = "btnRestoreSqlDB";
            this.btnRestoreSqlDB.Size = new System.Drawing.Size(199, 29);
            this.btnRestoreSqlDB.TabIndex = 23;
            this.btnRestoreSqlDB.Text = "Restore Sql2008R2";
            this.btnRestoreSqlDB.UseVisualStyleBackColor = false;
            this.btnRestoreSqlDB.Click += new System.EventHandler(this.btnRestoreSqlDB_Click);
            // 
            // btnPreviousInstalSql
            // 
            this.btnPreviousInstalSql.BackColor = System.Drawing.Color.MistyRose;
            this.btnPreviousInstalSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreviousInstalSql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPreviousInstalSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousInstalSql.ForeColor = System.Drawing.Color.Brown;
            this.btnPreviousInstalSql.Location = new System.Drawing.Point(91, 379);
            this.btnPreviousInstalSql.Name = "btnPreviousInstalSql";
            this.btnPreviousInstalSql.Size = new System.Drawing.Size(130, 29);
            this.btnPreviousInstalSql.TabIndex = 22;
            this.btnPreviousInstalSql.Text = "Pre&vious";
            this.btnPreviousInstalSql.UseVisualStyleBackColor = false;
            this.btnPreviousInstalSql.Click += new System.EventHandler(this.btnPreviousInstalSql_Click);
            // 
            // btnCancelInstalSql
            // 
            this.btnCancelInstalSql.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelInstalSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelInstalSql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelInstalSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelInstalSql.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelInstalSql.Location = new System.Drawing.Point(525, 379);
            this.btnCancelInstalSql.Name = "btnCancelInstalSql";
            this.btnCancelInstalSql.Size = new System.Drawing.Size(78, 29);
            this.btnCancelInstalSql.TabIndex = 21;
            this.btnCancelInstalSql.Text = "Ca&ncel";
            this.btnCancelInstalSql.UseVisualStyleBackColor = false;
            this.btnCancelInstalSql.Click += new System.EventHandler(this.btnCancelInstalSql_Click);
            // 
            // btnNextInstalSql
            // 
            this.btnNextInstalSql.BackColor = System.Drawing.Color.MistyRose;
            this.btnNextInstalSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNextInstalSql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextInstalSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextInstalSql.ForeColor = System.Drawing.Color.Brown;
            this.btnNextInstalSql.Location = new System.Drawing.Point(230, 379);
            this.btnNextInstalSql.Name = "btnNextInstalSql";
            this.btnNextInstalSql.Size = new System.Drawing.Size(78, 29);
            this.btnNextInstalSql.TabIndex = 20;
            this.btnNextInstalSql.Text = "Start";
            this.btnNextInstalSql.UseVisualStyleBackColor = false;
            this.btnNextInstalSql.Click += new System.EventHandler(this.btnNextInstalSql_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.Controls.Add(this.txtInstalSql);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox4.Location = new System.Drawing.Point(3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(689, 373);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Install Sql Express Edition";
            // 
            // txtInstalSql
            // 
            this.txtInstalSql.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInstalSql.Location = new System.Drawing.Point(4, 24);
            this.txtInstalSql.Name = "txtInstalSql";
            this.txtInstalSql.Size = new System.Drawing.Size(681, 343);
            this.txtInstalSql.TabIndex = 2;
            this.txtInstalSql.Text = "";
            // 
            // pnlTermCondition
            // 
            this.pnlTermCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTermCondition.Controls.Add(this.button1);
            this.pnlTermCondition.Controls.Add(this.btnTermCancel);
            this.pnlTermCondition.Controls.Add(this.btnTermNext);
            this.pnlTermCondition.Controls.Add(this.checkBox1);
            this.pnlTermCondition.Controls.Add(this.textBox1);
            this.pnlTermCondition.Location = new System.Drawing.Point(-1, -1);
            this.pnlTermCondition.Name = "pnlTermCondition";
            this.pnlTermCondition.Size = new System.Drawing.Size(697, 415);
            this.pnlTermCondition.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.MistyRose;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Brown;
            this.button1.Location = new System.Drawing.Point(287, 379);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 29);
            this.button1.TabIndex = 23;
            this.button1.Text = "Pre&vious";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnTermCancel
            // 
            this.btnTermCancel.BackColor = System.Drawing.Color.MistyRose;
            this.btnTermCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTermCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTermCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTermCancel.ForeColor = System.Drawing.Color.Brown;
            this.btnTermCancel.Location = new System.Drawing.Point(527, 379);
            this.btnTermCancel.Name = "btnTermCancel";
            this.btnTermCancel.Size = new System.Drawing.Size(78, 29);
            this.btnTermCancel.TabIndex = 19;
            this.btnTermCancel.Text = "Ca&ncel";
            this.btnTermCancel.UseVisualStyleBackColor = false;
            this.btnTermCancel.Click += new System.EventHandler(this.btnTermCancel_Click);
            // 
            // btnTermNext
            // 
            this.btnTermNext.BackColor = System.Drawing.Color.MistyRose;
            this.btnTermNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTermNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTermNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTermNext.ForeColor = System.Drawing.Color.Brown;
            this.btnTermNext.Location = new System.Drawing.Point(422, 379);
            this.btnTermNext.Name = "btnTermNext";
            this.btnTermNext.Size = new System.Drawing.Size(78, 29);
            this.btnTermNext.TabIndex = 18;
            this.btnTermNext.Text = "Ne&xt";
            this.btnTermNext.UseVisualStyleBackColor = false;
            this.btnTermNext.Click += new System.EventHandler(this.btnTermNext_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(1, 1);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(692, 374);
            this.textBox1.TabIndex = 20;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // pnlServiceType
            // 
            this.pnlServiceType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlServiceType.Controls.Add(this.btnCancelServiceType);
            this.pnlServiceType.Controls.Add(this.btnNextServiceType);
            this.pnlServiceType.Controls.Add(this.groupBox3);
            this.pnlServiceType.Location = new System.Drawing.Point(-1, -1);
            this.pnlServiceType.Name = "pnlServiceType";
            this.pnlServiceType.Size = new System.Drawing.Size(697, 415);
            this.pnlServiceType.TabIndex = 19;
            this.pnlServiceType.Visible = false;
            // 
            // btnCancelServiceType
            // 
            this.btnCancelServiceType.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelServiceType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelServiceType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelServiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelServiceType.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelServiceType.Location = new System.Drawing.Point(365, 340);
            this.btnCancelServiceType.Name = "btnCancelServiceType";
            this.btnCancelServiceType.Size = new System.Drawing.Size(78, 29);
            this.btnCancelServiceType.TabIndex = 21;
            this.btnCancelServiceType.Text = "Ca&ncel";
            this.btnCancelServiceType.UseVisualStyleBackColor = false;
            this.btnCancelServiceType.Click += new System.EventHandler(this.btnCancelServiceType_Click);
            // 
            // btnNextServiceType
            // 
            this.btnNextServiceType.BackColor = System.Drawing.Color.MistyRose;
            this.btnNextServiceType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNextServiceType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextServiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextServiceType.ForeColor = System.Drawing.Color.Brown;
            this.btnNextServiceType.Location = new System.Drawing.Point(261, 340);
            this.btnNextServiceType.Name = "btnNextServiceType";
            this.btnNextServiceType.Size = new System.Drawing.Size(78, 29);
            this.btnNextServiceType.TabIndex = 20;
            this.btnNextServiceType.Text = "Ne&xt";
            this.btnNextServiceType.UseVisualStyleBackColor = false;
            this.btnNextServiceType.Click += new System.EventHandler(this.btnNextServiceType_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Application_Installer.Properties.Resources.DravidorPOS;
            this.pictureBox1.Location = new System.Drawing.Point(11, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(697, 72);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // frmeMedzPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BackgroundImage = global::Application_Installer.Properties.Resources.bg1;
            this.ClientSize = new System.Drawing.Size(719, 533);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmeMedzPOS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DravidorPOS Installer 1.0";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlInstallPos.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.pnlCheckingSystem.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlInstallSql.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.pnlTermCondition.ResumeLayout(false);
            this.pnlTermCondition.PerformLayout();
            this.pnlServiceType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox chkSql;
        private System.Windows.Forms.CheckBox chkService;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlTermCondition;
        private System.Windows.Forms.Button btnTermNext;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnTermCancel;
        private System.Windows.Forms.Panel pnlServiceType;
        private System.Windows.Forms.Panel pnlCheckingSystem;
        private System.Windows.Forms.Button btnCancelCheckSystem;
        private System.Windows.Forms.Button btnNextCheckSystem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox txtCheckingSystem;
        private System.Windows.Forms.Button btnCancelServiceType;
        private System.Windows.Forms.Button btnNextServiceType;
        private System.Windows.Forms.Button btnPreviousCheckSystem;
        private System.Windows.Forms.Panel pnlInstallSql;
        private System.Windows.Forms.Button btnPreviousInstalSql;
        private System.Windows.Forms.Button btnCancelInstalSql;
        private System.Windows.Forms.Button btnNextInstalSql;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox txtInstalSql;
        private System.Windows.Forms.Panel pnlInstallPos;
        private System.Windows.Forms.Button btnPreviousInstallPos;
        private System.Windows.Forms.Button btnCancelInstallPos;
        private System.Windows.Forms.Button btnFinishInstallPos;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox txtInstallPOS;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnRestoreSqlDB;
        private System.Windows.Forms.Button button1;
    }
}
