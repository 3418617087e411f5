/*
 * Persists settings objects to disk with BinaryFormatter. A UserDetail and a PersonalCollection go
 * to a fixed folder under the local application data directory, a PersonalCollection can also go
 * under a caller-given folder, and single EncryptFile objects go to any path. Each method builds
 * its path through GetPath or string formatting, opens a FileStream and writes or reads the object
 * in one call. Loaders start from a default instance and return it when deserialization fails with
 * a caught exception. Two private binders limit which types some loaders will create.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Text;

namespace EncryptingData.Sources
{
    internal static class UserSettings
    {
        /// <summary>
        /// Resolved once when the class is first used; the three names below start with a backslash
        /// so that plain concatenation yields a path.
        /// </summary>
        private static String _localDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private static String _serialFileName = "\\Settings.set";
        private static String _serialDictionaryFile = "\\InfoSettings.set";
        private static String _serialFolderName = "\\MiroNor\\EncryptingData\\";

        /// <summary>
        /// Joins the local data folder and the application subfolder, creating that folder on every
        /// call if it is absent, then appends the file name. Passing _serialFileName, for example,
        /// yields the folder path followed by \Settings.set, while a null or empty argument returns
        /// just the folder.
        /// </summary>
        private static String GetPath(String data)
        {
            var sb = new StringBuilder();
            sb.Append(_localDataFolder).Append(_serialFolderName);

            if (!Directory.Exists(sb.ToString()))
            {
                Directory.CreateDirectory(sb.ToString());
            }

            if (!String.IsNullOrEmpty(data))
            {
                sb.Append(data);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns false for a null detail or when writing is refused; other exceptions, including
        /// those from opening the FileStream, reach the caller.
        /// </summary>
        public static Boolean Save(UserDetail detail)
        {
            if (detail == null)
            {
                return false;
            }
            var bFormat = new BinaryFormatter();
            using (Stream stream = new FileStream(GetPath(_serialFileName), FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    bFormat.Serialize(stream, detail);
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Always starts from a default UserDetail. OpenOrCreate makes an empty file when none
        /// exists, and deserializing an empty stream throws SerializationException, so the first
        /// run also yields defaults. Catching TargetInvocationException means an exception wrapped
        /// by a reflective constructor call gives defaults as well.
        /// </summary>
        public static UserDetail Load()
        {
            var detail = new UserDetail();
            var bFormat = new BinaryFormatter();
            using (Stream stream = new FileStream(GetPath(_serialFileName), FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    detail = ((UserDetail) bFormat.Deserialize(stream));
                    return detail;
                }
                catch (TargetInvocationException)
                {
                    return detail;
                }
                catch (SerializationException)
                {
                    return detail;
                }
                catch (UnauthorizedAccessException)
                {
                    return detail;
                }
            }
        }

        #region Personalizing...

        /// <summary>
        /// Same pattern as Save, writing a PersonalCollection to the InfoSettings file in the same
        /// folder.
        /// </summary>
        public static Boolean SavePersonal(PersonalCollection detail)
        {
            if (detail == null)
            {
                return false;
            }
            var bFormat = new BinaryFormatter();
            using (Stream stream = new FileStream(GetPath(_serialDictionaryFile), FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    bFormat.Serialize(stream, detail);
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same recovery rules as Load: any caught failure returns a new PersonalCollection. No
        /// binder is set here, unlike the overload that takes a path.
        /// </summary>
        public static PersonalCollection LoadPersonal()
        {
            var detail = new PersonalCollection();
            var bFormat = new BinaryFormatter();
            using (Stream stream = new FileStream(GetPath(_serialDictionaryFile), FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    detail = ((PersonalCollection) bFormat.Deserialize(stream));
                    return detail;
                }
                catch (TargetInvocationException)
                {
                    return detail;
                }
                catch (SerializationException)
                {
                    return detail;
                }
                catch (UnauthorizedAccessException)
                {
                    return detail;
                }
            }
        }

        #endregion

        #region Setting Global User Settings

        /// <summary>
        /// Will save the user application settings...
        /// </summary>
        /// <param name="detail">The Personal Collection</param>
        /// <param name="path">The path to the settings file...</param>
        /// <returns>True if saved, else false...</returns>
        internal static Boolean SavePersonal(PersonalCollection detail, String path)
        {
            if (detail == null)
            {
                return false;
            }

            if (String.IsNullOrEmpty(path))
            {
                return false;
            }

            var bFormat = new BinaryFormatter();
            using (Stream stream = new FileStream(String.Format("{0}\\{1}", path, _serialDictionaryFile), FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    bFormat.Serialize(stream, detail);
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }
        }

        /// <param name="path">The path to the settings file...</param>
        internal static PersonalCollection LoadPersonal(String path)
        {
            var detail = new PersonalCollection();
            if (String.IsNullOrEmpty(path))
            {
                return detail;
            }
            var bFormat = new BinaryFormatter();
            // The binder admits only PersonalCollection, StringDictionary and Hashtable; any other
            // type in the stream throws SerializationException, which the catch below turns into a
            // default result.
            bFormat.Binder = new PersonalFileBinder();
            using (Stream stream = new FileStream(String.Format("{0}\\{1}", path, _serialDictionaryFile), FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    detail = ((PersonalCollection) bFormat.Deserialize(stream));
                    return detail;
                }
                catch (TargetInvocationException)
                {
                    return detail;
                }
                catch (SerializationException)
                {
                    return detail;
                }
                catch (UnauthorizedAccessException)
                {
                    return detail;
                }
            }
        }
        #endregion

        #region Custom User File Operations

        /// <summary>
        /// Writes one EncryptFile to the exact path given, returning false for an empty path, a
        /// null object or refused access.
        /// </summary>
        internal static Boolean SaveCustomFile(String path, EncryptFile custom)
        {
            if (String.IsNullOrEmpty(path))
            {
                return false;
            }

            if (custom == null)
            {
                return false;
            }

            using (Stream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    var bFormat = new BinaryFormatter();
                    bFormat.Serialize(stream, custom);
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens only an existing file, read-only, and never throws once the stream is open: the
        /// final catch turns any failure into a default EncryptFile with Encrypted and Hidden
        /// attributes.
        /// </summary>
        internal static EncryptFile LoadCustomFile(String path)
        {
            var detail = new EncryptFile();
            if (String.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return detail;
            }

            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    var bFormat = new BinaryFormatter();
                    bFormat.Binder = new CustomFileBinder();
                    object loaded = bFormat.Deserialize(stream);

                    if (loaded == null)
                    {
                        return detail;
                    }
                    // The binder also admits String, Byte[] and Int32, so a stream whose root is
                    // one of those passes binding but fails this cast and yields the default.
                    try
                    {
                        detail = (EncryptFile) loaded;
                        return detail;
                    }
                    catch (InvalidCastException)
                    {
                        return detail;
                    }
                }
                catch (TargetInvocationException)
                {
                    return detail;
                }
                catch (UnauthorizedAccessException)
                {
                    return detail;
                }
                catch (Exception)
                {
                    return detail;
                }
            }
        }

        /// <summary>
        /// Resolves the name with Type.GetType; an unresolvable name gives null, which matches none
        /// of the allowed types and so also throws.
        /// </summary>
        private sealed class CustomFileBinder : SerializationBinder
        {
            public override Type BindToType(String assemblyName, String typeName)
            {
                var type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
                // EncryptAttribute and its array are listed because EncryptFile stores its
                // attributes as an EncryptAttribute array.
                if (type == typeof (EncryptFile) || type == typeof (EncryptAttribute) || type == typeof (EncryptAttribute[]) ||
                    type == typeof (Byte[]) || type == typeof (String) || type == typeof (Int32))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in custom file.");
            }
        }

        /// <summary>
        /// Same check as CustomFileBinder, applied to the personal settings file and allowing the
        /// collection and the two dictionary types.
        /// </summary>
        private sealed class PersonalFileBinder : SerializationBinder
        {
            public override Type BindToType(String assemblyName, String typeName)
            {
                var type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
                if (type == typeof (PersonalCollection) || type == typeof (StringDictionary) || type == typeof (Hashtable))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in personal file.");
            }
        }
        #endregion
    }
}
