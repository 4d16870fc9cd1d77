/*
 * Checks the pieces the whole program leans on: the language table, AES, CRC16 and the settings
 * file. The language test collects every literal LangSwitch key in the source tree plus every
 * RetMsg name, and requires each to exist in Language.xml with both a CN and an EN text. Tests
 * that change static state save it first and restore it in finally, so a failing assert does not
 * leave Lang.CH_EN or the MessageNo setting changed for later tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CommTools;
using Xunit;

namespace DrariLin.Tests
{
    public class CoreTests
    {
        [Fact]
        public void LanguageFileHoldsEveryKeyTheCodePassesInBothLanguages()
        {
            // Climbs five folders up from the build output to reach the repository's src folder.
            // If the output folder depth changes, this path misses the sources.
            string src = Path.GetFullPath(Path.Combine(Layout.Dir, "../../../../../src"));
            // Only a literal string argument to LangSwitch is caught, so a key passed in a
            // variable or built by concatenation is not checked. Files under obj are skipped.
            // Distinct removes a key that is used in several places.
            var keys = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .Where(f => !f.Contains(Path.DirectorySeparatorChar + "obj" + Path.DirectorySeparatorChar))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "LangSwitch\\(\"([^\"]*)\"\\)").Cast<Match>().Select(m => m.Groups[1].Value))
                .Concat(Enum.GetNames(typeof(RetMsg)))
                .Distinct().ToList();
            // ToDictionary throws on a repeated key attribute, so two Item elements with the same
            // key already fail the test here.
            var items = XDocument.Load(Path.Combine(Layout.Dir, "Language.xml")).Root.Elements("Item")
                .ToDictionary(e => (string)e.Attribute("key"));

            Assert.Empty(keys.Where(k => !items.ContainsKey(k)));
            // An item with either language text missing or empty fails, even if no code uses it.
            Assert.Empty(items.Values.Where(e => string.IsNullOrEmpty((string)e.Attribute("CN")) || string.IsNullOrEmpty((string)e.Attribute("EN"))));

            // Lang.CH_EN is static and decides which attribute LangSwitch returns.
            string saved = Lang.CH_EN;
            try
            {
                Lang.CH_EN = "EN";
                Assert.Equal((string)items["btnIC"].Attribute("EN"), Lang.LangSwitch("btnIC"));
                Lang.CH_EN = "CN";
                Assert.Equal((string)items["btnIC"].Attribute("CN"), Lang.LangSwitch("btnIC"));
                // Warning_TIP must keep its %s, because the expired count is put in its place;
                // DataTests expects 5 there.
                Assert.Contains("%s", Lang.LangSwitch("Warning_TIP"));
            }
            finally
            {
                Lang.CH_EN = saved;
            }
        }

        [Fact]
        public void AesRoundTripsTheTokenAndTheServiceBlock()
        {
            // 16 bytes is exactly one AES block, so the cipher is also 16 bytes and no extra
            // padding block is added.
            byte[] token = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            byte[] cipher = AesHelper.AesEncrypt(token, Global.key);
            Assert.Equal(16, cipher.Length);
            Assert.NotEqual(token, cipher);
            Assert.Equal(token, AesHelper.AesDecrypt(cipher, Global.key));

            // Flows.ServiceCheck encrypts a 10-byte block: zero padding fills it to one block.
            byte[] block = Enumerable.Range(0xA0, 10).Select(i => (byte)i).ToArray();
            byte[] plain = AesHelper.AesDecrypt(AesHelper.AesEncrypt(block, Global.key), Global.key);
            // Decryption does not strip the padding: the 10 bytes come back followed by 6 zero
            // bytes, 16 in all.
            Assert.Equal(block.Concat(new byte[6]), plain);
        }

        [Fact]
        public void Crc16OfTheCheckVector()
        {
            byte[] crc = new byte[2];
            Assert.True(CRC.CRC16CheckSum(Encoding.ASCII.GetBytes("123456789"), 9, crc, 2));
            // The checksum is stored low byte first: crc[0] holds the low byte and crc[1] the high
            // byte.
            Assert.Equal(0x4B37, (crc[1] << 8) | crc[0]);
            // A length of 5 over a 4-byte buffer makes the call return false.
            Assert.False(CRC.CRC16CheckSum(new byte[4], 5, crc, 2));
        }

        [Fact]
        public void SettingWrittenIsReadBack()
        {
            string saved = CommonTools.ReadConfig("MessageNo");
            try
            {
                CommonTools.WriteConfig("MessageNo", "42");
                Assert.Equal("42", CommonTools.ReadConfig("MessageNo"));
                // Checks that the value reached the config file beside the executable, not only a
                // cached copy.
                Assert.Contains("\"42\"", File.ReadAllText(Path.Combine(Layout.Dir, "DrariLin.exe.config")));
            }
            finally
            {
                // Puts back the value read before the test, so other tests see the setting
                // unchanged.
                CommonTools.WriteConfig("MessageNo", saved);
            }
        }
    }
}
