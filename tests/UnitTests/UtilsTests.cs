/*
 * Unit tests for the shared helpers, run on in-memory values: channel codes, the JSON reply and
 * request models, the protobuf round trip, money kept in fen, SQL literal quoting, code-page text
 * repair, the ciphers, the time helpers, the discount-slot check, and the typed reader accessors
 * from DbUtils.
 */
using DalriRio_DZFP_BW.InnerData;
using MelveBex.Data;
using MelveBex.PosData;
using MelveBex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Text;
using Xunit;

namespace UnitTests
{
    public class UtilsTests
    {
        [Theory]
        [InlineData(ChannelType.CT_WX, "WECHAT")]
        [InlineData(ChannelType.CT_ZFB, "ALIPAY")]
        [InlineData(ChannelType.CT_YLEWM, "YLEWM")]
        [InlineData(ChannelType.CT_BANK, "BANK")]
        [InlineData(ChannelType.CT_OTHERS, "OTHER")]
        [InlineData((ChannelType)0, "")]
        public void ChannelTypeGivesItsCode(ChannelType channel, string code)
        {
            Assert.Equal(code, CommonData.GetChannelType(channel));
        }

        [Fact]
        public void InvoiceRepliesAreReadFromJson()
        {
            // The replies nest as message.content, with kpxx holding the invoice entries. Amounts
            // such as jshj stay strings. An entry without fyxm leaves that list null, not empty,
            // so readers must check for null.
            R_QueryFP query = JsonHelper.DeserializeJsonToObject<R_QueryFP>(
                "{\"secureCode\":\"s1\",\"message\":{\"code\":\"0000\",\"content\":{\"count\":\"2\",\"kpxx\":[{\"fphm\":\"001\",\"jshj\":\"11.30\",\"fyxm\":[{\"spmc\":\"茶\"}]},{\"fphm\":\"002\"}]}}}");
            Assert.Equal("0000", query.message.code);
            Assert.Equal("2", query.message.content.count);
            Assert.Equal("11.30", query.message.content.kpxx[0].jshj);
            Assert.Equal("茶", query.message.content.kpxx[0].fyxm[0].spmc);
            Assert.Null(query.message.content.kpxx[1].fyxm);

            R_FPKJ issued = JsonHelper.DeserializeJsonToObject<R_FPKJ>("{\"message\":{\"code\":\"0000\",\"content\":{\"fpdm\":\"144\",\"fyxm\":[{\"je\":\"10.00\"}]}}}");
            Assert.Equal("144", issued.message.content.fpdm);
            Assert.Equal("10.00", issued.message.content.fyxm[0].je);
        }

        [Fact]
        public void RequestEnvelopeNestsItsData()
        {
            Fwpackage package = new Fwpackage();
            package.jsnr.fwdm = "FPKJ";
            package.ywnr.request.fp.fpmxList.Add(new DZFPRequest.Fp.Fpmx { spmc = "茶", je = "10.00" });
            // TRADETYPE_SALE must serialize as the text SALE, and Data is nested under its own
            // property names, as the JObject lookups below show.
            P_Innner_Request request = new P_Innner_Request { InterfaceId = "1", TradeType = CommonData.TRADETYPE_SALE, Data = package };

            JObject json = JObject.Parse(JsonHelper.SerializeObject(request));
            Assert.Equal("SALE", (string)json["TradeType"]);
            Assert.Equal("FPKJ", (string)json["Data"]["jsnr"]["fwdm"]);
            Assert.Equal("茶", (string)json["Data"]["ywnr"]["request"]["fp"]["fpmxList"][0]["spmc"]);

            // This checks only that the three fields come back unchanged after serializing to
            // bytes and deserializing.
            invoiceReq req = PbUtil.Deserialize<invoiceReq>(PbUtil.Serialize(new invoiceReq { operater = "op", orderno = "A1", content = "{\"x\":1}" }));
            Assert.Equal("op", req.operater);
            Assert.Equal("A1", req.orderno);
            Assert.Equal("{\"x\":1}", req.content);
        }

