/*
 * Downloads missing goods images into a folder per goods under the application directory, and
 * answers hot-key questions for the POS forms. The image sync searches goods flagged as
 * unsynchronised again and again, downloads each picture not yet listed in LocationPics and saves
 * the record. The shared IsRunSynchronizationGoodsImg flag makes a call that arrives while a run
 * is active return at once. The IsClickFuncKey overloads and GetHotKeyTipsEntities read the
 * locally stored hot-key list from BllDbLogs. They either resolve a key to an ActionKey, gated by
 * C.MF.CheckHasPermission, or build tip text from the static HotKeyTipsList. GetSystenList
 * reflects over this assembly's form types.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common.Loger;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>
        /// 搜索IM消息的返回结果
        /// </summary>
        public partial class IMMsgEntity
        {
            /// <summary>
            /// 如果搜索到商品的结果
            /// </summary>
            public API_Goods.GoodsEntity goods { get; set; }
        }

        /// <summary>
        /// 同步商品图片根据本地最后更新时间
        /// </summary>
        public static void SynchronizationGoodsImgByLocalDateTime()
        {
            GoodsBll bll = new GoodsBll();

            // The flag is read under a lock on the login form, so a second caller sees a running
            // sync and leaves without doing anything.
            lock (Common.FrmLogin)
            {
                if (IsRunSynchronizationGoodsImg) return;
            }
            IsRunSynchronizationGoodsImg = true;

            try
            {
                // Each pass re-queries goods still marked SynchrImg=0 and exits when none are
                // left, the search fails or the query itself throws.
                while (true)
                {
                    try
                    {
                        var result = bll.Search("SynchrImg=0", null);//未同步图片的商品
                        if (result.Code != Utils.ResultCode.Success)
                        {
                            // A failed search ends this run; a later call starts the sync again.
                            break;
                        }
                        if (result.Result.Count <= 0)
                        {
                            break;
                        }
                        foreach (var item in result.Result)
                        {
                            try
                            {
                                // Each item is bracketed by BeginRecord and EndRecord before
                                // Update persists it.
                                item.BeginRecord();
                                if (!string.IsNullOrEmpty(item.Pics))
                                {
                                    // Images go to BaseDirectory\GoodsImg\<goods ID>, so two goods
                                    // can share a file name without overwriting each other.
                                    string StrPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoodsImg", item.ID.ToString());
                                    if (!Directory.Exists(StrPath))
                                    {
                                        Directory.CreateDirectory(StrPath);
                                    }
                                    string[] APath = (item.Pics ?? "").Split(',');
                                    // LocationPics holds the file names already on disk, and a URL
                                    // whose file name is in it is not downloaded again.
                                    List<string> olldImgList = (item.LocationPics ?? "").Split(',').ToList();
                                    foreach (string url in APath)
                                    {
                                        if (string.IsNullOrWhiteSpace(url))
                                        {
                                            continue;
                                        }
                                        string fileName = Path.GetFileName(url);
                                        if (olldImgList.Contains(fileName))
                                        {
                                            continue;
                                        }
                                        // The file name is appended only after DownloadFile
                                        // returns. A download that throws leaves it unrecorded,
                                        // and the catch below skips Update for this item.
                                        HttpMethods.DownloadFile(url, Path.Combine(StrPath, fileName));
                                        item.LocationPics = (item.LocationPics ?? "") + "," + fileName;
                                    }
                                    // The leading comma from appending is trimmed here. For
                                    // example, Pics "p/a.jpg,p/b.jpg" with LocationPics null
                                    // builds ",a.jpg,b.jpg", which is stored as "a.jpg,b.jpg".
                                    item.LocationPics = (item.LocationPics ?? "").Trim(',');
                                }
                                item.DownImg = 0;
                                item.EndRecord();
                                bll.Update(item);
                            }
                            catch (Exception ex)
                            {
                                // One failing goods item is only logged, and the loop goes on with
                                // the rest of the batch.
                                LogFactory.FileLoger.WriteError("同步失败", ex);
                            }
                        }
                        // After a batch the search runs again, picking up any goods still flagged.
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // An exception outside the per-item handler, such as from Search, is
                        // logged and then ends the loop through the break below.
                        LogFactory.FileLoger.WriteError("SynchronizationGoodsImgByDateTime", ex);
                    }
                    break;
                }
            }
            finally
            {
                // Clearing the flag in finally lets the next call run, even after an exception.
                IsRunSynchronizationGoodsImg = false;
            }
        }

        public partial class HotKeyTipsEntity
        {
            public string FrmName { get; set; }

            public string ActionName { get; set; }

            /// <summary>
            /// Key texts are matched against Keys.ToString() and against ActionKey values. In the
            /// list that GetHotKeyTipsEntities returns, each string is a display line instead.
            /// </summary>
            public List<string> Keys { get; set; }

            public bool IsCheck
            {
                get; set;
            }
        }

        /// <summary>
        /// 全局使用的热键对应的快捷键文本
        /// </summary>
        public static List<HotKeyTipsEntity> HotKeyTipsList = new List<HotKeyTipsEntity>();

        /// <summary>
        /// 是否按下功能键
        /// </summary>
        public static string IsClickFuncKey(string strFrom, string strHotKey)
        {
            // Form name and key text are compared case-insensitively. Only the first matching
            // entry is checked: without permission for it, null is returned and later matches are
            // not tried.
            var list = BllDbLogs.GetLocalHotKeyList().Where(p => p.FrmName.ToLower() == strFrom.ToLower() && p.KeyValue.ToStringExt().ToLower() == strHotKey.ToLower()).ToList();
            foreach (var item in list)
            {
                if (C.MF.CheckHasPermission(item.ActionKey))
                {
                    return item.ActionKey;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// 是否按下功能键
        /// </summary>
        public static string IsClickFuncKey(string strFrmName)
        {
            var list = BllDbLogs.GetLocalHotKeyList().ToList();
            foreach (var item in list)
            {
                // This overload only looks for the F1 binding of the form, and the form name must
                // match exactly, including case.
                if (item.FrmName == strFrmName && item.KeyValue.ToStringExt()?.ToLower() == Keys.F1.ToStringExt().ToLower())
                {
                    if (C.MF.CheckHasPermission(item.ActionKey))
                    {
                        return item.ActionKey;
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 是否按下功能键
        /// </summary>
        public static string IsClickFuncKey(string strFrmName, Keys hotKey)
        {
            var list = BllDbLogs.GetLocalHotKeyList().Where(p => p.FrmName == strFrmName).ToList();
            foreach (var item in list)
            {
                // The form name matches exactly, while the key text is compared without regard to
                // case. As in the other overloads, the first match decides the result.
                if (item.KeyValue.ToStringExt()?.ToLower() == hotKey.ToStringExt().ToLower())
                {
                    if (C.MF.CheckHasPermission(item.ActionKey))
                    {
                        return item.ActionKey;
                    }
                    return null;
                }
            }
            return null;
        }

        public static List<HotKeyTipsEntity> GetHotKeyTipsEntities(string strFrmName, Keys hotKey)
        {
            var list = BllDbLogs.GetLocalHotKeyList().Where(p => p.FrmName == strFrmName).ToList();

            // The tip entry is the first whose Keys list contains the pressed key's name, for
            // example "F2". With none, the method returns null.
            HotKeyTipsEntity item = HotKeyTipsList.Where(p => p.Keys.Contains(hotKey.ToString())).FirstOrDefault();

            if (item != null)
            {
                // Picks the form's hot-key rows whose ActionKey appears in that same tip's Keys
                // list.
                var query = from t in list
                            where item.Keys.Contains(t.ActionKey)
                            select t;
                List<string> keys = new List<string>();
                var desc = HotKeyTipsList.Where(p => p.Keys.Contains(hotKey.ToString())).FirstOrDefault()?.ActionName;
                // The first line pairs the tip's ActionName with the pressed key, as in
                // "ActionName：F2".
                keys.Add($"{desc}：{hotKey.ToString()}");
                foreach (var i in query)
                {
                    // Rows bound to the pressed key itself are skipped, so that line is not
                    // repeated.
                    if (i.KeyValue.ToStringExt().ToLower() != hotKey.ToString().ToLower())
                    {
                        var desc2 = HotKeyTipsList.Where(p => p.Keys.Contains(i.KeyValue.ToStringExt())).FirstOrDefault()?.ActionName;

                        // A row's label comes from the tip that lists its own key text, and falls
                        // back to the pressed key's ActionName when no tip does.
                        keys.Add($"{desc2 ?? desc}：{i.KeyValue.ToStringExt()}");
                    }
                }
                // Every line is packed into one entity, so the caller gets a single-element list.
                return new List<HotKeyTipsEntity>() { new HotKeyTipsEntity() { Keys = keys } };
            }

            return null;
        }

        public static List<string> GetSystenList(string sysValue)
        {
            // Returns the full type names of the matching forms.
            Assembly ass = Assembly.GetExecutingAssembly();
            // Keeps exported BaseForm subclasses in WELVOLIN.POS.Forms whose ShowPos is ordinally
            // at least sysValue; a missing attribute compares as "", which passes only when
            // sysValue is empty.
            return (from t in ass.GetExportedTypes()
                    where t.IsSubclassOf(typeof(WELVOLIN.Controls.Forms.FrmBase))
                    && t.Namespace == "WELVOLIN.POS.Forms"
                    && string.Compare((t.GetCustomAttributes(typeof(BaseGridAttributeSys), false).FirstOrDefault() as BaseGridAttributeSys)?.ShowPos ?? "", sysValue) >= 0
                    select t.FullName).ToList();
        }
    }
}
