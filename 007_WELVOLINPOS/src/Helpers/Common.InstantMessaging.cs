/*
 * Hosts a hidden Gecko browser page for instant messaging and relays what that page writes to its
 * console as two static events. InitIM loads a local HTML page, passing the login values in its
 * query string, and subscribes the handlers before navigating. m_geckoWebBrowser_ConsoleMessage
 * sorts each console line by marker: command lines raise IMInitEvent, and other marked lines raise
 * IMMessageEvent. In both cases the extracted key is passed as the sender. DisposeIM releases the
 * browser on its own thread. The ShowHotkeyHelper overloads read the shared HotKeySetting list and
 * show its key bindings for one form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Models;
using System.Threading;
using WELVOLIN.Utils;
using WELVOLIN.POS.Forms;
using WELVOLIN.Controls.Forms;
using System.Runtime.CompilerServices;
using SqlSugar;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>
        /// Subscriptions are lock-free: each add or remove builds a new combined delegate and swaps
        /// it in with CompareExchange, so concurrent subscribers never lose each other's handlers.
        /// </summary>
        public static event EventHandler IMInitEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler handler = MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH;
                EventHandler comparand;
                // If another thread replaced the field between the read and the CompareExchange,
                // the returned value differs from comparand and the loop retries against the newer
                // delegate.
                do
                {
                    comparand = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH,
                        newHandler, comparand);
                }
                while (handler != comparand);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler handler = MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH,
                        newHandler, comparand);
                }
                while (handler != comparand);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitIM(string strAppKey, string strUserName, string strPassword, string strSignature, string strrandom_str, string strtimestamp)
        {
            // The page path is based on the process's current working directory, so the IM folder
            // must sit under whatever directory is current when this runs.
            string filepath = Directory.GetCurrentDirectory() + @"\IM\Pages\Ctalk_SetUser.html";
            string strUrl = @"file:///" + filepath + "?appkey=" + strAppKey + "&username=" + strUserName + "&password=" + strPassword + "&signature=" + strSignature + "&random_str=" + strrandom_str + "&timestamp=" + strtimestamp;


            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP = new Gecko.GeckoWebBrowser();
            // All handlers are attached before Navigate, so console output produced while the page
            // first loads is not missed.
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.ConsoleMessage += new EventHandler<Gecko.ConsoleMessageEventArgs>(m_geckoWebBrowser_ConsoleMessage);
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.JavascriptError += new Gecko.GeckoWebBrowser.JavascriptErrorEventHandler(m_geckoWebBrowser_JavascriptError);
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.NavigationError += new EventHandler<Gecko.Events.GeckoNavigationErrorEventArgs>(m_geckoWebBrowser_NavigationError);
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.NSSError += new EventHandler<Gecko.Events.GeckoNSSErrorEventArgs>(m_geckoWebBrowser_NSSError);
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.DocumentCompleted += new EventHandler<Gecko.Events.GeckoDocumentCompletedEventArgs>(geckoWebBrowser_DocumentCompleted);

            // The browser is docked and sized but not added to any form here, so the page runs
            // without being shown.
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.Dock = DockStyle.Fill;
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.Size = new Size(500, 500);
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.Navigate(strUrl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void m_geckoWebBrowser_NSSError(object sender, Gecko.Events.GeckoNSSErrorEventArgs e)
        {
            // Leaving Handled false hands the certificate or security error back to the browser's
            // default handling.
            e.Handled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void m_geckoWebBrowser_NavigationError(object sender, Gecko.Events.GeckoNavigationErrorEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void m_geckoWebBrowser_JavascriptError(object sender, Gecko.JavascriptErrorEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void m_geckoWebBrowser_ConsoleMessage(object sender, Gecko.ConsoleMessageEventArgs e)
        {
            string message = e.Message;
            string key = string.Empty;
            // The command marker is tested first, so a line holding both markers goes only to
            // IMInitEvent. For example, a line of the form <KeyCmd>"abc"<ControlSender>… is cut at
            // ControlSender, and the text after KeyCmd with its quotes trimmed gives the key abc.
            if (message.Contains(ControlMessageHelper.KeyCmd))
            {
                //解析出链接消息
                message = message.Substring(0, message.IndexOf(ControlMessageHelper.ControlSender));
                key = message.Substring(message.IndexOf(ControlMessageHelper.KeyCmd) + ControlMessageHelper.KeyCmd.Length).Trim('"');
                if (MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH != null)
                    MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH(key, null);
                return;
            }
            else if (message.Contains(ControlMessageHelper.KeyConsole))
            {
                // Everything after the console marker, with surrounding quotes trimmed, becomes
                // the key raised through IMMessageEvent.
                key = message.Substring(message.IndexOf(ControlMessageHelper.KeyConsole) + ControlMessageHelper.KeyConsole.Length).Trim('"');

                if (CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE != null)
                    CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE(key, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisposeIM()
        {
            // Repeated calls are harmless: nothing happens if InitIM never ran or the browser is
            // already disposed.
            if (HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP == null || HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.IsDisposed)
                return;

            // A control must be disposed on the thread that created it, so calls from other
            // threads are marshalled through Invoke.
            if (HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.InvokeRequired)
            {
                // This path leaves the field set. Later calls still return early because
                // IsDisposed is then true.
                HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.Invoke(new MethodInvoker(() => HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.Dispose()));
            }
            else
            {
                HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP.Dispose();
                HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void geckoWebBrowser_DocumentCompleted(object sender, Gecko.Events.GeckoDocumentCompletedEventArgs e)
        {
        }

        public static event EventHandler IMMessageEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler handler = CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE,
                        newHandler, comparand);
                }
                while (handler != comparand);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler handler = CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE,
                        newHandler, comparand);
                }
                while (handler != comparand);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHotkeyHelper(Control c, string strFrmName)
        {
            // Only this form's bindings are shown, ordered by ID so the helper lists them in a
            // stable order.
            var htps = HotKeySetting
                .FindAll(m => m.FrmName == strFrmName)
                .OrderBy(m => m.ID)
                .ToList();

            // With no bindings for the form, no helper window is created.
            if (htps.Count <= 0)
            {
                return;
            }

            var frmHelper = new FrmHotKeyHelper(htps);
            frmHelper.Parent = c;
        }

        /// <summary>
        /// 快捷键提示
        /// </summary>
        /// <param name="tips"></param>
        /// <param name="strFrmName">菜单名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHotkeyHelper(List<HotKeyTipsEntity> tips, string strFrmName)
        {
            //菜单热键
            var thHotKeySetting = HotKeySetting
                .FindAll(m => m.FrmName == strFrmName);

            foreach (var item in tips)
            {
                // Several bindings can share one ID. The count decides the text: one match shows
                // its key, several are joined, and none shows no tip.
                var ftpHtps = thHotKeySetting.FindAll(m => m.ID == item.ID);
                var rect = item.Rect;
                // The anchor rectangle is moved by the entry's offset before it is used to place
                // the tip.
                rect.Offset(item.Offset);
                if (ftpHtps.Count == 1)
                {
                    FrmAnchorTips.ShowTips(rect, ftpHtps[0].KeyValue, item.TipLocation);
                }
                else if (ftpHtps.Count > 1)
                {
                    var stime = string.Empty;
                    // Multiple bindings are joined with "/", for example actions Pay on F1 and
                    // Cash on F2 give "Pay:F1/Cash:F2".
                    foreach (var temp in ftpHtps)
                    {
                        if (!string.IsNullOrEmpty(stime))
                            stime += "/";

                        stime += temp.ActionName + ":" + temp.KeyValue;
                    }

                    FrmAnchorTips.ShowTips(rect, stime, item.TipLocation);
                }
            }
        }
    }
}
