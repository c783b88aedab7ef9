using System;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Management;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using Dns = System.Net.Dns;

namespace Application_Installer
{
    partial class DataMigration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMigration));
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtInstallLog = new System.Windows.Forms.RichTextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnResetFDBDB = new System.Windows.Forms.Button();
            this.btnLoadFDBDataToSql = new System.Windows.Forms.Button();
            this.btnCreateFDBSchema = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ddlClientName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ddlSqlServerName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = System.Drawing.Color.Navy;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(538, 686);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(423, 57);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtInstallLog
            // 
            this.txtInstallLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInstallLog.Location = new System.Drawing.Point(44, 251);
            this.txtInstallLog.Name = "txtInstallLog";
            this.txtInstallLog.ReadOnly = true;
            this.txtInstallLog.Size = new System.Drawing.Size(983, 429);
            this.txtInstallLog.TabIndex = 12;
            this.txtInstallLog.Text = "";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.Navy;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(109, 686);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(423, 57);
            this.btnNext.TabIndex = 16;
            this.btnNext.Text = "&Start Data Migration";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnResetFDBDB
            // 
            this.btnResetFDBDB.Location = new System.Drawing.Point(810, 81);
            this.btnResetFDBDB.Name = "btnResetFDBDB";
            this.btnResetFDBDB.Size = new System.Drawing.Size(217, 23);
            this.btnResetFDBDB.TabIndex = 21;
            this.btnResetFDBDB.Text = "Reset Migration DB";
            this.btnResetFDBDB.UseVisualStyleBackColor = true;
            this.btnResetFDBDB.Click += new System.EventHandler(this.btnResetFDBDB_Click);
            // 
            // btnLoadFDBDataToSql
            // 
            this.btnLoadFDBDataToSql.Location = new System.Drawing.Point(810, 110);
            this.btnLoadFDBDataToSql.Name = "btnLoadFDBDataToSql";
            this.btnLoadFDBDataToSql.Size = new System.Drawing.Size(217, 23);
            this.btnLoadFDBDataToSql.TabIndex = 20;
            this.btnLoadFDBDataToSql.Text = "Load Migration Data To Sql DB";
            this.btnLoadFDBDataToSql.UseVisualStyleBackColor = true;
            this.btnLoadFDBDataToSql.Click += new System.EventHandler(this.btnLoadFDBDataToSql_Click);
            // 
            // btnCreateFDBSchema
            // 
            this.btnCreateFDBSchema.Location = new System.Drawing.Point(810, 52);
            this.btnCreateFDBSchema.Name = "btnCreateFDBSchema";
            this.btnCreateFDBSchema.Size = new System.Drawing.Size(217, 23);
            this.btnCreateFDBSchema.TabIndex = 19;
            this.btnCreateFDBSchema.Text = "Create Migration DB Schema";
            this.btnCreateFDBSchema.UseVisualStyleBackColor = true;
            this.btnCreateFDBSchema.Click += new System.EventHandler(this.btnCreateFDBSchema_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(810, 141);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(217, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Reset KarePMS DB";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ddlClientName
            // 
            this.ddlClientName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlClientName.FormattingEnabled = true;
            this.ddlClientName.Items.AddRange(new object[] {
            "demo"});
            this.ddlClientName.Location = new System.Drawing.Point(161, 224);
            this.ddlClientName.Name = "ddlClientName";
            this.ddlClientName.Size = new System.Drawing.Size(413, 21);
            this.ddlClientName.TabIndex = 24;
            this.ddlClientName.SelectedIndexChanged += new System.EventHandler(this.ddlClientName_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(72, 227);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Client Name :";
            // 
            // ddlSqlServerName
            // 
            this.ddlSqlServerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSqlServerName.FormattingEnabled = true;
            this.ddlSqlServerName.Location = new System.Drawing.Point(720, 224);
            this.ddlSqlServerName.Name = "ddlSqlServerName";
            this.ddlSqlServerName.Size = new System.Drawing.Size(307, 21);
            this.ddlSqlServerName.TabIndex = 26;
            this.ddlSqlServerName.SelectedIndexChanged += new System.EventHandler(this.ddlSqlServerName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(594, 227);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Sql Server Name :";
            // 
            // DataMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Application_Installer.Properties.Resources.defaultpopup;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1070, 775);
            this.Controls.Add(this.ddlSqlServerName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ddlClientName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnResetFDBDB);
            this.Controls.Add(this.btnLoadFDBDataToSql);
            this.Controls.Add(this.btnCreateFDBSchema);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtInstallLog);
            this.Controls.Add(this.btnNext);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataMigration";
            this.Text = "DataMigration";
            this.Load += new System.EventHandler(this.DataMigration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label4;
        private Button button1;
        private RichTextBox txtInstallLog;
        private Button btnNext;
        private ComboBox ddlClientName;
        
        private Button btnCreateFDBSchema;
        private Button btnLoadFDBDataToSql;
        private Button btnResetFDBDB;
        private Button btnCancel;
        private ComboBox ddlSqlServerName;
        private Label label1;
    }
}
