/*
 * Keeps nickname-to-information pairs in a StringDictionary together with the salt pair and
 * iteration count used to encrypt them, and writes all four under fixed names when serialized.
 * AddItem inserts or overwrites, DeleteItem removes, and GetValue and ToString read the entries
 * back. ToString also drops any entry whose key or value is empty.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace EncryptingData.Sources
{
    // Personal Tree with Serializable.
    // Holds data <Key, value> together with the keys used for Encrypting
    [Serializable]
    sealed internal class PersonalCollection : ISerializable
    {
        private StringDictionary _dictionary;
        private byte[] _salt;
        private byte[] _saltPass;
        /// <summary>
        /// Stays 0 after the parameterless constructor until Pass is set.
        /// </summary>
        private int _pass;

        // Key generator for Encryptor
        public int Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        // Salt key for Encryptor
        public byte[] Salt
        {
            get { return _salt; }
            set { _salt = value; }
        }

        // Salt-Pass key for Encryptor
        public byte[] SaltPass
        {
            get { return _saltPass; }
            set { _saltPass = value; }
        }

        public PersonalCollection()
        {
            this._dictionary = new StringDictionary();
        }

        // Read data from SerializationInfo.
        // Reads data in <Key, Value> of StringDictionary.
        // Key ~ NickName
        // Value ~ Personal Information of NickName.
        public PersonalCollection(SerializationInfo info, StreamingContext context)
        {
            // The names "Info", "p", "s" and "sp" must match those written in GetObjectData;
            // SerializationInfo throws when a name is missing, so data saved without one of them
            // cannot be read back.
            object Result = info.GetValue("Info", typeof(StringDictionary));
            object PassResult = info.GetValue("p", typeof(Int32));
            object SaltResult = info.GetValue("s", typeof(byte[]));
            object SaltPassResult = info.GetValue("sp", typeof(byte[]));

            if (PassResult != null)
                this._pass = (int)PassResult;
            else
                this._pass = 1;

            if (Result != null)
                this._dictionary = (StringDictionary)Result;

            if (SaltResult != null)
                this._salt = (byte[])SaltResult;

            if (SaltPassResult != null)
                this._saltPass = (byte[])SaltPassResult;
        }

        // Add new data
        public bool AddItem(String nickName, String value)
        {
            // Empty nicknames or values are refused with false, so this method never stores an
            // empty string.
            if (String.IsNullOrEmpty(nickName))
                return false;

            if (String.IsNullOrEmpty(value))
                return false;

            if (this._dictionary == null)
                this._dictionary = new StringDictionary();

            // StringDictionary compares keys without regard to case, so "Bob" replaces an entry
            // stored under "bob" rather than adding a second one.
            if (this._dictionary.ContainsKey(nickName))
            {
                this._dictionary[nickName] = value;
                return true;
            }
            else
            {
                try
                {
                    this._dictionary.Add(nickName, value);
                    return true;
                }
                catch (ArgumentException)
                {
                    return false;
                }
            }
        }

        // Delete data
        public bool DeleteItem(string nickName)
        {
            if (String.IsNullOrEmpty(nickName))
                return false;

            if (this._dictionary == null)
                return false;

            if (this._dictionary.ContainsKey(nickName))
            {
                this._dictionary.Remove(nickName);
                return true;
            }
            return false;
        }

        //Get datas with StringDictionary base
        public object GetDictionary()
        {
            // Returns the live dictionary, not a copy, so changes made through it change this
            // collection.
            if (_dictionary == null)
                return null;

            return _dictionary;
        }

        // Get value item
        public String GetValue(string nickName)
        {
            // Missing or empty nicknames give an empty string rather than null, and stored values
            // come back with surrounding whitespace trimmed.
            if (String.IsNullOrEmpty(nickName))
                return String.Empty;

            if (_dictionary == null)
                return String.Empty;

            if (_dictionary.ContainsKey(nickName))
                return this._dictionary[nickName].Trim();

            return String.Empty;
        }

        // Write data to SerializationInfo
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the same four names the deserializing constructor reads; the salt arrays are
            // written as null if they were never set.
            info.AddValue("Info", this._dictionary, typeof(StringDictionary));
            info.AddValue("s", this._salt, typeof(byte[]));
            info.AddValue("sp", this._saltPass, typeof(byte[]));
            info.AddValue("p", this._pass, typeof(Int32));
        }

        // Get all data to User
        public override string ToString()
        {
            if (this._dictionary == null)
                return base.ToString();

            // Each kept entry becomes one line of the form "key,value"; keys come out in lower
            // case because StringDictionary stores them that way.
            StringBuilder sb = new StringBuilder();
            // A copy is walked, so that empty entries can be removed from the dictionary below.
            System.Collections.DictionaryEntry[] entries = new System.Collections.DictionaryEntry[this._dictionary.Count];
            this._dictionary.CopyTo(entries, 0);
            foreach (System.Collections.DictionaryEntry entry in entries)
            {
                if (!String.IsNullOrEmpty(entry.Key.ToString()) && !String.IsNullOrEmpty(entry.Value.ToString()))
                {
                    sb.Append(entry.Key).Append(',');
                    sb.Append(entry.Value).Append(Environment.NewLine);
                }
                else
                {
                    // A failed removal is ignored, so the remaining entries are still listed.
                    try
                    {
                        this._dictionary.Remove(entry.Key.ToString());
                    }
                    catch { }
                }
            }
            return sb.ToString();
        }
    }
}
