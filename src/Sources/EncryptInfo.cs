/*
 * Encrypts and decrypts byte data with RijndaelManaged, deriving both the key and the IV through
 * Rfc2898DeriveBytes from a salt pair and an iteration count. Instance methods use the salt pair
 * held by a shared instance that Instance creates or replaces, while the static overloads take the
 * salt pair and count as arguments. Once the input passes its first checks, every operation
 * returns null instead of throwing, so callers must treat null as failure. Decryption succeeds
 * only with the same salt pair and iteration count that were used to encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EncryptingData.Sources
{
    //Encrypt informations with Cryptographic functions
    sealed internal class EncryptInfo : IDisposable
    {
        private const string _null = "Empty or No Information.";
        private byte[] _salt;
        private byte[] _saltPass;
        /// <summary>
        /// PBKDF2 iteration count used by every operation on this instance; values of zero or below
        /// are raised to 1 before use.
        /// </summary>
        private int _iterations;

        /// <summary>
        /// Shared instance handed out by Instance; Dispose clears it, so the next call builds a
        /// fresh one.
        /// </summary>
        private static EncryptInfo _encryptInfo;

        public int Iterations
        {
            get { return _iterations; }
            set { _iterations = value; }
        }

        private EncryptInfo(string salt, string saltPass)
        {
            if (String.IsNullOrEmpty(salt))
                throw new ArgumentNullException("salt");

            if (string.IsNullOrEmpty(saltPass))
                throw new ArgumentNullException("saltPass");

            this._salt = Encoding.UTF8.GetBytes(salt);
            this._saltPass = Encoding.UTF8.GetBytes(saltPass);

            // A new object starts with an iteration count of 0, so it is always raised to 1 here;
            // any other count must be set through Iterations after Instance returns.
            if (this.Iterations <= 0)
                this._iterations = 1;
        }

        public static EncryptInfo Instance(string salt, string saltPass)
        {
            if (String.IsNullOrEmpty(salt))
                throw new ArgumentNullException("salt");

            if (string.IsNullOrEmpty(saltPass))
                throw new ArgumentNullException("saltPass");

            // The cached instance is reused only when both strings match its stored bytes after
            // UTF-8 decoding. Otherwise a new instance replaces it, and any Iterations value set
            // on the old one is not carried over.
            if (_encryptInfo == null || Encoding.UTF8.GetString(_encryptInfo._salt) != salt || Encoding.UTF8.GetString(_encryptInfo._saltPass) != saltPass)
                _encryptInfo = new EncryptInfo(salt, saltPass);

            return _encryptInfo;
        }

        public byte[] CreateEncryption(byte[] data)
        {
            if (data == null)
                return null;

            if (_salt == null)
                return null;

            if (_saltPass == null)
                return null;

            if (_iterations <= 0)
                _iterations = 1;

            RijndaelManaged rMang = null;
            try
            {
                // The _salt bytes serve as the password and _saltPass as the salt of the
                // derivation. The salt must be at least 8 bytes, otherwise the constructor throws
                // and the general catch below returns null.
                Rfc2898DeriveBytes rCryp = new Rfc2898DeriveBytes(_salt, _saltPass, _iterations);
                rMang = new RijndaelManaged();
                // With the default 256-bit key and 128-bit block, this draws 32 bytes for the key
                // and then the next 16 bytes for the IV from one derived stream, so these two
                // calls must stay in the same order in every method.
                rMang.Key = rCryp.GetBytes(rMang.KeySize / 8);
                rMang.IV = rCryp.GetBytes(rMang.BlockSize / 8);
                // TransformFinalBlock applies the default PKCS7 padding, so the output is rounded
                // up to a multiple of 16 bytes; 20 bytes of input give 32 bytes.
                byte[] result = rMang.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                rMang.Clear();
                return result;
            }
            catch (CryptographicException)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            catch (Exception)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            finally
            {
                if (rMang != null) rMang.Clear();
            }
        }

        /// <summary>
        /// Does the same as the instance overload but with a caller-supplied salt pair and count,
        /// so it needs no cached instance.
        /// </summary>
        public static byte[] CreateEncryption(byte[] data, byte[] salt, byte[] saltPass, int pass)
        {
            if (data == null)
                return null;

            if (salt == null)
                return null;

            if (saltPass == null)
                return null;

            if (pass <= 0)
                pass = 1;

            RijndaelManaged rMang = null;
            try
            {
                Rfc2898DeriveBytes rCryp = new Rfc2898DeriveBytes(salt, saltPass, pass);
                rMang = new RijndaelManaged();
                rMang.Key = rCryp.GetBytes(rMang.KeySize / 8);
                rMang.IV = rCryp.GetBytes(rMang.BlockSize / 8);
                byte[] result = rMang.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                rMang.Clear();
                return result;
            }
            catch (CryptographicException)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            catch (Exception)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            finally
            {
                if (rMang != null) rMang.Clear();
            }
        }

        /// <summary>
        /// Decodes data from Base64 before decrypting and reads the plaintext as UTF-8. Null or
        /// empty input throws before the try, while bad Base64 or a wrong key makes it return null.
        /// </summary>
        public string RetreiveValue(string data)
        {
            if (String.IsNullOrEmpty(data))
                throw new ArgumentNullException("data");

            if (_salt == null)
                return null;

            if (_saltPass == null)
                return null;

            if (_iterations <= 0)
                _iterations = 1;

            RijndaelManaged rMang = null;
            try
            {
                Rfc2898DeriveBytes rCryp = new Rfc2898DeriveBytes(_salt, _saltPass, _iterations);
                byte[] data_bytes = Convert.FromBase64String(data);
                rMang = new RijndaelManaged();
                rMang.Key = rCryp.GetBytes(rMang.KeySize / 8);
                rMang.IV = rCryp.GetBytes(rMang.BlockSize / 8);
                // A wrong salt pair or count usually surfaces here as a padding
                // CryptographicException, which the catch turns into null.
                byte[] result = rMang.CreateDecryptor().TransformFinalBlock(data_bytes, 0, data_bytes.Length);
                rMang.Clear();
                return Encoding.UTF8.GetString(result);
            }
            catch (CryptographicException)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            catch (Exception)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            finally
            {
                if (rMang != null) rMang.Clear();
            }
        }

        /// <summary>
        /// Same as the string overload but takes raw ciphertext bytes, so there is no Base64 step.
        /// </summary>
        public string RetreiveValue(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            if (_salt == null)
                return null;

            if (_saltPass == null)
                return null;

            if (_iterations <= 0)
                _iterations = 1;

            RijndaelManaged rMang = null;
            try
            {
                Rfc2898DeriveBytes rCryp = new Rfc2898DeriveBytes(_salt, _saltPass, _iterations);
                rMang = new RijndaelManaged();
                rMang.Key = rCryp.GetBytes(rMang.KeySize / 8);
                rMang.IV = rCryp.GetBytes(rMang.BlockSize / 8);
                byte[] result = rMang.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                rMang.Clear();
                return Encoding.UTF8.GetString(result);
            }
            catch (CryptographicException)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            catch (Exception)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            finally
            {
                if (rMang != null) rMang.Clear();
            }
        }

        /// <summary>
        /// Static decryption counterpart of the static CreateEncryption; a null argument returns
        /// null instead of throwing.
        /// </summary>
        public static string RetreiveValue(byte[] data, byte[] salt, byte[] saltPass, int pass)
        {
            if (data == null)
                return null;

            if (salt == null)
                return null;

            if (saltPass == null)
                return null;

            if (pass <= 0)
                pass = 1;

            RijndaelManaged rMang = null;
            try
            {
                Rfc2898DeriveBytes rCryp = new Rfc2898DeriveBytes(salt, saltPass, pass);
                rMang = new RijndaelManaged();
                rMang.Key = rCryp.GetBytes(rMang.KeySize / 8);
                rMang.IV = rCryp.GetBytes(rMang.BlockSize / 8);
                byte[] result = rMang.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                rMang.Clear();
                return Encoding.UTF8.GetString(result);
            }
            catch (CryptographicException)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            catch (Exception)
            {
                if (rMang != null) rMang.Clear();
                return null;
            }
            finally
            {
                if (rMang != null) rMang.Clear();
            }
        }

        /// <summary>
        /// Returns the stored array itself, so changing its contents changes the salt this instance
        /// uses.
        /// </summary>
        internal byte[] CurrentSalt()
        {
            return _salt;
        }

        internal byte[] CurrentSaltPass()
        {
            return _saltPass;
        }

        /// <summary>
        /// Drops both salt arrays and the shared instance. Afterwards the instance methods on this
        /// object return null, and the next Instance call builds a new object.
        /// </summary>
        public void Dispose()
        {
            if (_salt != null)
                _salt = null;

            if (_saltPass != null)
                _saltPass = null;

            if (_encryptInfo != null)
                _encryptInfo = null;
        }
    }
}
