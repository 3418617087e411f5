/*
 * Holds a recovery question and answer and serializes them by hand under the keys "q" and "a". The
 * serialization constructor reads back exactly the keys that GetObjectData writes, so the two must
 * stay identical.
 */
using System;
using System.Runtime.Serialization;

namespace EncryptingData.Sources
{
    // The password recovery question and answer, kept with the user's settings.
    [Serializable]
    internal sealed class Validation : ISerializable
    {
        public String Question
        {
            get { return _question; }
            set { _question = value; }
        }

        public String Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }

        public Validation()
        {
        }

        public Validation(SerializationInfo info, StreamingContext context)
        {
            // GetValue throws when a key is absent. A null stored value leaves the matching field
            // null.
            var q = info.GetValue("q", typeof (String));
            var a = info.GetValue("a", typeof (String));

            if (q != null)
            {
                _question = q.ToString();
            }

            if (a != null)
            {
                _answer = a.ToString();
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("q", _question);
            info.AddValue("a", _answer);
        }

        private String _question;
        private String _answer;
    }
}
