using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace ToolCore
{
    /// <summary>
    /// Static helpers that turn strings into Base64 DES or Triple DES ciphertext and back; each
    /// method derives its own key bytes from the key string, so a value decrypts correctly only
    /// with a method that derives the same key, mode, padding and text encoding as the one that
    /// encrypted it.
    /// </summary>
    public class DESHelper
    {
        // 3DES 加密
        //3DES的几种加密模式： 
        //填充模式： 默认情况下使用PKCS7(JAVA对应的是PKCS5Padding)
        //加密模式： 
        // ECB模式：将加解密的数据块分为一个个大小等于密码长度的小块，然后将它们分别独立地加密或解密。
        // CBC模式：先将明文切分成若干小段，然后每一小段与初始块或者上一段的密文段进行异或运算后，再与密钥进行加密。
        public static string Encrypt3Des(string aStrString, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "12345678")
        {
            // Any failure below, including a bad key, IV or Base64 text, is logged and turned into
            // an empty string, so callers get string.Empty rather than an exception.
            try
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

                string strRes = Convert.ToString(aStrKey);
                // The whole key is appended until it reaches 24 characters, e.g. "abcdefghij"
                // grows 10 → 20 → 30 and is then cut to its first 24; the length check stops an
                // empty key from looping forever, leaving Substring to throw and the catch to
                // return empty.
                while (strRes.Length < 24 && aStrKey.Length > 0)
                {
                    strRes += aStrKey;
                }
                string key = strRes.Substring(0, 24);

                // ASCII maps each character to one byte, with non-ASCII characters becoming '?',
                // so the key is always 24 bytes, a valid Triple DES key size.
                des.Key = Encoding.ASCII.GetBytes(key);
                des.Mode = mode;
                des.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                // Only CBC sets an IV; the UTF-8 bytes of iv must be exactly 8, the block size, or
                // the setter throws and the method returns empty.
                if (mode == CipherMode.CBC)
                {
                    des.IV = Encoding.UTF8.GetBytes(iv);
                }

                ICryptoTransform DESEncrypt = des.CreateEncryptor();
                // Plaintext is read as UTF-8, and PKCS7 pads it to a multiple of 8 bytes, so even
                // an empty string yields one full block.
                byte[] Buffer = Encoding.UTF8.GetBytes(aStrString);

                return Convert.ToBase64String(DESEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DESHelper");
                return string.Empty;
            }

        }

        public static string strKey = "REPLACE_WITH_24_CHAR_KEY";
        public static string strAlgoKey = "REPLACE_WITH_24_CHAR_KEY";
        public static string strZwKey = "REPLACE_WITH_24_CHAR_KEY";

        public static string strweltenexKey = "REPLACE_WITH_SECRET_KEY";

        /// <summary>
        /// This method uses the provider's default mode and padding (CBC and PKCS7), UTF-16
        /// plaintext bytes and the first 8 key characters as the IV, and it has no catch, so errors
        /// reach the caller.
        /// </summary>
        public static string TripleDESEncrypt(string data, string key)
        {
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            Byte[] inputByteArray = System.Text.Encoding.Unicode.GetBytes(data);
            string strRes = Convert.ToString(key);
            // The key string doubles itself until it has at least 24 characters, e.g. 10 → 20 →
            // 40, and is then cut to its first 24.
            while (strRes.Length < 24)
            {
                strRes += strRes;
            }
            string keyNew = strRes.Substring(0, 24);

            // UTF-8 gives 24 bytes only when all 24 characters are ASCII; otherwise the key or IV
            // size is invalid and CreateEncryptor throws.
            var arrKey = System.Text.Encoding.UTF8.GetBytes(keyNew);
            Byte[] IV = System.Text.Encoding.UTF8.GetBytes(keyNew.Substring(0, 8));

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateEncryptor(arrKey, IV), System.Security.Cryptography.CryptoStreamMode.Write);

                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block into ms; reading ms before this
                // call would miss the final bytes.
                cs.FlushFinalBlock();

                string strEn = Convert.ToBase64String(ms.ToArray());
                return strEn;
            }
        }

        // 3DES 解密
        public static string Decrypt3Des(string aStrString, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "")
        {
            try
            {
                // The key string is used as is, with no repetition as in Encrypt3Des: its UTF-8
                // bytes must be 16 or 24 long or the setter throws and the catch returns empty, so
                // a short key given to Encrypt3Des must be passed here already expanded to 24
                // characters.
                System.Security.Cryptography.TripleDESCryptoServiceProvider DES = new System.Security.Cryptography.TripleDESCryptoServiceProvider
                {
                    Key = Encoding.UTF8.GetBytes(aStrKey),
                    Mode = mode,
                    Padding = System.Security.Cryptography.PaddingMode.PKCS7
                };

                if (mode == CipherMode.CBC)
                {
                    DES.IV = Encoding.UTF8.GetBytes(iv);
                }

                ICryptoTransform DESDecrypt = DES.CreateDecryptor();
                // Malformed Base64, or padding that fails the PKCS7 check (the usual result of a
                // wrong key), throws and ends in the catch.
                byte[] Buffer = Convert.FromBase64String(aStrString);

                return Encoding.UTF8.GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DESHelper");
                return string.Empty;
            }
        }

        public static string Decrypt3DesEx(string aStrString, string aStrKey, CipherMode mode = CipherMode.ECB, string iv = "")
        {
            try
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                // Key bytes are the ASCII of aStrKey, truncated to 24 and zero-filled when
                // shorter, e.g. a 16-character key leaves the last 8 bytes zero.
                byte[] key = new byte[24];
                byte[] b = Encoding.ASCII.GetBytes(aStrKey);
                for (int i = 0; i < b.Length; i++)
                {
                    if (i < 24)
                        key[i] = b[i];
                }

                // The decryptor removes no padding, so the input must be a whole number of 8-byte
                // blocks; padding is stripped by hand below.
                des.Padding = PaddingMode.None;

                des.Key = key;
                des.Mode = mode;

                string san;
                System.Security.Cryptography.ICryptoTransform desxc = des.CreateDecryptor(); //使用3des解密对象
                byte[] toEncryptArray = Convert.FromBase64String(aStrString);
                byte[] resultArray = desxc.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                var len = resultArray.Length;
                if (len > 0)
                {
                    var x = resultArray[len - 1];
                    // The last byte is taken as a pad count when it is 1 to 8, e.g. 16 decrypted
                    // bytes ending in 0x03 keep the first 13; any other last byte keeps all bytes,
                    // and only this one byte is checked.
                    if (x > 0 && x <= 8)
                    {
                        san = Encoding.UTF8.GetString(resultArray, 0, len - x);
                    }
                    else
                    {
                        san = Encoding.UTF8.GetString(resultArray);
                    }
                    return san;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DESHelper");
                return string.Empty;
            }

        }

        // DES 解密
        public static string DecryptString(string pToDecrypt, string sKey)
        {

            // Single DES in ECB with no padding and no catch: the key is the first 8 UTF-8 bytes
            // of sKey, zero-filled when shorter, and errors reach the caller.
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();

            byte[] inputByteArray = new byte[pToDecrypt.Length];

            byte[] key = new byte[8];
            byte[] b = Convert.FromBase64String(pToDecrypt);
            byte[] SS = Encoding.UTF8.GetBytes(sKey);

            for (int i = 0; i < SS.Length; i++)
            {
                if (i >= 8)
                {
                    break;
                }

                key[i] = SS[i];
            }

            // Without padding, the Base64 input must decode to a multiple of 8 bytes or
            // FlushFinalBlock throws, and any pad bytes the sender added stay in the returned
            // text.
            des.Padding = PaddingMode.None;

            inputByteArray = b;
            des.Mode = CipherMode.ECB;
            des.Key = key;

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);

            cs.FlushFinalBlock();

            return System.Text.Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// Single DES in ECB with PKCS7 padding, keyed by the first 8 bytes of sKey (zero-filled
        /// when shorter); the result is Base64 text in the form that Decrypt reads back.
        /// </summary>
        public static string Encrypt(string plainText, string sKey)
        {

            byte[] DESiv = new byte[8];
            byte[] DESkey = new byte[8];
            // Encoding.Default is the ANSI code page on .NET Framework and UTF-8 on .NET Core and
            // later, so the key and plaintext bytes here depend on the runtime.
            byte[] b = Encoding.Default.GetBytes(sKey);


            for (int i = 0; i < b.Length; i++)
            {
                if (i >= 8)
                {
                    break;
                }

                DESkey[i] = b[i];
                DESiv[i] = 0;
            }

            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = Encoding.Default.GetBytes(plainText);

                des.Key = DESkey;
                des.IV = DESiv;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7; //PKCS7

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string sKey)
        {
            byte[] DESiv = new byte[8];
            byte[] DESkey = new byte[8];

            // Key bytes use UTF-8 here, so a key or text with non-ASCII characters matches Encrypt
            // only where Encoding.Default is UTF-8.
            byte[] b = Encoding.UTF8.GetBytes(sKey);

            for (int i = 0; i < b.Length; i++)
            {
                if (i >= 8)
                {
                    break;
                }

                DESkey[i] = b[i];
            }

            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = Convert.FromBase64String(cipherText);
                des.Key = DESkey;
                des.IV = DESiv;
                des.Mode = CipherMode.ECB;
                // PKCS7 padding is checked and removed on FlushFinalBlock; a wrong key or corrupt
                // input throws there, and with no catch the exception reaches the caller.
                des.Padding = PaddingMode.PKCS7;

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                        return System.Text.Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
        }
    }
}
