/*
 * Creates folders and prepares files with the Encrypted attribute, plus Hidden when asked, and on
 * Windows grants the current user full control; it also opens paths with the desktop's opener and
 * lists a folder's entries. The three create methods share one pattern. Each returns null for
 * empty input, then sets the thread's principal from the current Windows identity. On Windows
 * only, each adds a full-control allow rule for that user to a fresh security descriptor. Each
 * then assigns attributes and applies the descriptor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace EncryptingData.Sources
{
    internal static class FileSystem
    {
        // Access rules and the shell's opener exist only on Windows; elsewhere (Mono) the current
        // user maps to no SID and SetAccessControl is not supported, so folders and files are made
        // without the rules.
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        // Opens a file or folder with the desktop's opener: the shell on Windows, xdg-open elsewhere.
        internal static void Open(string path)
        {
            if (IsWindows)
            {
                Process.Start(path);
            }
            else
            {
                // Backslashes become forward slashes and the path is wrapped in quotes so a path
                // with spaces reaches xdg-open as one argument.
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            }
        }

        /// <summary>
        /// Creates the folder only if it is missing, but sets attributes and rules on it either
        /// way, so an existing folder is also reshaped.
        /// </summary>
        internal static DirectoryInfo CreateDirectory(string path, bool isHidden)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null; //no directory created given invalid parameter
            }
            // The thread's principal becomes the current Windows user; that identity's Name is the
            // account the access rule names.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            System.Threading.Thread.CurrentPrincipal = principal;

            DirectoryInfo NewDirInfo = new DirectoryInfo(path);
            DirectorySecurity Ds = new DirectorySecurity();
            // The rule is built on every platform but only used on Windows.
            FileSystemAccessRule AccessRule = new FileSystemAccessRule(principal.Identity.Name, FileSystemRights.FullControl, AccessControlType.Allow);

            if (IsWindows)
            {
                Ds.AddAccessRule(new FileSystemAccessRule(AccessRule.IdentityReference, FileSystemRights.FullControl,
                                          AccessControlType.Allow));

                // SetAccessRule replaces the user's allow rules with this one, so after the Add
                // above the descriptor holds a single full-control entry for the user.
                Ds.SetAccessRule(AccessRule);
            }

            // Rules passed to CreateDirectory only take effect on creation; an existing folder
            // gets them from SetAccessControl further down.
            if (!(Directory .Exists(path)))
            {
                Directory.CreateDirectory(path, Ds);
            }
            if (isHidden)
            {
                // Assigning Attributes overwrites every flag rather than adding, so ReadOnly or an
                // earlier Hidden is cleared when not set here.
                NewDirInfo.Attributes = FileAttributes.Hidden | FileAttributes.Encrypted;
            }
            else
            {
                NewDirInfo.Attributes =FileAttributes.Encrypted;
            }
            if (IsWindows)
            {
                NewDirInfo.SetAccessControl(Ds);
            }
            
            return NewDirInfo;
            
        }

        /// <summary>
        /// Returns null if either the parent path or the new name is null or empty.
        /// </summary>
        internal static DirectoryInfo CreateSubDirectory(string defaultPath, string newName, bool isHidden)
        {
            if (string.IsNullOrEmpty(defaultPath))
            {
                return null; //no directory created given invalid parameter
            }
            if (string.IsNullOrEmpty(newName))
            {
                return null; //no directory created given invalid parameter
            }
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            System.Threading.Thread.CurrentPrincipal = principal;

            DirectoryInfo NewDirInfo = new DirectoryInfo(defaultPath);
            DirectorySecurity Ds = new DirectorySecurity();
            FileSystemAccessRule AccessRule = new FileSystemAccessRule(principal.Identity.Name, FileSystemRights.FullControl, AccessControlType.Allow);

            if (IsWindows)
            {
                Ds.AddAccessRule(new FileSystemAccessRule(AccessRule.IdentityReference, FileSystemRights.FullControl,
                                          AccessControlType.Allow));

                Ds.SetAccessRule(AccessRule);
            }

            
            // The subdirectory is created below defaultPath, which must already exist; the
            // attributes and rules here then go on the new subdirectory.
            NewDirInfo = NewDirInfo.CreateSubdirectory(newName, Ds);
            // NewDirInfo now points at the new subdirectory, so the parent folder keeps its own
            // attributes.
            if (isHidden)
            {
                NewDirInfo.Attributes = FileAttributes.Hidden | FileAttributes.Encrypted;
            }
            else
            {
                NewDirInfo.Attributes = FileAttributes.Encrypted;
            }
            if (IsWindows)
            {
                NewDirInfo.SetAccessControl(Ds);
            }
            

            return NewDirInfo;
        }

        /// <summary>
        /// Does not create the file. If the file is missing, setting Attributes throws
        /// FileNotFoundException, which gives null. Other exceptions reach the caller.
        /// </summary>
        internal static FileInfo CreateFileSecurity(string filePath, bool isHidden)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            System.Threading.Thread.CurrentPrincipal = principal;
            try
            {
                FileSecurity fSecurity = new FileSecurity();
                FileInfo NewFileInfo = new FileInfo(filePath);
                if (isHidden)
                {
                    NewFileInfo.Attributes = FileAttributes.Hidden | FileAttributes.Encrypted;
                }
                else
                {
                    NewFileInfo.Attributes = FileAttributes.Encrypted;
                }
                if (IsWindows)
                {
                    // A fresh FileSecurity holds only this allow rule, and SetAccessControl writes
                    // it to the file.
                    fSecurity.AddAccessRule(new FileSystemAccessRule(principal.Identity.Name, FileSystemRights.FullControl, AccessControlType.Allow));
                    NewFileInfo.SetAccessControl(fSecurity);
                }

                return NewFileInfo;
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        
        /// <summary>
        /// Returns the full paths of files and subfolders directly inside folderPath, without
        /// recursion. For example, a folder holding a.txt and sub gives two entries. A missing
        /// folder throws.
        /// </summary>
        internal static string[] ListFiles(string folderPath)
        {
            DirectoryInfo di = new DirectoryInfo(folderPath);

            FileSystemInfo[] infos = di.GetFileSystemInfos();

            List<string> paths = new List<string>(infos.Length);
            foreach (FileSystemInfo info in infos)
            {
                paths.Add(info.FullName);
            }
            return paths.ToArray();
        }
    }
}
