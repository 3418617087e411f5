namespace EncryptingData.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Media;
    using System.Windows.Forms;

    using EncryptingData.Properties;

    /// <summary>
    /// The first run dialog for setting up the application password, recovery and personal folder.
    /// </summary>
    internal partial class FirstRunForm
    {
        #region Fields

        private string _salt;

        private string _saltPass;
        private int _iterate;

        #region General Checks

        private bool _hasChanges;

        #endregion

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructor for the form.
        /// </summary>
        public FirstRunForm()
        {
            this.InitializeComponent();
            // The designer already sets 5, so ValueChanged does not fire here and _hasChanges
            // stays false.
            this.numericUpDown.Value = 5;
            this._iterate = (int)this.numericUpDown.Value;
            // The default folder is EncryptIt under the user's Personal folder.
            this.textBoxFolderPath.Text = $@"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}\EncryptIt";
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets Question.
        /// </summary>
        [Browsable(false)]
        public string Question
        {
            get
            {
                // Surrounding whitespace is removed, so a question of only spaces reads as empty.
                return this.textBoxQuestion.Text.Trim();
            }

            set
            {
                this.textBoxQuestion.Text = value;
                this._hasChanges = true;
            }
        }

        /// <summary>
        /// Gets Answer.
        /// </summary>
        [Browsable(false)]
        public string Answer => this.textBoxAnswer.Text.Trim();

        /// <summary>
        /// Gets a value indicating whether HasChanges.
        /// </summary>
        [Browsable(false)]
        public bool HasChanges => this._hasChanges;

        /// <summary>
        /// Gets or sets Iterate.
        /// </summary>
        [Browsable(false)]
        public int Iterate
        {
            get
            {
                return this._iterate;
            }

            set
            {
                this._iterate = value;

                // Values of zero or below are stored but leave the control and the change flag
                // untouched. Values above 8 make NumericUpDown throw ArgumentOutOfRangeException,
                // because its range is 1 to 8.
                if (this._iterate > 0)
                {
                    this.numericUpDown.Value = this._iterate;
                    this._hasChanges = true;
                }
            }
        }

        /// <summary>
        /// Gets Salt.
        /// </summary>
        [Browsable(false)]
        public string Salt => this._salt;

        /// <summary>
        /// Gets SaltPass.
        /// </summary>
        [Browsable(false)]
        public string SaltPass => this._saltPass;

        /// <summary>
        /// Gets or sets a value indicating whether AlwaysSignedIn.
        /// </summary>
        [Browsable(false)]
        public bool AlwaysSignedIn
        {
            get
            {
                return this.checkAlwaysSign.Checked;
            }

            set
            {
                this.checkAlwaysSign.Checked = value;
                this._hasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets FolderPath.
        /// </summary>
        [Browsable(false)]
        public string FolderPath
        {
            get
            {
                return this.textBoxFolderPath.Text.Trim();
            }

            set
            {
                this.textBoxFolderPath.Text = value;
                this._hasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether HideFolder.
        /// </summary>
        [Browsable(false)]
        public bool HideFolder
        {
            get
            {
                return this.checkBoxHideFolder.Checked;
            }

            set
            {
                this.checkBoxHideFolder.Checked = value;
                this._hasChanges = true;
            }
        }

        #endregion

        #region Methods

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.textBoxSalt.Text) || !string.IsNullOrEmpty(this.textBoxSaltConfirm.Text))
            {
                // The comparison is ordinal and case-sensitive on the untrimmed text, so trailing
                // spaces must match even though the stored value is trimmed.
                if (this.textBoxSalt.Text.Equals(this.textBoxSaltConfirm.Text))
                {
                    this._salt = this.textBoxSalt.Text.Trim();
                    // The result is always exactly 80 characters because MaxLength caps the text
                    // at 80. For example, "abc" becomes "abc" followed by 77 underscores.
                    this._saltPass = this._salt.PadRight(80, '_');
                }
                else
                {
                    // The Save button has DialogResult.OK, so the form tries to close after this
                    // handler. The error on the confirm box makes FirstRunForm_FormClosing cancel
                    // that close.
                    this.errorProviderMain.SetError(
                        this.textBoxSaltConfirm,
                        Resources.ApplicationPasswordDuplicate);
                }
            }
            else
            {
                this.errorProviderMain.SetError(this.textBoxSaltConfirm, Resources.ApplicationPassword);
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This is wired to numericUpDown.ValueChanged, so it also runs when Iterate or
            // SetFields set the value in code.
            this._iterate = (int)this.numericUpDown.Value;
            this._hasChanges = true;
        }

        /// <summary>
        /// SetFields: sets the form with the data passed in.
        /// </summary>
        /// <param name="salt">The Salt hash loaded from storage</param>
        /// <param name="saltPass">The SaltPass hash loaded from storage</param>
        ///     <param name="iterate">The iterate value loaded from storage</param>
        protected internal void SetFields(string salt, string saltPass, int iterate)
        {
            // A null or empty argument keeps the value already held instead of clearing it.
            if (!string.IsNullOrEmpty(salt))
            {
                this._salt = salt;
            }

            if (!string.IsNullOrEmpty(saltPass))
            {
                this._saltPass = saltPass;
            }

            this._iterate = iterate;

            // Both boxes get the same text so they match. Each assignment raises the shared
            // TextChanged handler, which refreshes the error state.
            this.textBoxSalt.Text = this._salt;
            this.textBoxSaltConfirm.Text = this._salt;
            // The iterate value must be between 1 and 8, or NumericUpDown throws
            // ArgumentOutOfRangeException. A change here raises ValueChanged, which sets
            // _hasChanges.
            this.numericUpDown.Value = this._iterate;
        }

        private void FirstRunForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono raises FormClosing as soon as the Save button sets DialogResult, before the
            // button's Click handler has run, so the passwords are checked here first.
            if (this.DialogResult == DialogResult.OK)
            {
                this.buttonSave_Click(this, EventArgs.Empty);
            }

            // Any close that raises FormClosing is cancelled while the confirm box shows an error,
            // whichever control set it.
            if (!string.IsNullOrEmpty(this.errorProviderMain.GetError(this.textBoxSaltConfirm)))
            {
                e.Cancel = true;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Dispose(true);
        }

        private void linkChangePath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var folderDialog = new FolderBrowserDialog
                                   {
                                       Description = Resources.FolderDialogDescription,
                                       RootFolder = Environment.SpecialFolder.Personal,
                                       ShowNewFolderButton = true
                                   };

            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is trimmed and marked as a change only when the user confirms the
                // dialog.
                this.textBoxFolderPath.Text = folderDialog.SelectedPath.Trim();
                this._hasChanges = true;
            }
        }

        /// <summary>
        /// textBoxSaltConfirm_TextChanged This is called when the text of either the textBoxSalt or textBoxSaltConfirm control
        /// changes. It provides a visual indicator to the users that they need to update for the entries to match.
        /// </summary>
        /// <param name="sender">Passed in object.</param>
        /// <param name="e">Passed in Event Arguments.</param>
        private void textBoxSaltConfirm_TextChanged(object sender, EventArgs e)
        {
            // This handler serves TextChanged and Validated of both password boxes and Validated
            // of textBoxAnswer. It dispatches on the control's Name, so renaming a control in the
            // designer silently routes it to the default case.
            if (sender != null && sender.GetType() == typeof(TextBox))
            {
                var txtBox = (TextBox)sender;

                switch (txtBox.Name)
                {
                    case "textBoxSalt":
                        if (string.IsNullOrEmpty(txtBox.Text))
                        {
                            this.errorProviderMain.SetError(
                                this.textBoxSaltConfirm,
                                Resources.ApplicationPassword);
                            this.labelMessage.Text = Resources.ApplicationPassword;
                            this._hasChanges = false;
                        }
                        else
                        {
                            this.errorProviderMain.SetError(this.textBoxSaltConfirm, string.Empty);
                            this.labelMessage.Text = string.Empty;
                            this._hasChanges = true;
                        }

                        this._hasChanges = true;
                        break;

                    case "textBoxSaltConfirm":
                        if (string.IsNullOrEmpty(txtBox.Text))
                        {
                            this.errorProviderMain.SetError(
                                this.textBoxSaltConfirm,
                                Resources.ApplicationPassword);
                            this.labelMessage.Text = Resources.ApplicationPassword;
                            this.labelMessage.BackColor = Color.Ivory;
                            SystemSounds.Beep.Play();
                            this._hasChanges = false;
                        }
                        else
                        {
                            this.errorProviderMain.SetError(this.textBoxSaltConfirm, string.Empty);
                            this.labelMessage.BackColor = Color.Transparent;
                            this.labelMessage.Text = string.Empty;
                            this._hasChanges = true;
                        }

                        break;

                    // textBoxAnswer and any other sender end here with no effect.
                    default: return;
                }
            }
        }
        #endregion
    }
}
