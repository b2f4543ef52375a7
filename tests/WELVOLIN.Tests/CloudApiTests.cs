/*
 * Runs the cloud API server script once per test class through the xUnit class fixture, then
 * checks the APIHelper calls against it: password login, paged goods and category download, and an
 * order round trip. The fixture starts the process and takes the server address from its first
 * stdout line. Each test constructor writes that address into SystemParas, so every APIHelper call
 * in the test reaches this server. All tests in the class share one server and one data file, so
 * data uploaded by one test stays visible to the others. Dispose kills the process and removes the
 * data copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using Xunit;

namespace WELVOLIN.Tests
{
    /// <summary>Starts the cloud API stand-in (stubs/CloudApi/server.py) on a free port with a temporary copy of its data file.</summary>
    public sealed class CloudApiServer : IDisposable
    {
        readonly Process server;
        /// <summary>
        /// The GUID in the name keeps concurrent runs from sharing, or overwriting, one data file.
        /// </summary>
        public readonly string DataFile = Path.Combine(Path.GetTempPath(), "cloudapi-" + Guid.NewGuid().ToString("N") + ".json");
        public readonly string Url;

        public CloudApiServer()
        {
            // The script is found from this source file's compile-time path, two folders up and
            // then under stubs. The source tree must therefore exist where the tests run.
            string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "stubs", "CloudApi", "server.py"));
            // Port 0 lets the server pick a free port, and --copy-to gives it a private data file
            // for this run. ReadLine blocks until the server prints its first line. The third
            // space-separated token of that line is the URL.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port 0 --copy-to \"" + DataFile + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // first line: "listening on http://127.0.0.1:PORT/ data FILE"
            Url = server.StandardOutput.ReadLine().Split(' ')[2];
        }

        /// <summary>
        /// CallerFilePath makes the compiler pass this file's own path whenever the argument is
        /// omitted.
        /// </summary>
        static string SourceFile([CallerFilePath] string path = null) => path;

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited.
            // Swallowing it lets the data file still be deleted. The wait is capped at 5 seconds.
            try { server.Kill(); server.WaitForExit(5000); } catch (InvalidOperationException) { }
            File.Delete(DataFile);
        }
    }

    public class CloudApiTests : IClassFixture<CloudApiServer>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the address is set again before each one.
        /// </summary>
        public CloudApiTests(CloudApiServer server)
        {
            // the program reads the address from the WELVOLIN_Sys_Parameter row APIUrl into SystemParas
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", server.Url }, { "LastUpdateTime", "" } });
        }

        /// <summary>
        /// Login code "1" means success, as the wrong-password case returning "0" shows. The
        /// download and upload tests sign in first.
        /// </summary>
        static void SignIn() => Assert.Equal("1", APIHelper.Login("13800000001", "123456", false).code);

        [Fact]
        public void PasswordLoginReadsOwnerAndCashier()
        {
            Assert.Equal("0", APIHelper.Login("13800000001", "wrong", false).code);

            API_LoginEntity ok = APIHelper.Login("13800000001", "123456", false);
            Assert.Equal("1", ok.code);
            Assert.Equal("10001", ok.owner);
            Assert.Equal("Cashier", ok.LoginUser.name);
        }

        [Fact]
        public void GoodsAndCategoriesDownloadInPages()
        {
            SignIn();
            // The server's data holds 25 goods. With page size 20, page 1 has 20, page 2 has 5 and
            // page 3 is empty. The distinct-id count of 25 proves the two pages do not overlap.
            API_Goods page1 = APIHelper.DownGoods(1, 20), page2 = APIHelper.DownGoods(2, 20);
            // Download success is "00000", a different code form from login's "1".
            Assert.Equal("00000", page1.code);
            Assert.Equal(20, page1.data.Count);
            Assert.Equal(5, page2.data.Count);
            Assert.Equal(25, page1.data.Concat(page2.data).Select(g => g.id).Distinct().Count());
            Assert.Empty(APIHelper.DownGoods(3, 20).data);

            API_Categorys cats = APIHelper.DownCategory();
            // Categories come back as a tree, so Apples is looked up among Fruit's children.
            Assert.Contains(cats.data, c => c.name == "Fruit" && c.childCategory.Any(k => k.name == "Apples"));
        }

        [Fact]
        public void UploadedOrderIsPulledBack()
        {
            SignIn();
            // A tick-based number keeps this order distinct from orders other runs have left in
            // the shared data.
            string no = "T" + DateTime.Now.Ticks;
            var order = new WELVOLIN_Order
            {
                OrderID = no, OrderMoney = 7.6m, ReceivableMoney = 7.6m, ActualMoney = 10m, GiveChange = 2.4m,
                Pay_Date = "2024-05-03 10:00:00", CreateUserID = "u2",
                LstDetails = new List<WELVOLIN_Order_Detail> { new WELVOLIN_Order_Detail { GoodsId = "g003", ItemSort = 1, GoodsName = "Banana", SaleNum = 2, GoodsPrice = 3.8m, ActualPrice = 3.8m } },
                LstPays = new List<WELVOLIN_Order_PayList> { new WELVOLIN_Order_PayList { OrderPayId = 1, PayType = 1, ActualMoney = 10m, GiveChange = 2.4m, PayDate = "2024-05-03 10:00:00" } }
            };
            // Only "0" counts as failure here.
            Assert.NotEqual("0", APIHelper.UpdateOrder(order).code);

            // Single requires exactly one pulled-back order with this number.
            API_UnlineOrderEntity pulled = APIHelper.GetOrderList(no, 200).orders.Single();
            Assert.Equal(7.6m, pulled.money);
            // The recorded pay is the net 7.6 (10 tendered less 2.4 change), written as
            // type#amount followed by a semicolon.
            Assert.Equal("1#7.6;", pulled.channelPay);
            // The goods line total is 2 × 3.8 = 7.6.
            Assert.Equal(7.6m, pulled.listGoods.Single().totalPrice);
        }
    }
}
