/*
 * Unit tests for the shared helpers: the team skill gauge arithmetic, the application id check,
 * CompressCrypto round trips on streams and files, the string number parsers, bracket pattern
 * extraction, Unix time conversion and the text formatters. Each assertion pins one worked input
 * to its output, so a change in a helper shows up as a concrete number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Fenlaria.Common;
using Xunit;

namespace Fenlaria.Common.Tests
{
    public class HelperTests
    {
        [Fact]
        public void TeamSkillPointsAreNormalisedByTheSideGaugeAndCapped()
        {
            // A first argument of 0 gives 0 here and in GetBreakRemain. The 66 case below shows
            // that results are truncated: 20 divided by 0.3 is 66.67.
            Assert.Equal(0, Utility.TeamSkill.GetNormalizePoint(0, 500, 20));
            // half the gauge left doubles the point
            Assert.Equal(40, Utility.TeamSkill.GetNormalizePoint(1000, 500, 20));
            // a gauge below 30 % counts as 30 %
            Assert.Equal(66, Utility.TeamSkill.GetNormalizePoint(1000, 100, 20));
            // At a full gauge the point 150 stays 150, so the 100 here shows the cap.
            Assert.Equal(100, Utility.TeamSkill.GetNormalizePoint(1000, 1000, 150));

            // The break remain does not rise with the point: points 20, 25 and 0 all leave 4, 80
            // leaves 1, and a first argument of 0 leaves 0.
            Assert.Equal(4, Utility.TeamSkill.GetBreakRemain(1000, 500, 20));
            Assert.Equal(4, Utility.TeamSkill.GetBreakRemain(1000, 500, 25));
            Assert.Equal(4, Utility.TeamSkill.GetBreakRemain(1000, 100, 0));
            Assert.Equal(1, Utility.TeamSkill.GetBreakRemain(1000, 500, 80));
            Assert.Equal(0, Utility.TeamSkill.GetBreakRemain(0, 500, 20));
        }

        [Fact]
        public void VersionMatchesOnlyTheCurrentApplicationId()
        {
            // IsMatch accepts only the exact current id, so an older build number is refused.
            Assert.Equal("FenlariaClient.68", Version.ApplicationId);
            Assert.True(Version.IsMatch("FenlariaClient.68"));
            Assert.False(Version.IsMatch("FenlariaClient.67"));
        }

        /// <summary>
        /// Runs forth into an in-memory buffer, then runs back from a new stream over that buffer's
        /// bytes. The new stream starts at position 0, while the buffer just written is positioned
        /// at its end.
        /// </summary>
        static byte[] RoundTrip(Action<Stream, Stream> forth, Action<Stream, Stream> back, byte[] input)
        {
            var middle = new MemoryStream();
            forth(new MemoryStream(input), middle);
            var output = new MemoryStream();
            back(new MemoryStream(middle.ToArray()), output);
            return output.ToArray();
        }

        [Fact]
        public void CompressCryptoGivesBackTheInputWithTheSamePassword()
        {
            // Two hundred copies of one row make the input long and repetitive, which the size
            // check below relies on.
            byte[] input = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("フェンラリア master row\t1\t2\n", 200)));
            // Password is static, so every call below, and any code that runs after this test,
            // uses the value set here.
            CompressCrypto.Password = "secret";
            Assert.Equal(input, RoundTrip(CompressCrypto.Encrypt, CompressCrypto.Decrypt, input));
            Assert.Equal(input, RoundTrip(CompressCrypto.Compress, CompressCrypto.Uncompress, input));
            Assert.Equal(input, RoundTrip(CompressCrypto.EncryptCompress, CompressCrypto.DecryptUncompress, input));

            var compressed = new MemoryStream();
            CompressCrypto.EncryptCompress(new MemoryStream(input), compressed);
            Assert.True(compressed.ToArray().Length < input.Length / 4);

            string folder = Path.Combine(Path.GetTempPath(), "fenlaria-crypto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string plain = Path.Combine(folder, "plain"), packed = Path.Combine(folder, "packed"), back = Path.Combine(folder, "back");
                File.WriteAllBytes(plain, input);
                CompressCrypto.Encrypt(plain, packed);
                Assert.NotEqual(input, File.ReadAllBytes(packed));
                CompressCrypto.Decrypt(packed, back);
                Assert.Equal(input, File.ReadAllBytes(back));
                CompressCrypto.Compress(plain, packed);
                CompressCrypto.Uncompress(packed, back);
                Assert.Equal(input, File.ReadAllBytes(back));
                CompressCrypto.EncryptCompress(plain, packed);
                CompressCrypto.DecryptUncompress(packed, back);
                Assert.Equal(input, File.ReadAllBytes(back));

                // another password does not give the input back
                CompressCrypto.EncryptCompress(plain, packed);
                CompressCrypto.Password = "other";
                try
                {
                    CompressCrypto.DecryptUncompress(packed, back);
                    Assert.NotEqual(input, File.ReadAllBytes(back));
                }
                catch (Exception e)
                {
                    // A wrong password may either throw, as a cryptographic error or as invalid
                    // data during decompression, or produce other bytes; the test accepts both
                    // outcomes.
                    Assert.True(e is CryptographicException || e is InvalidDataException, e.ToString());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ParsersGiveTheNumberTheDefaultForEmptyAndThrowOnText()
        {
            Assert.Equal(42, "42".TryParseInt());
            Assert.Equal(0, "".TryParseInt());
            Assert.Equal(7, "".TryParseInt(7));
            Assert.Equal(-1.5f, "-1.5".TryParseFloat());
            Assert.Equal(2.5f, "".TryParseFloat(2.5f));
            Assert.Equal((byte)200, "200".TryParseByte(0));
            Assert.Equal(18446744073709551615UL, "18446744073709551615".TryParseULong(0));
            Assert.Equal(3UL, "".TryParseULong(3));
            Assert.Throws<FormatException>(() => "abc".TryParseInt());
            Assert.Throws<FormatException>(() => "1,5x".TryParseFloat());
            // Values out of range, 300 for a byte and -1 for a ulong, raise FormatException rather
            // than OverflowException.
            Assert.Throws<FormatException>(() => "300".TryParseByte(0));
            Assert.Throws<FormatException>(() => "-1".TryParseULong(0));
            Assert.True("".EmptyCheck());
        }

        [Fact]
        public void PatternsTimesAndTextsAreFormatted()
        {
            Utility.ExtString first = "a(b(c)d)e(f)".ExtPattern('(', ')');
            // The first '(' is at index 1, and its matching ')' at 7 steps over the nested pair,
            // so the body keeps "b(c)d" and the rest starts at 'e'.
            Assert.Equal(new object[] { "a", 1, "b(c)d", 7, "e(f)" }, new object[] { first.BeginStr, first.BeginIndex, first.BodyStr, first.EndIndex, first.AfterStr });
            Utility.ExtString next = "a(b(c)d)e(f)".ExtPattern('(', ')', 8);
            // When the search starts at index 8, BeginStr holds only the text from 8 up to the
            // bracket, while both indexes still count from the start of the whole string.
            Assert.Equal(new object[] { "e", 9, "f", 11, "" }, new object[] { next.BeginStr, next.BeginIndex, next.BodyStr, next.EndIndex, next.AfterStr });
            Utility.ExtString last = "x(a)y(b(c))z".ExtLastPattern('(', ')');
            // ExtLastPattern takes the last outer pair, '(' at 5 and its match at 10, which leaves
            // "x(a)y" before it and "z" after it.
            Assert.Equal(new object[] { "x(a)y", 5, "b(c)", 10, "z" }, new object[] { last.BeginStr, last.BeginIndex, last.BodyStr, last.EndIndex, last.AfterStr });
            Assert.Null("no brackets".ExtPattern('(', ')'));
            Assert.Null("open (only".ExtPattern('(', ')'));
            Assert.Null("no brackets".ExtLastPattern('(', ')'));
            Assert.Null("close) only".ExtLastPattern('(', ')'));

            var time = new DateTime(2020, 1, 1, 0, 0, 30, DateTimeKind.Utc);
            Assert.Equal(1577836830L, time.UnixTime());
            // The constant is that UTC instant in Unix seconds. DateTime equality compares ticks
            // only, so the Kind of the converted value is not checked.
            Assert.Equal(time, 1577836830L.UnixTimeToDateTime());

            Assert.Equal("{ 1, { 2, 3 }, a }", new object[] { 1, new[] { 2, 3 }, "a" }.ToStringArray());
            // Each entry ends with a carriage return and line feed rather than
            // Environment.NewLine, and arrays print in braces, as ToStringArray prints them.
            Assert.Equal("1 = 5\r\n2 = { x, y }\r\n", Utility.ShowDictionaryValue(new Dictionary<byte, object> { { 1, 5 }, { 2, new[] { "x", "y" } } }));
            Assert.Equal("one" + Environment.NewLine + "two", "one<br>two".ReplaceFormat());
        }
    }
}
