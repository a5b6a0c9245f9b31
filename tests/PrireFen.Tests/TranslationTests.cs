/*
 * Tests YoudaoTranslation against key lists written into the working folder, and XMLEncodeHelper
 * round trips. An empty key and keyfrom make the server answer errorCode 50, and both lookups then
 * give an empty string. The key-list test reads bin\YouDaoTranslationList back to see which key
 * was used and which counts were saved.
 */
using System;
using System.Data;
using System.IO;
using CommonLibrary.XML;
using Xunit;

namespace PrireFen.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void YoudaoGivesNothingWhenErrorCodeIsNotZero()
        {
            WorkingFolder.Create(WorkingFolder.KeyList("", "", 0, "2026-01-01 00:00:00"));
            YoudaoTranslation youdao = new YoudaoTranslation();

            Assert.Equal("", youdao.YDTranslation("hello"));
            Assert.Equal("", youdao.Dictionary("hello"));
        }

        [Fact]
        public void KeysOverTheirHourlyUsesAreSkippedAndTheCountsWrittenBack()
        {
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The key spent has 951 uses stamped this hour, and after the run its count is still
            // 951, so it was skipped. The key fresh has 7 uses from an old hour; after 11
            // translations it shows 11, not 18, so its count restarted at zero.
            string folder = WorkingFolder.Create(WorkingFolder.KeyList("spent", "f1", 951, now, "fresh", "f2", 7, "2026-01-01 00:00:00"));
            YoudaoTranslation youdao = new YoudaoTranslation();
            Func<DataTable> written = () =>
            {
                DataSet ds = new DataSet();
                ds.ReadXml(Path.Combine(folder, "bin", "YouDaoTranslationList"));
                return ds.Tables[0];
            };

            // Each one-chunk translation adds two to the tally; the list is written once it reaches 20.
            for (int i = 0; i < 11; i++)
                Assert.Equal("你好", youdao.YDTranslation("hello"));
            DataTable list = written();
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal("951", list.Rows[0]["TransCount"]);
            Assert.Equal("11", list.Rows[1]["TransCount"]);

            youdao.YDTranslation("hello");
            // The twelfth call raises fresh to 12. Calling timer_Elapsed directly forces the
            // write-back instead of waiting an hour.
            youdao.timer_Elapsed(null, null);
            list = written();
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal("12", list.Rows[1]["TransCount"]);
        }

        [Fact]
        public void XmlEncodeHelperRoundTripsAndReportsUnparsableXml()
        {
            youdaofanyi reply = new youdaofanyi { errorCode = 0, query = "book", translation = new youdaofanyiTranslation { paragraph = "书" },
                basic = new youdaofanyiBasic { phonetic = "bʊk", explains = new[] { "n. 书", "v. 预订" } } };

            youdaofanyi read = (youdaofanyi)XMLEncodeHelper.Deserialize(XMLEncodeHelper.Serialize(reply), typeof(youdaofanyi));

            Assert.Equal("书", read.translation.paragraph);
            Assert.Equal(new[] { "n. 书", "v. 预订" }, read.basic.explains);
            // Truncated XML surfaces as ApplicationException, not as an XML parser exception.
            Assert.Throws<ApplicationException>(() => XMLEncodeHelper.Deserialize("<youdao-fanyi><errorCode>", typeof(youdaofanyi)));
        }
    }
}
