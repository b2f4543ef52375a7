/*
 * Pins the behaviour of the WELVOLIN.Utils helpers the Bll relies on. These are result messages
 * and their success checks, the conversion extensions on loose input, DataTable-to-model JSON
 * mapping, and IdWorker's id sequence. Each test calls the helpers directly with fixed inputs, so
 * no state or call order is shared between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WELVOLIN.Utils;
using WELVOLIN.Utils.ID;
using Xunit;

namespace WELVOLIN.Tests
{
    public class UtilsTests
    {
        // The Bll produces results through ExcuteMessage; the callers test them with any of the
        // success spellings, so all of them must agree and no failure may pass as one.
        [Fact]
        public void ResultMessages_SuccessSpellingsAgree_FailuresKeepResultAndText()
        {
            var ok = ExcuteMessage.Sucess(default(string));
            // Successful, 成功, OK and Success are compared through one result, so they must all
            // hold the same value.
            Assert.True(ok.Code == ResultCode.Successful && ok.ResultCode == ResultCode.成功 && ok.ExcuteResult == ResultCode.OK);
            Assert.True(ok.IsSucceed && ExcuteResultMsg.ISSUCCESS(ok));

            // ErrorOfException keeps the supplied fallback -1 as Data and the exception's message
            // as Msg.
            var failed = ExcuteMessage.ErrorOfException<int>(new InvalidOperationException("db locked"), -1);
            Assert.NotEqual(ResultCode.Success, failed.Code);
            Assert.Equal(-1, failed.Data);
            Assert.Equal("db locked", failed.Msg);
            Assert.False(ExcuteResultMsg.ISSUCCESS(ExcuteMessage.Error<bool>(ExcuteMessage.FailToSave, false)));
            // A null result counts as a failure.
            Assert.False(ExcuteResultMsg.ISSUCCESS<bool>(null));
        }

        [Fact]
        public void Conversions_EmptyOrBadInputGivesDefaults_NumbersParseAndRound()
        {
            Assert.Equal(0m, DBNull.Value.ToDecimal());
            // Trailing text makes the whole parse fall back to 0 instead of reading the leading
            // number, while leading zeros are accepted.
            Assert.Equal(0m, "12.3kg".ToDecimal());
            Assert.Equal(12.345m, "012.345".ToDecimal());
            // 2.345 rounded to two places gives 2.35, so a halfway digit rounds up, not to the
            // even 2.34.
            Assert.Equal(2.35m, 2.345m.ToDecimal(2));
            // ToInt rounds as well, turning 2.6 into 3. An enum gives its underlying value, so
            // Monday gives 1.
            Assert.Equal(3, Ext.ToInt(2.6));
            Assert.Equal(0, "".ToInt());
            Assert.Equal(1, Ext.ToInt(DayOfWeek.Monday));
            Assert.Equal("", DBNull.Value.ToStringExt());
            // Unparsable text gives DateTime.MinValue from ToDate, while an empty string gives
            // null from ToDateOrNull.
            Assert.Equal(DateTime.MinValue, "not a date".ToDate());
            Assert.Null("".ToDateOrNull());
        }

        [Fact]
        public void ToBool_ReadsStoredFlags()
        {
            Assert.All(new object[] { "1", "True", 1, true }, o => Assert.True(o.ToBool()));
            // null, empty and unparsable text give false rather than an exception.
            Assert.DoesNotContain(new object[] { "0", "", null, "False", 0, "abc" }, o => o.ToBool());
        }

        public class Row
        {
            public string Code { get; set; }
            public decimal Price { get; set; }
        }

        // GoodsBll turns query tables into models through a JSON round trip.
        [Fact]
        public void Json_DataTableRoundTripsIntoModelsByColumnName()
        {
            var dt = new DataTable();
            dt.Columns.Add("Code");
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("Unknown");
            // The Unknown column has no matching property and must be ignored rather than break
            // the conversion. The decimal column type carries 3.5 through exactly.
            dt.Rows.Add("1002", 3.5m, "x");

            var rows = dt.ToJson().ToJsonObject<List<Row>>();

            Assert.Equal("1002", rows.Single().Code);
            Assert.Equal(3.5m, rows.Single().Price);
        }

        [Fact]
        public void IdWorker_GivesDistinctIncreasingIdsBackToBack()
        {
            // The 5000 calls come in a tight loop. The list must already be in ascending order and
            // hold no duplicates.
            var ids = Enumerable.Range(0, 5000).Select(_ => IdWorker.Instance.nextId()).ToList();
            Assert.Equal(ids.OrderBy(i => i), ids);
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }
    }
}
