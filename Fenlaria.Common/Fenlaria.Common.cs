/*
 * Provides AES encryption and gzip compression over files and streams, a tab-separated table
 * loader, string parsing and bracket-matching helpers, game point formulas and numeric
 * conversions. CompressCrypto writes a fresh 16-byte IV in front of each ciphertext and builds the
 * key from the static Password, and its decryptors read that IV back, so both sides must share the
 * same Password. EncryptCompress gzips first and then encrypts, and DecryptUncompress undoes the
 * two steps in reverse order, so each reads only the other's output. ConvertCSVToDictionary can
 * pass a file through the internal Crypto decryptor, which uses a built-in IV and key instead of
 * one stored in the file. The Utility helpers are mostly extension methods that share a language
 * setting, an epoch and a float-to-short scale.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace Fenlaria.Common
{
    /// <summary>
    /// Each path overload opens the input for reading and creates the output, truncating any
    /// existing file. It then hands both to the stream overload of the same name, and both files
    /// are closed when that returns.
    /// </summary>
    public class CompressCrypto
    {
        /// <summary>
        /// Shared by every encrypt and decrypt call, so it must be set first. PaddingPassword
        /// encodes it as UTF-8, and a null value makes that call throw.
        /// </summary>
        public static string Password { get; set; }

        public static void Encrypt(string inputPath, string outputPath)
        {
            using (FileStream iStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (FileStream oStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                Encrypt(iStream, oStream);
            }
        }

        public static void Decrypt(string inputPath, string outputPath)
        {
            using (FileStream iStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (FileStream oStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                Decrypt(iStream, oStream);
            }
        }

        public static void Compress(string inputPath, string outputPath)
        {
            using (FileStream iStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (FileStream oStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                Compress(iStream, oStream);
            }
        }

        public static void Uncompress(string inputPath, string outputPath)
        {
            using (FileStream iStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (FileStream oStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                Uncompress(iStream, oStream);
            }
        }

        public static void EncryptCompress(string inputPath, string outputPath)
        {
            using (FileStream iStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (FileStream oStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                EncryptCompress(iStream, oStream);
            }
        }

        public static void DecryptUncompress(string inputPath, string outputPath)
        {
            using (FileStream iStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (FileStream oStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                DecryptUncompress(iStream, oStream);
            }
        }

        /// <summary>
        /// Output layout is the 16-byte IV followed by AES-128-CBC ciphertext with PKCS7 padding.
        /// For example, a 20-byte input becomes 16 + 32 = 48 bytes, because padding rounds 20 up to
        /// two 16-byte blocks.
        /// </summary>
        public static void Encrypt(Stream istream, Stream ostream)
        {
            var crypt = new AesCryptoServiceProvider()
            {
                BlockSize = 128,
                KeySize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
            };
            // A new random IV on each call means encrypting the same input twice gives different
            // output.
            crypt.GenerateIV();
            // KeySize / 8 = 16, so the password is cut or zero-padded to exactly 16 bytes.
            crypt.Key = PaddingPassword(crypt.KeySize / 8);
            // The IV is written in plain form before the CryptoStream wraps ostream, so Decrypt
            // can read it before any ciphertext.
            ostream.Write(crypt.IV, 0, crypt.IV.Length);

            // 暗号化したファイルストリームを作成
            using (var encryptor = crypt.CreateEncryptor())
            using (var cstream = new CryptoStream(ostream, encryptor, CryptoStreamMode.Write))
            {
                int readSize;
                var buffer = new byte[1024];
                while ((readSize = istream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Disposing the CryptoStream at the end of the using block writes the final
                    // padded block and also closes ostream.
                    cstream.Write(buffer, 0, readSize);
                }
            }
        }
        /// <summary>
        /// Expects the layout Encrypt writes. With a different Password the output is wrong, and
        /// the PKCS7 check on the last block typically fails with a CryptographicException.
        /// </summary>
        public static void Decrypt(Stream istream, Stream ostream)
        {
            var crypt = new AesCryptoServiceProvider()
            {
                BlockSize = 128,
                KeySize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
            };
            crypt.Key = PaddingPassword(crypt.KeySize / 8);

            // KeySize / 8 gives 16 bytes, the same length as the IV that Encrypt writes.
            var readIV = new byte[crypt.KeySize / 8];
            // After this read, istream is positioned at the first ciphertext byte, which the
            // CryptoStream below starts from.
            istream.Read(readIV, 0, readIV.Length);
            crypt.IV = readIV;

            // 複合化したストリームを作成
            using (var decryptor = crypt.CreateDecryptor())
            using (var cstream = new CryptoStream(istream, decryptor, CryptoStreamMode.Read))
            {
                int readSize;
                var buffer = new byte[1024];
                while ((readSize = cstream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ostream.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// Produces plain gzip with no IV or header of its own. Disposing the GZipStream writes the
        /// gzip trailer and closes ostream.
        /// </summary>
        public static void Compress(Stream istream, Stream ostream)
        {
            using (var cstream = new GZipStream(ostream, CompressionMode.Compress))
            {
                int readSize;
                var buffer = new byte[4096];
                while ((readSize = istream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    cstream.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// Reads gzip data from istream until the decompressor reports the end, writing each chunk
        /// to ostream, which stays open.
        /// </summary>
        public static void Uncompress(Stream istream, Stream ostream)
        {
            using (var cstream = new GZipStream(istream, CompressionMode.Decompress))
            {
                int readSize;
                var buffer = new byte[4096];
                while ((readSize = cstream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ostream.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// Data flows from the buffer into the GZipStream, then the CryptoStream, then ostream. The
        /// result is compressed first and encrypted afterwards, and an IV is written first, as in
        /// Encrypt.
        /// </summary>
        public static void EncryptCompress(Stream istream, Stream ostream)
        {
            var crypt = new AesCryptoServiceProvider()
            {
                BlockSize = 128,
                KeySize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
            };
            crypt.GenerateIV();
            crypt.Key = PaddingPassword(crypt.KeySize / 8);
            ostream.Write(crypt.IV, 0, crypt.IV.Length);

            // 暗号化したファイルストリームを作成
            using (var encryptor = crypt.CreateEncryptor())
            using (var cstream = new CryptoStream(ostream, encryptor, CryptoStreamMode.Write))
            using (var gstream = new GZipStream(cstream, CompressionMode.Compress))
            {
                int readSize;
                var buffer = new byte[1024];
                while ((readSize = istream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    gstream.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// Reads the IV, then decrypts and gunzips in the reverse of EncryptCompress. Data from
        /// plain Encrypt fails here because it is not gzip.
        /// </summary>
        public static void DecryptUncompress(Stream istream, Stream ostream)
        {
            var crypt = new AesCryptoServiceProvider()
            {
                BlockSize = 128,
                KeySize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
            };
            crypt.Key = PaddingPassword(crypt.KeySize / 8);

            var readIV = new byte[crypt.KeySize / 8];
            istream.Read(readIV, 0, readIV.Length);
            crypt.IV = readIV;

            // 復元化したストリームを作成
            using (var decryptor = crypt.CreateDecryptor())
            using (var dstream = new CryptoStream(istream, decryptor, CryptoStreamMode.Read))
            using (var gstream = new GZipStream(dstream, CompressionMode.Decompress))
            {
                int readSize;
                var buffer = new byte[1024];
                while ((readSize = gstream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ostream.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// Copies the first size bytes of the UTF-8 password and fills the rest with zeros. For
        /// example, "abc" with size 16 gives 0x61 0x62 0x63 and 13 zero bytes, and a 20-byte
        /// password keeps only its first 16 bytes. Length counts bytes, not characters, so
        /// multibyte characters use up the 16 bytes sooner.
        /// </summary>
        private static byte[] PaddingPassword(int size)
        {
            var pass = Encoding.UTF8.GetBytes(Password);
            var utf8password = new byte[size];
            for (int i = 0; i < utf8password.Length; ++i)
            {
                if (i < pass.Length)
                    utf8password[i] = pass[i];
                else
                    utf8password[i] = 0;
            }
            return utf8password;
        }
    }

    /// <summary>
    /// Decrypts AES-128-CBC data whose IV and key are each built by XOR-ing two of the static
    /// arrays. The whole input stream is ciphertext, with no IV prefix, unlike
    /// CompressCrypto.Decrypt.
    /// </summary>
    internal class Crypto
    {
        private readonly static byte[] A;
        private readonly static byte[] B;
        private readonly static byte[] C;
        private readonly static byte[] D;
        /// <summary>
        /// Allocates the four 16-byte arrays that DecryptSub combines into the IV and key.
        /// </summary>
        static Crypto()
        {
            A = new byte[16];
            B = new byte[16];
            C = new byte[16];
            D = new byte[16];
        }
        internal static void Decrypt(Stream istream, Stream ostream)
        {
            // The IV comes from A and C, and the key from B and D.
            var iv = DecryptSub(A, C);
            var key = DecryptSub(B, D);

            var crypt = new AesCryptoServiceProvider {
                BlockSize = 128,
                KeySize = 128,
                IV = iv,
                Key = key,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            };

            using (var decryptor = crypt.CreateDecryptor())
            using (var cstream = new CryptoStream(istream, decryptor, CryptoStreamMode.Read)) {
                int readSize;
                var buffer = new byte[1024];
                while ((readSize = cstream.Read(buffer, 0, buffer.Length)) > 0) {
                    ostream.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// Returns a new array where each byte is a[i] XOR b[i]. The length comes from a, so a
        /// shorter b throws IndexOutOfRangeException.
        /// </summary>
        private static byte[] DecryptSub(byte[] a, byte[] b)
        {
            byte[] results = new byte[a.Length];
            for (int i=0; i<a.Length; i++) {
                results[i] = (byte)( a[i] ^ b[i]);
            }
            return results;
        }

    }

    public static class Utility
    {
        /// <summary>
        /// Holds the result of ExtPattern or ExtLastPattern: text before the opening character, its
        /// index, the text between the pair, the index of the closing character, and the text after
        /// it.
        /// </summary>
        public class ExtString
        {
            public string BeginStr { get; private set; }
            public int BeginIndex { get; private set; }
            public string BodyStr { get; private set; }
            public int EndIndex { get; private set; }
            public string AfterStr { get; private set; }
            public ExtString(string beginStr, int beginIndex, string bodyStr, int endIndex, string afterStr)
            {
                BeginStr = beginStr;
                BeginIndex = beginIndex;
                BodyStr = bodyStr;
                EndIndex = endIndex;
                AfterStr = afterStr;
            }
        }

        private const string NewLineFormat = "<br>";    //組み込みリソースリーダは &lt;br&gt; で取るからそれに対応

        /// <summary>
        /// Read by ConvertCSVToDictionary. When true, the file is passed through Crypto.Decrypt
        /// before parsing; when false, it is read as plain text.
        /// </summary>
        public static bool IsDecrypt = true;

        /// <summary>
        /// This DateTime has Kind Unspecified. Subtracting it from a value converted with
        /// ToUniversalTime treats both as UTC, because DateTime subtraction ignores Kind.
        /// </summary>
        private static DateTime UNIX_EPOCH = new DateTime (1970, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// With a scale of 32, values are stored in steps of 1/32 = 0.03125. A short then covers
        /// about ±1023.97 (32767 / 32).
        /// </summary>
        private static float FLOAT_SHORT_CONVERT_RATE = 32f;	// for communication

        public const GameParameter.Language DefaultLanguage = GameParameter.Language.Japanese;
        private static GameParameter.Language language = GameParameter.Language.Japanese;
        public static GameParameter.Language Language {
            get { return language; }
            set { language = value; }
        }
        

        /// <summary>
        /// Builds one "key = value" line per entry, each ending in CRLF. Array values are shown
        /// with ToStringArray, so a key 5 mapped to int[]{1,2} becomes "5 = { 1, 2 }". An empty
        /// dictionary gives "".
        /// </summary>
        public static string ShowDictionaryValue(System.Collections.IDictionary dictionary)
        {
            string str = "";
            foreach (object key in dictionary.Keys)
            {
                Array datas = dictionary[key] as Array;
                if (datas != null)
                {
                    string dataStr = string.Format("{0} = ", key);
                    dataStr += datas.ToStringArray();
                    str += dataStr + "\r\n";
                }
                else
                {
                    str += string.Format("{0} = {1}\r\n", key, dictionary[key]);
                }
            }
            return str;
        }

        /// <summary>
        /// Nested arrays are formatted by recursion, so new int[][]{ new[]{1}, new[]{2,3} } gives
        /// "{ { 1 }, { 2, 3 } }". An empty array gives "{  }", and a null element throws
        /// NullReferenceException from ToString.
        /// </summary>
        public static string ToStringArray(this Array array) {
            string str = "{ ";
            string separate = "";
            foreach(object obj in array) {
                Array objArray = obj as Array;
                if(objArray != null) {
                    str += separate + objArray.ToStringArray();
                } else {
                    str += separate + obj.ToString();
                }
                separate = ", ";
            }
            str += " }";

            return str;
        }

        /// <summary>
        /// Finds the first leftPattern at or after startIndex, then scans forward with a depth
        /// counter until the matching rightPattern. For "a(b(c)d)e" with '(' and ')', the result is
        /// BeginStr "a", BeginIndex 1, BodyStr "b(c)d", EndIndex 7 and AfterStr "e". It returns
        /// null if there is no opening character or it is never closed. BeginStr starts at
        /// startIndex, not at 0.
        /// </summary>
        public static ExtString ExtPattern(this string str, char leftPattern, char rightPattern, int startIndex = 0)
        {
            int leftIndex = str.IndexOf(leftPattern, startIndex);
            if (leftIndex < 0)
                return null;

            int rightIndex = -1;
            int matchPatternCnt = 1;
            for (int i = leftIndex + 1; i < str.Length; ++i)  //1文字目はleftPatternなので+1
            {
                // The closing character is tested before the opening one. If leftPattern and
                // rightPattern are the same character, the next occurrence closes the pair.
                if (rightPattern.Equals(str[i]))
                {
                    --matchPatternCnt;
                    if (0 != matchPatternCnt)
                        continue;
                    rightIndex = i;
                    break;
                }
                if (leftPattern.Equals(str[i]))
                    ++matchPatternCnt;
            }

            if (rightIndex < 0)
                return null;

            var beginStr = str.Substring(startIndex, leftIndex - startIndex);
            var bodyStr = str.Substring(leftIndex + 1, rightIndex - (leftIndex + 1));
            var afterStr = str.Substring(rightIndex + 1);

            return new ExtString(beginStr, leftIndex, bodyStr, rightIndex, afterStr);
        }

        /// <summary>
        /// Starts the backward search at the last character of the string.
        /// </summary>
        public static ExtString ExtLastPattern(this string str, char leftPattern, char rightPattern)
        {
            return ExtLastPattern(str, leftPattern, rightPattern, str.Length - 1);
        }

        /// <summary>
        /// Mirrors ExtPattern from the right: it finds the last rightPattern at or before
        /// startIndex and scans backward for its match. For "(x)(y)" the result is BodyStr "y",
        /// BeginStr "(x)" and AfterStr "". BeginStr always starts at index 0.
        /// </summary>
        public static ExtString ExtLastPattern(this string str, char leftPattern, char rightPattern, int startIndex)
        {
            int rightIndex = str.LastIndexOf(rightPattern, startIndex);
            if (rightIndex < 0)
                return null;

            int leftIndex = -1;
            int matchPatternCnt = 1;
            for (int i = rightIndex - 1; i >= 0; --i)
            {
                if (leftPattern.Equals(str[i]))
                {
                    --matchPatternCnt;
                    if (0 != matchPatternCnt)
                        continue;
                    leftIndex = i;
                    break;
                }
                if (rightPattern.Equals(str[i]))
                    ++matchPatternCnt;
            }

            if (leftIndex < 0)
                return null;

            var beginStr = str.Substring(0, leftIndex - 0);
            var bodyStr = str.Substring(leftIndex + 1, rightIndex - (leftIndex + 1));
            var afterStr = str.Substring(rightIndex + 1);

            return new ExtString(beginStr, leftIndex, bodyStr, rightIndex, afterStr);
        }

        /// <summary>
        /// Each line is split on tab characters, and the first field, parsed as an int, is the key.
        /// The value is the whole split row, including that key field. Lines whose first field is
        /// empty, including blank lines, are skipped. A non-integer key throws FormatException, and
        /// a repeated key throws ArgumentException from Dictionary.Add. It returns true whenever it
        /// returns at all, because failures surface as exceptions.
        /// </summary>
        public static bool ConvertCSVToDictionary(string filepath, out Dictionary<int, string[]> csvData)
        {
            var dictionary = new Dictionary<int, string[]>();
            using (var filestream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                Stream stream;
                if (IsDecrypt)
                {
                    // The whole file is decrypted into memory first. The position is then rewound
                    // to 0, because decryption leaves it at the end and the reader would otherwise
                    // see nothing.
                    var memstream = new MemoryStream();
                    Crypto.Decrypt(filestream, memstream);
                    stream = memstream;
                    stream.Position = 0;
                }
                else
                {
                    stream = filestream;
                }
                // Disposing the reader also closes whichever stream it wraps, the memory copy or
                // the file.
                using (var reader = new StreamReader(stream, Encoding.GetEncoding("utf-8")))
                {
                    string line;
                    while((line = reader.ReadLine()) != null)
                    {
                        string[] splitLine = line.Split('\t');
                        if (splitLine[0] == "")
                            continue;
                        dictionary.Add(int.Parse(splitLine[0]), splitLine);
                    }
                }
            }
            csvData = dictionary;
            return true;
        }

        /// <summary>
        /// Returns the parsed value, or defaultValue for an empty string. Any other text that does
        /// not parse, including null and out-of-range values such as "300", reaches EmptyCheck and
        /// throws FormatException.
        /// </summary>
        public static byte TryParseByte(this string str, byte defaultValue)
        {
            byte value = default(byte);
            if (byte.TryParse(str, out value))
                return value;
            //下のEmptyCheck()は引数が空文字のときはOkになるので、それ以外の箇所を見れば良い。
            EmptyCheck(str);
            return defaultValue;
        }

        public static int TryParseInt(this string str, int defaultValue)
        {
            int value = default(int);
            if (int.TryParse(str, out value))
                return value;
            //下のEmptyCheck()は引数が空文字のときはOkになるので、それ以外の箇所を見れば良い。
            EmptyCheck(str);
            return defaultValue;
        }

        /// <summary>
        /// An empty string gives 0, and any other text that does not parse throws.
        /// </summary>
        public static int TryParseInt(this string str)
        {
            return TryParseInt(str, default(int));
        }

        public static float TryParseFloat(this string str)
        {
            return TryParseFloat(str, default(float));
        }

        /// <summary>
        /// float.TryParse follows the current culture's number format, so a string such as "1.5"
        /// can fail under a culture that uses a decimal comma, and then it throws.
        /// </summary>
        public static float TryParseFloat(this string str, float defaultValue)
        {
            float value = default(float);
            if (float.TryParse(str, out value))
                return value;
            //下のEmptyCheck()は引数が空文字のときはOkになるので、それ以外の箇所を見れば良い。
            EmptyCheck(str);
            return defaultValue;
        }

        /// <summary>
        /// Same as the other parsers: the parsed value, defaultValue for "", and FormatException
        /// for anything else, including negative numbers.
        /// </summary>
        public static ulong TryParseULong(this string str, ulong defaultValue)
        {
            ulong value = default(ulong);
            if (ulong.TryParse(str, out value))
                return value;

            EmptyCheck(str);
            return defaultValue;
        }

        /// <summary>
        /// Returns true only for "", and null or any other string throws FormatException with the
        /// value in its message. It never returns false.
        /// </summary>
        public static bool EmptyCheck(this string str)
        {
            if (string.Empty.Equals(str))
                return true;
            //デバッグ情報出すし、落とそう
            throw new FormatException("value="+str);
        }

        /// <summary>
        /// Turns each literal "&lt;br&gt;" into the platform newline, for example "a&lt;br&gt;b"
        /// into "a", a newline, then "b".
        /// </summary>
        public static string ReplaceFormat(this string str)
        {
            return str.Replace(NewLineFormat, Environment.NewLine);
        }

        public static class TeamSkill
        {
            public const int MAX_POINT = 100;
            public const int MAX_DEFEAT = 10;
            public const int MIN_DEFEAT = 3;    // 仕様なので対応。サイド数-10の値しか来ないので
            /// <summary>
            /// 100 / 10 gives 10 points per defeat.
            /// </summary>
            public const int DEFEAT_POINT = MAX_POINT / MAX_DEFEAT;

            private const int defeat_lower_limit = 30; // 現状の轟卓の実装の場合、3体破壊→必ず新トリガー。30はサイドゲージ最大値の半分なのでハードコードでいいよね。

            /// <summary>
            /// Scales sideGauge to a 0 to 100 range, raises it to at least 30, then divides point
            /// by it. For example, with max 1000, side 500 and point 20: 500 * 100 / 1000 = 50, and
            /// 20 * 100 / 50 = 40. With side 100 the scaled value 10 is raised to 30, giving 20 *
            /// 100 / 30 = 66 after integer division. A max of 0 returns 0.
            /// </summary>
            public static int GetNormalizePoint(int maxSideGauge, int sideGauge, int point)
            {
                if (maxSideGauge == 0) return 0;
                // インゲームはサイドゲージ最大値が MAX_POINT * MAX_DEFEAT となっているので、MAX_POINT基準に正規化
                int normalizedSide = sideGauge * MAX_POINT / maxSideGauge;

                // normalizedSide計算式で0になることを防ぐ
                normalizedSide = Math.Max(normalizedSide, defeat_lower_limit);
                
                // ゲージ量による補正×ポイント量
                point = point * MAX_POINT / normalizedSide;

                // 補正をかけても100を超えてしまうので、100以上は切り捨てる。
                point = Math.Min(point, MAX_POINT);
                return point;
            }

            /// <summary>
            /// Uses the same scaled gauge with a floor of 30. It subtracts point and clamps at 0,
            /// divides by 10.0, rounds up and adds 1. For max 1000, side 500 and point 25: 50 - 25
            /// = 25, 2.5 rounds up to 3, giving 4. The smallest result is 1 unless max is 0, which
            /// returns 0.
            /// </summary>
            public static int GetBreakRemain(int maxSideGauge, int sideGauge, int point)
            {
                if (maxSideGauge == 0) return 0;
                //残りの破壊表示
                //内容はサイドゲージ量によるものなので、サイドゲージ以降のロジックを利用する
                return (int)(Math.Ceiling(Math.Max(Math.Max((sideGauge) * MAX_POINT / (maxSideGauge), defeat_lower_limit) - point, 0) / 10.0) + 1);
            }
        }

        /// <summary>
        /// GetSellingPrice rounds up base * rank³ * ((powerupLevel + rank²) * 0.01 + 1). The base
        /// comes from the "PlayerCharacterSellingPrice" setting, with 1000 used when it is empty
        /// and an exception when it does not parse. For example, base 1000, rank 2 and level 96
        /// give 1000 * 8 * 2 = 16000.
        /// </summary>
        public static class PlayerCharacter
        {
            /// <summary>
            /// プレイヤーキャラクター売却値段を取得する
            /// </summary>
            /// <param name="rank">売却プレイヤーキャラクターランク</param>
            /// <param name="powerupLevel">売却プレイヤーキャラクターパワーアップ済みレベル</param>
            /// <returns>プレイヤーキャラクター売却値段</returns>
            public static int GetSellingPrice(int rank, int powerupLevel)
            {
                // 売却額 ＜パワーアップ時＞
                // ★ｎ:⌈最小Gｘ（ｎ＾３）ｘ（（Ｌｖ＋（ｎ＾２））÷１００＋１）⌉
                return (int)Math.Ceiling(Utility.TryParseInt(XwMaster.CommonSettingMaster.Instance.GetSettingValue("PlayerCharacterSellingPrice"), 1000)
                                         * Math.Pow(rank, 3) * ((powerupLevel + Math.Pow(rank, 2)) * 0.01d + 1d));
            }
        }



        /// <summary>
        /// Unix時間に変換する
        /// </summary>
        /// <param name="dt">変換する日時</param>
        /// <returns>Unix時間</returns>
        public static long UnixTime(this DateTime dt)
        {
            // Converts to UTC first, so a Local value is shifted by the machine's zone offset. The
            // cast drops fractional seconds, so 00:00:01.9 UTC becomes 1.
            return (long)(dt.ToUniversalTime() - UNIX_EPOCH).TotalSeconds;
        }

        /// <summary>
        /// UnixTimeをDateTimeに変換する
        /// </summary>
        public static DateTime UnixTimeToDateTime(this long unixTime)
        {
            // The result has Kind Unspecified but holds a UTC time, because no local conversion is
            // applied.
            return UNIX_EPOCH.AddSeconds(unixTime);
        }

        



        //サーバー、クライアント間で値をやり取りするのに、浮動小数点＊サビがある(1.2は1.1999998fになる)ので、そこでのみ短整数値を使用して小数点２位で四捨五入している
        //見えなくていい所を見えなくしてるだけなので、将来深刻なバグにつながるかも
        //ビックリしたのでコメント残しとく(20150601)

        /// <summary>
        ///  浮動小数点を短整数へ変換する
        /// </summary>
        public static short ToRoundShort(this float value)
        {
            // Multiplies by 32 and rounds to the nearest whole number, with exact halves going to
            // the even number. For example, 1.2f becomes 38.4 and then 38, which reads back as
            // 1.1875, and 2.5 rounds to 2.
            return (short)Math.Round(value * FLOAT_SHORT_CONVERT_RATE);
        }

        /// <summary>
        /// 【short)Vector3を作成する
        /// </summary>
        public static void SetFloatToRoundShort(this short[] shortArray, float[] floatArray)
        {
            // Only elements 0 to 2 are used, so either array being shorter than 3 throws
            // IndexOutOfRangeException.
            shortArray[0] = floatArray[0].ToRoundShort();
            shortArray[1] = floatArray[1].ToRoundShort();
            shortArray[2] = floatArray[2].ToRoundShort();
        }

        /// <summary>
        /// 短整数を浮動小数点へ変換する
        /// </summary>
        public static float ToDeployFloat(this short value)
        {
            // The reverse of ToRoundShort: 38 becomes 38 / 32 = 1.1875.
            return value / FLOAT_SHORT_CONVERT_RATE;
        }

        /// <summary>
        /// Vector3を作成する
        /// </summary>
        public static void SetShortToDeployFloat(this float[] floatArray, short[] shortArray)
        {
            // Like SetFloatToRoundShort, it touches only the first three elements.
            floatArray[0] = shortArray[0].ToDeployFloat();
            floatArray[1] = shortArray[1].ToDeployFloat();
            floatArray[2] = shortArray[2].ToDeployFloat();
        }

        public static ulong[] ToULongArray(this long[] longArray)
        {
            ulong[] uLongArray = new ulong[longArray.Length];
            for (int i = 0; i < uLongArray.Length; i++)
            {
                // In the default unchecked context the cast keeps the bit pattern, so -1 becomes
                // 18446744073709551615.
                uLongArray[i] = (ulong)longArray[i];
            }
            return uLongArray;
        }

        public static long[] ToLongArray(this ulong[] ulongArray)
        {
            long[] longArray = new long[ulongArray.Length];
            for (int i = 0; i < longArray.Length; i++)
            {
                // Keeps the bit pattern, so values above long.MaxValue come out negative, for
                // example ulong.MaxValue becomes -1.
                longArray[i] = (long)ulongArray[i];
            }
            return longArray;
        }
    }
}
