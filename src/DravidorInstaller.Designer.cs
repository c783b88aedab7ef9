namespace Application_Installer
{
    partial class DravidorInstaller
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

        private void InitializeComponent()
        {
            this.btnDravidorPOS = new System.Windows.Forms.Button();
            this.btnDravidorWH = new System.Windows.Forms.Button();
            this.btneRetail = new System.Windows.Forms.Button();
            this.btnAdvancedRx = new System.Windows.Forms.Button();
            this.btnDataMigration = new System.Windows.Forms.Button();
            this.btnAdvancedRxClient = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnDravidorPOS
            // 
            this.btnDravidorPOS.Location = new System.Drawing.Point(30, 20);
            this.btnDravidorPOS.Name = "btnDravidorPOS";
            this.btnDravidorPOS.Size = new System.Drawing.Size(220, 30);
            this.btnDravidorPOS.TabIndex = 0;
            this.btnDravidorPOS.Text = "DravidorPOS";
            this.btnDravidorPOS.UseVisualStyleBackColor = true;
            this.btnDravidorPOS.Click += new System.EventHandler(this.btnDravidorPOS_Click);
            // 
            // btnDravidorWH
            // 
            this.btnDravidorWH.Location = new System.Drawing.Point(30, 60);
            this.btnDravidorWH.Name = "btnDravidorWH";
            this.btnDravidorWH.Size = new System.Drawing.Size(220, 30);
            this.btnDravidorWH.TabIndex = 1;
            this.btnDravidorWH.Text = "DravidorWH";
            this.btnDravidorWH.UseVisualStyleBackColor = true;
            this.btnDravidorWH.Click += new System.EventHandler(this.btnDravidorWH_Click);
            // 
            // btneRetail
            // 
            this.btneRetail.Location = new System.Drawing.Point(30, 100);
            this.btneRetail.Name = "btneRetail";
            this.btneRetail.Size = new System.Drawing.Size(220, 30);
            this.btneRetail.TabIndex = 2;
            this.btneRetail.Text = "eRetail";
            this.btneRetail.UseVisualStyleBackColor = true;
            this.btneRetail.Click += new System.EventHandler(this.btneRetail_Click);
            // 
            // btnAdvancedRx
            // 
            this.btnAdvancedRx.Location = new System.Drawing.Point(30, 140);
            this.btnAdvancedRx.Name = "btnAdvancedRx";
            this.btnAdvancedRx.Size = new System.Drawing.Size(220, 30);
            this.btnAdvancedRx.TabIndex = 3;
            this.btnAdvancedRx.Text = "AdvancedRx";
            this.btnAdvancedRx.UseVisualStyleBackColor = true;
            this.btnAdvancedRx.Click += new System.EventHandler(this.btnAdvancedRx_Click);
            // 
            // btnDataMigration
            // 
            this.btnDataMigration.Location = new System.Drawing.Point(30, 180);
            this.btnDataMigration.Name = "btnDataMigration";
            this.btnDataMigration.Size = new System.Drawing.Size(220, 30);
            this.btnDataMigration.TabIndex = 4;
            this.btnDataMigration.Text = "Data Migration";
            this.btnDataMigration.UseVisualStyleBackColor = true;
            this.btnDataMigration.Click += new System.EventHandler(this.btnDataMigration_Click);
            // 
            // btnAdvancedRxClient
            // 
            this.btnAdvancedRxClient.Location = new System.Drawing.Point(30, 220);
            this.btnAdvancedRxClient.Name = "btnAdvancedRxClient";
            this.btnAdvancedRxClient.Size = new System.Drawing.Size(220, 30);
            this.btnAdvancedRxClient.TabIndex = 5;
            this.btnAdvancedRxClient.Text = "AdvancedRx Client";
            this.btnAdvancedRxClient.UseVisualStyleBackColor = true;
            this.btnAdvancedRxClient.Click += new System.EventHandler(this.btnAdvancedRxClient_Click);
            // 
            // DravidorInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 270);
            this.Controls.Add(this.btnAdvancedRxClient);
            this.Controls.Add(this.btnDataMigration);
            this.Controls.Add(this.btnAdvancedRx);
            this.Controls.Add(this.btneRetail);
            this.Controls.Add(this.btnDravidorWH);
            this.Controls.Add(this.btnDravidorPOS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DravidorInstaller";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dravidor Installer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DravidorInstaller_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDravidorPOS;
        private System.Windows.Forms.Button btnDravidorWH;
        private System.Windows.Forms.Button btneRetail;
        private System.Windows.Forms.Button btnAdvancedRx;
        private System.Windows.Forms.Button btnDataMigration;
        private System.Windows.Forms.Button btnAdvancedRxClient;
    }
}
