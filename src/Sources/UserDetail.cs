/*
 * Carries one user's persisted settings: name, sign-in and folder-hiding flags, a custom path, a
 * file list, salt strings, an iteration count, raw bytes, a nested EncryptFile and a Validation
 * object. UserSettings.Save and Load write and read the whole object with BinaryFormatter, which
 * calls GetObjectData when writing and the serialization constructor when reading. Those two use
 * thirteen matching keys. Every key must be present when reading, because a missing one makes
 * GetValue throw, and Load then hands back a fresh default instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security;

namespace EncryptingData.Sources
{
    [Serializable]
    internal sealed class UserDetail : ISerializable
    {
        public Validation Valid
        {
            get { return _validation; }
            set { _validation = value; }
        }

        public EncryptFile ApplicationData
        {
            get { return _applicationData; }
            set { _applicationData = value; }
        }

        /// <summary>
        /// Application and ApplicationData are separate: the first is a raw byte array, the second
        /// a whole EncryptFile serialized as a nested object.
        /// </summary>
        public byte[] Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public bool HideFolder
        {
            get { return _hidePersonalFolder; }
            set { _hidePersonalFolder = value; }
        }

        public List<string> FileList
        {
            get { return _fileList; }
            set { _fileList = value; }
        }

        public bool AlwaysSignedIn
        {
            get { return _alwaysSignedIn; }
            set { _alwaysSignedIn = value; }
        }

        public String UserName
        {
            get { return _name; }
            set { _name = value; }
        }

        public Boolean UseCustomPath
        {
            get { return _useCustomPath; }
            set { _useCustomPath = value; }
        }

        public String CustomPath
        {
            get { return _customPath; }
            set { _customPath = value; }
        }

        public Int32 Iterations
        {
            get { return _iterations; }
            set { _iterations = value; }
        }

        public String Salt
        {
            get { return _salt; }
            set { _salt = value; }
        }

        public String SaltPass
        {
            get { return _saltPass; }
            set { _saltPass = value; }
        }

        public Boolean HasFirstRun
        {
            get { return _hasFirstRun; }
            set { _hasFirstRun = value; }
        }

        /// <summary>
        /// A fresh instance gets an empty file list, an EncryptFile whose attributes are Encrypted
        /// and Hidden, a new Validation and hiding turned on; Iterations stays 0 and the strings
        /// stay null until set.
        /// </summary>
        public UserDetail()
        {
            _fileList = new List<string>();
            _applicationData = new EncryptFile();
            _validation = new Validation();
            _hidePersonalFolder = true;
        }

        /// <summary>
        /// Every GetValue runs before any field is set, so a missing key aborts construction with
        /// nothing assigned. Fallbacks for null entries differ from the default constructor: a null
        /// validation or EncryptFile stays null instead of being created.
        /// </summary>
        public UserDetail(SerializationInfo info, StreamingContext context)
        {
            var s = info.GetValue("Salt", typeof (String));
            var sp = info.GetValue("SaltPass", typeof (String));
            var i = info.GetValue("Iterate", typeof (Int32));
            var r = info.GetValue("Run", typeof (Boolean));
            var b = info.GetValue("PathBool", typeof (Boolean));
            var p = info.GetValue("PathValue", typeof (String));
            var n = info.GetValue("nm", typeof (String));
            var a = info.GetValue("always", typeof (Boolean));
            var l = info.GetValue("list", typeof (List<string>));
            var h = info.GetValue("hide", typeof (Boolean));
            var ap = info.GetValue("ap", typeof (Byte[]));
            var ef = info.GetValue("encFile", typeof (EncryptFile));
            var v = info.GetValue("v", typeof (Validation));

            if (v != null)
            {
                _validation = (Validation) v;
            }
            else
            {
                _validation = null;
            }

            if (ef != null)
            {
                _applicationData = (EncryptFile) ef;
            }
            else
            {
                _applicationData = null;
            }

            if (ap != null)
            {
                _application = (Byte[]) ap;
            }

            // A null hide flag falls back to true, matching the default constructor.
            if (h == null)
            {
                _hidePersonalFolder = true;
            }
            else
            {
                _hidePersonalFolder = (Boolean) h;
            }

            // A null list becomes an empty one, so FileList is never null after deserializing.
            if (l != null)
            {
                _fileList = ((List<string>) l);
            }
            else
            {
                _fileList = new List<string>();
            }

            if (b != null)
            {
                _useCustomPath = ((Boolean)b);
            }

            if (p != null)
            {
                _customPath = p.ToString();
            }

            if (s != null)
            {
                _salt = s.ToString();
            }

            if (sp != null)
            {
                _saltPass = sp.ToString();
            }

            // The boxed Int32 round-trips through ToString, so a stored 10 gives 10; a failed
            // TryParse gives 5, and a null entry leaves the field at 0.
            if (i != null)
            {
                if (!Int32.TryParse(i.ToString(), out _iterations))
                {
                    _iterations = 5;
                }
            }

            // The first-run and always-signed-in flags fall back to false when null.
            if (r != null)
            {
                _hasFirstRun = ((Boolean) r);
            }
            else
            {
                _hasFirstRun = false;
            }

            if (a != null)
            {
                _alwaysSignedIn = ((Boolean) a);
            }
            else
            {
                _alwaysSignedIn = false;
            }

            if (n != null)
            {
                _name = n.ToString();
            }
        }

        //Need this and the above overload just to work with the serialization...!
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Every field is written, nulls included, so the constructor's GetValue calls always
            // find their keys; adding a field needs a new key on both sides.
            info.AddValue("Salt", _salt);
            info.AddValue("SaltPass", _saltPass);
            info.AddValue("Iterate", _iterations);
            info.AddValue("Run", _hasFirstRun);
            info.AddValue("PathBool", _useCustomPath);
            info.AddValue("PathValue", _customPath);
            info.AddValue("nm", _name);
            info.AddValue("always", _alwaysSignedIn);
            info.AddValue("list", _fileList);
            info.AddValue("ap", _application);
            info.AddValue("hide", _hidePersonalFolder);
            info.AddValue("encFile", _applicationData);
            info.AddValue("v", _validation);
        }

        /// <summary>
        /// _salt and _saltPass here are strings, unlike the byte arrays of the same names in
        /// EncryptFile.
        /// </summary>
        private String _customPath;
        private Int32 _iterations;
        private String _salt;
        private String _saltPass;
        private Boolean _hasFirstRun;
        private Boolean _useCustomPath;
        private Boolean _hidePersonalFolder;
        private Byte[] _application;
        private String _name;
        private Boolean _alwaysSignedIn;
        private List<string> _fileList;
        private EncryptFile _applicationData;
        private Validation _validation;
    }
}
