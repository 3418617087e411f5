/*
 * Declares selection kinds and the attribute states held in EncryptFile's attribute array.
 */
namespace EncryptingData.Sources
{
    internal enum SelectionType
    {
        File,
        Folder,
        FileAndFolder
    }

    internal enum EncryptAttribute
    {
        Hidden,
        Visible,
        Encrypted,
        Decrypted
    }
}
