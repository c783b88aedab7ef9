namespace Application_Installer
{
    partial class AdvancedRxClientName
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ddlSqlDBName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ddlSqlServerName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ddlClientName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnConnection = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ddlSqlDBName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ddlSqlServerName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ddlClientName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnConnection);
            this.groupBox1.Location = new System.Drawing.Point(25, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(461, 220);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // ddlSqlDBName
            // 
            this.ddlSqlDBName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSqlDBName.FormattingEnabled = true;
            this.ddlSqlDBName.Location = new System.Drawing.Point(109, 112);
            this.ddlSqlDBName.Name = "ddlSqlDBName";
            this.ddlSqlDBName.Size = new System.Drawing.Size(302, 21);
            this.ddlSqlDBName.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Sql DB Name :";
            // 
            // ddlSqlServerName
            // 
            this.ddlSqlServerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSqlServerName.FormattingEnabled = true;
            this.ddlSqlServerName.Location = new System.Drawing.Point(109, 75);
            this.ddlSqlServerName.Name = "ddlSqlServerName";
            this.ddlSqlServerName.Size = new System.Drawing.Size(302, 21);
            this.ddlSqlServerName.TabIndex = 10;
            this.ddlSqlServerName.SelectedIndexChanged += new System.EventHandler(this.ddlSqlServerName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Sql Server Name :";
            // 
            // ddlClientName
            // 
            this.ddlClientName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlClientName.FormattingEnabled = true;
            this.ddlClientName.Items.AddRange(new object[] {
            "demo"});
            this.ddlClientName.Location = new System.Drawing.Point(109, 34);
            this.ddlClientName.Name = "ddlClientName";
            this.ddlClientName.Size = new System.Drawing.Size(302, 21);
            this.ddlClientName.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Client Name :";
            // 
            // btnConnection
            // 
            this.btnConnection.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnConnection.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConnection.Location = new System.Drawing.Point(217, 183);
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.Size = new System.Drawing.Size(73, 23);
            this.btnConnection.TabIndex = 5;
            this.btnConnection.Text = "submit";
            this.btnConnection.UseVisualStyleBackColor = true;
            this.btnConnection.Click += new System.EventHandler(this.btnConnection_Click);
            // 
            // AdvancedRxClientName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 243);
            this.Controls.Add(this.groupBox1);
            this.Name = "AdvancedRxClientName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdvancedRxClientName";
            this.Load += new System.EventHandler(this.AdvancedRxClientName_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnConnection;
        private System.Windows.Forms.ComboBox ddlClientName;
        private System.Windows.Forms.ComboBox ddlSqlDBName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ddlSqlServerName;
        private System.Windows.Forms.Label label1;
    }
}
