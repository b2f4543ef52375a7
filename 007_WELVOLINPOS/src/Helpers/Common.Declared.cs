using System;
using System.Threading;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// Names the Common parts use but never declare. Most stand in Common.cs under another name
    /// (the static constructor in Common.WebOrders sets them in the order Common.cs declares its fields),
    /// so they are joined to those fields; the event backing fields are passed by ref and are
    /// declared as fields.
    /// </summary>
    public partial class Common
    {
        private static EventHandler MNBMBKJPCJNIAAGGCBELAGMLDAJMLEILECHH;
        private static EventHandler CMOJKELAPMDCJPBFPIHLPHPBGHMOPKPENLLE;
        private static EventHandler AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF;
        private static OrderChangedEventHandler JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG;
        private static OrderPayChangedEventHandler ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI;
        private static ThreadStart HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH;
        private static ThreadStart EGNAEHDNKFKCPEIINKFACOLAKKDLDJMLHLGH;
        private static ThreadStart OHFPAINHIFLJEAKDOIPGJFCDJKFDMAOJDOLF;
        private static bool KBNMCGAJDHGDPMKPGHKMGMOGJNOEFDJLMHDN;

        private static Exception LGIIHEJAJGAGANLEPAMAKNJHCIGGLOIHFLJL { get { return _lastException; } set { _lastException = value; } }
        private static DateTime JDDBAGCKMKPNINIOBNEBHFKIMKDNAFKEFKPA { get { return _lastTime; } set { _lastTime = value; } }
        private static bool ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB { get { return _browserLoaded; } set { _browserLoaded = value; } }
        private static Gecko.GeckoWebBrowser HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP { get { return _browser; } set { _browser = value; } }
        private static bool FAGAHNMBJJEJKBIBNEKGKFLIGCNGEBKEDNME { get { return _isRunning; } set { _isRunning = value; } }
        private static AutoResetEvent CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN { get { return _workEvent; } set { _workEvent = value; } }
        private static bool AJLEMJBBOKAJDBCIGKMJLFNLIBDJDAHMPAFN { get { return _isWorking; } set { _isWorking = value; } }
        private static AutoResetEvent ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC { get { return _uploadEvent; } set { _uploadEvent = value; } }
        private static AutoResetEvent FJCNCDLEIDONIENENPKFDNIFGPPAONLEDBGA { get { return _downloadEvent; } set { _downloadEvent = value; } }
        private static bool EFMFNCLLKNMBBOKCABAEPAJKDCCOFBPBDNPF { get { return _isStopping; } set { _isStopping = value; } }
        private static bool LICDMBBDLOAOMKNIABAJBEMJNCEGMNPHOEDE { get { return _isOnline; } set { _isOnline = value; } }
        private static object NEBHMCACNOHBLKJANANPPGKKMLGEPOMKDBIC { get { return _syncRoot; } set { _syncRoot = value; } }

        /// <summary>
        /// The obfuscator's runtime set-up, called first in the static constructor; nothing to set up here.
        /// </summary>
        private static void inr()
        {
        }
    }
}