        [Fact]
        public void MoneyIsKeptInFenAndRoundedHalfAwayFromZero()
        {
            // Money is held in fen, that is yuan times 100. For example, "12.345" becomes 1234.5
            // and rounds to 1235, and an empty string gives 0. Halves round away from zero for
            // both double and decimal (2.5 to 3, -2.5 to -3), unlike banker's rounding, which
            // would give 2 and -2.
            Assert.Equal(1235, CommonUtils.StringToMoney("12.345"));
            Assert.Equal(0, CommonUtils.StringToMoney(""));
            Assert.Equal(3, CommonUtils.RoundMoney(2.5));
            Assert.Equal(0, CommonUtils.RoundMoney(0.0));
            Assert.Equal(-3, CommonUtils.RoundMoney(-2.5));
            Assert.Equal(3, CommonUtils.RoundMoney(2.5m));
            Assert.Equal(0, CommonUtils.RoundMoney(0m));
            Assert.Equal(-3, CommonUtils.RoundMoney(-2.5m));
            // Going back divides by 100: 1205 gives 12.05 and -7 gives -0.07m.
            Assert.Equal(12.05, CommonUtils.MoneyToDouble(1205));
            Assert.Equal("12.05", CommonUtils.MoneyToString(1205));
            Assert.Equal(-0.07m, CommonUtils.MoneyToDecimal(-7));
            // Truncate drops the fraction toward zero for -2.7, but 2.99999 is expected to give 3.
            Assert.Equal(3, MathUtils.Truncate(2.99999));
            Assert.Equal(-2, MathUtils.Truncate(-2.7));
        }

        [Fact]
        public void SqlLiteralsAreQuoted()
        {
            // The quote inside is doubled and the whole value wrapped in quotes; null becomes an
            // empty literal. Both Oracle date helpers must produce the same to_date text with the
            // 24-hour HH24 mask.
            Assert.Equal("'O''Brien'", CommonUtils.StringToSql("O'Brien"));
            Assert.Equal("''", CommonUtils.StringToSql(null));
            DateTime time = new DateTime(2026, 12, 14, 9, 5, 7);
            Assert.Equal("to_date('2026-12-14 09:05:07','yyyy-MM-dd HH24:mi:ss')", CommonUtils.DateTimeToSqlForOracle(time));
            Assert.Equal("to_date('2026-12-14 09:05:07','yyyy-MM-dd HH24:mi:ss')", CommonUtils.DateTimeToSqlForOracle1(time));
            // The quote is doubled inside the hextoraw literal as well.
            Assert.Equal("hextoraw('0A''B')", CommonUtils.PasswordToSqlForOracle("0A'B"));
        }

        [Fact]
        public void LegacyTextTurnsBackIntoChinese()
        {
            // This builds the garbled form by taking the GBK (code page 936) bytes of the Chinese
            // text and reading them as code page 850. Both helpers must undo that, and GetChinese
            // passes null straight through.
            string legacy = Encoding.GetEncoding(850).GetString(Encoding.GetEncoding(936).GetBytes("电子发票"));
            Assert.Equal("电子发票", CommonUtils.GetChinese(legacy));
            Assert.Equal("电子发票", CommonUtils.cp850ToGbk(legacy));
            Assert.Null(CommonUtils.GetChinese(null));
        }

        [Fact]
        public void CiphersRoundTrip()
        {
            byte[] plain = Encoding.Default.GetBytes("card 6222");
            byte[] encrypted = CommonUtils.Encrypt(plain);
            Assert.NotEqual(plain, encrypted);
            Assert.Equal("card 6222", CommonUtils.Decrypt(encrypted));

            string stored = PasswordEncryptUtils.PasswordEncrypt("pass12");
            // A six-character password must become exactly 18 digits. Inputs like "1234" or "12x"
            // must decode to an empty string instead of throwing.
            Assert.Matches("^[0-9]{18}$", stored);
            Assert.Equal("pass12", PasswordEncryptUtils.PasswordDecrypt(stored));
            Assert.Equal("", PasswordEncryptUtils.PasswordDecrypt("1234"));
            Assert.Equal("", PasswordEncryptUtils.PasswordDecrypt("12x"));

            byte[] block = { 0x3F, 0xA4, 0x0E, 0x8A, 0x98, 0x4D, 0x48, 0x15 };
            Assert.Equal("Now is t", Encoding.ASCII.GetString(CommonUtils.DesDecryptBF8(block)));
        }

