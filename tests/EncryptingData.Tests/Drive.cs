/*
 * Gives each test its own settings folder and a way to work the program's forms as a user would.
 * Scratch points UserSettings' static data folder at a fresh temporary directory and clears the
 * EncryptInfo instance; on Dispose it disposes every open form and deletes the folder. A test must
 * create it before it loads any settings. Drive reaches private fields and handlers by reflection:
 * Dialog and SaveSettings produce stored first-run settings, and Start and SignIn open MainForm
 * and pass its sign-in screen. AnswerFileDialog arms a timer that fills in the modal file dialog
 * opened by the click that follows it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EncryptingData.Controls;
using EncryptingData.Dialogs;
using EncryptingData.Sources;

namespace EncryptingData.Tests
{
    /// <summary>
    /// A scratch LocalApplicationData for one test: UserSettings reads and writes its .set files
    /// there, and the EncryptInfo instance of an earlier test is dropped.
    /// </summary>
    internal sealed class Scratch : IDisposable
    {
        /// <summary>
        /// Runs once per test process, before the first Scratch is made. Every test therefore
        /// shares this one window-settings folder, while each test gets its own data folder.
        /// </summary>
        static Scratch()
        {
            // Window settings (user.config) go below XDG_DATA_HOME under Mono.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewFolder());
        }

        /// <summary>
        /// A new folder named by a 32-hex-digit GUID for each instance, so repeated runs do not
        /// share .set files.
        /// </summary>
        public readonly string Folder = NewFolder();

        public Scratch()
        {
            // The field is static, so the target is null. It must be set before any
            // UserSettings.Load, which reads from this folder.
            typeof(UserSettings).GetField("_localDataFolder", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Folder);
            // Without this, an EncryptInfo built from an earlier test's password would carry over
            // into this test.
            DropEncryptInfo();
        }

        /// <summary>Drops the EncryptInfo instance, as a restart of the program does.</summary>
        public static void DropEncryptInfo()
        {
            typeof(EncryptInfo).GetField("_encryptInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        public void Dispose()
        {
            // ToArray copies the collection first, because disposing a form removes it from
            // Application.OpenForms while the loop is still walking it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            // Recursive, so the Personal and Vault folders that tests create under Folder are
            // deleted with it.
            Directory.Delete(Folder, true);
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EncryptingData.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    internal static class Drive
    {
        public static T Get<T>(object target, string field)
        {
            // Looks only at fields of target's runtime type. For a name that isn't found, GetField
            // returns null and this line throws a NullReferenceException.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps whatever the handler throws in a TargetInvocationException.
                // Rethrowing the inner exception lets a test see the handler's own exception type.
                throw e.InnerException;
            }
        }

        /// <summary>The first-run Settings dialog filled in and saved, as a user does it.</summary>
        public static FirstRunForm Dialog(string folder, string password, int strength, bool alwaysSignedIn)
        {
            var detail = new FirstRunForm();
            // Both boxes get the same text, so the confirmation check in buttonSave_Click passes.
            Get<TextBox>(detail, "textBoxSalt").Text = password;
            Get<TextBox>(detail, "textBoxSaltConfirm").Text = password;
            Get<TextBox>(detail, "textBoxQuestion").Text = "Pet name?";
            Get<TextBox>(detail, "textBoxAnswer").Text = "Rex";
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's Minimum
            // and Maximum, so strength must lie within them.
            Get<NumericUpDown>(detail, "numericUpDown").Value = strength;
            detail.FolderPath = folder;
            detail.HideFolder = false;
            detail.AlwaysSignedIn = alwaysSignedIn;
            // Calls the handler directly with the form as sender, as a click on Save would.
            Call(detail, "buttonSave_Click", detail, EventArgs.Empty);
            return detail;
        }

        /// <summary>
        /// What MainForm.SettingsClick does once the dialog returns OK, up to the save: it then
        /// restarts the program, which a test process must not do.
        /// </summary>
        public static void SaveSettings(FirstRunForm detail)
        {
            // Loads the existing record first, so fields this method does not set keep their
            // stored values.
            UserDetail user = UserSettings.Load();
            EncryptInfo info = EncryptInfo.Instance(detail.Salt, detail.SaltPass);
            info.Iterations = detail.Iterate;
            byte[] userApp = info.CreateEncryption(Encoding.ASCII.GetBytes(detail.Salt));
            byte[] userSaltApp = info.CreateEncryption(Encoding.ASCII.GetBytes(detail.SaltPass));
            user.HasFirstRun = true;
            user.Application = info.CreateEncryption(Encoding.ASCII.GetBytes(detail.Salt));
            user.Salt = Convert.ToBase64String(userApp);
            user.SaltPass = Convert.ToBase64String(userSaltApp);
            user.ApplicationData = new EncryptFile { Data = user.Application, SaltUsed = info.CurrentSalt(), SaltPassUsed = info.CurrentSaltPass(), Passes = info.Iterations };
            var personal = new PersonalCollection { Salt = info.CurrentSalt(), SaltPass = info.CurrentSaltPass() };

            user.Iterations = detail.Iterate;
            user.HideFolder = detail.HideFolder;
            string oldPath = user.CustomPath;
            user.CustomPath = detail.FolderPath;
            user.AlwaysSignedIn = detail.AlwaysSignedIn;
            // Creates the new folder before any file is copied into it.
            FileSystem.CreateDirectory(user.CustomPath, user.HideFolder);
            // Copies nothing on a first run, where the loaded path is empty, or when the folder
            // stays the same.
            if (!string.IsNullOrEmpty(oldPath) && !user.CustomPath.Equals(oldPath))
            {
                foreach (string file in Directory.GetFiles(oldPath, "*.*", SearchOption.AllDirectories))
                {
                    // Path.GetFileName keeps only the name, so files from subfolders land directly
                    // in the new folder. The true argument lets a later file overwrite an earlier
                    // one of the same name.
                    File.Copy(file, Path.Combine(user.CustomPath, Path.GetFileName(file)), true);
                }
                // Runs only after every file has been copied.
                Directory.Delete(oldPath, true);
            }
            user.Valid.Answer = detail.Answer;
            user.Valid.Question = detail.Question;
            UserSettings.Save(user);
            UserSettings.SavePersonal(personal);
        }

        public static void FirstRun(Scratch scratch, int strength = 3, bool alwaysSignedIn = false)
        {
            // Every test signs in with "secret1" unless it changes the settings. The personal
            // folder sits inside the scratch folder, so Dispose removes it.
            SaveSettings(Dialog(scratch.PathOf("Personal"), "secret1", strength, alwaysSignedIn));
            // The next Start then builds its EncryptInfo from the stored settings, as a newly
            // started program does.
            Scratch.DropEncryptInfo();
        }

        /// <summary>Starts the program's main window; it shows the sign-in screen or, when always signed in, the data.</summary>
        public static MainForm Start(string password = null)
        {
            var form = new MainForm();
            form.Show();
            if (password != null)
            {
                SignIn(form, password);
            }
            return form;
        }

        public static void SignIn(MainForm form, string password, bool alwaysSignedIn = false)
        {
            // MainForm keeps its sign-in screen in this field whether or not the screen is
            // currently on the form.
            LoginForm login = Get<LoginForm>(form, "_loginControl");
            Get<TextBox>(login, "textBoxPass").Text = password;
            Get<CheckBox>(login, "checkBoxAlwaysSign").Checked = alwaysSignedIn;
            // PerformClick runs the sign-in handler synchronously, so the result can be checked as
            // soon as this returns.
            Get<Button>(login, "buttonSignIn").PerformClick();
        }

        public static bool SignedIn(MainForm form)
        {
            // Both conditions must hold: the main menu is enabled and the data panes are shown.
            return Get<MenuStrip>(form, "menuStripMain").Enabled && Get<SplitContainer>(form, "splitContainerMain").Visible;
        }

        public static void Click(object form, string menuItem)
        {
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
        }

        public static void Link(object form, string handler, string link)
        {
            // Calls the named handler with the label's first link, as a click would. The
            // LinkLabel's own event is not raised.
            Call(form, handler, form, new LinkLabelLinkClickedEventArgs(Get<LinkLabel>(form, link).Links[0]));
        }

        /// <summary>Answers the next file dialog as a user does: types the path and presses Save or Open.</summary>
        public static void AnswerFileDialog(string path)
        {
            // A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
            // message loop. The ticks therefore arrive while the click that opened the dialog is
            // still blocked, so call this before that click.
            var timer = new Timer { Interval = 200, Enabled = true };
            timer.Tick += (sender, e) =>
            {
                // Picks the last modal form opened. Until one appears, the timer keeps ticking
                // every 200 ms.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Disposing the timer stops it, so it answers only one dialog.
                    timer.Dispose();
                    // The file name box is the editable DropDown-style combo box anywhere in the
                    // dialog's control tree.
                    ControlsOf(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    // Matches the button text exactly. A dialog with other captions makes First
                    // throw.
                    ControlsOf(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            };
        }

        private static IEnumerable<Control> ControlsOf(Control parent)
        {
            // Depth-first, with each control listed before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(ControlsOf(c)));
        }
    }
}
