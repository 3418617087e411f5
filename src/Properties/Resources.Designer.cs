namespace EncryptingData.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EncryptingData.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AnswerMissing {
            get {
                return ResourceManager.GetString("AnswerMissing", resourceCulture);
            }
        }

        internal static string AnswerWrong {
            get {
                return ResourceManager.GetString("AnswerWrong", resourceCulture);
            }
        }

        internal static string ApplicationPassword {
            get {
                return ResourceManager.GetString("ApplicationPassword", resourceCulture);
            }
        }

        internal static string ApplicationPasswordDuplicate {
            get {
                return ResourceManager.GetString("ApplicationPasswordDuplicate", resourceCulture);
            }
        }

        internal static string ApplicationSettingsClose {
            get {
                return ResourceManager.GetString("ApplicationSettingsClose", resourceCulture);
            }
        }

        internal static string AppThreadException {
            get {
                return ResourceManager.GetString("AppThreadException", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete1 {
            get {
                object obj = ResourceManager.GetObject("delete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DeleteConfirmPersonal {
            get {
                return ResourceManager.GetString("DeleteConfirmPersonal", resourceCulture);
            }
        }

        internal static string DeleteSuccess {
            get {
                return ResourceManager.GetString("DeleteSuccess", resourceCulture);
            }
        }

        internal static string DeleteTitle {
            get {
                return ResourceManager.GetString("DeleteTitle", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Document {
            get {
                object obj = ResourceManager.GetObject("Document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EncryptBoxDefaultText {
            get {
                return ResourceManager.GetString("EncryptBoxDefaultText", resourceCulture);
            }
        }

        internal static string EncryptingExternalFileComplete {
            get {
                return ResourceManager.GetString("EncryptingExternalFileComplete", resourceCulture);
            }
        }

        internal static string EnterPass {
            get {
                return ResourceManager.GetString("EnterPass", resourceCulture);
            }
        }

        internal static string FileDecrypted {
            get {
                return ResourceManager.GetString("FileDecrypted", resourceCulture);
            }
        }

        internal static string FileDecryptedFail {
            get {
                return ResourceManager.GetString("FileDecryptedFail", resourceCulture);
            }
        }

        internal static string FileDeleteFail {
            get {
                return ResourceManager.GetString("FileDeleteFail", resourceCulture);
            }
        }

        internal static string FileEncrypted {
            get {
                return ResourceManager.GetString("FileEncrypted", resourceCulture);
            }
        }

        internal static string FileEncryptedFail {
            get {
                return ResourceManager.GetString("FileEncryptedFail", resourceCulture);
            }
        }

        internal static string FileOpenFail {
            get {
                return ResourceManager.GetString("FileOpenFail", resourceCulture);
            }
        }

        internal static string FileSaved {
            get {
                return ResourceManager.GetString("FileSaved", resourceCulture);
            }
        }

        internal static string FolderCreateFail {
            get {
                return ResourceManager.GetString("FolderCreateFail", resourceCulture);
            }
        }

        internal static string FolderCreateSuccess {
            get {
                return ResourceManager.GetString("FolderCreateSuccess", resourceCulture);
            }
        }

        internal static string FolderDialogDescription {
            get {
                return ResourceManager.GetString("FolderDialogDescription", resourceCulture);
            }
        }

        internal static string FolderDialogTitle {
            get {
                return ResourceManager.GetString("FolderDialogTitle", resourceCulture);
            }
        }

        internal static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }

        internal static string HideLinkText {
            get {
                return ResourceManager.GetString("HideLinkText", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Keys {
            get {
                object obj = ResourceManager.GetObject("Keys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LogoStill {
            get {
                object obj = ResourceManager.GetObject("LogoStill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string MissingDataBoxTitle {
            get {
                return ResourceManager.GetString("MissingDataBoxTitle", resourceCulture);
            }
        }

        internal static string MissingDataToSaveDecrypted {
            get {
                return ResourceManager.GetString("MissingDataToSaveDecrypted", resourceCulture);
            }
        }

        internal static string MissingDataToSaveEncrypted {
            get {
                return ResourceManager.GetString("MissingDataToSaveEncrypted", resourceCulture);
            }
        }

        internal static string NickNameMissing {
            get {
                return ResourceManager.GetString("NickNameMissing", resourceCulture);
            }
        }

        internal static string NickNameSaveFail {
            get {
                return ResourceManager.GetString("NickNameSaveFail", resourceCulture);
            }
        }

        internal static string NickNameSaveSuccess {
            get {
                return ResourceManager.GetString("NickNameSaveSuccess", resourceCulture);
            }
        }

        internal static string NoSelection {
            get {
                return ResourceManager.GetString("NoSelection", resourceCulture);
            }
        }

        internal static string PassMissing {
            get {
                return ResourceManager.GetString("PassMissing", resourceCulture);
            }
        }

        internal static string PassNotValid {
            get {
                return ResourceManager.GetString("PassNotValid", resourceCulture);
            }
        }

        internal static string PassRequired {
            get {
                return ResourceManager.GetString("PassRequired", resourceCulture);
            }
        }

        internal static string PasswordMatchFail {
            get {
                return ResourceManager.GetString("PasswordMatchFail", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap preferences {
            get {
                object obj = ResourceManager.GetObject("preferences", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Printer {
            get {
                object obj = ResourceManager.GetObject("Printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string QuestionNotSet {
            get {
                return ResourceManager.GetString("QuestionNotSet", resourceCulture);
            }
        }

        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }

        internal static string RecoverFirstRunText {
            get {
                return ResourceManager.GetString("RecoverFirstRunText", resourceCulture);
            }
        }

        internal static string RecoverFormTitleLogin {
            get {
                return ResourceManager.GetString("RecoverFormTitleLogin", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SecurityLock {
            get {
                object obj = ResourceManager.GetObject("SecurityLock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SettingsChangedRestart {
            get {
                return ResourceManager.GetString("SettingsChangedRestart", resourceCulture);
            }
        }

        internal static string UnhideLinkText {
            get {
                return ResourceManager.GetString("UnhideLinkText", resourceCulture);
            }
        }

        internal static string UserNameMissing {
            get {
                return ResourceManager.GetString("UserNameMissing", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap VSFolder_closed_hidden {
            get {
                object obj = ResourceManager.GetObject("VSFolder_closed_hidden", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Webcontrol_Layouteditorpart {
            get {
                object obj = ResourceManager.GetObject("Webcontrol_Layouteditorpart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Webcontrol_Login {
            get {
                object obj = ResourceManager.GetObject("Webcontrol_Login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
