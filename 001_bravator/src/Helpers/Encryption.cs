/*
 * Provides two layers of encryption. A Rijndael cipher in CBC mode derives its key from a
 * passphrase and salt with PasswordDeriveBytes and uses a fixed IV; the string wrappers encode
 * text as UTF-16 and Base64. An RSA key pair is created in the machine key store the first time
 * GetCryptoProvider runs. It is stored on the Server record, encrypted by the symmetric cipher,
 * and reloaded from there on later calls. The RSA helpers split data into blocks that fit the key
 * size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using bravator.Models;
using System.Web.Security;

namespace bravator.Helpers
{
    public class Encryption
    {
        /**
         * Size of the Key    
         * The maximum length that we can encrypt is based of the KEY_SIZE!
         */
        private const int KEY_SIZE = 2048;

        /**
         * Type of crypto provider we'll be using
         * MS Strong Crypto Provider
         */
        private const int PROVIDER_RSA_FULL = 1;

        /**
         * The name of the container to store the private key
         */
        private const string CONTAINER_NAME = "bravator.Licensing(Development)";

        /// <summary>
        /// Converted with ASCII into the CBC IV, so its byte length must equal the cipher block
        /// size.
        /// </summary>
        private const string INIT_VECTOR = "@1b3F4e2C5fAg758";

        /// <summary>
        /// Hash name that the string Encrypt and Decrypt hand to PasswordDeriveBytes.
        /// </summary>
        private const string HASH_ALGORITHM = "SHA1";
        
        #region  "New Type of Server-side Encryption"

        #region  "AES"

        /// <summary>
        /// Returns the MD5 digest of data as a hex string via FormsAuthentication; the same input
        /// always yields the same output, so results can be compared directly.
        /// </summary>
        public static string Hash(string data)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(data, "md5");
        }

        /// <summary>
        /// Uses UTF-16 bytes, 2 derivation iterations and a 256-bit key. Decrypt needs the same
        /// passphrase and salt to recover the text.
        /// </summary>
        public static String Encrypt(String plainText, String passPhrase, String saltValue = "") {
            byte[] cypherTextBytes = Encryption.Encrypt(Encoding.Unicode.GetBytes(plainText), passPhrase, saltValue, HASH_ALGORITHM, 2, INIT_VECTOR, 256);
            return Convert.ToBase64String(cypherTextBytes);
        }

        public static String UrlEncode(String value) {
            return System.Web.HttpUtility.UrlEncode(value);
        }

        /// <summary>
        /// Inverse of the string Encrypt: Base64 decode, decrypt, then read the bytes as UTF-16.
        /// </summary>
        public static String Decrypt(String cipherText, String passPhrase, String saltValue = "") {
            byte[] cypherTextBytes = Encryption.Decrypt(Convert.FromBase64String(cipherText), passPhrase, saltValue, HASH_ALGORITHM, 2, INIT_VECTOR, 256);
            return Encoding.Unicode.GetString(cypherTextBytes);
        }
        #endregion
        #endregion
        #region  "RSA"

        /// <summary>
        /// Exports only the public parameters and returns the modulus as hex; a 2048-bit key gives
        /// 256 bytes, or 512 hex characters.
        /// </summary>
        public static string GetClientRSAKey() {
            using (var RSAService = Encryption.GetCryptoProvider()) {
                var publicKeyBytes = RSAService.ExportParameters(false).Modulus;
                return BytesToHexString(publicKeyBytes);
            }
        }

        /// <summary>
        /// XML form of the public key only, since false leaves out the private parameters.
        /// </summary>
        public static string GetPublicEncryptionKey() {

            using (var RSAService = Encryption.GetCryptoProvider()) {
                return RSAService.ToXmlString(false);
            }
        }

        /**
         * Encrypt a string with the public RSA key.
         */
        internal static string EncryptWithPublicKey(string plainText) {
            byte[] bytes = Encoding.Unicode.GetBytes(plainText);
            byte[] encryptedBytes = EncryptWithPublicKey(bytes);
            return Convert.ToBase64String(encryptedBytes);
        }

        /**
         * Encrypt an array of bytes with the public RSA key.
         */
        internal static byte[] EncryptWithPublicKey(byte[] bytes) {
            using (var RSAService = Encryption.GetCryptoProvider()) {
                //UTF-16 means that each character is 2 byte. Maximum byte length = 54
                int bytesBlockSize = 54;

                // Example: 120 bytes (60 characters) give numOfBlocks 2, and the loop runs for i =
                // 0, 1 and 2 with blocks of 54, 54 and 12 bytes, so a partial last block is
                // included.
                int bytesLeft = bytes.Length;
                int numOfBlocks = bytesLeft / bytesBlockSize;
                List<byte> encrytedByteBlocks = new List<byte>();

                for (int i = 0; i <= numOfBlocks; i++) {
                    int blockSize = ((bytesLeft - (bytesBlockSize * i)) > bytesBlockSize) ? bytesBlockSize : (bytesLeft - (bytesBlockSize * i));
                    var blockArray = new byte[blockSize];
                    System.Buffer.BlockCopy(bytes, bytesBlockSize * i, blockArray, 0, blockSize);
                    // false selects PKCS#1 v1.5 padding. Each block yields KeySize / 8 bytes of
                    // ciphertext (256 for this key), which is the block size DecryptWithPrivateKey
                    // splits on.
                    byte[] encryptedBlock = RSAService.Encrypt(blockArray, false);
                    encrytedByteBlocks.AddRange(encryptedBlock);
                }
                return encrytedByteBlocks.ToArray();
            }
        }

        /**
         * Decrypt a string that has been encrypted with the public RSA key.
         */
        internal static string DecryptWithPrivateKey(string cipherText) {
            // Expects Base64 text as produced by the string EncryptWithPublicKey.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            byte[] plainText  = DecryptWithPrivateKey(cipherBytes);
            return Encoding.Unicode.GetString(plainText);
        }

        /**
         * Decrypt an array of bytes that has been encrypted with the public RSA key. 
         */
        internal static byte[] DecryptWithPrivateKey(byte[] cipherText) {
            using (var RSAService = Encryption.GetCryptoProvider()) {
                // Each ciphertext block is exactly one key length: 256 bytes for a 2048-bit key.
                int bytesBlockSize = RSAService.KeySize / 8;

                int bytesLeft = cipherText.Length;
                int numOfBlocks = bytesLeft / bytesBlockSize;
                List<byte> decrytedByteBlocks = new List<byte>();

                // Integer division sets the block count, so input is expected to be whole 256-byte
                // blocks; bytes past the last whole block are not read. The decrypted pieces are
                // joined in order.
                for (int i = 0; i < numOfBlocks; i++) {
                    int blockSize = ((bytesLeft - (bytesBlockSize * i)) > bytesBlockSize) ? bytesBlockSize : (bytesLeft - (bytesBlockSize * i));
                    var blockArray = new byte[blockSize];
                    System.Buffer.BlockCopy(cipherText, bytesBlockSize * i, blockArray, 0, blockSize);
                    byte[] decryptedBlock = RSAService.Decrypt(blockArray, false);
                    decrytedByteBlocks.AddRange(decryptedBlock);
                }
                return decrytedByteBlocks.ToArray();
            }
        }

        /**
         * Get the RSACryptoServiceProvider or create it if it doesn't exist.
         */
        internal static RSACryptoServiceProvider GetCryptoProvider() {
            // The passphrase protecting the stored key pair is built from the database identifier,
            // so the stored key decrypts only while getDatabaseIdentifier returns the same value.
            // Callers own the returned provider and dispose it with using.
            string secret = "<key>" + Licensing.getDatabaseIdentifier() + "</key>";
            using (NorbetraWebDataContext context = new NorbetraWebDataContext()) {
                Server server = Server.Retrieve();
                // A null mNotes means no key pair has been stored yet, so one is created;
                // otherwise the stored pair is decrypted and loaded.
                if (server.mNotes == null) {
                    CspParameters cspParams = new CspParameters(PROVIDER_RSA_FULL);
                    cspParams.KeyContainerName = CONTAINER_NAME;
                    // Keeps the key container in the machine-wide store rather than in the current
                    // user's profile.
                    cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
                    cspParams.ProviderName = "Microsoft Strong Cryptographic Provider";
                    RSACryptoServiceProvider RSAService;
                    try {
                        RSAService = new RSACryptoServiceProvider(KEY_SIZE, cspParams);
                    } catch {
                        // If opening the named container fails, a second attempt uses the name
                        // with the database identifier appended; a second failure propagates.
                        cspParams.KeyContainerName = cspParams.KeyContainerName + Licensing.getDatabaseIdentifier();
                        RSAService = new RSACryptoServiceProvider(KEY_SIZE, cspParams);
                    } 
                    //PUBLIC and PRIVATE key (true for exporting private key, too)
                    server.mNotes = Encryption.Encrypt(RSAService.ToXmlString(true), secret);
                    // Saves the encrypted key pair, private parameters included, so later calls
                    // load it from the record instead of the container.
                    server.Update();
                    return RSAService;
                } else {
                    // Loading the stored XML replaces the new provider's key with the saved pair,
                    // which includes the private key DecryptWithPrivateKey needs.
                    RSACryptoServiceProvider RSAService = new RSACryptoServiceProvider();
                    RSAService.FromXmlString(Encryption.Decrypt(server.mNotes, secret));
                    return RSAService;
                }
            }
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, in array order.
        /// </summary>
        private static string BytesToHexString(byte[] input) {
            StringBuilder hexString = new StringBuilder(64);
            for (int i = 0; i < input.Length; i++) {
                hexString.Append(String.Format("{0:X2}", input[i]));
            }
            return hexString.ToString();
        }

        #endregion
        #region "AES BYTE-LEVEL ENCRYPTION/DECRYPTION"

        internal static byte[] Encrypt(byte[] plainText, String passPhrase, String saltValue = "", String hashAlgorithm = "SHA1", int passwordIterations = 2, String initVector = INIT_VECTOR, int keySize = 256)
        {
            // The IV and salt are taken as ASCII bytes; an empty salt gives an empty salt array.
            byte[] initVectorBytes     = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes      = Encoding.ASCII.GetBytes(saltValue);
            PasswordDeriveBytes secret = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            
            // keySize is in bits, so 256 asks for 32 key bytes.
            byte[] keyBytes = secret.GetBytes(keySize / 8);

            // RijndaelManaged keeps its default 128-bit block and PKCS7 padding; only the mode is
            // set.
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
            MemoryStream memoryStream = new MemoryStream();
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write)) {
                cryptoStream.Write(plainText, 0, plainText.Length);
                // FlushFinalBlock writes the padded last block, so it must run before the stream
                // is read with ToArray.
                cryptoStream.FlushFinalBlock();

                byte[] cypherTextBytes = memoryStream.ToArray();
                return cypherTextBytes;
            }
        }

        /// <summary>
        /// Needs the same passphrase, salt, hash, iteration count, IV and key size that Encrypt
        /// used; otherwise the padding check fails or the output is wrong.
        /// </summary>
        internal static byte[] Decrypt(byte[] cipherTextBytes, string passPhrase, string saltValue = "", string hashAlgorithm = "SHA1", int passwordIterations = 2, String initVector = INIT_VECTOR, int keySize = 256)
        {
            byte[] initVectorBytes     = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes      = Encoding.ASCII.GetBytes(saltValue);
            PasswordDeriveBytes secret = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            
            byte[] keyBytes = secret.GetBytes(keySize / 8);

            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read)) {

                // Padded plaintext is never longer than the ciphertext, so a buffer of cipher
                // length is enough; the count returned by Read trims it to the real length.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];

                int decryptedBytesCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

                byte[] truePlainBytes = new byte[decryptedBytesCount];
                Array.Copy(plainTextBytes, truePlainBytes, truePlainBytes.Length);

                return truePlainBytes;
            }
        }
        #endregion
    }
}
