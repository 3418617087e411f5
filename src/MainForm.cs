/*
 * Runs the application's main window. On load it reads the stored user details and then takes one
 * of three paths: it opens the first-run settings dialog, shows a login control over the form, or
 * completes the login straight away. Completing the login shows the main panels, fills the
 * personal list and the folder views, and enables the menu. Text and files are encrypted with an
 * EncryptInfo built from _salt and _saltPass, and many handlers create it lazily when it is null.
 * Personal entries are encrypted with the salts and pass count stored in their own
 * PersonalCollection. Splitter positions are written back to application settings on close and on
 * exit.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using EncryptingData.Controls;
using EncryptingData.Dialogs;
using EncryptingData.Sources;

namespace EncryptingData
{
	/// <summary>
	/// Main form for the Encrypting Data Application 
	/// </summary>
	internal partial class MainForm : Form
	{
		//Beginning of the salt to add layer of complexity
		private string _salt;
		//End of salt to add layer of complexity
		private string _saltPass;
		/// <summary>
		/// Shared by the text, file and save handlers. It is built from the current _salt and
		/// _saltPass the first time it is needed. On close its Iterations is set to -1 before it is
		/// disposed.
		/// </summary>
		private EncryptInfo _encryptInfo;
		/// <summary>
		/// Set in MainForm_Load. Several handlers reload it from UserSettings when it is null.
		/// SettingsClick sets it to null just before restarting.
		/// </summary>
		private UserDetail _userInfo;
		/// <summary>
		/// Filled by LoadPersonalDetail. It carries its own Salt, SaltPass and Pass, which encrypt
		/// and decrypt every personal entry.
		/// </summary>
		private PersonalCollection _personalDetail;

		//Login Control
		private EncryptingData.Controls.LoginForm _loginControl;

		/// <summary>
		/// Builds the controls only; the designer wires MainForm_Load to the Load event, so the
		/// startup logic runs when the form is first shown.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When started with a path to an existing file, the startup logic runs immediately and the
		/// file is decrypted into the text boxes. The Load event still fires later, when the form
		/// is shown.
		/// </summary>
		public MainForm(string[] args)
		{
			InitializeComponent();
			// The length check comes first, so args[0] is only read when an argument exists. An
			// empty path never reaches File.Exists.
			if (args.Length > 0 && !string.IsNullOrEmpty(args[0]) && File.Exists(args[0]))
			{
				MainForm_Load(this, new EventArgs());
				DecryptSavedFile(args[0]);
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// UserSettings.Load can return null, for example when no settings have been saved yet.
			// A fresh UserDetail is used instead so that later member access does not fail.
			_userInfo = UserSettings.Load();
			if (_userInfo == null)
			{
				_userInfo = new UserDetail();
			}

			// A false HasFirstRun is passed on to SettingsClick as handled. If the dialog is then
			// cancelled or left unchanged, the application closes.
			if (!_userInfo.HasFirstRun)
			{
				//First time running application
				SettingsClick(_userInfo.HasFirstRun);
			}
			else
			{
				//Initialize a login to the application
				if (!_userInfo.AlwaysSignedIn)
				{
					InitializeLogin();
				}
				else
				{
					//Complete the login
					CompleteLogin();
				}
			}
		}

		#region Control Events

		/// <summary>
		/// A new login control is created when there is none, or when CompleteLogin has disposed
		/// the previous one. Otherwise the existing control is reused.
		/// </summary>
		private void InitializeLogin()
		{
			if (_loginControl == null)
			{
				_loginControl = new LoginForm();
			}
			else if (_loginControl.IsDisposed)
			{
				_loginControl = new LoginForm();
			}

			_loginControl.Dock = DockStyle.None;
			_loginControl.Size = new Size(330, 265);
			// Centres the control within the form's outer size using integer division. For a
			// 900×650 form the location is (450-165, 325-132) = (285, 193).
			_loginControl.Location = new Point(Width / 2 - _loginControl.Width / 2, Height / 2 - _loginControl.Height / 2);

			// On repeated sign-outs this check stops the same control from being added to Controls
			// twice.
			if (!Controls.Contains(_loginControl))
			{
				Controls.Add(_loginControl);
			}
			_loginControl.BringToFront();

			// Password recovery is offered when a question is stored, when an answer is stored, or
			// both.
			if (!string.IsNullOrEmpty(_userInfo.Valid.Question))
			{
				_loginControl.Question = _userInfo.Valid.Question;
				_loginControl.AllowRecover = true;
			}

			if (!string.IsNullOrEmpty(_userInfo.Valid.Answer))
			{
				_loginControl.Answer = _userInfo.Valid.Answer;
				_loginControl.AllowRecover = true;
				// The stored application data is decrypted with the salts and pass count saved
				// beside it. The result is handed to the login control as its Password.
				string valid = EncryptInfo.RetreiveValue(_userInfo.ApplicationData.Data, _userInfo.ApplicationData.SaltUsed, _userInfo.ApplicationData.SaltPassUsed, _userInfo.ApplicationData.Passes);
				_loginControl.Password = valid;
			}
			// The sign-in handler is attached every time this method runs, including on each
			// sign-out.
			_loginControl.SignInClick += new EventHandler(login_SignInClick);
		}

		/// <summary>
		/// Checks the typed password against the stored credentials. A blank password, or the
		/// placeholder text from Resources.EnterPass, gives PassRequired. Missing Application bytes
		/// give PassNotValid. Otherwise the trimmed password is encrypted as ASCII with
		/// ApplicationData's salts and passes, and the result is Base64-encoded. The login
		/// completes only when both the stored Salt and that Base64 string equal the Base64 of the
		/// stored Application bytes.
		/// </summary>
		private void login_SignInClick(object sender, EventArgs e)
		{
			_loginControl.ShowError(string.Empty);
			_salt = _userInfo.Salt;
			_saltPass = _userInfo.SaltPass;
			if (!string.IsNullOrEmpty(_loginControl.UserPass) && !_loginControl.UserPass.Equals(Properties.Resources.EnterPass))
			{
				byte[] salt_app = _userInfo.Application;
				if (salt_app == null)
				{
					SystemSounds.Beep.Play();
					_loginControl.ShowError(Properties.Resources.PassNotValid);
					return;
				}
				else
				{
					// The same salts and pass count that SettingsClick stored in ApplicationData
					// must be used here, or the comparison can never match.
					byte[] user = EncryptInfo.CreateEncryption(System.Text.Encoding.ASCII.GetBytes(_loginControl.UserPass.Trim()), _userInfo.ApplicationData.SaltUsed, _userInfo.ApplicationData.SaltPassUsed, _userInfo.ApplicationData.Passes);
					string userBase64 = Convert.ToBase64String(user);
					string appBase64 = Convert.ToBase64String(salt_app);

					if (_salt.Equals(appBase64) && userBase64.Equals(appBase64))
					{
						CompleteLogin();
					}
					else
					{
						SystemSounds.Beep.Play();
						_loginControl.ShowError(Properties.Resources.PassRequired);
						return;
					}
				}
			}
			else
			{
				SystemSounds.Beep.Play();
				_loginControl.ShowError(Properties.Resources.PassRequired);
			}

			// Reached after a successful login and after the blank-password branch, which does not
			// return. Both failure branches return before this point.
			if (_encryptInfo == null)
			{
				_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
			}
		}

		/// <summary>
		/// The EncryptInfo is disposed before any settings are written. e.Cancel is passed to the
		/// file list so it can decide whether to save its own settings. The splitter distances are
		/// copied into Settings before Save, so the current layout is what gets persisted.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_encryptInfo != null)
			{
				_encryptInfo.Iterations = -1;
				_encryptInfo.Dispose();
			}

			fileListViewMain.SaveControlSettings(e.Cancel);
			Properties.Settings.Default.SplitHorizontalData = splitContainerData.SplitterDistance;
			Properties.Settings.Default.SplitterMainDistance = splitContainerMain.SplitterDistance;
			Properties.Settings.Default.SplitterPersonalDistance = splitPersonal.SplitterDistance;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Runs each time the menu opens. Each save item is enabled only when its text box holds
		/// text.
		/// </summary>
		private void menuStripMain_MenuActivate(object sender, EventArgs e)
		{
			decryptedToolStripMenuItem.Enabled = textBoxDecrypted.Text.Length > 0;
			encryptedToolStripMenuItem.Enabled = textBoxEncryptedData.Text.Length > 0;
		}

		/// <summary>
		/// Performs the same teardown and settings save as FormClosing, passing false to the file
		/// list, and then asks the application to exit.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_encryptInfo != null)
			{
				_encryptInfo.Iterations = -1;
				_encryptInfo.Dispose();
			}

			fileListViewMain.SaveControlSettings(false);
			Properties.Settings.Default.SplitHorizontalData = splitContainerData.SplitterDistance;
			Properties.Settings.Default.SplitterMainDistance = splitContainerMain.SplitterDistance;
			Properties.Settings.Default.SplitterPersonalDistance = splitPersonal.SplitterDistance;
			Properties.Settings.Default.Save();

			Application.Exit();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox box = new AboutBox();
			box.StartPosition = FormStartPosition.CenterParent;
			box.ShowDialog();
		}

		private void encryptTextMenuItem_Click(object sender, EventArgs e)
		{
			// Reuses the quick-link handler. The label's first link is wrapped in event arguments
			// so the handler receives a valid Link.
			btnEncrypt_LinkClicked(this, new LinkLabelLinkClickedEventArgs(btnEncrypt.Links[0]));
		}

		private void decryptTextMenuItem_Click(object sender, EventArgs e)
		{
			// Reuses the Decrypt quick-link handler in the same way.
			btnDecrypt_LinkClicked(this, new LinkLabelLinkClickedEventArgs(btnDecrypt.Links[0]));
		}

		/// <summary>
		/// The beep plays after every file chosen, whether decryption succeeded or fell back to the
		/// failure message.
		/// </summary>
		private void open_decrypt_MenuItem_Click(object sender, EventArgs e)
		{
			statusLabelMain.Text = Properties.Resources.Ready;
			OpenFileDialog open = new OpenFileDialog();
			open.Filter = @"EncryptIt (*.enc)|*.enc|All Files (*.*)|*.*;";
			open.RestoreDirectory = false;
			open.SupportMultiDottedExtensions = true;
			open.Title = @"Open File To Decrypt";
			open.ValidateNames = true;

			DialogResult dr = open.ShowDialog();
			if (dr == DialogResult.OK)
			{
				DecryptSavedFile(open.FileName);
				SystemSounds.Beep.Play();
			}
		}

		/// <summary>
		/// The encrypted tab is selected before the file is read, so the results appear in view.
		/// </summary>
		private void open_encrypt_MenuItem_Click(object sender, EventArgs e)
		{
			statusLabelMain.Text = Properties.Resources.Ready;
			OpenFileDialog open = new OpenFileDialog();
			open.Filter = @"Text Files (*.txt)|*.txt|Rich Text Format (*.rtf)|*.rtf;";
			open.RestoreDirectory = false;
			open.SupportMultiDottedExtensions = true;
			open.Title = @"Open File To Encrypt";
			open.ValidateNames = true;
			open.Multiselect = false;

			DialogResult dr = open.ShowDialog();
			if (dr == DialogResult.OK)
			{
				tabControlMain.SelectedTab = tabPageEncrypted;
				statusLabelMain.Text = Properties.Resources.Ready;
				EncryptExternalFile(open.FileName);
			}
		}

		/// <summary>
		/// Saves the Base64 text of the encrypted box as a custom file. The iterations and salts of
		/// the current EncryptInfo are stored with it, so DecryptSavedFile can decrypt it later
		/// using the values saved in the file.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_encryptInfo == null)
			{
				_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
			}

			statusLabelMain.Text = Properties.Resources.Ready;
			// Empty text is rejected before any dialog opens, and the reason is shown both in a
			// message box and in the status bar.
			if (string.IsNullOrEmpty(textBoxEncryptedData.Text))
			{
				MessageBox.Show(Properties.Resources.MissingDataToSaveEncrypted, Properties.Resources.MissingDataBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				statusLabelMain.Text = Properties.Resources.MissingDataToSaveEncrypted;
				return;
			}

			SaveFileDialog save = new SaveFileDialog();
			save.Filter = @"Encrypting Data File (*.enc)|*.enc;";
			save.RestoreDirectory = false;
			save.SupportMultiDottedExtensions = true;
			save.Title = @"Save Encrypted Data";

			DialogResult dr = save.ShowDialog();
			if (dr == DialogResult.OK)
			{
				try
				{
					EncryptFile ef = new EncryptFile { Data = Convert.FromBase64String(textBoxEncryptedData.Text), Passes = _encryptInfo.Iterations, SaltUsed = _encryptInfo.CurrentSalt(), SaltPassUsed = _encryptInfo.CurrentSaltPass(), FileAttributes = new[] { EncryptAttribute.Encrypted, default(EncryptAttribute) } };
					ef.FilePassword = "123";
					UserSettings.SaveCustomFile(save.FileName, ef);
					statusLabelMain.Text = Properties.Resources.FileSaved;
				}
				catch (FormatException)
				{
					//The box holds a message, not encrypted data
					statusLabelMain.Text = Properties.Resources.MissingDataToSaveEncrypted;
				}
			}
		}

		private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.textBoxEncryptedData.Clear();
			this.textBoxDecrypted.Clear();
			// The clipboard is cleared as well, so copied plain or encrypted text does not linger
			// after a clear.
			Clipboard.Clear();
		}

		private void settingsMenuItem_Click(object sender, EventArgs e)
		{
			SettingsClick(_userInfo.HasFirstRun);
		}

		/// <summary>
		/// The main panel and menu stay hidden and disabled until CompleteLogin turns them back on.
		/// </summary>
		private void signOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InitializeLogin();
			this.splitContainerMain.Visible = false;
			this.menuStripMain.Enabled = false;
		}

		/// <summary>
		/// Takes the second column of the first selected row, which is the Base64 of an encrypted
		/// password, and shows it with its decrypted text on the data tab.
		/// </summary>
		private void decryptPersonalMenuItem_Click(object sender, EventArgs e)
		{
			if (listViewPersonal.SelectedItems.Count > 0 && listViewPersonal.SelectedIndices.Count > 0)
			{
				//Datum where to load password acquired
				string personalPass = string.Empty;
				try
				{
					personalPass = listViewPersonal.Items[listViewPersonal.SelectedIndices[0]].SubItems[1].Text.Trim();
				}
				finally
				{
					//Clean Encrypted field
					textBoxEncryptedData.Clear();

					textBoxEncryptedData.Text = personalPass;
					if (_personalDetail == null)
					{
						LoadPersonalDetail();
					}
					//Decrypt acquire item
					textBoxDecrypted.Clear();
					// Decrypts with the personal collection's own salts and pass count rather than
					// _encryptInfo, so an entry decrypts under the same values that
					// linkAddPersonal_LinkClicked used to encrypt it.
					textBoxDecrypted.Text = EncryptInfo.RetreiveValue(Convert.FromBase64String(personalPass), _personalDetail.Salt, _personalDetail.SaltPass, _personalDetail.Pass);
					tabControlMain.SelectedTab = tabPageEncrypted;
				}
			}
		}

		private void refreshMenuItem_Click(object sender, EventArgs e)
		{
			LoadPersonalDetail();
			// The menu stays disabled until a new row is selected;
			// listViewPersonal_SelectedIndexChanged enables it again.
			contextMenuPersonal.Enabled = false;
		}

		private void deleteSelectedMenuItem_Click(object sender, EventArgs e)
		{
			if (listViewPersonal.SelectedItems.Count > 0 && listViewPersonal.SelectedIndices.Count > 0)
			{
				//Ask if want to delete selected
				DialogResult confirm = MessageBox.Show(Properties.Resources.DeleteConfirmPersonal, Properties.Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (confirm == DialogResult.Yes)
				{
					// The first column holds the nick name, which is the key DeleteItem removes.
					string personalKey = listViewPersonal.Items[listViewPersonal.SelectedIndices[0]].SubItems[0].Text;
					// The list is reloaded only when both the removal and the save succeed.
					// Otherwise the displayed rows stay unchanged.
					if (_personalDetail.DeleteItem(personalKey))
					{
						if (UserSettings.SavePersonal(_personalDetail))
						{
							LoadPersonalDetail();
							contextMenuPersonal.Enabled = false;
						}
					}
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Decrypts a saved custom file into the plain-text box. An empty path is ignored. The
		/// file's own salts and pass count are used for decryption, not the current EncryptInfo,
		/// which is only prepared here for later handlers.
		/// </summary>
		private void DecryptSavedFile(string open)
		{
			if (string.IsNullOrEmpty(open))
			{
				return;
			}
			if (_userInfo == null)
			{
				_userInfo = UserSettings.Load();
			}
			_salt = _userInfo.Salt;
			_saltPass = _userInfo.SaltPass;
			if (_encryptInfo == null)
			{
				_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
			}
			//Load data information
			EncryptFile saved = UserSettings.LoadCustomFile(open);
			textBoxDecrypted.Clear();
			string fileContent = EncryptInfo.RetreiveValue(saved.Data, saved.SaltUsed, saved.SaltPassUsed, saved.Passes);
			// An empty result counts as failure. The failure message goes into the read-only
			// encrypted box and the plain box stays cleared.
			if (string.IsNullOrEmpty(fileContent))
			{
				statusLabelMain.Text = Properties.Resources.Ready;
				this.tabControlMain.SelectedTab = tabPageEncrypted;
				this.textBoxEncryptedData.Text = Properties.Resources.FileDecryptedFail;
			}
			else
			{
				this.textBoxDecrypted.Text = fileContent;
				this.textBoxEncryptedData.Text = string.Empty;
				statusLabelMain.Text = Properties.Resources.FileDecrypted;
			}
			// Whatever the outcome, the data tab is selected so the result is visible.
			this.tabControlMain.SelectedTab = tabPageEncrypted;
		}

		/// <summary>
		/// Shows the file's raw bytes as UTF-8 text and puts their encryption, as Base64, into the
		/// encrypted box. The raw bytes are encrypted, not the decoded text. Any exception, such as
		/// an unreadable file, shows FileEncryptedFail.
		/// </summary>
		private void EncryptExternalFile(object fileName)
		{
			if (_encryptInfo == null)
			{
				_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
			}
			try
			{
				byte[] external = File.ReadAllBytes(fileName.ToString());
				this.textBoxDecrypted.Text = System.Text.Encoding.UTF8.GetString(external);
				this.textBoxEncryptedData.Text = Convert.ToBase64String(_encryptInfo.CreateEncryption(external));
			}
			catch
			{
				ShowMissingDataBox(Properties.Resources.FileEncryptedFail, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Used when the first-run settings are not completed. The form is disposed and the
		/// application exits after the user acknowledges the message.
		/// </summary>
		private void NoSettingsClose()
		{
			MessageBox.Show(Properties.Resources.ApplicationSettingsClose, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			this.Dispose(true);
			Application.Exit();
		}

		/// <summary>
		/// Reloads the personal collection from storage and rebuilds the list from its ToString
		/// text. The last character is dropped, the text is split on newlines, and each line is
		/// split on commas into columns. For "bob,QUJD\nann,REVG\n" this gives the rows [bob, QUJD]
		/// and [ann, REVG].
		/// </summary>
		private void LoadPersonalDetail()
		{
			_personalDetail = UserSettings.LoadPersonal();
			object strDict = _personalDetail.GetDictionary();
			if (strDict != null)
			{
				if (listViewPersonal.Items.Count > 0)
				{
					listViewPersonal.Items.Clear();
				}
				try
				{
					ListViewItem item = null;
					string personal = _personalDetail.ToString();
					// An empty string makes Remove throw. The exception is caught, so the list is
					// left empty.
					personal = personal.Remove(personal.Length - 1, 1);
					string[] lines = personal.Split('\n');
					foreach (string line in lines)
					{
						item = new ListViewItem(line.Split(','));
						listViewPersonal.Items.Add(item);
					}
				}
				catch
				{
				}
			}
		}

		private void LoadFolderFiles()
		{
			if (_userInfo == null)
			{
				_userInfo = UserSettings.Load();
			}
			// Both views read the same CustomPath, so they always show the same folder.
			fileListViewMain.LoadFolderFiles(_userInfo.CustomPath);
			treeFileView.LoadTreeView(_userInfo.CustomPath);
		}

		/// <summary>
		/// Shows the settings dialog prefilled from _userInfo. handled tells whether setup has
		/// already been done: on first run a cancelled dialog closes the application, while later
		/// it is simply ignored. Saving changes always ends with a restart.
		/// </summary>
		private void SettingsClick(bool handled)
		{
			FirstRunForm detail = new FirstRunForm();
			detail.StartPosition = FormStartPosition.CenterScreen;

			//Apply first time setting values
			if (!string.IsNullOrEmpty(_userInfo.CustomPath))
			{
				detail.FolderPath = _userInfo.CustomPath;
			}

			if (!string.IsNullOrEmpty(_userInfo.Valid.Answer) || !string.IsNullOrEmpty(_userInfo.Valid.Question))
			{
				detail.Question = _userInfo.Valid.Question;
			}

			detail.AlwaysSignedIn = _userInfo.AlwaysSignedIn;
			detail.HideFolder = _userInfo.HideFolder;
			detail.Iterate = _userInfo.Iterations;
			DialogResult dr = detail.ShowDialog();
			if (dr == DialogResult.OK && detail.HasChanges)
			{
				//Ok button clicked
				if (!string.IsNullOrEmpty(detail.Salt) || !string.IsNullOrEmpty(detail.SaltPass))
				{
					byte[] userApp;
					byte[] userSaltApp;
					byte[] userSaltAppSalt;
					// New salts replace the current ones and a new EncryptInfo is built from them.
					// The pass count goes both to the instance and to application settings.
					_salt = detail.Salt;
					_saltPass = detail.SaltPass;
					_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
					_encryptInfo.Iterations = detail.Iterate;
					Properties.Settings.Default.Pass = detail.Iterate;
					Properties.Settings.Default.Save();
					// Encrypts the salt, the salt pass and the dialog's salt in turn. The Base64
					// of the first two replace _salt and _saltPass. The third becomes the
					// Application bytes that login_SignInClick compares against.
					userApp = _encryptInfo.CreateEncryption(Encoding.ASCII.GetBytes(_salt));
					userSaltApp = _encryptInfo.CreateEncryption(Encoding.ASCII.GetBytes(_saltPass));
					userSaltAppSalt = _encryptInfo.CreateEncryption(Encoding.ASCII.GetBytes(detail.Salt));

					_salt = Convert.ToBase64String(userApp);
					_saltPass = Convert.ToBase64String(userSaltApp);
					_userInfo.HasFirstRun = true;
					_userInfo.Application = userSaltAppSalt;
					_userInfo.Salt = _salt;
					_userInfo.SaltPass = _saltPass;
					// Records the Application bytes together with the salts and passes that
					// produced them. InitializeLogin and login_SignInClick read these values back.
					EncryptFile ef = new EncryptFile();
					ef.Data = _userInfo.Application;
					ef.SaltUsed = _encryptInfo.CurrentSalt();
					ef.SaltPassUsed = _encryptInfo.CurrentSaltPass();
					ef.FileAttributes = new[] { default(EncryptAttribute), EncryptAttribute.Encrypted };
					ef.Passes = _encryptInfo.Iterations;
					_userInfo.ApplicationData = ef;
					if (_personalDetail == null)
					{
						_personalDetail = new PersonalCollection();
					}
					//A stored personal list keeps the key its items were encrypted with
					if (_personalDetail.Salt == null)
					{
						_personalDetail.Salt = _encryptInfo.CurrentSalt();
						_personalDetail.SaltPass = _encryptInfo.CurrentSaltPass();
					}
				}

				// On a first run where no salt was entered, HasFirstRun is still false here, so
				// nothing is saved and no restart follows.
				if (_userInfo.HasFirstRun)
				{
					_userInfo.Iterations = detail.Iterate;
					_userInfo.UseCustomPath = true;
					_userInfo.HideFolder = detail.HideFolder;
					string oldPath = _userInfo.CustomPath;
					_userInfo.CustomPath = detail.FolderPath;
					_userInfo.AlwaysSignedIn = detail.AlwaysSignedIn;
					_userInfo.UserName = Environment.UserName.Trim();
					//Keep the file list, or start one
					if (_userInfo.FileList == null)
					{
						_userInfo.FileList = new List<String>();
					}

					try
					{
						FileSystem.CreateDirectory(_userInfo.CustomPath, _userInfo.HideFolder);
						// When the folder changes, its tree is rebuilt under the new path and
						// every file is copied with overwrite before the old folder is deleted.
						// For oldPath "C:\A" and entry "C:\A\x\y", the relative part "x\y" becomes
						// "<new path>\x\y".
						if (!string.IsNullOrEmpty(oldPath) && !_userInfo.CustomPath.Equals(oldPath))
						{
							//Copy the folders and files with their places below the old folder
							foreach (string oldd in Directory.GetDirectories(oldPath, "*.*", SearchOption.AllDirectories))
							{
								Directory.CreateDirectory(string.Format("{0}\\{1}", _userInfo.CustomPath, oldd.Substring(oldPath.Length).TrimStart('\\', '/')));
							}
							string[] files = Directory.GetFiles(oldPath, "*.*", SearchOption.AllDirectories);
							foreach (string oldf in files)
							{
								File.Copy(oldf, string.Format("{0}\\{1}", _userInfo.CustomPath, oldf.Substring(oldPath.Length).TrimStart('\\', '/')), true);
							}
							//Empty the folder
							if (Directory.Exists(oldPath))
							{
								Directory.Delete(oldPath, true);
							}
						}
					}
					finally
					{
						// The finally block stores the question and answer and saves settings even
						// if creating or moving the folder throws. The exception still propagates
						// afterwards.
						if (!string.IsNullOrEmpty(detail.Question) && !string.IsNullOrEmpty(detail.Answer))
						{
							_userInfo.Valid.Answer = detail.Answer;
							_userInfo.Valid.Question = detail.Question;
						}

						//Attempt to save settings
						if (UserSettings.Save(_userInfo))
						{
							UserSettings.SavePersonal(_personalDetail);
							Properties.Settings.Default.Save();

							//Restart if changed
							if (detail.HasChanges)
							{
								// The restart notice appears only when setup had already been
								// done. A first run restarts without a message.
								if (handled)
								{
									MessageBox.Show(Properties.Resources.SettingsChangedRestart, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
								if (_encryptInfo != null)
								{
									_encryptInfo.Dispose();
								}
								_userInfo = null;
								_personalDetail = null;
								this.Dispose(true);
								Application.Restart();
							}
						}
					}
				}
			}
			else
			{
				// Reached when the dialog is cancelled or nothing changed. Only on a first run
				// does this close the application.
				if (!handled)
				{
					NoSettingsClose();
				}
			}
		}

		/// <summary>
		/// Returns DialogResult.None without showing anything when the text is null or empty.
		/// </summary>
		private DialogResult ShowMissingDataBox(string display, MessageBoxButtons buttons)
		{
			DialogResult dr = DialogResult.None;
			if (!string.IsNullOrEmpty(display))
			{
				dr = MessageBox.Show(display, Application.ProductName, buttons, MessageBoxIcon.Asterisk);
			}
			return dr;
		}

		/// <summary>
		/// Other classes in the assembly can set the status text through this. Empty messages are
		/// ignored and others are trimmed.
		/// </summary>
		protected internal void StatusLabelText(string message)
		{
			if (!string.IsNullOrEmpty(message))
			{
				this.statusLabelMain.Text = message.Trim();
			}
		}

		/// <summary>
		/// When the login control is on the form, any change to its AlwaysSignedIn box is saved
		/// before the control is removed and disposed. The main view is then shown, the saved
		/// splitter distances are reapplied, the data is loaded, and the menu is enabled last.
		/// </summary>
		private void CompleteLogin()
		{
			// Login Complete 
			if (_loginControl != null)
			{
				if (Controls.Contains(_loginControl))
				{
					if (_userInfo.AlwaysSignedIn != _loginControl.AlwaysSignedIn)
					{
						_userInfo.AlwaysSignedIn = _loginControl.AlwaysSignedIn;
						UserSettings.Save(_userInfo);
					}
					this.Controls.Remove(_loginControl);
					_loginControl.Dispose();
				}
			}

			//To Login
			_salt = _userInfo.Salt;
			_saltPass = _userInfo.SaltPass;
			this.splitContainerMain.Visible = true;
			splitContainerMain.SplitterDistance = Properties.Settings.Default.SplitterMainDistance;
			splitPersonal.SplitterDistance = Properties.Settings.Default.SplitterPersonalDistance;
			splitContainerData.SplitterDistance = Properties.Settings.Default.SplitHorizontalData;
			statusLabelMain.Text = Properties.Resources.Ready;

			LoadPersonalDetail();
			LoadFolderFiles();

			this.menuStripMain.Enabled = true;
		}
		#endregion

		#region Embedded Events
		private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.statusLabelMain.Text = Properties.Resources.Ready;
		}

		private void tabControlMain_Resize(object sender, EventArgs e)
		{
			tabControlMain.Refresh();
		}

		private void splitBodyRight_SplitterMoved(object sender, SplitterEventArgs e)
		{
			tabControlMain.Refresh();
		}

		private void listViewPersonal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The context-menu items start disabled in the designer. Selecting a row enables the
			// menu and every item except the separators.
			if (listViewPersonal.SelectedItems.Count > 0)
			{
				contextMenuPersonal.Enabled = true;
				foreach (ToolStripItem tsi in contextMenuPersonal.Items)
				{
					if (tsi.GetType() != typeof(ToolStripSeparator))
					{
						tsi.Enabled = true;
					}
				}
			}
			else
			{
				contextMenuPersonal.Enabled = false;
			}
		}

		private void linkSaveEncrypted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			saveToolStripMenuItem_Click(this, e);
		}

		private void linkSaveDecrypted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			buttonSaveDecrypt_Click(this, e);
		}

		private void btnDecrypt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (_encryptInfo == null)
			{
				_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
			}

			// The data tab is selected even when there is nothing to decrypt.
			tabControlMain.SelectedTab = tabPageEncrypted;
			if (!string.IsNullOrEmpty(textBoxEncryptedData.Text))
			{
				try
				{
					// Decryption tries the main EncryptInfo first. If that yields nothing, it
					// retries with the personal collection's salts, so a password copied from the
					// Personal list also decrypts here.
					string data = _encryptInfo.RetreiveValue(Convert.FromBase64String(textBoxEncryptedData.Text));
					if (string.IsNullOrEmpty(data))
					{
						if (_personalDetail != null)
						{
							data = EncryptInfo.RetreiveValue(Convert.FromBase64String(textBoxEncryptedData.Text), _personalDetail.Salt, _personalDetail.SaltPass, _personalDetail.Pass);
						}
					}
					this.textBoxDecrypted.Text = data;
					this.textBoxEncryptedData.Clear();
				}
				catch (FormatException)
				{
					//The box holds a message, not encrypted data
					statusLabelMain.Text = Properties.Resources.FileDecryptedFail;
				}
			}
		}

		private void btnEncrypt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (_encryptInfo == null)
			{
				_encryptInfo = EncryptInfo.Instance(_salt, _saltPass);
			}

			tabControlMain.SelectedTab = tabPageEncrypted;
			if (!string.IsNullOrEmpty(textBoxDecrypted.Text))
			{
				// The text is encoded as UTF-8 and encrypted, and the Base64 result replaces the
				// plain text, which is then cleared.
				this.textBoxEncryptedData.Text = Convert.ToBase64String(_encryptInfo.CreateEncryption(Encoding.UTF8.GetBytes(this.textBoxDecrypted.Text)));
				this.textBoxDecrypted.Text = string.Empty;
			}
		}

		private void buttonSaveDecrypt_Click(object sender, EventArgs e)
		{
			statusLabelMain.Text = Properties.Resources.Ready;
			if (string.IsNullOrEmpty(textBoxDecrypted.Text))
			{
				MessageBox.Show(Properties.Resources.MissingDataToSaveDecrypted, Properties.Resources.MissingDataBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				statusLabelMain.Text = Properties.Resources.MissingDataToSaveDecrypted;
				return;
			}

			SaveFileDialog save = new SaveFileDialog();
			save.Filter = @"Text Document (*.txt)|*.txt|Rich Text Format (*.rtf)|*.rtf;";
			save.RestoreDirectory = false;
			save.SupportMultiDottedExtensions = true;
			save.Title = @"Save Encrypted Data";

			DialogResult dr = save.ShowDialog();
			if (dr == DialogResult.OK)
			{
				// Writes the plain text as it stands, whichever filter was chosen.
				File.WriteAllText(save.FileName, textBoxDecrypted.Text);
				statusLabelMain.Text = Properties.Resources.FileSaved;
			}
			tabControlMain.SelectedTab = tabPageEncrypted;
		}

		#region Personal Page

		/// <summary>
		/// Adds a nick name with its password to the personal list. Both trimmed fields must be
		/// non-empty. The password is encrypted with the collection's own salts, the collection is
		/// saved, and the fields are cleared only when the save succeeds.
		/// </summary>
		private void linkAddPersonal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (string.IsNullOrEmpty(textBoxNickName.Text.Trim()))
			{
				statusLabelMain.Text = Properties.Resources.NickNameMissing;
				ShowMissingDataBox(Properties.Resources.NickNameMissing, MessageBoxButtons.OK);
				return;
			}

			if (string.IsNullOrEmpty(textBoxPass.Text.Trim()))
			{
				statusLabelMain.Text = Properties.Resources.PassMissing;
				ShowMissingDataBox(Properties.Resources.PassMissing, MessageBoxButtons.OK);
				return;
			}

			if (_personalDetail == null)
			{
				LoadPersonalDetail();
			}
			e.Link.Visited = true;

			// A stored pass count of zero or below, such as 0 or -3, becomes 1. It is saved with
			// the collection, so decryption uses the same count.
			if (_personalDetail.Pass <= 0)
			{
				_personalDetail.Pass = 1;
			}

			string data = Convert.ToBase64String(EncryptInfo.CreateEncryption(Encoding.UTF8.GetBytes(textBoxPass.Text.Trim()), _personalDetail.Salt, _personalDetail.SaltPass, _personalDetail.Pass));
			_personalDetail.AddItem(textBoxNickName.Text.Trim(), data);
			if (UserSettings.SavePersonal(_personalDetail))
			{
				LoadPersonalDetail();
				statusLabelMain.Text = Properties.Resources.NickNameSaveSuccess;
				textBoxNickName.Clear();
				textBoxPass.Clear();
			}
			else
			{
				statusLabelMain.Text = Properties.Resources.NickNameSaveFail;
			}
		}

		private void linkLabelClearFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			textBoxPass.Clear();

			textBoxNickName.Clear();

			e.Link.Visited = true;
		}

		#endregion Personal Page

		#region Folder Files Page
		/// <summary>
		/// Copies the chosen file into the user's folder by name only, replacing any file already
		/// there with that name. It then applies the folder's security and hidden setting, and
		/// records the name in FileList without duplicates.
		/// </summary>
		private void fileListViewMain_AddNewFileClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (_userInfo == null)
			{
				_userInfo = UserSettings.Load();
			}

			FileDialog open = new OpenFileDialog();
			open.ValidateNames = true;
			open.Title = @"Add File To Personal Folder";
			open.SupportMultiDottedExtensions = true;
			open.ShowHelp = false;
			open.RestoreDirectory = true;
			open.InitialDirectory = _userInfo.CustomPath;
			open.CheckPathExists = true;

			if (open.ShowDialog() == DialogResult.OK)
			{
				// OpenFileDialog allows a single file by default, so this loop normally runs once.
				foreach (string file in open.FileNames)
				{
					string filename = Path.GetFileName(file);

					//Check for directory, otherwise create
					if (!Directory.Exists(_userInfo.CustomPath))
					{
						FileSystem.CreateDirectory(_userInfo.CustomPath, _userInfo.HideFolder);
					}

					string newFile = string.Format("{0}\\{1}", _userInfo.CustomPath, filename);

					//Copy the file to the user personal folder
					if (File.Exists(newFile))
					{
						File.Delete(newFile);
					}
					File.Copy(file, newFile, true);

					//Apply filesecurity to newly added file
					FileSystem.CreateFileSecurity(string.Format("{0}\\{1}", _userInfo.CustomPath, filename), _userInfo.HideFolder);

					//Add to user settings
					if (!_userInfo.FileList.Contains(filename))
					{
						_userInfo.FileList.Add(filename);
					}
				}
				//Save new settings
				UserSettings.Save(_userInfo);
				//Refresh the list
				LoadFolderFiles();
			}
		}

		private void fileListViewMain_CreateFolderLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (_userInfo == null)
			{
				_userInfo = UserSettings.Load();
			}

			FolderBrowserDialog create = new FolderBrowserDialog();
			create.SelectedPath = _userInfo.CustomPath;
			create.Description = Properties.Resources.FolderDialogDescription;
			create.ShowNewFolderButton = true;

			DialogResult dr = create.ShowDialog();
			if (dr == DialogResult.OK)
			{
				//Attempt to create the folder and subfolders if any
				try
				{
					//Set the name of the folder
					string foldername = create.SelectedPath.Substring(create.SelectedPath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
					DirectoryInfo newSubFolder = FileSystem.CreateSubDirectory(_userInfo.CustomPath, foldername, _userInfo.HideFolder);
					if (newSubFolder == null)
					{
						ShowMissingDataBox(Properties.Resources.FolderCreateFail, MessageBoxButtons.OK);
					}
					else
					{
						fileListViewMain.AddListItems(foldername, 1);
						statusLabelMain.Text = Properties.Resources.FolderCreateSuccess;
					}
				}
				finally
				{
					//Clean up resource
					create.Dispose();
					//Refresh the list
					LoadFolderFiles();
				}
			}
		}

		private void fileListViewMain_OpenFileContextClick(object sender, EventArgs e)
		{
			try
			{
				FileSystem.Open(string.Format("{0}\\{1}", _userInfo.CustomPath, fileListViewMain.SelectedFile));
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
			catch (Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
		}

		private void fileListViewMain_LocationContextClick(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(fileListViewMain.SelectedFolderName))
				{
					FileSystem.Open(_userInfo.CustomPath + "\\" + fileListViewMain.SelectedFolderName);
				}
				else
				{
					FileSystem.Open(_userInfo.CustomPath);
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
			catch (Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
		}

		private void fileListViewMain_DeleteLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Proceeds when a file is selected, or when a folder is selected and has a name.
			if (!string.IsNullOrEmpty(fileListViewMain.SelectedFile) || (fileListViewMain.Selection == SelectionType.Folder && !string.IsNullOrEmpty(fileListViewMain.SelectedFolderName)))
			{
				//Ask if want to delete selected
				DialogResult confirm = MessageBox.Show(Properties.Resources.DeleteConfirmPersonal, Properties.Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (confirm == DialogResult.Yes)
				{
					try
					{
						//Delete the file and save removed from the user settings file
						string selectedPath = string.Empty;
						if (fileListViewMain.Selection == SelectionType.File)
						{
							selectedPath = string.Format("{0}\\{1}", _userInfo.CustomPath, fileListViewMain.SelectedFile);
							if (File.Exists(selectedPath))
							{
								File.Delete(selectedPath);
							}
						}
						else
						{
							selectedPath = string.Format("{0}\\{1}", _userInfo.CustomPath, fileListViewMain.SelectedFolderName);
							if (Directory.Exists(selectedPath))
							{
								// Folders are deleted together with everything inside them.
								Directory.Delete(selectedPath, true);
							}
						}
						// List.Remove does not throw for a name that is absent, so the same call
						// also serves folder deletions.
						_userInfo.FileList.Remove(fileListViewMain.SelectedFile);
						statusLabelMain.Text = Properties.Resources.DeleteSuccess;
						UserSettings.Save(_userInfo);
						LoadFolderFiles();
					}
					catch (Exception)
					{
						statusLabelMain.Text = Properties.Resources.Ready;
						ShowMissingDataBox(Properties.Resources.FileDeleteFail, MessageBoxButtons.OK);
					}
					finally
					{
						// The beep plays after success and after failure alike.
						SystemSounds.Beep.Play();
					}
				}
			}
		}

		/// <summary>
		/// Toggles the hidden state by exact attribute matching. A folder whose attributes are
		/// exactly Hidden|Directory, Hidden|Directory|Archive or Hidden is made visible, and any
		/// other combination is hidden. A file whose attributes are exactly Hidden|Archive becomes
		/// Normal. Anything else, including Hidden alone, becomes Hidden|Archive.
		/// </summary>
		private void fileListViewMain_HideFileLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DirectoryInfo info = null;
				if (fileListViewMain.Selection == SelectionType.Folder)
				{
					info = new DirectoryInfo(_userInfo.CustomPath + "\\" + fileListViewMain.SelectedFolderName);
					if (info.Attributes == (FileAttributes.Hidden | FileAttributes.Directory))
					{
						info.Attributes = FileAttributes.Directory | FileAttributes.Normal;
					}
					else if (info.Attributes == (FileAttributes.Hidden | FileAttributes.Directory | FileAttributes.Archive))
					{
						info.Attributes = FileAttributes.Directory | FileAttributes.Normal;
					}
					else if (info.Attributes == FileAttributes.Hidden)
					{
						info.Attributes = FileAttributes.Directory | FileAttributes.Normal;
					}
					else
					{
						info.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
					}
				}
				else
				{
					info = new DirectoryInfo(_userInfo.CustomPath + "\\" + fileListViewMain.SelectedFile);
					if (info.Attributes == (FileAttributes.Hidden | FileAttributes.Archive))
					{
						info.Attributes = FileAttributes.Normal;
					}
					else
					{
						info.Attributes = FileAttributes.Hidden | FileAttributes.Archive;
					}
				}

				//Refresh the list
				LoadFolderFiles();
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
			catch (Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
		}

		private void fileListViewMain_RenameContextClick(object sender, EventArgs e)
		{
			try
			{
				// The rename itself happens inside the list control; this handler only reloads
				// both views.
				LoadFolderFiles();
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
			catch (Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
		}

		private void treeFileView_FileContextClick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(treeFileView.SelectedNodeText))
			{
				try
				{
					// Node text is trimmed before being joined to CustomPath.
					FileSystem.Open(string.Format("{0}\\{1}", _userInfo.CustomPath, treeFileView.SelectedNodeText.Trim()));
				}
				catch (System.ComponentModel.Win32Exception)
				{
					ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
				}
				catch (Exception)
				{
					ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
				}
			}
		}

		private void treeFileView_LocationContextClick(object sender, EventArgs e)
		{
			try
			{
				// A folder node opens that folder. Any other selection opens the root CustomPath.
				if (treeFileView.Selection == SelectionType.Folder)
				{
					FileSystem.Open(_userInfo.CustomPath + "\\" + treeFileView.SelectedNodeText);
				}
				else
				{
					FileSystem.Open(_userInfo.CustomPath);
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
			catch (Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
		}

		private void treeFileView_DeleteContextClick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(treeFileView.SelectedNodeText))
			{
				//Ask if want to delete selected
				DialogResult confirm = MessageBox.Show(Properties.Resources.DeleteConfirmPersonal, Properties.Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (confirm == DialogResult.Yes)
				{
					try
					{
						//Delete the file and save removed from the user settings file
						string selectedPath = string.Empty;
						// Only files are removed from disk. For a folder node, only its name is
						// removed from FileList before the views reload.
						if (treeFileView.Selection == SelectionType.File)
						{
							selectedPath = string.Format("{0}\\{1}", _userInfo.CustomPath, treeFileView.SelectedNodeText);
							if (File.Exists(selectedPath))
							{
								File.Delete(selectedPath);
							}
						}
						_userInfo.FileList.Remove(treeFileView.SelectedNodeText);
						statusLabelMain.Text = Properties.Resources.DeleteSuccess;
						UserSettings.Save(_userInfo);
						LoadFolderFiles();
					}
					catch (Exception)
					{
						statusLabelMain.Text = Properties.Resources.Ready;
						ShowMissingDataBox(Properties.Resources.FileDeleteFail, MessageBoxButtons.OK);
					}
					finally
					{
						SystemSounds.Beep.Play();
					}
				}
			}
		}

		/// <summary>
		/// Works like the list's hide toggle, except that a folder marked only Hidden is not
		/// matched. It falls to the last case and becomes Hidden|Directory.
		/// </summary>
		private void treeFileView_HideContextClick(object sender, EventArgs e)
		{
			try
			{
				DirectoryInfo info = null;
				if (treeFileView.Selection == SelectionType.Folder)
				{
					info = new DirectoryInfo(_userInfo.CustomPath + "\\" + treeFileView.SelectedNodeText);
					if (info.Attributes == (FileAttributes.Hidden | FileAttributes.Directory | FileAttributes.Archive))
					{
						info.Attributes = FileAttributes.Directory | FileAttributes.Normal;
					}
					else if (info.Attributes == (FileAttributes.Hidden | FileAttributes.Directory))
					{
						info.Attributes = FileAttributes.Directory | FileAttributes.Normal;
					}
					else
					{
						info.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
					}
				}
				else
				{
					info = new DirectoryInfo(_userInfo.CustomPath + "\\" + treeFileView.SelectedNodeText);
					if (info.Attributes == (FileAttributes.Hidden | FileAttributes.Archive))
					{
						info.Attributes = FileAttributes.Normal;
					}
					else
					{
						info.Attributes = FileAttributes.Hidden | FileAttributes.Archive;
					}
				}

				//Refresh the list
				LoadFolderFiles();
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
			catch (Exception)
			{
				ShowMissingDataBox(Properties.Resources.FileOpenFail, MessageBoxButtons.OK);
			}
		}
		#endregion Folder Files Page
		#endregion Embedded Events
	}
}
