namespace EncryptingData.Sources
{
    internal enum SelectionType
    {
        File,
        Folder
    }

    internal enum EncryptAttribute
    {
        Hidden,
        Visible,
        Encrypted,
        Decrypted
    }
}
