#region


using System.IO;
using System.Text;
using System.Security.Cryptography;

#endregion


namespace LeerlingDossier.Data
{
    /// <summary>
    /// Password-based Rijndael helpers. EnCrypt and DeCrypt derive key and IV identically, so the
    /// constants, encodings and derivation must stay in step or existing data stops decrypting.
    /// </summary>
    internal class Crypto
    {

        // The initialization vector (must be 16 chars for Rijndael)
        private const string vector = "jhK#H382j#ljkSJ2";
        // The salt string (can be whatever you want)
        private const string saltstr = "SALT_PLACEHOLDER";

        /// <summary>
        /// Encrypt a Stream using a supplied Password
        /// </summary>
        /// <param name="S">The Stream to Encrypt</param>
        /// <param name="Password">The Password used to Lock the Stream</param>
        /// <returns>CryptoStream of the encrypted data</returns>
        public static CryptoStream EnCrypt(Stream S, string Password)
        {
            RijndaelManaged RMCrypto = new RijndaelManaged();

            // As long as the constant stays ASCII, UTF-8 gives exactly 16 bytes, the size the
            // default 128-bit block requires.
            byte[] initVec = System.Text.Encoding.UTF8.GetBytes(vector);
            // The salt is encoded as UTF-16, unlike the IV; changing either encoding changes the
            // derived key.
            byte[] saltVal = System.Text.Encoding.Unicode.GetBytes(saltstr);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, saltVal);

            // 32 bytes selects a 256-bit key.
            byte[] Key = pdb.GetBytes(32);

            // The caller must close the returned stream so the final padded block is written to S.
            CryptoStream CS = new CryptoStream(S,
              RMCrypto.CreateEncryptor(Key, initVec),
              CryptoStreamMode.Write);
            return CS;
        }

        /// <summary>
        /// Decrypts an Encrypted Stream using a supplied Password
        /// </summary>
        /// <param name="S">The Stream to decrypt</param>
        /// <param name="Password">The Password used to Lock the Stream</param>
        /// <returns>CryptoStream of the decrypted data</returns>
        public static Stream DeCrypt(Stream S, string Password)
        {
            RijndaelManaged RMCrypto = new RijndaelManaged();

            byte[] initVec = System.Text.Encoding.UTF8.GetBytes(vector);
            byte[] saltVal = System.Text.Encoding.Unicode.GetBytes(saltstr);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, saltVal);

            byte[] Key = pdb.GetBytes(32);

            CryptoStream CS = new CryptoStream(S,
              RMCrypto.CreateDecryptor(Key, initVec),
              CryptoStreamMode.Read);

            return CS;
        }

        /// <summary>
        /// Encrypt a string using a supplied Password
        /// </summary>
        /// <param name="S">The string to Encrypt</param>
        /// <param name="Password">The Password used to Lock the string</param>
        /// <returns>An encrypted string</returns>
        public static string EnCrypt(string S, string Password)
        {
            MemoryStream MS = new MemoryStream();
            CryptoStream CS = EnCrypt(MS, Password);
            StreamWriter sw = new StreamWriter(CS);
            // WriteLine adds a line break and DeCrypt reads a single line, so a round trip keeps
            // text only up to the first line break.
            sw.WriteLine(S);
            // Closing the writer closes CS and MS in turn; MemoryStream.ToArray still works on a
            // closed stream.
            sw.Close();
            CS.Close();
            string Result = System.Convert.ToBase64String(MS.ToArray());
            MS.Close();
            return Result;
        }

        /// <summary>
        /// Decrypts an Encrypted string using a supplied Password
        /// </summary>
        /// <param name="S">The string to decrypt</param>
        /// <param name="Password">The Password used to Lock the string</param>
        /// <returns>The decrypted string</returns>
        public static string DeCrypt(string S, string Password)
        {
            MemoryStream MS = new MemoryStream(System.Convert.FromBase64String(S));
            Stream CS = DeCrypt(MS, Password);
            StreamReader SR = new StreamReader(CS);
            string Result = SR.ReadLine();
            SR.Close();
            CS.Close();
            MS.Close();
            return Result;
        }

        /// <summary>
        /// Generate a PasswordHash
        /// </summary>
        /// <param name="Password">Raw Password</param>
        /// <returns>PasswordHash</returns>
        public static string GetPasswordHash(string Password)
        {
            MD5CryptoServiceProvider MD5Hasher = new MD5CryptoServiceProvider();
            // The 16 digest bytes are read as UTF-16, giving an 8-char string; compare it only
            // with values produced the same way.
            byte[] Hasharray = MD5Hasher.ComputeHash(System.Text.Encoding.Unicode.GetBytes(Password));
            return System.Text.Encoding.Unicode.GetString(Hasharray);
        }

        /// <summary>
        /// Generate a CryptoKey
        /// </summary>
        public static string GenerateKey()
        {
            // 32 random bytes read as UTF-16 give a 16-char string.
            byte[] KeyBytes = new byte[32];
            using (RNGCryptoServiceProvider RNG = new RNGCryptoServiceProvider())
            {
                RNG.GetBytes(KeyBytes);
            }
            return System.Text.Encoding.Unicode.GetString(KeyBytes);
        }



    }//end class

}//end namespace
