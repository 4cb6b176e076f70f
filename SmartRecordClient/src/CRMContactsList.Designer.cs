namespace SmartRecordClient
{
    partial class CRMContactsList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMContactsList));
            this._selectAllButton = new System.Windows.Forms.Button();
            this._selectNoneButton = new System.Windows.Forms.Button();
            this._uploadToCRMButton = new System.Windows.Forms.Button();
            this._uploadFileCheckBox = new System.Windows.Forms.CheckBox();
            this._cancelButton = new System.Windows.Forms.Button();
            this._crmContactsList = new System.Windows.Forms.ListView();
            this._nameHeader = new System.Windows.Forms.ColumnHeader();
            this._crmNoteSubjectLabel = new System.Windows.Forms.Label();
            this._noteSubject = new System.Windows.Forms.TextBox();
            this._searchText = new System.Windows.Forms.Label();
            this._searchTextBox = new System.Windows.Forms.TextBox();
            this._accountCheck = new System.Windows.Forms.CheckBox();
            this._contactCheck = new System.Windows.Forms.CheckBox();
            this._caseCheck = new System.Windows.Forms.CheckBox();
            this._searchButton = new System.Windows.Forms.Button();
            this._crmItemsImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // _selectAllButton
            // 
            resources.ApplyResources(this._selectAllButton, "_selectAllButton");
            this._selectAllButton.Name = "_selectAllButton";
            this._selectAllButton.UseVisualStyleBackColor = true;
            this._selectAllButton.Click += new System.EventHandler(this.OnSelectAllClick);
            // 
            // _selectNoneButton
            // 
            resources.ApplyResources(this._selectNoneButton, "_selectNoneButton");
            this._selectNoneButton.Name = "_selectNoneButton";
            this._selectNoneButton.UseVisualStyleBackColor = true;
            this._selectNoneButton.Click += new System.EventHandler(this.OnSelectNoneClick);
            // 
            // _uploadToCRMButton
            // 
            resources.ApplyResources(this._uploadToCRMButton, "_uploadToCRMButton");
            this._uploadToCRMButton.Name = "_uploadToCRMButton";
            this._uploadToCRMButton.UseVisualStyleBackColor = true;
            this._uploadToCRMButton.Click += new System.EventHandler(this.OnUploadToCRMClick);
            // 
            // _uploadFileCheckBox
            // 
            resources.ApplyResources(this._uploadFileCheckBox, "_uploadFileCheckBox");
            this._uploadFileCheckBox.Checked = true;
            this._uploadFileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uploadFileCheckBox.Name = "_uploadFileCheckBox";
            this._uploadFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _crmContactsList
            // 
            this._crmContactsList.CheckBoxes = true;
            this._crmContactsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._nameHeader});
            this._crmContactsList.GridLines = true;
            resources.ApplyResources(this._crmContactsList, "_crmContactsList");
            this._crmContactsList.Name = "_crmContactsList";
            this._crmContactsList.SmallImageList = this._crmItemsImageList;
            this._crmContactsList.UseCompatibleStateImageBehavior = false;
            this._crmContactsList.View = System.Windows.Forms.View.Details;
            // 
            // _nameHeader
            // 
            resources.ApplyResources(this._nameHeader, "_nameHeader");
            // 
            // _crmNoteSubjectLabel
            // 
            resources.ApplyResources(this._crmNoteSubjectLabel, "_crmNoteSubjectLabel");
            this._crmNoteSubjectLabel.Name = "_crmNoteSubjectLabel";
            // 
            // _noteSubject
            // 
            resources.ApplyResources(this._noteSubject, "_noteSubject");
            this._noteSubject.Name = "_noteSubject";
            // 
            // _searchText
            // 
            resources.ApplyResources(this._searchText, "_searchText");
            this._searchText.Name = "_searchText";
            // 
            // _searchTextBox
            // 
            resources.ApplyResources(this._searchTextBox, "_searchTextBox");
            this._searchTextBox.Name = "_searchTextBox";
            // 
            // _accountCheck
            // 
            resources.ApplyResources(this._accountCheck, "_accountCheck");
            this._accountCheck.Checked = true;
            this._accountCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._accountCheck.Name = "_accountCheck";
            this._accountCheck.UseVisualStyleBackColor = true;
            // 
            // _contactCheck
            // 
            resources.ApplyResources(this._contactCheck, "_contactCheck");
            this._contactCheck.Checked = true;
            this._contactCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._contactCheck.Name = "_contactCheck";
            this._contactCheck.UseVisualStyleBackColor = true;
            // 
            // _caseCheck
            // 
            resources.ApplyResources(this._caseCheck, "_caseCheck");
            this._caseCheck.Checked = true;
            this._caseCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._caseCheck.Name = "_caseCheck";
            this._caseCheck.UseVisualStyleBackColor = true;
            // 
            // _searchButton
            // 
            resources.ApplyResources(this._searchButton, "_searchButton");
            this._searchButton.Name = "_searchButton";
            this._searchButton.UseVisualStyleBackColor = true;
            this._searchButton.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // _crmItemsImageList
            // 
            this._crmItemsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_crmItemsImageList.ImageStream")));
            this._crmItemsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this._crmItemsImageList.Images.SetKeyName(0, "contact.png");
            this._crmItemsImageList.Images.SetKeyName(1, "account.png");
            this._crmItemsImageList.Images.SetKeyName(2, "case.png");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this._caseCheck);
            this.Controls.Add(this._contactCheck);
            this.Controls.Add(this._accountCheck);
            this.Controls.Add(this._searchTextBox);
            this.Controls.Add(this._searchText);
            this.Controls.Add(this._noteSubject);
            this.Controls.Add(this._crmNoteSubjectLabel);
            this.Controls.Add(this._crmContactsList);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._uploadFileCheckBox);
            this.Controls.Add(this._uploadToCRMButton);
            this.Controls.Add(this._selectNoneButton);
            this.Controls.Add(this._selectAllButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRMContactsList";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _selectAllButton;
        private System.Windows.Forms.Button _selectNoneButton;
        private System.Windows.Forms.Button _uploadToCRMButton;
        private System.Windows.Forms.CheckBox _uploadFileCheckBox;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.ListView _crmContactsList;
        private System.Windows.Forms.ColumnHeader _nameHeader;
        private System.Windows.Forms.Label _crmNoteSubjectLabel;
        private System.Windows.Forms.TextBox _noteSubject;
        private System.Windows.Forms.Label _searchText;
        private System.Windows.Forms.TextBox _searchTextBox;
        private System.Windows.Forms.CheckBox _accountCheck;
        private System.Windows.Forms.CheckBox _contactCheck;
        private System.Windows.Forms.CheckBox _caseCheck;
        private System.Windows.Forms.Button _searchButton;
        private System.Windows.Forms.ImageList _crmItemsImageList;
    }
}
