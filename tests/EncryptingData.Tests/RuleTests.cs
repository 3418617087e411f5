/*
 * Tests check the rules the program's pieces keep at their edges: encryption round trips and the
 * null results for a wrong key, pass count or bad bytes, loading of saved files and personal lists
 * when a file is foreign or missing, the nickname rules of the personal collection, the first-run
 * dialog's password check on closing, and the folder list and tree views. Each test builds its own
 * inputs, mostly inside a Scratch scope whose PathOf gives the paths used, and reaches private
 * controls and handlers by name through the statically imported Get and Call helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using EncryptingData.Controls;
using EncryptingData.Dialogs;
using EncryptingData.Sources;
using Xunit;
using static EncryptingData.Tests.Drive;

namespace EncryptingData.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("secret1");
        /// <summary>
        /// The same password padded with underscores to 80 characters, the form the first-run
        /// dialog hands back as SaltPass.
        /// </summary>
        private static readonly byte[] SaltPass = Encoding.ASCII.GetBytes("secret1".PadRight(80, '_'));

        [Fact]
        public void EncryptInfoRoundTripsAndGivesNullForAWrongKeyOrBadData()
        {
            using (new Scratch())
            {
                byte[] data = EncryptInfo.CreateEncryption(Encoding.ASCII.GetBytes("hello"), Salt, SaltPass, 3);
                // Decrypting with the same salt, salt pass and pass count (3) gives the text back,
                // while one more pass or another salt gives null rather than an exception.
                Assert.Equal("hello", EncryptInfo.RetreiveValue(data, Salt, SaltPass, 3));
                Assert.Null(EncryptInfo.RetreiveValue(data, Salt, SaltPass, 4));
                Assert.Null(EncryptInfo.RetreiveValue(data, Encoding.ASCII.GetBytes("secret2"), SaltPass, 3));
                // Five zero bytes are not a valid ciphertext, and the method reports this as null.
                Assert.Null(EncryptInfo.RetreiveValue(new byte[5], Salt, SaltPass, 3));
                Assert.Null(EncryptInfo.CreateEncryption(null, Salt, SaltPass, 3));

                EncryptInfo info = EncryptInfo.Instance("secret1", "secret1".PadRight(80, '_'));
                byte[] viaInstance = info.CreateEncryption(Encoding.ASCII.GetBytes("hello"));
                // The instance made from the two strings encrypts as the static call does with one
                // pass, so both produce the same bytes.
                Assert.Equal(EncryptInfo.CreateEncryption(Encoding.ASCII.GetBytes("hello"), Salt, SaltPass, 1), viaInstance);
                // The instance overload takes Base64 text rather than bytes, so the ciphertext is
                // encoded before it is handed back.
                Assert.Equal("hello", info.RetreiveValue(Convert.ToBase64String(viaInstance)));
                // Input that is not Base64 gives null, not a format exception.
                Assert.Null(info.RetreiveValue("not base64!"));

                // Another password, as the Settings dialog gives it, gets its own key, also where
                // the passwords differ only in letters outside ASCII.
                byte[] first = EncryptInfo.Instance("pässwörd", "pässwörd".PadRight(80, '_')).CreateEncryption(Encoding.ASCII.GetBytes("hello"));
                byte[] second = EncryptInfo.Instance("püsswürd", "püsswürd".PadRight(80, '_')).CreateEncryption(Encoding.ASCII.GetBytes("hello"));
                Assert.NotEqual(first, second);
            }
        }

        [Fact]
        public void LoadCustomFileRefusesForeignTypesAndReadsAMissingFileAsEmpty()
        {
            using (var scratch = new Scratch())
            {
                string foreign = scratch.PathOf("foreign.enc");
                using (var stream = File.Create(foreign))
                {
                    // A serialized list of strings stands for a file of a type other than
                    // EncryptFile, and loading it must yield an EncryptFile with null Data.
                    new BinaryFormatter().Serialize(stream, new List<string> { "not", "an", "EncryptFile" });
                }
                Assert.Null(UserSettings.LoadCustomFile(foreign).Data);

                string saved = scratch.PathOf("saved.enc");
                UserSettings.SaveCustomFile(saved, new EncryptFile { Data = new byte[] { 1, 2, 3 }, Passes = 4 });
                EncryptFile loaded = UserSettings.LoadCustomFile(saved);
                Assert.Equal(new byte[] { 1, 2, 3 }, loaded.Data);
                // The pass count is saved with the data, so a round trip keeps 4.
                Assert.Equal(4, loaded.Passes);

                EncryptFile missing = UserSettings.LoadCustomFile(scratch.PathOf("missing.enc"));
                Assert.Null(missing.Data);
                // A missing file gives a fresh EncryptFile whose attributes default to Encrypted
                // then Hidden, in that order, and loading does not create the file.
                Assert.Equal(new[] { EncryptAttribute.Encrypted, EncryptAttribute.Hidden }, missing.FileAttributes);
                Assert.False(File.Exists(scratch.PathOf("missing.enc")));

                // A personal list read from a given folder: its own file, and a foreign one.
                var personal = new PersonalCollection { Pass = 2 };
                personal.AddItem("gmail", "c2VjcmV0");
                // SavePersonal and LoadPersonal take a folder, and the list lives in
                // InfoSettings.set inside it, which is why overwriting that file changes what the
                // next load sees.
                Assert.True(UserSettings.SavePersonal(personal, scratch.PathOf("")));
                Assert.Equal("c2VjcmV0", UserSettings.LoadPersonal(scratch.PathOf("")).GetValue("gmail"));
                using (var stream = File.Create(scratch.PathOf("InfoSettings.set")))
                {
                    new BinaryFormatter().Serialize(stream, new List<string> { "not", "a", "PersonalCollection" });
                }
                // A foreign object in the settings file loads as an empty collection, where a
                // missing nickname reads as an empty string.
                Assert.Equal("", UserSettings.LoadPersonal(scratch.PathOf("")).GetValue("gmail"));
            }
        }

        [Fact]
        public void PersonalCollectionReplacesANickNameAndDropsEmptyEntries()
        {
            var personal = new PersonalCollection();
            Assert.False(personal.AddItem("", "x"));
            // An empty nickname or an empty value is refused.
            Assert.False(personal.AddItem("Gmail", ""));
            Assert.True(personal.AddItem("Gmail", "one"));
            // Nicknames match without regard to case, so "gmail" replaces the value added under
            // "Gmail", and "GMAIL" finds it.
            Assert.True(personal.AddItem("gmail", "two"));
            Assert.Equal("two", personal.GetValue("GMAIL"));

            ((StringDictionary)personal.GetDictionary()).Add("bank", "");
            // The empty value was put straight into the dictionary, bypassing AddItem; ToString
            // writes one "nickname,value" line per entry with the key in lower case, leaves out
            // the empty entry and drops it from the dictionary, so the later delete finds nothing.
            Assert.Equal("gmail,two" + Environment.NewLine, personal.ToString());
            Assert.False(((StringDictionary)personal.GetDictionary()).ContainsKey("bank"));
            Assert.False(personal.DeleteItem("bank"));
        }

        [Fact]
        public void FirstRunKeepsTheDialogOpenWhileThePasswordsDiffer()
        {
            using (var scratch = new Scratch())
            {
                FirstRunForm detail = Dialog(scratch.PathOf("Personal"), "secret1", 3, false);
                // A confirmation that differs from the password ("secret1" against "secret9") is
                // the case the closing check must catch.
                Get<TextBox>(detail, "textBoxSaltConfirm").Text = "secret9";

                // Under Mono the Save button's DialogResult raises FormClosing before its Click.
                detail.DialogResult = DialogResult.OK;
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(detail, "FirstRunForm_FormClosing", detail, closing);
                // With OK set and the passwords different, the handler cancels the close so the
                // dialog stays open.
                Assert.True(closing.Cancel);

                Get<TextBox>(detail, "textBoxSaltConfirm").Text = "secret1";
                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(detail, "FirstRunForm_FormClosing", detail, closing);
                Assert.False(closing.Cancel);
                // Once they match, the close goes ahead and SaltPass holds the password padded to
                // 80 characters with underscores.
                Assert.Equal("secret1".PadRight(80, '_'), detail.SaltPass);

                // Save with both password boxes left empty.
                var empty = new FirstRunForm { DialogResult = DialogResult.OK };
                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(empty, "FirstRunForm_FormClosing", empty, closing);
                // Two empty password boxes also count as invalid and keep the dialog open.
                Assert.True(closing.Cancel);
            }
        }

        [Fact]
        public void TheListAndTreeShowNestedItemsAndEmptyForAMissingFolder()
        {
            using (var scratch = new Scratch())
            {
                string root = scratch.PathOf("root");
                Directory.CreateDirectory(Path.Combine(root, "sub"));
                File.WriteAllText(Path.Combine(root, "a.txt"), "a");
                File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "b");
                var list = new FolderFileListView();
                var tree = new FolderFileTree();
                ListView items = Get<ListView>(list, "listViewMain");
                // The tree's first node is taken before any load and is reused, so its children
                // show what each later load leaves.
                TreeNode top = Get<TreeView>(tree, "viewFolders").Nodes[0];

                list.LoadFolderFiles(root);
                tree.LoadTreeView(root);
                // Both views list the folder first and then the files, the nested b.txt included,
                // as one flat sequence.
                Assert.Equal(new[] { "sub", "a.txt", "b.txt" }, items.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { 1, 0, 0 }, items.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                Assert.Equal(new[] { "sub", "a.txt", "b.txt" }, top.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(',')[0]));
                // The image numbers differ between views: the list uses 1 for a folder and 0 for a
                // file, the tree 0 and 2, and tree text carries more after a comma.
                Assert.Equal(new[] { 0, 2, 2 }, top.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));

                list.LoadFolderFiles(scratch.PathOf("missing"));
                tree.LoadTreeView(scratch.PathOf("missing"));
                // Loading a folder that does not exist clears both views instead of throwing.
                Assert.Empty(items.Items);
                Assert.Empty(top.Nodes);
            }
        }
    }
}
