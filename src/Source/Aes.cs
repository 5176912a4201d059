/*
 * Stores a string AES-encrypted in a file and reads it back. Writer replaces the file with a
 * freshly generated IV followed by the ciphertext of the string plus a line break. Reader takes
 * the IV from the file's first bytes and decrypts the rest with a 32-byte key. Both methods build
 * the key the same way, and a file decrypts only when those keys match. Errors inside the try
 * blocks become false or an empty string.
 */
using System.IO;
using System.Security.Cryptography;

namespace zenvoVik.Source
{
    internal class Aes
    {
        /// <summary>
        /// 暗号化して書き込み
        /// </summary>
        /// <param name="fileName">出力ファイル名</param>
        /// <param name="writeString">書き込む文字列</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Writer(string fileName, string writeString)
        {
            // 上書き
            if (File.Exists(fileName))
            {
                // Deleting first matters because OpenOrCreate keeps an existing file's bytes, so a
                // shorter new output would leave old bytes after it. The delete runs outside the
                // try, so its exceptions reach the caller.
                File.Delete(fileName);
            }

            try
            {
                using (var writer = new FileStream(fileName, FileMode.OpenOrCreate))
                {
                    using (var aes = System.Security.Cryptography.Aes.Create())
                    {
                        // 暗号化キー（要設定）
                        byte[] key = new byte[32];
                        aes.Key = key;
                        // IV（書き込みごとに生成）
                        aes.GenerateIV();
                        // The IV is a new random value on each write. It goes to the file
                        // unencrypted, before the CryptoStream wraps the stream, so Reader can
                        // recover it from the first 16 bytes.
                        byte[] iv = aes.IV;

                        //IVを書き込み
                        writer.Write(iv, 0, iv.Length);

                        using (var crypt = new CryptoStream(writer, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            using (var streamWriter = new StreamWriter(crypt))
                            {
                                // WriteLine adds a line break, so Reader returns the text with
                                // that break at the end. Even an empty string gives a non-empty
                                // result, which keeps a successful read apart from the failure
                                // value.
                                streamWriter.WriteLine(writeString);
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 暗号を読み込んで復号
        /// </summary>
        /// <param name="fileName">読み込みファイル名</param>
        /// <returns>復号した文字列(空の文字列：失敗)</returns>
        public string Reader(string fileName)
        {
            try
            {
                using (var reader = new FileStream(fileName, FileMode.Open))
                {
                    using (var aes = System.Security.Cryptography.Aes.Create())
                    {
                        // readIV is filled in a loop because one Read may return fewer bytes than
                        // asked. A file shorter than the IV ends the loop early and leaves the
                        // rest of readIV zero.
                        byte[] readIV = new byte[aes.IV.Length];
                        int size = aes.IV.Length;
                        int done = 0;
                        while (size > 0)
                        {
                            int read = reader.Read(readIV, done, size);
                            if (read == 0)
                            {
                                break;
                            }
                            done += read;
                            size -= read;
                        }

                        // 暗号化キー（要設定）
                        byte[] key = new byte[32];

                        using (var crypt = new CryptoStream(reader, aes.CreateDecryptor(key, readIV), CryptoStreamMode.Read))
                        {
                            using (var streamReader = new StreamReader(crypt))
                            {
                                return streamReader.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure, such as a missing file or data that fails to decrypt, becomes an
                // empty string.
                return "";
            }

        }

    }
}
