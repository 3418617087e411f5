/*
 * Holds one encrypted payload together with its salts, pass count, password and attribute flags.
 * It writes these to a SerializationInfo under short fixed keys and reads them back from one.
 * GetObjectData stores all six fields and the serialization constructor reads them, so both sides
 * must agree on key names and types. When no attributes are supplied, the constructors give
 * Encrypted and Hidden.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace EncryptingData.Sources
{
    /// <summary>
    /// Implementing ISerializable makes BinaryFormatter call GetObjectData when writing and the
    /// two-argument constructor when reading.
    /// </summary>
    [Serializable]
    internal sealed class EncryptFile : ISerializable
    {
        public EncryptAttribute[] FileAttributes
        {
            get { return _fileAttributes; }
            set { _fileAttributes = value; }
        }

        public string FilePassword
        {
            get { return _filePassword; }
            set { _filePassword = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public byte[] SaltUsed
        {
            get { return _salt; }
            set { _salt = value; }
        }

        public byte[] SaltPassUsed
        {
            get { return _saltPass; }
            set { _saltPass = value; }
        }

        public Int32 Passes
        {
            get { return _passes; }
            set { _passes = value; }
        }

        /// <summary>
        /// Passes stays 0 here, whereas deserializing a null pass entry gives 1.
        /// </summary>
        public EncryptFile()
        {
            _fileAttributes = new[] {EncryptAttribute.Encrypted, EncryptAttribute.Hidden};
        }

        /// <summary>
        /// GetValue throws SerializationException when a key is missing, so the null checks below
        /// only handle keys stored with a null value; a stream written by GetObjectData always has
        /// all six keys.
        /// </summary>
        public EncryptFile(SerializationInfo info, StreamingContext context)
        {
            var d = info.GetValue("info", typeof (Byte[]));
            var sl = info.GetValue("sl", typeof (Byte[]));
            var sp = info.GetValue("sp", typeof (Byte[]));
            var p = info.GetValue("pass", typeof (Int32));
            var fa = info.GetValue("fa", typeof (EncryptAttribute[]));
            var fp = info.GetValue("fp", typeof (String));

            if (fa != null)
            {
                _fileAttributes = ((EncryptAttribute[]) fa);
            }
            else
            {
                _fileAttributes = new[] {EncryptAttribute.Encrypted, EncryptAttribute.Hidden};
            }

            if (fp != null)
            {
                _filePassword = fp.ToString();
            }

            if (d != null)
            {
                _data = (Byte[]) d;
            }

            if (sl != null)
            {
                _salt = (Byte[]) sl;
            }

            if (sp != null)
            {
                _saltPass = (Byte[]) sp;
            }

            // The stored value is a boxed Int32 that goes through ToString and TryParse, so a
            // stored 3 becomes "3" and then 3.
            if (p != null)
            {
                Int32 iterations = 1;
                if (!Int32.TryParse(p.ToString(), out iterations))
                    iterations = 1;

                _passes = iterations;
            }
            else
            {
                _passes = 1;
            }
        }

        /// <summary>
        /// Reassigns every field, leaving Passes at -1 and the password empty; references handed
        /// out earlier by the getters are not touched.
        /// </summary>
        ~EncryptFile()
        {
            _data = null; //Clear out any sensitive computer dataS...
            _filePassword = String.Empty;
            _passes = -1;
            _fileAttributes = null;
            _salt = null;
            _saltPass = null;
        }

        /// <summary>
        /// These key names must match the ones read in the serialization constructor; "info" holds
        /// the data bytes, not the SerializationInfo.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("info", _data);
            info.AddValue("pass", _passes);
            info.AddValue("sl", _salt);
            info.AddValue("sp", _saltPass);
            info.AddValue("fp", _filePassword);
            info.AddValue("fa", _fileAttributes);
        }

        private byte[] _data;
        private byte[] _salt;
        private byte[] _saltPass;
        private String _filePassword;
        private EncryptAttribute[] _fileAttributes;
        private Int32 _passes;
    }
}
