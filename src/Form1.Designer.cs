namespace LockerServiceManager
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            pnlHeader = new System.Windows.Forms.Panel();
            lblSubtitle = new System.Windows.Forms.Label();
            lblTitle = new System.Windows.Forms.Label();
            picIcon = new System.Windows.Forms.PictureBox();
            pnlBody = new System.Windows.Forms.Panel();
            pnlCard = new System.Windows.Forms.Panel();
            btnSaveConfig = new System.Windows.Forms.Button();
            chkLogEnabled = new System.Windows.Forms.CheckBox();
            lblLogEnabledTitle = new System.Windows.Forms.Label();
            txtReadTimeout = new System.Windows.Forms.TextBox();
            lblReadTimeoutTitle = new System.Windows.Forms.Label();
            txtReconnectDelay = new System.Windows.Forms.TextBox();
            lblReconnectDelayTitle = new System.Windows.Forms.Label();
            txtBaudRate = new System.Windows.Forms.TextBox();
            lblBaudRateTitle = new System.Windows.Forms.Label();
            cboComPort = new System.Windows.Forms.ComboBox();
            lblComPortTitle = new System.Windows.Forms.Label();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picIcon).BeginInit();
            pnlBody.SuspendLayout();
            pnlCard.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.FromArgb(213, 30, 37);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(picIcon);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(640, 68);
            pnlHeader.TabIndex = 0;
            // 
            // lblSubtitle
            // 
            lblSubtitle.AutoSize = true;
            lblSubtitle.BackColor = System.Drawing.Color.Transparent;
            lblSubtitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSubtitle.ForeColor = System.Drawing.Color.FromArgb(255, 224, 224);
            lblSubtitle.Location = new System.Drawing.Point(68, 44);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new System.Drawing.Size(132, 15);
            lblSubtitle.TabIndex = 2;
            lblSubtitle.Text = "Locker Service Manager";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(64, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(94, 30);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Settings";
            // 
            // picIcon
            // 
            picIcon.BackColor = System.Drawing.Color.Transparent;
            picIcon.Location = new System.Drawing.Point(12, 14);
            picIcon.Name = "picIcon";
            picIcon.Size = new System.Drawing.Size(44, 45);
            picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picIcon.TabIndex = 0;
            picIcon.TabStop = false;
            // 
            // pnlBody
            // 
            pnlBody.BackColor = System.Drawing.Color.FromArgb(245, 246, 248);
            pnlBody.Controls.Add(pnlCard);
            pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBody.Location = new System.Drawing.Point(0, 68);
            pnlBody.Name = "pnlBody";
            pnlBody.Padding = new System.Windows.Forms.Padding(24);
            pnlBody.Size = new System.Drawing.Size(640, 472);
            pnlBody.TabIndex = 1;
            // 
            // pnlCard
            // 
            pnlCard.BackColor = System.Drawing.Color.White;
            pnlCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlCard.Controls.Add(btnSaveConfig);
            pnlCard.Controls.Add(chkLogEnabled);
            pnlCard.Controls.Add(lblLogEnabledTitle);
            pnlCard.Controls.Add(txtReadTimeout);
            pnlCard.Controls.Add(lblReadTimeoutTitle);
            pnlCard.Controls.Add(txtReconnectDelay);
            pnlCard.Controls.Add(lblReconnectDelayTitle);
            pnlCard.Controls.Add(txtBaudRate);
            pnlCard.Controls.Add(lblBaudRateTitle);
            pnlCard.Controls.Add(cboComPort);
            pnlCard.Controls.Add(lblComPortTitle);
            pnlCard.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlCard.Location = new System.Drawing.Point(24, 24);
            pnlCard.Name = "pnlCard";
            pnlCard.Padding = new System.Windows.Forms.Padding(24);
            pnlCard.Size = new System.Drawing.Size(592, 424);
            pnlCard.TabIndex = 0;
            // 
            // btnSaveConfig
            // 
            btnSaveConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSaveConfig.BackColor = System.Drawing.Color.FromArgb(213, 30, 37);
            btnSaveConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSaveConfig.FlatAppearance.BorderSize = 0;
            btnSaveConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(180, 24, 30);
            btnSaveConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSaveConfig.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSaveConfig.ForeColor = System.Drawing.Color.White;
            btnSaveConfig.Location = new System.Drawing.Point(368, 364);
            btnSaveConfig.Name = "btnSaveConfig";
            btnSaveConfig.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            btnSaveConfig.Size = new System.Drawing.Size(199, 36);
            btnSaveConfig.TabIndex = 10;
            btnSaveConfig.Text = "Save Configuration";
            btnSaveConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSaveConfig.UseVisualStyleBackColor = false;
            btnSaveConfig.Click += btnSaveConfig_Click;
            // 
            // chkLogEnabled
            // 
            chkLogEnabled.AutoSize = true;
            chkLogEnabled.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkLogEnabled.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            chkLogEnabled.Location = new System.Drawing.Point(24, 304);
            chkLogEnabled.Name = "chkLogEnabled";
            chkLogEnabled.Size = new System.Drawing.Size(74, 21);
            chkLogEnabled.TabIndex = 9;
            chkLogEnabled.Text = "Disabled";
            chkLogEnabled.UseVisualStyleBackColor = true;
            chkLogEnabled.CheckedChanged += chkLogEnabled_CheckedChanged;
            // 
            // lblLogEnabledTitle
            // 
            lblLogEnabledTitle.AutoSize = true;
            lblLogEnabledTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLogEnabledTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            lblLogEnabledTitle.Location = new System.Drawing.Point(24, 284);
            lblLogEnabledTitle.Name = "lblLogEnabledTitle";
            lblLogEnabledTitle.Size = new System.Drawing.Size(94, 15);
            lblLogEnabledTitle.TabIndex = 8;
            lblLogEnabledTitle.Text = "Activity Logging";
            // 
            // txtReadTimeout
            // 
            txtReadTimeout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtReadTimeout.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtReadTimeout.Location = new System.Drawing.Point(24, 238);
            txtReadTimeout.Name = "txtReadTimeout";
            txtReadTimeout.Size = new System.Drawing.Size(543, 24);
            txtReadTimeout.TabIndex = 7;
            // 
            // lblReadTimeoutTitle
            // 
            lblReadTimeoutTitle.AutoSize = true;
            lblReadTimeoutTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblReadTimeoutTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            lblReadTimeoutTitle.Location = new System.Drawing.Point(24, 218);
            lblReadTimeoutTitle.Name = "lblReadTimeoutTitle";
            lblReadTimeoutTitle.Size = new System.Drawing.Size(158, 15);
            lblReadTimeoutTitle.TabIndex = 6;
            lblReadTimeoutTitle.Text = "Read Timeout (milliseconds)";
            // 
            // txtReconnectDelay
            // 
            txtReconnectDelay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtReconnectDelay.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtReconnectDelay.Location = new System.Drawing.Point(24, 172);
            txtReconnectDelay.Name = "txtReconnectDelay";
            txtReconnectDelay.Size = new System.Drawing.Size(543, 24);
            txtReconnectDelay.TabIndex = 5;
            // 
            // lblReconnectDelayTitle
            // 
            lblReconnectDelayTitle.AutoSize = true;
            lblReconnectDelayTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblReconnectDelayTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            lblReconnectDelayTitle.Location = new System.Drawing.Point(24, 152);
            lblReconnectDelayTitle.Name = "lblReconnectDelayTitle";
            lblReconnectDelayTitle.Size = new System.Drawing.Size(150, 15);
            lblReconnectDelayTitle.TabIndex = 4;
            lblReconnectDelayTitle.Text = "Reconnect Delay (seconds)";
            // 
            // txtBaudRate
            // 
            txtBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtBaudRate.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBaudRate.Location = new System.Drawing.Point(24, 106);
            txtBaudRate.Name = "txtBaudRate";
            txtBaudRate.Size = new System.Drawing.Size(543, 24);
            txtBaudRate.TabIndex = 3;
            // 
            // lblBaudRateTitle
            // 
            lblBaudRateTitle.AutoSize = true;
            lblBaudRateTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBaudRateTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            lblBaudRateTitle.Location = new System.Drawing.Point(24, 86);
            lblBaudRateTitle.Name = "lblBaudRateTitle";
            lblBaudRateTitle.Size = new System.Drawing.Size(60, 15);
            lblBaudRateTitle.TabIndex = 2;
            lblBaudRateTitle.Text = "Baud Rate";
            // 
            // cboComPort
            // 
            cboComPort.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboComPort.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboComPort.FormattingEnabled = true;
            cboComPort.Location = new System.Drawing.Point(24, 40);
            cboComPort.Name = "cboComPort";
            cboComPort.Size = new System.Drawing.Size(543, 25);
            cboComPort.TabIndex = 1;
            cboComPort.DropDown += cboComPort_DropDown;
            // 
            // lblComPortTitle
            // 
            lblComPortTitle.AutoSize = true;
            lblComPortTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblComPortTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            lblComPortTitle.Location = new System.Drawing.Point(24, 20);
            lblComPortTitle.Name = "lblComPortTitle";
            lblComPortTitle.Size = new System.Drawing.Size(59, 15);
            lblComPortTitle.TabIndex = 0;
            lblComPortTitle.Text = "COM Port";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(640, 540);
            Controls.Add(pnlBody);
            Controls.Add(pnlHeader);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form1";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Settings - Locker Service Manager";
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picIcon).EndInit();
            pnlBody.ResumeLayout(false);
            pnlCard.ResumeLayout(false);
            pnlCard.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel pnlCard;
        private System.Windows.Forms.Label lblComPortTitle;
        private System.Windows.Forms.ComboBox cboComPort;
        private System.Windows.Forms.Label lblBaudRateTitle;
        private System.Windows.Forms.TextBox txtBaudRate;
        private System.Windows.Forms.Label lblReconnectDelayTitle;
        private System.Windows.Forms.TextBox txtReconnectDelay;
        private System.Windows.Forms.Label lblReadTimeoutTitle;
        private System.Windows.Forms.TextBox txtReadTimeout;
        private System.Windows.Forms.Label lblLogEnabledTitle;
        private System.Windows.Forms.CheckBox chkLogEnabled;
        private System.Windows.Forms.Button btnSaveConfig;
    }
}
