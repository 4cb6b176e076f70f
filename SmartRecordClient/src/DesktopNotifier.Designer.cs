namespace SmartRecordClient
{
    partial class DesktopNotifier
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
            this._urlLabel = new System.Windows.Forms.Label();
            this._urlTextBox = new System.Windows.Forms.TextBox();
            this._userNameLabel = new System.Windows.Forms.Label();
            this._userNameTextBox = new System.Windows.Forms.TextBox();
            this._passwordLabel = new System.Windows.Forms.Label();
            this._passwordTextBox = new System.Windows.Forms.TextBox();
            this._loginButton = new System.Windows.Forms.Button();
            this._alertsLabel = new System.Windows.Forms.Label();
            this._alertList = new System.Windows.Forms.ListBox();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _urlLabel
            // 
            this._urlLabel.Location = new System.Drawing.Point(12, 15);
            this._urlLabel.Name = "_urlLabel";
            this._urlLabel.Size = new System.Drawing.Size(80, 20);
            this._urlLabel.Text = "Server URL:";
            // 
            // _urlTextBox
            // 
            this._urlTextBox.Location = new System.Drawing.Point(98, 12);
            this._urlTextBox.Name = "_urlTextBox";
            this._urlTextBox.Size = new System.Drawing.Size(274, 20);
            this._urlTextBox.TabIndex = 0;
            // 
            // _userNameLabel
            // 
            this._userNameLabel.Location = new System.Drawing.Point(12, 41);
            this._userNameLabel.Name = "_userNameLabel";
            this._userNameLabel.Size = new System.Drawing.Size(80, 20);
            this._userNameLabel.Text = "User name:";
            // 
            // _userNameTextBox
            // 
            this._userNameTextBox.Location = new System.Drawing.Point(98, 38);
            this._userNameTextBox.Name = "_userNameTextBox";
            this._userNameTextBox.Size = new System.Drawing.Size(274, 20);
            this._userNameTextBox.TabIndex = 1;
            // 
            // _passwordLabel
            // 
            this._passwordLabel.Location = new System.Drawing.Point(12, 67);
            this._passwordLabel.Name = "_passwordLabel";
            this._passwordLabel.Size = new System.Drawing.Size(80, 20);
            this._passwordLabel.Text = "Password:";
            // 
            // _passwordTextBox
            // 
            this._passwordTextBox.Location = new System.Drawing.Point(98, 64);
            this._passwordTextBox.Name = "_passwordTextBox";
            this._passwordTextBox.Size = new System.Drawing.Size(274, 20);
            this._passwordTextBox.TabIndex = 2;
            this._passwordTextBox.UseSystemPasswordChar = true;
            // 
            // _loginButton
            // 
            this._loginButton.Location = new System.Drawing.Point(297, 90);
            this._loginButton.Name = "_loginButton";
            this._loginButton.Size = new System.Drawing.Size(75, 23);
            this._loginButton.TabIndex = 3;
            this._loginButton.Text = "Log in";
            this._loginButton.Click += new System.EventHandler(this.OnLoginClick);
            // 
            // _alertsLabel
            // 
            this._alertsLabel.Location = new System.Drawing.Point(12, 120);
            this._alertsLabel.Name = "_alertsLabel";
            this._alertsLabel.Size = new System.Drawing.Size(360, 20);
            // 
            // _alertList
            // 
            this._alertList.Location = new System.Drawing.Point(12, 143);
            this._alertList.Name = "_alertList";
            this._alertList.Size = new System.Drawing.Size(360, 95);
            this._alertList.TabIndex = 4;
            this._alertList.DoubleClick += new System.EventHandler(this.OnAlertOpen);
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusLabel});
            this._statusStrip.Name = "_statusStrip";
            // 
            // _statusLabel
            // 
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Text = "";
            // 
            // DesktopNotifier
            // 
            this.AcceptButton = this._loginButton;
            this.ClientSize = new System.Drawing.Size(384, 272);
            this.Controls.Add(this._urlLabel);
            this.Controls.Add(this._urlTextBox);
            this.Controls.Add(this._userNameLabel);
            this.Controls.Add(this._userNameTextBox);
            this.Controls.Add(this._passwordLabel);
            this.Controls.Add(this._passwordTextBox);
            this.Controls.Add(this._loginButton);
            this.Controls.Add(this._alertsLabel);
            this.Controls.Add(this._alertList);
            this.Controls.Add(this._statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DesktopNotifier";
            this.Text = "Desktop Notifier";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _urlLabel;
        private System.Windows.Forms.TextBox _urlTextBox;
        private System.Windows.Forms.Label _userNameLabel;
        private System.Windows.Forms.TextBox _userNameTextBox;
        private System.Windows.Forms.Label _passwordLabel;
        private System.Windows.Forms.TextBox _passwordTextBox;
        private System.Windows.Forms.Button _loginButton;
        private System.Windows.Forms.Label _alertsLabel;
        private System.Windows.Forms.ListBox _alertList;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabel;
    }
}