        [Fact]
        public void TimeHelpers()
        {
            // The string is read as milliseconds since the Unix epoch, so "1000" is one second
            // after it, converted to local time.
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc).ToLocalTime(), CommonUtils.ConvertStringToDateTime("1000"));
            // The first date is a Sunday and the second a Monday, so DayOfWeek counts Monday as 1
            // and Sunday as 7, unlike System.DayOfWeek, where Sunday is 0.
            Assert.Equal(7, CommonUtils.DayOfWeek(new DateTime(2026, 12, 13)));
            Assert.Equal(1, CommonUtils.DayOfWeek(new DateTime(2026, 12, 14)));
        }

        [Fact]
        public void DiscountPeriodReadsTheCurrentSlot()
        {
            // Ninety-seven bytes of 0xFF mark every slot as a discount slot, and all zeros mark
            // none.
            byte[] all = new byte[97];
            for (int i = 0; i < all.Length; i++) all[i] = 0xFF;
            Assert.True(CommonUtils.InDiscountPeriod(all));
            Assert.False(CommonUtils.InDiscountPeriod(new byte[97]));

            DateTime now = DateTime.Now;
            // The current slot index is Hour*4 + Minute/15; at 13:40 it is 13*4 + 2 = 54. The
            // array is only index+1 zero bytes long, so a false result must come from data no
            // further than the current slot.
            Assert.False(CommonUtils.InDiscountPeriod(new byte[now.Hour * 4 + now.Minute / 15 + 1]));
        }

        [Fact]
        public void DbUtilsReadValuesAndNulls()
        {
            DataTable table = new DataTable();
            table.Columns.Add("I", typeof(int));
            table.Columns.Add("D", typeof(double));
            table.Columns.Add("S", typeof(string));
            table.Columns.Add("B", typeof(int));
            table.Columns.Add("T", typeof(DateTime));
            table.Columns.Add("M", typeof(string));
            table.Columns.Add("F", typeof(bool));
            table.Rows.Add(42, 2.5, "abc", 1, new DateTime(2026, 12, 14), "1.5", true);
            // The row gives six values for seven columns, so F also gets DBNull.Value, though only
            // the first six columns are checked below.
            table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);

            using (DataTableReader reader = table.CreateDataReader())
            {
                Assert.True(reader.Read());
                // These two-argument reader accessors resolve through this file's using
                // directives, not through the one-argument DbUtils in CommonService.Utils.Db,
                // which is not imported here.
                Assert.Equal(42, DbUtils.GetInt(reader, 0));
                Assert.Equal(2.5, DbUtils.GetDouble(reader, 1));
                Assert.Equal("abc", DbUtils.GetString(reader, 2));
                Assert.True(DbUtils.GetBool(reader, 3));
                Assert.Equal(new DateTime(2026, 12, 14), DbUtils.GetDateTime(reader, 4));
                // The string "1.5" is read as 150 fen, the same scale of 100 that StringToMoney
                // uses.
                Assert.Equal(150, DbUtils.GetMoney(reader, 5));
                Assert.True(DbUtils.GetBool(reader, 6));

                Assert.True(reader.Read());
                // Each DBNull reads as that type's empty value: 0, an empty string, false, or
                // DateTime.MinValue.
                Assert.Equal(0, DbUtils.GetInt(reader, 0));
                Assert.Equal(0, DbUtils.GetDouble(reader, 1));
                Assert.Equal("", DbUtils.GetString(reader, 2));
                Assert.False(DbUtils.GetBool(reader, 3));
                Assert.Equal(DateTime.MinValue, DbUtils.GetDateTime(reader, 4));
                Assert.Equal(0, DbUtils.GetMoney(reader, 5));
            }
        }
    }
}
