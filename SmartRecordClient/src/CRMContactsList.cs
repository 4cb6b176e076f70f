/*
 * Shows a dialog listing CRM objects as checkable rows, lets the user search again by text and
 * category, and attaches a note about one call to each ticked object. The full constructor stores
 * the server settings, comment, call ID and starting array, then fills the list. A search replaces
 * the stored array and refills the list through the same method. Uploading reads each ticked row's
 * Tag, so only rows built by InitializeContactList are sent. The parameterless constructor aligns
 * the UI culture with the thread culture and then sets localized text on every nested control by
 * its name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using SmartRecordClient.UX;

namespace SmartRecordClient
{
    #region Extension methods

    public static class ExtensionMethods
    {
        /// <summary>
        /// Walks depth first and lazily: each child is yielded before its own descendants, so a
        /// container comes before the controls inside it, and nothing is visited until the result
        /// is enumerated.
        /// </summary>
        public static IEnumerable<Control> GetAllControls(this Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control descendant in control.GetAllControls())
                    yield return descendant;
            }
        }
    }

    #endregion

    public partial class CRMContactsList : Form
    {
        #region Fields

        /// <summary>
        /// Backs the rows on screen; a search with non-empty text replaces it.
        /// </summary>
        private CRMObject[] _contactList;
        private ServerSettings _currentServerSettings;
        /// <summary>
        /// Stays -1 unless the full constructor supplies a value; it is passed unchanged to every
        /// attach call.
        /// </summary>
        private long _callID = -1;
        private string _comment = string.Empty;
        /// <summary>
        /// Shared by all instances and used to set localized text again after InitializeComponent
        /// has applied the designer resources.
        /// </summary>
        private static readonly ComponentResourceManager CRMContactsListInternalResourceManager = new ComponentResourceManager(typeof(CRMContactsList));

        #endregion

        #region Ctor

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the search
        /// text is set and the list is filled.
        /// </summary>
        public CRMContactsList(ServerSettings currentServerSettings, string searchString, string comment, long callID, CRMObject[] contactList) : this()
        {
            _contactList = contactList;
            _currentServerSettings = currentServerSettings;
            _callID = callID;
            _comment = comment;
            _searchTextBox.Text = searchString;
            InitializeContactList();
        }

        public CRMContactsList()
        {
            TopMost = true;

            InitializeComponent();
            // The culture is set before localizing, so the lookups below use the aligned culture.
            SetCultureInfo();
            LocalizeUIItems(CRMContactsListInternalResourceManager);
        }

        #endregion

        #region private methods

        private void UploadToCRM()
        {
            // Without settings, nothing is sent and no message is shown, yet the click handler
            // still closes the dialog.
            if (_currentServerSettings != null)
            {
                var client = ServiceWrapper.GetClient(_currentServerSettings);
                // Makes one attach call per ticked row, in list order. An exception stops the
                // remaining rows and reaches the click handler.
                foreach (ListViewItem selectedItem in _crmContactsList.CheckedItems)
                {
                    var item = selectedItem.Tag as CRMObject;
                    // Rows whose Tag is not a CRMObject are skipped.
                    if (item != null)
                    {
                        // Every ticked object gets the same subject, comment, file flag and call
                        // ID.
                        client.AttachToCRM(_currentServerSettings.Username, _currentServerSettings.Password, item, _noteSubject.Text, _comment, _uploadFileCheckBox.Checked, _callID);
                    } // if it's the right tag
                } // for each item on the CRM Contacts List
            } // if the server settings were passed in
        }

        private void InitializeContactList()
        {
            // The list is cleared first, so a new search replaces the rows instead of appending to
            // them.
            _crmContactsList.Items.Clear();
            if (_contactList != null && _contactList.Length > 0)
            {
                for (var i = 0; i < _contactList.Length; i++)
                {
                    var currentCRMObject = _contactList[i];
                    // Null entries are skipped, so there can be fewer rows than array elements.
                    if (currentCRMObject != null)
                    {
                        var crmObjectItem = new ListViewItem();
                        // New rows start ticked, so Upload sends every result unless the user
                        // unticks some.
                        crmObjectItem.Checked = true;
                        crmObjectItem.Tag = currentCRMObject;
                        crmObjectItem.Text = currentCRMObject.CRMObjectTitle;
                        crmObjectItem.ToolTipText = currentCRMObject.CRMObjectType.ToString();
                        // Indexes follow the image list keys: 0 is contact, 1 is account, and any
                        // other type, Case included, gets 2.
                        if (currentCRMObject.CRMObjectType == SearchCategory.Contact)
                        {
                            crmObjectItem.ImageIndex = 0;
                        }
                        else if (currentCRMObject.CRMObjectType == SearchCategory.Account)
                        {
                            crmObjectItem.ImageIndex = 1;                            
                        }
                        else
                        {
                            crmObjectItem.ImageIndex = 2;          
                        }
                        _crmContactsList.Items.Add(crmObjectItem);
                    } // if the current CRM Object exists
                } // for each item in the contact list
            } // if the contact list exists and has items
        }

        #endregion

        #region events

        private void OnUploadToCRMClick(object sender, EventArgs e)
        {
            // Disabling the form blocks a second click while the blocking call runs.
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                UploadToCRM();
            }
            catch (Exception ex)
            {
                // GetBaseException shows the innermost message rather than a wrapper's.
                MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor = Cursors.Default;
            Enabled = true;
            // The dialog closes once the upload returns or its failure has been shown, whether or
            // not anything was ticked.
            Close();
        }

        private void OnSelectAllClick(object sender, EventArgs e)
        {
            foreach (ListViewItem currentContact in _crmContactsList.Items)
            {
                currentContact.Checked = true;
            }
        }

        private void OnSelectNoneClick(object sender, EventArgs e)
        {
            foreach (ListViewItem currentContact in _crmContactsList.CheckedItems)
            {
                currentContact.Checked = false;
            }
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            // Starts empty, so any path that skips or fails the service call ends with a cleared
            // list.
            var objectList = new CRMObject[0];
            var searchString = _searchTextBox.Text;
            // An empty search box leaves the current list untouched. A failed (and shown) or empty
            // search, missing settings or no ticked category all clear the list instead.
            if (!string.IsNullOrEmpty(searchString))
            {
                if (_currentServerSettings != null)
                {
                    // Categories are read from the check boxes at click time; with none ticked, no
                    // request is made.
                    var categories = GetCategories();
                    if (categories.Length > 0)
                    {
                        try
                        {
                            var client = ServiceWrapper.GetClient(_currentServerSettings);
                            if(!string.IsNullOrEmpty(searchString))
                            {
                                objectList = client.CRMContactsSearch(_currentServerSettings.Username, _currentServerSettings.Password, searchString, categories);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // A null result from the service is turned into an empty array, so the list is
                // cleared rather than left stale.
                if (objectList == null)
                {
                    objectList = new CRMObject[0];
                }
                _contactList = objectList;
                InitializeContactList();
            }
            Cursor = Cursors.Default;
            Enabled = true;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Order is fixed as Account, Contact, Case, whatever order the boxes were ticked in; the
        /// array is empty if none are ticked.
        /// </summary>
        private SearchCategory[] GetCategories()
        {
            var categories = new List<SearchCategory>();
            if (_accountCheck.Checked)
            {
                categories.Add(SearchCategory.Account);
            }
            if (_contactCheck.Checked)
            {
                categories.Add(SearchCategory.Contact);
            }
            if (_caseCheck.Checked)
            {
                categories.Add(SearchCategory.Case);
            }
            return categories.ToArray();
        }

        #endregion

        #region internationalization

        private static void SetCultureInfo()
        {
            try
            {
                // Makes UI resources follow the regional culture. For example, UI culture en-US
                // with culture de-DE becomes de-DE.
                if (Thread.CurrentThread.CurrentUICulture.Name != Thread.CurrentThread.CurrentCulture.Name)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
                }
                // The shared resource culture also drives the error caption and the per-control
                // lookups below.
                Resources.Resource.Culture = CultureInfo.CurrentCulture;
            }
            catch
            {
                // if exception occurs here do nothing we don't want to stop load of controls due to some localization errors
            }
        }

        private void LocalizeUIItems(ComponentResourceManager resourceManager)
        {
            if (resourceManager == null) return;
            // The form's own properties come first, then the Text of each nested control.
            resourceManager.ApplyResources(this, "$this", Resources.Resource.Culture);
            ApplyResourcesToItems(resourceManager);
        }

        private void ApplyResourcesToItems(ComponentResourceManager resourceManager)
        {
            if (resourceManager == null) return;
            foreach (var item in this.GetAllControls())
            {
                ApplyingResourcesToItem(item, resourceManager);
            }
        }

        private static void ApplyingResourcesToItem(Control control, ComponentResourceManager resourceManager)
        {
            if (resourceManager == null) return;
            if (control == null) return;
            // The key is the control name plus ".Text", e.g. "_searchButton.Text". A missing or
            // empty entry keeps the text already set.
            var localizedString = resourceManager.GetString(control.Name + ".Text", Resources.Resource.Culture);
            if (!string.IsNullOrEmpty(localizedString))
            {
                control.Text = localizedString;
            }
        }

        #endregion
    }
}
