/*
 * Runs the Bll data jobs against a fresh SQLite database for each test. xUnit builds a new
 * instance per test, the constructor creates a GUID-named folder and initialises the database
 * there, and Dispose removes the folder. The tests cover upgrade checks, goods numbering, a
 * transactional order save with full rollback, recovery after SQLite ends a transaction on its
 * own, hanging up and taking back orders, login and shifts, partial parameter updates, and the
 * property-change record. Each Bll is created anew at its call, so results come from the database,
 * not from object state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WELVOLIN.Bll;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using Xunit;

namespace WELVOLIN.Tests
{
    /// <summary>The data jobs through the Bll, each on a new SQLite file made by CommonHelper.InitDB.</summary>
    public class DataTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-data-" + Guid.NewGuid().ToString("N"));

        public DataTests()
        {
            Directory.CreateDirectory(m_dir);
            // Every test depends on this succeeding, so a failed initialisation fails the test
            // before its body runs.
            Assert.True(CommonHelper.InitDB(m_dir));
        }

        public void Dispose()
        {
            // Errors are ignored, for example when the database file is still open.
            try { Directory.Delete(m_dir, true); } catch { }
        }

        [Fact]
        public void StartupCheckPassesOnNewDatabase()
        {
            Assert.True(File.Exists(Path.Combine(m_dir, "WELVOLIN.db")));
            // Every UpgradeHelper subclass in its assembly is found through reflection and built
            // with its parameterless constructor.
            var steps = typeof(UpgradeHelper).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(UpgradeHelper))).ToList();
            Assert.NotEmpty(steps);
            // On a new database each step's HasUpgrade must return true. The type name is the
            // failure message, so the failing step is named.
            Assert.All(steps, t => Assert.True(((UpgradeHelper)Activator.CreateInstance(t)).HasUpgrade(), t.Name));
            // Running InitDB again on an existing database must also succeed.
            Assert.True(CommonHelper.InitDB(m_dir));
        }

        [Fact]
        public void GoodsSavedNumberedAndFoundByCode()
        {
            // numbering continues from the highest code stored before the save
            var r = new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> { new WELVOLIN_Goods { ID = "g1", Name = "A", Code = "7", Price_unit = 3.5m } });
            Assert.Equal(ResultCode.Success, r.Code);
            // g2 has no code and g3 an empty one, so they are numbered after the stored 7: g2
            // becomes 8 and g3 becomes 9.
            r = new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> { new WELVOLIN_Goods { ID = "g2", Name = "B" }, new WELVOLIN_Goods { ID = "g3", Name = "C", Code = "" } });
            Assert.Equal(ResultCode.Success, r.Code);

            var found = new GoodsBll().SearchGoods("9");
            Assert.Equal("g3", found.Result.ID);
            Assert.Equal("8", new GoodsBll().SelectEntity("g2").Code);
            // A goods item saved without a promotion price reads back with Promotion_price equal
            // to its Price_unit of 3.5.
            Assert.Equal(3.5m, new GoodsBll().SearchGoods("7").Result.Promotion_price);
        }

        private static WELVOLIN_Order NewOrder(string id, params string[] detailIds)
        {
            var order = new WELVOLIN_Order { OrderID = id, OrderMoney = 12.5m, IsFinish = 1, Identify = DBOperationType.Insert };
            order.LstDetails = detailIds.Select(d => new WELVOLIN_Order_Detail { DetailID = d, OrderID = id, GoodsId = "g1", SaleNum = 1 }).ToList();
            // The pay key comes from the order id's hash, so o1 and o2 get different keys within
            // one run.
            order.LstPays = new List<WELVOLIN_Order_PayList> { new WELVOLIN_Order_PayList { OrderPayId = id.GetHashCode(), OrderID = id, ActualMoney = 12.5m } };
            return order;
        }

        [Fact]
        public void OrderSavedInOneTransactionAndRolledBackWhole()
        {
            var saved = new OrderBll().SaveOrder(NewOrder("o1", "d1", "d2"));
            Assert.Equal(ResultCode.Success, saved.Code);
            // SearchOrder takes a raw SQL where fragment and loads each order's details and pays
            // with it.
            var order = new OrderBll().SearchOrder("OrderID='o1'").Result.Single();
            Assert.Equal(2, order.LstDetails.Count);
            Assert.Equal(12.5m, order.LstPays.Single().ActualMoney);
            Assert.Equal("o1", new OrderBll().SearchLastOrder().Result.OrderID);

            // the second detail repeats a key: the order, its first detail and nothing else stay out
            var failed = new OrderBll().SaveOrder(NewOrder("o2", "d3", "d3"));
            // The second d3 breaks the detail key, so the save reports failure.
            Assert.NotEqual(ResultCode.Success, failed.Code);
            Assert.Empty(new OrderBll().SearchOrder("OrderID='o2'").Result);
            // Only o1's two details remain; the first d3 row was rolled back with its order.
            Assert.Equal(2, new BaseBll<WELVOLIN_Order_Detail>().Search("").Result.Count);
        }

        [Fact]
        public void ThreadsConnectionRecoversFromATransactionThatSqliteEndedItself()
        {
            // as after a failed write on a full disk or a deleted file: SQLite has rolled back, so the rollback throws
            var logs = new BaseBll<WELVOLIN_Log>();
            // BeginTran followed by a raw ROLLBACK ends the transaction inside SQLite. The Bll's
            // own RollbackTran then has nothing to roll back and throws.
            logs.m_dalBase.BeginTran();
            logs.m_dalBase.ExecuteBySql("ROLLBACK");
            Assert.ThrowsAny<Exception>(() => logs.m_dalBase.RollbackTran());

            // the upload threads' next reads on this thread: a failing one is caught, a good one answers
            Assert.Null(new ShiftsBll().SelectEntityByWhere("NoSuchColumn=0"));
            Assert.Empty(logs.Search("").Result);
        }

        [Fact]
        public void OrderHungUpAndTakenBack()
        {
            var order = new WELVOLIN_Order2 { OrderID = "h1", OrderMoney = 5m };
            order.LstDetails = new List<WELVOLIN_Order_Detail2> { new WELVOLIN_Order_Detail2 { DetailID = "hd1", OrderID = "h1" } };
            // Hanging up stores the order together with its details.
            Assert.Equal(ResultCode.Success, new Order2Bll().HangUpOrder(order).Code);

            var held = new Order2Bll().Search("").Result.Single();
            Assert.Equal("hd1", held.LstDetails.Single().DetailID);

            // UnHangUP removes both the held order and its detail rows.
            Assert.Equal(ResultCode.Success, new Order2Bll().UnHangUP("h1").Code);
            Assert.Empty(new Order2Bll().Search("").Result);
            Assert.Empty(new BaseBll<WELVOLIN_Order_Detail2>().Search("").Result);
        }

        [Fact]
        public void LoginOpensOneShift()
        {
            new UserInfoBll().SaveUser(new List<WELVOLIN_UserInfo> { new WELVOLIN_UserInfo { UseID = "u1", UseName = "Ann", UserPhone = "138", UsePassword = "x" } });

            // Login looks the user up by phone number.
            var login = new UserInfoBll().Login("138");
            Assert.Equal(ResultCode.Success, login.Code);
            // A new shift starts with IsShifts 0.
            Assert.Equal(0, login.Result.Shifts.IsShifts);
            var again = new UserInfoBll().Login("138");
            // A second login while the shift is open reuses it, so only one shift row exists.
            Assert.Equal(login.Result.Shifts.ID, again.Result.Shifts.ID);
            Assert.Single(new ShiftsBll().Search("").Result);
            // An unknown phone gives a null Result.
            Assert.Null(new UserInfoBll().Login("999").Result);
        }

        [Fact]
        public void ParametersSavedAndPartlyUpdated()
        {
            var bll = new Sys_ParameterBll();
            // The first save writes the whole row, including ParaName "ip".
            bll.UpdateParameters(new List<WELVOLIN_Sys_Parameter> { new WELVOLIN_Sys_Parameter { ParaCode = "Print_NetIP", ParaName = "ip", ParaValue = "1" } });

            // as Common.UpdateParameters does: only the value set between Begin/EndRecord is written
            var p = new WELVOLIN_Sys_Parameter { ParaCode = "Print_NetIP" };
            p.BeginRecord();
            p.ParaValue = "2";
            p.EndRecord();
            // ParaCode was set in the initializer before BeginRecord, so only ParaValue is
            // recorded.
            Assert.Equal(new[] { "ParaValue" }, p.DictPropertyValueChanged.Keys.ToArray());
            Assert.Equal(ResultCode.Success, new Sys_ParameterBll().UpdateParameters(new List<WELVOLIN_Sys_Parameter> { p }).Code);

            var read = new Sys_ParameterBll().Select("Print_NetIP").Result;
            Assert.Equal("2", read.ParaValue);
            // ParaName keeps "ip" because the update wrote only the recorded column.
            Assert.Equal("ip", read.ParaName);
        }

        [Fact]
        public void ChangeRecordNamesThePropertyNotTheSetterCode()
        {
            var pay = new WELVOLIN_Order_PayList { PayType = 1 };
            pay.BeginRecord();
            pay.PayType = 2;
            pay.EndRecord();
            pay.ActualMoney = 3m;
            // The record is keyed by property name and holds the value from before the change,
            // here 1.
            Assert.Equal(1, pay.DictPropertyValueChanged["PayType"]);
            // ActualMoney was set after EndRecord, so it is not recorded.
            Assert.Single(pay.DictPropertyValueChanged);
            pay.ClearRecord();
            Assert.Empty(pay.DictPropertyValueChanged);
        }
    }
}
