/*
 * Runs each user job end to end against real forms. A test makes a Scratch and stores first-run
 * settings with the password "secret1". It then starts MainForm, drives it through private
 * controls and handlers with Drive, and checks the stored files, settings or control state. File
 * dialogs are answered by timers armed before the click that opens them. Other dialogs are skipped
 * by calling the private method they lead to. The tests share process-wide state such as
 * Application.OpenForms, Properties.Settings.Default, PATH and the static fields that Scratch
 * resets, so each test does all its work inside its own using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EncryptingData.Controls;
using EncryptingData.Sources;
using Xunit;
using static EncryptingData.Tests.Drive;

namespace EncryptingData.Tests
{
    /// <summary>One short test a job, through the program's own classes as MainForm joins them.</summary>
    public class JobTests
    {
        [Fact]
        public void FirstRunSavesTheSettingsAndCreatesThePersonalFolder()
        {
            using (var scratch = new Scratch())
            {
                // Here alwaysSignedIn only checks that the flag is stored; no form is started.
                FirstRun(scratch, strength: 3, alwaysSignedIn: true);

                // Loads back from the scratch folder, so the asserts check what was written rather
                // than the dialog's fields.
                UserDetail user = UserSettings.Load();
                Assert.True(user.HasFirstRun);
                Assert.Equal("Pet name?", user.Valid.Question);
                Assert.Equal("Rex", user.Valid.Answer);
                Assert.Equal(scratch.PathOf("Personal"), user.CustomPath);
                Assert.False(user.HideFolder);
                Assert.True(user.AlwaysSignedIn);
                Assert.Equal(3, user.Iterations);
                // SaveSettings is the only step in this test that creates the folder.
                Assert.True(Directory.Exists(user.CustomPath));
            }
        }

        [Fact]
        public void SignInAcceptsTheRightPasswordOnly()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                // No password is given, so the sign-in screen stays up.
                MainForm form = Start();
                LoginForm login = Get<LoginForm>(form, "_loginControl");
                ErrorProvider errors = Get<ErrorProvider>(login, "errorProviderMain");
                TextBox pass = Get<TextBox>(login, "textBoxPass");

                // A wrong password leaves the form signed out and puts the PassRequired message on
                // the password box.
                SignIn(form, "secret2");
                Assert.False(SignedIn(form));
                Assert.Equal(Properties.Resources.PassRequired, errors.GetError(pass));

                // An empty password is rejected as well.
                SignIn(form, "");
                Assert.False(SignedIn(form));

                // The right password is still accepted after two failures on the same screen.
                SignIn(form, "secret1");
                Assert.True(SignedIn(form));
                // Signing in removes the sign-in control from the form.
                Assert.False(form.Controls.Contains(login));
            }
        }

        [Fact]
        public void AlwaysSignedInSkipsTheSignInAndSignOutShowsItAgain()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                // The first form signs in with the check box ticked, which stores that choice.
                SignIn(Start(), "secret1", alwaysSignedIn: true);

                // A second start without a password goes straight to the data.
                MainForm next = Start();
                Assert.True(SignedIn(next));

                // Data put in the encrypted box is saved before anything was encrypted.
                Get<TextBox>(next, "textBoxEncryptedData").Text = Convert.ToBase64String(new byte[16]);
                // Armed before the click, because the click blocks in the save dialog until the
                // timer answers it.
                AnswerFileDialog(scratch.PathOf("kept.enc"));
                Click(next, "encryptedToolStripMenuItem");
                // The 16 bytes typed as Base64 come back unchanged from the saved file.
                Assert.Equal(new byte[16], UserSettings.LoadCustomFile(scratch.PathOf("kept.enc")).Data);

                // Signing out puts the sign-in control back on the form.
                Click(next, "signOutToolStripMenuItem");
                Assert.False(SignedIn(next));
                Assert.True(next.Controls.Contains(Get<LoginForm>(next, "_loginControl")));
            }
        }

        [Fact]
        public void RecoveryHandsTheSignInScreenTheQuestionAnswerAndPassword()
        {
            using (var scratch = new Scratch())
            {
                // Run with strength 6 rather than the default 3, so the recovery values are read
                // back under a different iteration count.
                FirstRun(scratch, strength: 6);
                LoginForm login = Get<LoginForm>(Start(), "_loginControl");
                // MainForm hands the stored question and password to the sign-in screen.
                Assert.Equal("Pet name?", login.Question);
                Assert.Equal("secret1", login.Password);
                Assert.True(login.AllowRecover);
                Assert.True(Get<LinkLabel>(login, "linkRecover").Visible);

                // A sign-in screen with no question offers no recovery.
                var plain = new LoginForm();
                // A control reports Visible as true only when its parent form is shown, so the
                // plain screen gets a shown host.
                var host = new Form();
                host.Controls.Add(plain);
                host.Show();
                // Whatever AllowRecover's default is, the recovery link's visibility matches it.
                Assert.Equal(plain.AllowRecover, Get<LinkLabel>(plain, "linkRecover").Visible);

                // The dialog that LoginForm builds around RecoverForm; its answer is compared with
                // the stored one, ignoring case.
                var dialog = new Form();
                // Built the way LoginForm builds its dialog, with the stored question.
                var recover = new RecoverForm { Question = login.Question };
                dialog.Controls.Add(recover);
                dialog.Show();
                Get<TextBox>(recover, "textBoxAnswer").Text = " rEX ";
                // The OK button's DialogResult becomes the host form's result.
                Get<Button>(recover, "buttonOk").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // " rEX " is trimmed to "rEX", which matches the stored "Rex" once case is
                // ignored.
                Assert.Equal(login.Answer, recover.Answer, ignoreCase: true);
                Get<TextBox>(recover, "textBoxAnswer").Text = "Max";
                // A different answer stays different after lowering case: "max" against "rex".
                Assert.NotEqual(login.Answer.ToLowerInvariant(), recover.Answer.ToLowerInvariant());
            }
        }

        [Fact]
        public void EncryptAndDecryptTextThenClearAll()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                TextBox plain = Get<TextBox>(form, "textBoxDecrypted");
                TextBox encrypted = Get<TextBox>(form, "textBoxEncryptedData");

                // Accented letters check that non-ASCII text survives encryption and decryption.
                plain.Text = "Héllo wörld";
                Click(form, "encryptTextMenuItem");
                // Encrypting empties the plain box and fills the encrypted box with Base64.
                Assert.Equal("", plain.Text);
                // The Base64 does not decode to the plain text, so the box holds ciphertext rather
                // than just an encoding of the text.
                Assert.NotEqual("Héllo wörld", Encoding.UTF8.GetString(Convert.FromBase64String(encrypted.Text)));

                // Decrypting moves the text back and empties the encrypted box.
                Link(form, "btnDecrypt_LinkClicked", "btnDecrypt");
                Assert.Equal("Héllo wörld", plain.Text);
                Assert.Equal("", encrypted.Text);

                Link(form, "btnEncrypt_LinkClicked", "btnEncrypt");
                // Clear All empties both boxes after the text has been encrypted again.
                Click(form, "clearAllToolStripMenuItem");
                Assert.Equal("", plain.Text);
                Assert.Equal("", encrypted.Text);

                // Each shortcut, Clear All's among them, belongs to one menu item only.
                Keys[] shortcuts = MenuItems(Get<MenuStrip>(form, "menuStripMain").Items).Select(i => i.ShortcutKeys).Where(k => k != Keys.None).ToArray();
                // A shortcut shared by two menu items would make the Distinct count smaller than
                // the list length.
                Assert.Equal(shortcuts.Distinct().Count(), shortcuts.Length);
            }
        }

        [Fact]
        public void EncryptATextFile()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                // The text file lies outside the personal folder.
                File.WriteAllText(scratch.PathOf("notes.txt"), "alpha text");

                // File > Open > To Encrypt, after its file dialog.
                Call(form, "EncryptExternalFile", scratch.PathOf("notes.txt"));
                // Called directly rather than through File > Open, which would first show a file
                // dialog.
                Assert.Equal("alpha text", Get<TextBox>(form, "textBoxDecrypted").Text);

                Get<TextBox>(form, "textBoxDecrypted").Clear();
                // The decrypted box was cleared, so the restored text can only come from what the
                // earlier call put in the encrypted box.
                Click(form, "decryptTextMenuItem");
                Assert.Equal("alpha text", Get<TextBox>(form, "textBoxDecrypted").Text);
            }
        }

        [Fact]
        public void SaveAnEncFileAndOpenItFromTheMenuAndTheCommandLine()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                Get<TextBox>(form, "textBoxDecrypted").Text = "Hello world";
                Click(form, "encryptTextMenuItem");

                string path = scratch.PathOf("hello.enc");
                // Armed before the menu click, which blocks in the save dialog.
                AnswerFileDialog(path);
                Click(form, "encryptedToolStripMenuItem");
                Assert.Equal(Properties.Resources.FileSaved, Get<ToolStripStatusLabel>(form, "statusLabelMain").Text);
                // Both boxes are emptied, so the next steps start from nothing.
                Click(form, "clearAllToolStripMenuItem");

                // A file that is no .enc file leaves a message in the encrypted box, which neither
                // decrypts nor saves.
                File.WriteAllText(scratch.PathOf("junk.enc"), "junk");
                // "junk" is not a saved .enc file, so the call leaves a message in the encrypted
                // box instead of data.
                Call(form, "DecryptSavedFile", scratch.PathOf("junk.enc"));
                Click(form, "decryptTextMenuItem");
                // Decrypting that message fails, and the status bar says so.
                Assert.Equal(Properties.Resources.FileDecryptedFail, Get<ToolStripStatusLabel>(form, "statusLabelMain").Text);
                AnswerFileDialog(scratch.PathOf("message.enc"));
                Click(form, "encryptedToolStripMenuItem");
                // Saving the message is refused with MissingDataToSaveEncrypted.
                Assert.Equal(Properties.Resources.MissingDataToSaveEncrypted, Get<ToolStripStatusLabel>(form, "statusLabelMain").Text);

                // File > Open > For Decryption, after its file dialog.
                Call(form, "DecryptSavedFile", path);
                // The file saved earlier decrypts back to the original text.
                Assert.Equal("Hello world", Get<TextBox>(form, "textBoxDecrypted").Text);
                Assert.Equal(Properties.Resources.FileDecrypted, Get<ToolStripStatusLabel>(form, "statusLabelMain").Text);
                // Closes this form before a second MainForm is made with command-line arguments.
                form.Close();

                // A path given on the command line is opened once the user signs in.
                var started = new MainForm(new[] { path });
                started.Show();
                SignIn(started, "secret1");
                Assert.Equal("Hello world", Get<TextBox>(started, "textBoxDecrypted").Text);
            }
        }

        [Fact]
        public void TheSaveMenuOffersWhatThereIsToSave()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                // Called directly, since no real click ever opens the menu here.
                Call(form, "menuStripMain_MenuActivate", form, EventArgs.Empty);
                Assert.False(Get<ToolStripMenuItem>(form, "decryptedToolStripMenuItem").Enabled);
                // With both boxes empty, neither save item is enabled.
                Assert.False(Get<ToolStripMenuItem>(form, "encryptedToolStripMenuItem").Enabled);

                Get<TextBox>(form, "textBoxDecrypted").Text = "plain words";
                Call(form, "menuStripMain_MenuActivate", form, EventArgs.Empty);
                Assert.True(Get<ToolStripMenuItem>(form, "decryptedToolStripMenuItem").Enabled);
                // Plain text alone enables only the decrypted save item.
                Assert.False(Get<ToolStripMenuItem>(form, "encryptedToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void PersonalPasswordsAreAddedListedDecryptedAndDeleted()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                // Selects the personal tab first, as a user does before adding an entry.
                Get<TabControl>(form, "tabControlMain").SelectedTab = Get<TabPage>(form, "tabPagePersonal");
                ListView list = Get<ListView>(form, "listViewPersonal");

                Get<TextBox>(form, "textBoxNickName").Text = "Gmail";
                Get<TextBox>(form, "textBoxPass").Text = "mail-päss-42";
                // Adding an entry stores it, reports success and clears the password box.
                Link(form, "linkAddPersonal_LinkClicked", "linkAddPersonal");
                Assert.Equal(Properties.Resources.NickNameSaveSuccess, Get<ToolStripStatusLabel>(form, "statusLabelMain").Text);
                Assert.Equal("", Get<TextBox>(form, "textBoxPass").Text);
                // The nickname is listed in lower case: "Gmail" appears as "gmail".
                Assert.Equal("gmail", Assert.Single(list.Items.Cast<ListViewItem>()).Text);

                list.Items[0].Selected = true;
                // Decrypting the selected entry puts its password in the decrypted box.
                Click(form, "decryptPersonalMenuItem");
                Assert.Equal("mail-päss-42", Get<TextBox>(form, "textBoxDecrypted").Text);

                Get<TextBox>(form, "textBoxNickName").Text = "Bank";
                // Raises the label's own LinkClicked event through its protected OnLinkClicked, so
                // any handler MainForm attached runs. Link, by contrast, calls a handler by name.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<LinkLabel>(form, "linkLabelClearFields"), new object[] { new LinkLabelLinkClickedEventArgs(Get<LinkLabel>(form, "linkLabelClearFields").Links[0]) });
                Assert.Equal("", Get<TextBox>(form, "textBoxNickName").Text);

                // Delete Selected, after its confirmation box, then Refresh Personal.
                PersonalCollection personal = Get<PersonalCollection>(form, "_personalDetail");
                // Deletes on the collection directly, because the menu item first shows a
                // confirmation box. The key is the lower-case nickname.
                Assert.True(personal.DeleteItem("gmail"));
                Assert.True(UserSettings.SavePersonal(personal));
                // Refresh reloads the saved collection, so the list empties only if the deletion
                // was saved.
                Call(form, "refreshMenuItem_Click", form, EventArgs.Empty);
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void PersonalFolderListsAddedFilesAndNewFolders()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                string personal = UserSettings.Load().CustomPath;
                File.WriteAllText(scratch.PathOf("a.txt"), "alpha");

                // Add New File and Create New Folder, after their dialogs.
                File.Copy(scratch.PathOf("a.txt"), Path.Combine(personal, "a.txt"));
                // The file is copied in without the dialog and then given the file security that
                // Add New File applies.
                Assert.NotNull(FileSystem.CreateFileSecurity(Path.Combine(personal, "a.txt"), false));
                // Returns the new folder's DirectoryInfo, whose full path lies under the personal
                // folder.
                Assert.Equal(Path.Combine(personal, "Stuff"), FileSystem.CreateSubDirectory(personal, "Stuff", false).FullName);
                // Reloads the list and the tree from disk.
                Call(form, "LoadFolderFiles");

                ListView list = Get<ListView>(Get<FolderFileListView>(form, "fileListViewMain"), "listViewMain");
                // Folders are listed before files.
                Assert.Equal(new[] { "Stuff", "a.txt" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // The row that Create New Folder adds before the list is loaded again can be selected.
                Get<FolderFileListView>(form, "fileListViewMain").AddListItems("Docs", 1);
                // AddListItems adds a row for a folder that does not exist on disk; index 2 is
                // that third row.
                list.Items[2].Selected = true;
                Assert.Equal("Docs", Get<FolderFileListView>(form, "fileListViewMain").SelectedFolderName);
                // Selecting a folder row shows the Hide Selected link.
                Assert.True(Get<LinkLabel>(Get<FolderFileListView>(form, "fileListViewMain"), "linkHideSelected").Visible);
                Call(form, "LoadFolderFiles");
                TreeView tree = Get<TreeView>(Get<FolderFileTree>(form, "treeFileView"), "viewFolders");
                // After reloading from disk, the tree shows only Stuff and a.txt, because Docs was
                // never created.
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);

                list.Items[1].Selected = true;
                Call(form, "fileListViewMain_HideFileLinkClick", form, null);
                // Hiding the file leaves it on disk.
                Assert.True(File.Exists(Path.Combine(personal, "a.txt")));
            }
        }

        [Fact]
        public void OpenFileHandsThePathToTheOpener()
        {
            using (var scratch = new Scratch())
            {
                // A recording xdg-open first on PATH.
                string bin = Directory.CreateDirectory(scratch.PathOf("bin")).FullName;
                // The stub writes its first argument to a .part file and then renames it. The
                // marker file therefore appears only once it is complete, and the wait loop never
                // reads it half written.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + scratch.PathOf("opened.part") + "\"\nmv \"" + scratch.PathOf("opened.part") + "\" \"" + scratch.PathOf("opened") + "\"\n");
                // The stub must be executable before the program can start it.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // Prepended with the Unix path separator, so this xdg-open is found before any
                // other on PATH.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                // The finally block restores PATH even when an assert fails.
                try
                {
                    FirstRun(scratch);
                    string personal = UserSettings.Load().CustomPath;
                    File.WriteAllText(Path.Combine(personal, "a.txt"), "alpha");
                    File.WriteAllText(Path.Combine(personal, "b, c.txt"), "beta");
                    MainForm form = Start("secret1");
                    // Runs one handler and returns the path the stub received.
                    Func<string, string> opened = handler =>
                    {
                        // A "could not be opened" message is closed, so that the test fails instead of waiting.
                        File.Delete(scratch.PathOf("opened"));
                        // Closes any modal box still open every 500 ms, so an error message cannot
                        // hold the test.
                        var closer = new Timer { Interval = 500, Enabled = true };
                        closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                        Call(form, handler, form, EventArgs.Empty);
                        closer.Dispose();
                        // Waits up to 100 × 100 ms, ten seconds in all, for the marker. If it
                        // never appears, ReadAllText throws.
                        for (int wait = 0; wait < 100 && !File.Exists(scratch.PathOf("opened")); wait++)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        // The stub's echo ends the line with a newline, which is removed here.
                        return File.ReadAllText(scratch.PathOf("opened")).TrimEnd('\n');
                    };

                    // Open Location with nothing selected yet opens the personal folder.
                    Assert.Equal(personal, opened("fileListViewMain_LocationContextClick"));

                    Get<ListView>(Get<FolderFileListView>(form, "fileListViewMain"), "listViewMain").Items.Cast<ListViewItem>().First(i => i.Text == "a.txt").Selected = true;
                    // The selected file's full path reaches the opener as one argument.
                    Assert.Equal(personal + "/a.txt", opened("fileListViewMain_OpenFileContextClick"));

                    TreeView tree = Get<TreeView>(Get<FolderFileTree>(form, "treeFileView"), "viewFolders");
                    // Matches on the start of the node text.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("b, c.txt"));
                    // A name containing a comma and a space still arrives as a single argument.
                    Assert.Equal(personal + "/b, c.txt", opened("treeFileView_FileContextClick"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            // Walks every menu item, each one before its drop-down items.
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));
        }

        [Fact]
        public void ChangedSettingsMoveTheFilesAndTakeTheNewPassword()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                // A file in the old personal folder, used to see that it moves.
                File.WriteAllText(Path.Combine(scratch.PathOf("Personal"), "a.txt"), "alpha");
                MainForm form = Start("secret1");

                // Action > Settings with a new folder, password and strength.
                SaveSettings(Dialog(scratch.PathOf("Vault"), "secret2", 6, false));
                // The settings are saved while the first form is still open, and only then is it
                // closed.
                form.Close();

                // The file has moved to Vault and the old folder is gone.
                Assert.True(File.Exists(Path.Combine(scratch.PathOf("Vault"), "a.txt")));
                Assert.False(Directory.Exists(scratch.PathOf("Personal")));
                MainForm next = Start("secret1");
                // The old password no longer signs in; the new one does.
                Assert.False(SignedIn(next));
                SignIn(next, "secret2");
                Assert.True(SignedIn(next));
            }
        }

        [Fact]
        public void ClosingKeepsTheColumnWidthsAndSplitterPositions()
        {
            using (var scratch = new Scratch())
            {
                FirstRun(scratch);
                MainForm form = Start("secret1");
                ListView list = Get<ListView>(Get<FolderFileListView>(form, "fileListViewMain"), "listViewMain");
                // The widths differ from the defaults in Settings (140, 100, 95), and the splitter
                // distance differs from 198, so a kept value can be told apart from a default.
                list.Columns[0].Width = 181;
                list.Columns[1].Width = 123;
                list.Columns[2].Width = 117;
                Get<SplitContainer>(form, "splitContainerMain").SplitterDistance = 231;

                // The exit handler stores the widths and the splitter position before quitting.
                Call(form, "exitToolStripMenuItem_Click", form, EventArgs.Empty);
                // Application.Exit leaves a quit for the next message loop; it is taken here, so that
                // it does not close a later test's file dialog.
                Application.DoEvents();
                // Reload rereads the stored values, so the next form sees only what was written
                // out.
                Properties.Settings.Default.Reload();
                MainForm next = Start("secret1");
                list = Get<ListView>(Get<FolderFileListView>(next, "fileListViewMain"), "listViewMain");
                Assert.Equal(new[] { 181, 123, 117 }, list.Columns.Cast<ColumnHeader>().Select(c => c.Width));
                Assert.Equal(231, Get<SplitContainer>(next, "splitContainerMain").SplitterDistance);
            }
        }
    }
}
