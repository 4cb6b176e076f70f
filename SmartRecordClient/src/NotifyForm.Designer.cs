namespace SmartRecordClient
{
    partial class NotifyForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyForm));
            this._alertMessage = new System.Windows.Forms.LinkLabel();
            this._saveRecordingCheckBox = new System.Windows.Forms.CheckBox();
            this._callCategoryList = new System.Windows.Forms.ComboBox();
            this._callCategoryLabel = new System.Windows.Forms.Label();
            this._fadeTimer = new System.Windows.Forms.Timer(this.components);
            this._commentPanel = new System.Windows.Forms.Panel();
            this._crmUploadButton = new System.Windows.Forms.Button();
            this._clearCommentButton = new System.Windows.Forms.Button();
            this._applyCommentButton = new System.Windows.Forms.Button();
            this._callCommentBox = new System.Windows.Forms.TextBox();
            this._commentLabel = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._mailBox = new System.Windows.Forms.PictureBox();
            this._addCommentBox = new System.Windows.Forms.PictureBox();
            this._playBox = new System.Windows.Forms.PictureBox();
            this._commentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mailBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addCommentBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._playBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _alertMessage
            // 
            this._alertMessage.AutoEllipsis = true;
            resources.ApplyResources(this._alertMessage, "_alertMessage");
            this._alertMessage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._alertMessage.Name = "_alertMessage";
            this._alertMessage.TabStop = true;
            this._alertMessage.Click += new System.EventHandler(this.OnAlertMessageClick);
            // 
            // _saveRecordingCheckBox
            // 
            resources.ApplyResources(this._saveRecordingCheckBox, "_saveRecordingCheckBox");
            this._saveRecordingCheckBox.Name = "_saveRecordingCheckBox";
            this._saveRecordingCheckBox.UseVisualStyleBackColor = true;
            this._saveRecordingCheckBox.Click += new System.EventHandler(this.OnSaveRecordingClick);
            // 
            // _callCategoryList
            // 
            this._callCategoryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._callCategoryList.FormattingEnabled = true;
            resources.ApplyResources(this._callCategoryList, "_callCategoryList");
            this._callCategoryList.Name = "_callCategoryList";
            this._callCategoryList.SelectedIndexChanged += new System.EventHandler(this.OnCallCategoryChanged);
            // 
            // _callCategoryLabel
            // 
            resources.ApplyResources(this._callCategoryLabel, "_callCategoryLabel");
            this._callCategoryLabel.Name = "_callCategoryLabel";
            // 
            // _fadeTimer
            // 
            this._fadeTimer.Enabled = true;
            this._fadeTimer.Tick += new System.EventHandler(this.OnFadeTimerTick);
            // 
            // _commentPanel
            // 
            resources.ApplyResources(this._commentPanel, "_commentPanel");
            this._commentPanel.Controls.Add(this._crmUploadButton);
            this._commentPanel.Controls.Add(this._clearCommentButton);
            this._commentPanel.Controls.Add(this._applyCommentButton);
            this._commentPanel.Controls.Add(this._callCommentBox);
            this._commentPanel.Controls.Add(this._commentLabel);
            this._commentPanel.Name = "_commentPanel";
            // 
            // _crmUploadButton
            // 
            resources.ApplyResources(this._crmUploadButton, "_crmUploadButton");
            this._crmUploadButton.Name = "_crmUploadButton";
            this._crmUploadButton.UseVisualStyleBackColor = true;
            this._crmUploadButton.Click += new System.EventHandler(this.OnCRMUploadClick);
            // 
            // _clearCommentButton
            // 
            resources.ApplyResources(this._clearCommentButton, "_clearCommentButton");
            this._clearCommentButton.Name = "_clearCommentButton";
            this._clearCommentButton.UseVisualStyleBackColor = true;
            this._clearCommentButton.Click += new System.EventHandler(this.OnClearComments);
            // 
            // _applyCommentButton
            // 
            resources.ApplyResources(this._applyCommentButton, "_applyCommentButton");
            this._applyCommentButton.Name = "_applyCommentButton";
            this._applyCommentButton.UseVisualStyleBackColor = true;
            this._applyCommentButton.Click += new System.EventHandler(this.OnApplyComment);
            // 
            // _callCommentBox
            // 
            resources.ApplyResources(this._callCommentBox, "_callCommentBox");
            this._callCommentBox.BackColor = System.Drawing.Color.White;
            this._callCommentBox.Name = "_callCommentBox";
            // 
            // _commentLabel
            // 
            resources.ApplyResources(this._commentLabel, "_commentLabel");
            this._commentLabel.Name = "_commentLabel";
            // 
            // _mailBox
            // 
            this._mailBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this._mailBox.Image = global::SmartRecordClient.Resources.Resource.mail_32x32;
            resources.ApplyResources(this._mailBox, "_mailBox");
            this._mailBox.Name = "_mailBox";
            this._mailBox.TabStop = false;
            this._toolTip.SetToolTip(this._mailBox, resources.GetString("_mailBox.ToolTip"));
            this._mailBox.Click += new System.EventHandler(this.OnMailClick);
            // 
            // _addCommentBox
            // 
            this._addCommentBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this._addCommentBox.Image = global::SmartRecordClient.Resources.Resource.notep_32x32;
            resources.ApplyResources(this._addCommentBox, "_addCommentBox");
            this._addCommentBox.Name = "_addCommentBox";
            this._addCommentBox.TabStop = false;
            this._toolTip.SetToolTip(this._addCommentBox, resources.GetString("_addCommentBox.ToolTip"));
            this._addCommentBox.Click += new System.EventHandler(this.OnAddCommentClick);
            // 
            // _playBox
            // 
            this._playBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this._playBox.ErrorImage = global::SmartRecordClient.Resources.Resource.pause_32x32;
            this._playBox.Image = global::SmartRecordClient.Resources.Resource.play_32x32;
            resources.ApplyResources(this._playBox, "_playBox");
            this._playBox.Name = "_playBox";
            this._playBox.TabStop = false;
            this._toolTip.SetToolTip(this._playBox, resources.GetString("_playBox.ToolTip"));
            this._playBox.Click += new System.EventHandler(this.OnPlayClick);
            // 
            // NotifyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._commentPanel);
            this.Controls.Add(this._mailBox);
            this.Controls.Add(this._callCategoryLabel);
            this.Controls.Add(this._callCategoryList);
            this.Controls.Add(this._saveRecordingCheckBox);
            this.Controls.Add(this._addCommentBox);
            this.Controls.Add(this._playBox);
            this.Controls.Add(this._alertMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NotifyForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this._commentPanel.ResumeLayout(false);
            this._commentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mailBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addCommentBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._playBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.LinkLabel _alertMessage;
        private System.Windows.Forms.PictureBox _playBox;
        private System.Windows.Forms.PictureBox _addCommentBox;
        private System.Windows.Forms.CheckBox _saveRecordingCheckBox;
        private System.Windows.Forms.ComboBox _callCategoryList;
        private System.Windows.Forms.Label _callCategoryLabel;
        private System.Windows.Forms.PictureBox _mailBox;
        private System.Windows.Forms.Timer _fadeTimer;
        private System.Windows.Forms.Panel _commentPanel;
        private System.Windows.Forms.Button _clearCommentButton;
        private System.Windows.Forms.Button _applyCommentButton;
        private System.Windows.Forms.TextBox _callCommentBox;
        private System.Windows.Forms.Label _commentLabel;
        private System.Windows.Forms.Button _crmUploadButton;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
