/*
 * Turns product and hotkey data into text command lines for a networked barcode scale and sends
 * them over TCP. Each public entry point (DownSource, ClearSource, SetHotkey, ClearHotkey) first
 * calls Ping and returns false without connecting if it fails. Each then builds a list of command
 * strings, using CreatePlu, CreateHotkey or fixed clear commands, and passes it to WriteToDrive.
 * WriteToDrive opens one socket, sends the commands in list order, each with a terminator and a
 * pause, and then closes it. Product names become four-digit codes through GetCharCode and the
 * static aintCharMapper table.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    public partial class DaHua : IBarCodeWeightScale
    {
        /// <summary>
        /// Lookup from single non-ASCII characters, keyed as one-character strings, to numeric
        /// codes that GetCharCode writes as four zero-padded digits; characters absent from the
        /// table fall back to a fixed code in GetCharCode.
        /// </summary>
        static Dictionary<string, int> aintCharMapper = new Dictionary<string, int>()
            {
                { "！", 268 },
                { "＃", 269 },
                { "％", 270 },
                { "＆", 271 },
                { "＇", 272 },
                { "（", 273 },
                { "）", 274 },
                { "＊", 275 },
                { "＋", 276 },
                { "，", 277 },
                { "－", 278 },
                { "．", 279 },
                { "／", 280 },
                { "０", 281 },
                { "１", 282 },
                { "２", 283 },
                { "３", 284 },
                { "４", 285 },
                { "５", 286 },
                { "６", 287 },
                { "７", 288 },
                { "８", 289 },
                { "９", 290 },
                { "：", 291 },
                { "；", 292 },
                { "＜", 293 },
                { "＝", 294 },
                { "＞", 295 },
                { "？", 296 },
                { "＠", 297 },
                { "Ａ", 298 },
                { "Ｂ", 299 },
                { "Ｃ", 300 },
                { "Ｄ", 301 },
                { "Ｅ", 302 },
                { "Ｆ", 303 },
                { "Ｇ", 304 },
                { "Ｈ", 305 },
                { "Ｉ", 306 },
                { "Ｊ", 307 },
                { "Ｋ", 308 },
                { "Ｌ", 309 },
                { "Ｍ", 310 },
                { "Ｎ", 311 },
                { "Ｏ", 312 },
                { "Ｐ", 313 },
                { "Ｑ", 314 },
                { "Ｒ", 315 },
                { "Ｓ", 316 },
                { "Ｔ", 317 },
                { "Ｕ", 318 },
                { "Ｖ", 319 },
                { "Ｗ", 320 },
                { "Ｘ", 321 },
                { "Ｙ", 322 },
                { "Ｚ", 323 },
                { "［", 324 },
                { "＼", 325 },
                { "］", 326 },
                { "＾", 327 },
                { "＿", 328 },
                { "｀", 329 },
                { "ａ", 330 },
                { "ｂ", 331 },
                { "ｃ", 332 },
                { "ｄ", 333 },
                { "ｅ", 334 },
                { "ｆ", 335 },
                { "ｇ", 336 },
                { "ｈ", 337 },
                { "ｉ", 338 },
                { "ｊ", 339 },
                { "ｋ", 340 },
                { "ｌ", 341 },
                { "ｍ", 342 },
                { "ｎ", 343 },
                { "ｏ", 344 },
                { "ｐ", 345 },
                { "ｑ", 346 },
                { "ｒ", 347 },
                { "ｓ", 348 },
                { "ｔ", 349 },
                { "ｕ", 350 },
                { "ｖ", 351 },
                { "ｗ", 352 },
                { "ｘ", 353 },
                { "ｙ", 354 },
                { "ｚ", 355 },
                { "｛", 356 },
                { "｜", 357 },
                { "｝", 358 },
                { "～", 359 },
                { "｡", 361 },
                { "｢", 362 },
                { "｣", 363 },
                { "､", 364 },
                { "･", 365 },
                { "ｦ", 366 },
                { "ｧ", 367 },
                { "ｨ", 368 },
                { "ｩ", 369 },
                { "ｪ", 370 },
                { "ｫ", 371 },
                { "ｬ", 372 },
                { "ｭ", 373 },
                { "ｮ", 374 },
                { "ｯ", 375 },
                { "ｰ", 376 },
                { "ｱ", 377 },
                { "ｲ", 378 },
                { "ｳ", 379 },
                { "ｴ", 380 },
                { "ｵ", 381 },
                { "ｶ", 382 },
                { "ｷ", 383 },
                { "ｸ", 384 },
                { "ｹ", 385 },
                { "ｺ", 386 },
                { "ｻ", 387 },
                { "ｼ", 388 },
                { "ｽ", 389 },
                { "ｾ", 390 },
                { "ｿ", 391 },
                { "ﾀ", 392 },
                { "ﾁ", 393 },
                { "ﾂ", 394 },
                { "ﾃ", 395 },
                { "ﾄ", 396 },
                { "ﾅ", 397 },
                { "ﾆ", 398 },
                { "ﾇ", 399 },
                { "ﾈ", 400 },
                { "ﾉ", 401 },
                { "ﾊ", 402 },
                { "ﾋ", 403 },
                { "ﾌ", 404 },
                { "ﾍ", 405 },
                { "ﾎ", 406 },
                { "ﾏ", 407 },
                { "ﾐ", 408 },
                { "ﾑ", 409 },
                { "ﾒ", 410 },
                { "ﾓ", 411 },
                { "ﾔ", 412 },
                { "ﾕ", 413 },
                { "ﾖ", 414 },
                { "ﾗ", 415 },
                { "ﾘ", 416 },
                { "ﾙ", 417 },
                { "ﾚ", 418 },
                { "ﾛ", 419 },
                { "ﾜ", 420 },
                { "ﾝ", 421 }
            };

        /// <summary>
        /// Encodes every UTF-16 char of str as exactly four decimal digits, so the output length is
        /// always 4 × str.Length; an empty string gives an empty result, and a null string throws
        /// on str.Length.
        /// </summary>
        private string GetCharCode(string str)
        {
            StringBuilder sbCode = new StringBuilder();
            char c;
            for (int i = 0; i < str.Length; i++)
            {
                c = str[i];
                // Chars 0–127 take the arithmetic path below, and anything above goes through the
                // table.
                if (c > 127)
                {
                    if (aintCharMapper.ContainsKey(c.ToString()))
                    {
                        sbCode.Append(aintCharMapper[c.ToString()].ToString().PadLeft(4, '0'));
                    }
                    else
                    {
                        // Every non-ASCII char missing from the table encodes as "0310". This
                        // includes CJK characters and each half of a surrogate pair.
                        sbCode.Append(310.ToString().PadLeft(4, '0'));
                    }
                }
                else
                {
                    // ASCII offset: 'A' (65) becomes 333 and is written "0333", and a space (32)
                    // becomes "0300"; the largest possible value is 127 + 268 = 395, so four
                    // digits always suffice.
                    sbCode.Append((c + 268).ToString().PadLeft(4, '0'));
                }
            }
            return sbCode.ToString();
        }

        /// <summary>
        /// 写驱动器-指令
        /// </summary>
        /// <param name="lstCom"></param>
        /// <returns></returns>
        private bool WriteToDrive(List<string> lstCom, string strIP, int intPort = 4001)
        {
            // Stays false when lstCom is empty, because the send loop never runs.
            bool blnRs = false;
            try
            {
                // A new connection is made on every call; a malformed IP string in IPAddress.Parse
                // or a refused Connect ends in the catch below and yields false.
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint server = new IPEndPoint(IPAddress.Parse(strIP), intPort);
                socket.Connect(server);
                // Fixed half-second wait after connecting. With the 100 ms pause after each
                // command, sending n commands takes at least 500 + 100·n ms.
                Thread.Sleep(500);
                byte[] lstSend;
                int intSendCount;
                foreach (string strCom in lstCom)
                {
                    // Each command gets CR, LF and the ASCII ETX control character appended. Lines
                    // from CreatePlu and CreateHotkey already end in a line break from AppendLine,
                    // so they carry that break before this terminator too.
                    lstSend = (strCom + '\r' + '\n' + '\u0003').ToBytesDefault();
                    intSendCount = socket.Send(lstSend);
                    // blnRs is overwritten on each pass, so the returned value follows the send
                    // count of the last command only.
                    if (lstSend.Length == intSendCount)
                    {
                        blnRs = true;
                    }
                    else
                    {
                        blnRs = false;
                    }
                    Thread.Sleep(100);
                }
                socket.Close();
            }
            catch (Exception ex)
            {
                // Connection, send and parse failures are all logged and reported as the same
                // false, so callers cannot tell them apart.
                LogFactory.FileLoger.WriteError("WriteCom error", ex);
                blnRs = false;
            }
            return blnRs;
        }

        /// <summary>
        /// 创建pul文件
        /// </summary>
        /// <returns></returns>
        private List<string> CreatePlu(List<DownSourceEntity> lstSource)
        {
            // Returns one command string per device line: one header line, then one line per entry
            // in list order. A null list yields an empty list, which WriteToDrive reports as
            // false.
            List<string> lstCom = new List<string>();
            StringBuilder sbCom = new StringBuilder();
            if (lstSource != null)
            {
                // 开始文件
                if (lstSource.Count > 0)
                {
                    sbCom.Append("&A");
                    sbCom.Append("31");
                    sbCom.Append("10");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    // The header takes its barcode settings from the first entry only.
                    // BarcodeType1 2 gives "10" then "31", 7 gives "10" then "Q1", and any other
                    // value gives "00" then "Q1"; later entries' types are never read.
                    if (lstSource[0].BarcodeType1 == 2)
                    {
                        sbCom.Append("10");
                    }
                    else if (lstSource[0].BarcodeType1 == 7)
                    {
                        sbCom.Append("10");
                    }
                    else
                    {
                        sbCom.Append("00");
                    }
                    if (lstSource[0].BarcodeType1 == 2)
                    {
                        sbCom.Append("31");
                    }
                    else if (lstSource[0].BarcodeType1 == 7)
                    {
                        sbCom.Append("Q1");
                    }
                    else
                    {
                        sbCom.Append("Q1");
                    }
                    sbCom.Append("30");
                    sbCom.Append("31");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("31");
                    sbCom.Append("30");
                    sbCom.Append("31");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("31");
                    sbCom.AppendLine();
                    lstCom.Add(sbCom.ToString());
                }

                // Each entry becomes one self-contained line built from fixed-width fields. A
                // field that grows past its width shifts every field after it.
                foreach (DownSourceEntity obj in lstSource)
                {
                    sbCom = new StringBuilder();

                    // 标号
                    sbCom.Append("P4");
                    // Flow is padded to four digits, so 7 becomes "0007". PadLeft never truncates,
                    // so values above 9999 lengthen the field.
                    sbCom.Append(obj.Flow.ToString().PadLeft(4, '0'));

                    // ID号
                    sbCom.Append("Y1");
                    // ItemCode is padded to seven characters, so "123" becomes "0000123"; longer
                    // codes are written whole.
                    sbCom.Append(obj.ItemCode.PadLeft(7, '0'));

                    // 金额
                    sbCom.Append((Convert.ToInt32(obj.Price * 100)).ToString().PadLeft(6, '0').Substring(0, 6));
                    // The price field just appended is Price × 100, rounded by Convert.ToInt32 and
                    // padded to six digits, so 12.5 gives "001250". Substring keeps the first six
                    // digits, so 12345.67 gives 1234567 and then "123456".
                    sbCom.Append("a1");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");

                    // 类别
                    sbCom.Append("b3");
                    // DepartmentID is written twice, each time padded to two digits, so "5" gives
                    // "0505".
                    sbCom.Append(obj.DepartmentID.PadLeft(2, '0'));
                    sbCom.Append(obj.DepartmentID.PadLeft(2, '0'));

                    // 保质期
                    sbCom.Append("".PadLeft(13, '0'));

                    // 商品名称
                    sbCom.Append("P5");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("30");
                    sbCom.Append("!");

                    // 打印位置以及商品名称
                    string strName1 = obj.Name1;
                    // Because strName2 is always empty, the Append below adds nothing, and only
                    // the first name line reaches the device.
                    string strName2 = "";     // 第二行 去掉
                    // The name adds four digits per character, so this field's length varies with
                    // the name; the fixed markers after it are the only delimiters.
                    sbCom.Append(GetCharCode(strName1)); // 获取商品的内码

                    sbCom.Append("39");
                    sbCom.Append(strName2);
                    sbCom.Append("P6");
                    sbCom.Append("");
                    sbCom.Append("33");

                    // 结束位置
                    sbCom.AppendLine();

                    lstCom.Add(sbCom.ToString());
                }
            }

            return lstCom;
        }

        /// <summary>
        /// 创建热快键文件
        /// </summary>
        /// <returns></returns>
        private List<string> CreateHotkey(Dictionary<int, string> lstHotKeys)
        {
            // Produces exactly four lines, "&U0" to "&U3". Each line holds up to 36 four-character
            // slots, 144 keys in all.
            List<string> lstCom = new List<string>();
            StringBuilder sbCom = new StringBuilder();

            for (int i = 0; i < 4; i++)
            {
                // A fresh builder per line, so each list element holds one command only.
                sbCom = new StringBuilder();

                // 类名标签
                sbCom.Append("&U" + i);
                sbCom.Append("Y1");

                // 商品快捷键
                if (lstHotKeys != null)
                {
                    // When lstHotKeys is null this loop is skipped, and each line is just
                    // "&U{i}Y1!" with no slots. An empty dictionary instead gives 36 "0000" slots
                    // per line.
                    for (int j = 1; j < 37; j++)
                    {
                        // Keys are 1-based across the four lines: i = 1, j = 1 gives key 37, and i
                        // = 3, j = 36 gives 144. Dictionary keys outside 1–144 are never read.
                        int key = i * 36 + j;
                        // Values are left-padded to four characters, so "12" becomes "0012". A
                        // longer value is written whole and widens the line.
                        if (lstHotKeys.ContainsKey(key))
                            sbCom.Append(lstHotKeys[key].PadLeft(4, '0'));
                        else
                            sbCom.Append("0000");
                    }
                }

                // 结束位置
                sbCom.AppendLine("!");
                lstCom.Add(sbCom.ToString());
            }

            return lstCom;
        }

        /// <summary>
        /// 下载到设备
        /// </summary>
        /// <param name="lstSource"></param>
        /// <returns></returns>
        public bool DownSource(List<DownSourceEntity> lstSource, string strIP, int intPort = 4001)
        {
            // The reachability check runs before any command is built; an unreachable IP returns
            // false without opening a socket.
            if (!Ping(strIP)) return false;
            List<string> lstCom = CreatePlu(lstSource);
            bool blnRs = WriteToDrive(lstCom, strIP, intPort);
            return blnRs;
        }

        /// <summary>
        /// 清除全部
        /// </summary>
        /// <returns></returns>
        public bool ClearSource(string strIP, int intPort = 4001)
        {
            if (!Ping(strIP)) return false;
            List<string> lstCom = new List<string>();
            // Both clear commands go over one connection, in this order. They are sent without the
            // line break that generated lines carry.
            lstCom.Add("&R00!!");        // 删除全部
            lstCom.Add("&R08!!");        // 删除全部快捷键
            bool blnRs = WriteToDrive(lstCom, strIP, intPort);
            return blnRs;
        }

        /// <summary>
        /// 下载热键
        /// </summary>
        /// <returns></returns>
        public bool SetHotkey(Dictionary<int, string> lstHotKeys, string strIP, int intPort = 4001)
        {
            if (!Ping(strIP)) return false;
            // Sends all four hotkey lines in one connection; the result reflects the send of the
            // last line only.
            List<string> lstCom = CreateHotkey(lstHotKeys);
            bool blnRs = WriteToDrive(lstCom, strIP, intPort);
            return blnRs;
        }

        /// <summary>
        /// 清空快捷键
        /// </summary>
        /// <returns></returns>
        public bool ClearHotkey(string strIP, int intPort = 4001)
        {
            if (!Ping(strIP)) return false;
            // Passes an empty dictionary rather than null so all 144 slots are written as "0000",
            // instead of producing lines with no slots.
            List<string> lstCom = CreateHotkey(new Dictionary<int, string>());
            bool blnRs = WriteToDrive(lstCom, strIP, intPort);
            return blnRs;
        }

        /// <summary>
        /// 连接测试
        /// </summary>
        /// <returns></returns>
        public bool Ping(string strIP)
        {
            // Delegates to the shared utility with 120 passed as given. All four public operations
            // gate on this result.
            return WELVOLIN.Utils.Net.Ping(strIP, 120);
        }
    }
}
