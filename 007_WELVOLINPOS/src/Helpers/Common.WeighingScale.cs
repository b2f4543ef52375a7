/*
 * Builds the label printer and the serial weighing scale from the saved system parameters and
 * reads weights from the scale, either on demand or through a background reading thread.
 * InitWeightScale replaces the shared CurrentWeightScale, which GetWightResult then opens, reads
 * and optionally closes for each call. StartAutoWightResult and StopAutoWightResult share a
 * running flag under a lock object, so at most one automatic reading thread is started per
 * start/stop cycle. Subscribers to WightResultEvent are kept in a delegate field that is updated
 * without locks.
 */
using System;
using System.Collections.Generic;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using System.Drawing;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Controls;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitLabelPrinter()
        {
            // The label printer is set up only when a port type is configured; the value is the
            // name of 003's PrinterComType.
            PrinterComType comType;
            // When the saved text does not parse as a PrinterComType, CurrentLabelPrinter is
            // cleared, so a printer from an earlier call does not stay active.
            if (!Enum.TryParse(SystemParas.Instance.LabelPrint_PrintType, out comType))
            {
                CurrentLabelPrinter = null;
                return;
            }
            LabelPrinterEntity entity = new LabelPrinterEntity();
            entity.PrinterComType = comType;
            entity.IsCheckState = Ext.ToBool(SystemParas.Instance.LabelPrint_CheckState);
            entity.PrinterName = SystemParas.Instance.LabelPrint_DriveName;
            entity.USB = SystemParas.Instance.LabelPrint_USBName;
            entity.PrinterComNo = SystemParas.Instance.LabelPrint_SerialCom;
            entity.PrinterBaud = Ext.ToInt(SystemParas.Instance.LabelPrint_SerialBaud);
            entity.PrinterIP = SystemParas.Instance.LabelPrint_NetIP;
            entity.PrinterWithNetPort = Ext.ToInt(SystemParas.Instance.LabelPrint_NetPort);
            entity.Direction = Ext.ToBool(SystemParas.Instance.LabelPrint_Direction);
            // The label size and gap the label printer page saves (its first size group).
            entity.LabelSize = Ext.ToBool(SystemParas.Instance.LabelPrint_Size_1) ? new Size(50, 30) : new Size(20, 30);
            entity.GAP = Ext.ToInt(SystemParas.Instance.LabelPrint_JianJu_1);
            // The parsed port type is passed both inside the entity and as its own argument.
            CurrentLabelPrinter = LabelPrinterFactory.CreatePrinter(entity, comType);
        }


        #region 初始化称重设备

        /// <summary>
        /// 初始化称重设备
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitWeightScale()
        {
            try
            {
                // Close any previous scale before building a new one so the serial port is not
                // held twice. Errors here are ignored so a faulty old device cannot block setup of
                // the new one.
                if (CurrentWeightScale != null)
                {
                    try
                    {
                        // The old scale is closed before it is disposed.
                        CurrentWeightScale.CloseMyScale();
                        CurrentWeightScale.Dispose();
                    }
                    catch
                    {
                    }
                    // Cleared even if closing failed, so every early return below leaves no scale
                    // set.
                    CurrentWeightScale = null;
                }

                // No scale model or port configured: no scale.
                if (string.IsNullOrEmpty(SystemParas.Instance.WeightScale_Name)
                    || string.IsNullOrEmpty(SystemParas.Instance.WeightScale_COM))
                {
                    return;
                }

                ComWeightScaleSetting setting = new ComWeightScaleSetting();
                setting.Com = SystemParas.Instance.WeightScale_COM;
                setting.BaudRate = Ext.ToInt(SystemParas.Instance.WeightScale_BaudRate);
                setting.DataLength = Ext.ToInt(SystemParas.Instance.WeightScale_DataLength);
                // These casts use the numeric values of the System.IO.Ports enums, e.g. a stored
                // "1" becomes StopBits.One and a stored "0" becomes Parity.None.
                setting.StopLength = (System.IO.Ports.StopBits)Ext.ToInt(SystemParas.Instance.WeightScale_StopLength);
                setting.Parity = (System.IO.Ports.Parity)Ext.ToInt(SystemParas.Instance.WeightScale_Parity);
                setting.SleepTime = Ext.ToInt(SystemParas.Instance.WeightScale_Time);

                // A model name that is not a ComWeightScaleBrand member makes Enum.Parse throw;
                // the catch below logs it and no scale is set.
                IComWeightScale weightScaleInit = ComWeightScaleFactory.CreateWeightScale(
                    (ComWeightScaleBrand)Enum.Parse(typeof(ComWeightScaleBrand), SystemParas.Instance.WeightScale_Name));
                if (weightScaleInit != null)
                {
                    // Setting must be assigned before InitMyScale, which is given the configured
                    // port values.
                    weightScaleInit.Setting = setting;
                    weightScaleInit.InitMyScale();
                    // Published only after InitMyScale returns, so a scale whose initialisation
                    // throws never becomes CurrentWeightScale.
                    CurrentWeightScale = weightScaleInit;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("InitWeightScale", ex);
            }
        }

        /// <summary>
        /// 获取重量
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static WeightResult GetWightResult(bool blnClose = true)
        {
            // With no scale this returns null before the try, so the finally block does not run.
            if (CurrentWeightScale == null)
            {
                return null;
            }

            try
            {
                // Opens lazily, so a scale closed by an earlier call with blnClose true is
                // reopened here.
                if (!CurrentWeightScale.IsOpened)
                {
                    CurrentWeightScale.OpenMyScale();
                }

                return CurrentWeightScale.GetResult();
            }
            catch (Exception ex)
            {
                // Logging is throttled: an error is logged when it is a different exception object
                // from the last one stored, or when 60 seconds or more have passed since the last
                // logged error. Errors that repeat within that window are returned as null without
                // a log entry.
                if (LGIIHEJAJGAGANLEPAMAKNJHCIGGLOIHFLJL != ex
                    || (DateTime.Now - JDDBAGCKMKPNINIOBNEBHFKIMKDNAFKEFKPA).TotalSeconds >= 60d)
                {
                    LGIIHEJAJGAGANLEPAMAKNJHCIGGLOIHFLJL = ex;
                    JDDBAGCKMKPNINIOBNEBHFKIMKDNAFKEFKPA = DateTime.Now;
                    Logger.Error("GetWightResult Error", ex);
                }
                return null;
            }
            finally
            {
                // Runs after both the successful return and the null return, so with the default
                // blnClose the port is released after every read; callers that read in a row can
                // pass false to keep it open.
                if (blnClose)
                {
                    try
                    {
                        CurrentWeightScale.CloseMyScale();
                    }
                    catch (Exception) { }
                }
            }
        }

        public static event EventHandler WightResultEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: read the current list, build a combined one, and store it only if
                // the field still holds the list that was read. Otherwise repeat with the value
                // another thread stored.
                EventHandler WightResult_Handle = AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF;
                EventHandler WightResult_Compare;
                do
                {
                    WightResult_Compare = WightResult_Handle;
                    EventHandler WightResult_NewHandle = (EventHandler)Delegate.Combine(WightResult_Compare, value);
                    WightResult_Handle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF, WightResult_NewHandle, WightResult_Compare);
                } while (WightResult_Handle != WightResult_Compare);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Same compare-and-swap loop as add, using Delegate.Remove so that concurrent
                // subscribe and unsubscribe calls do not lose each other's changes.
                EventHandler WightResult_Handle = AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF;
                EventHandler WightResult_Compare;
                do
                {
                    WightResult_Compare = WightResult_Handle;
                    EventHandler WightResult_DeleHandle = (EventHandler)Delegate.Remove(WightResult_Compare, value);
                    WightResult_Handle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF, WightResult_DeleHandle, WightResult_Compare);
                } while (WightResult_Handle != WightResult_Compare);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StartAutoWightResult()
        {
            lock (NEBHMCACNOHBLKJANANPPGKKMLGEPOMKDBIC)
            {
                // Automatic reading starts only when the setting is exactly "1".
                if (SystemParas.Instance.WeightScale_AutoGetWeight != "1") return;
                // The flag is checked and set inside the lock, so a second call while it is true
                // starts no second thread.
                if (ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB) return; ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB = true;
                if (HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH == null)
                {
                    // The ThreadStart is created once and reused for each new thread.
                    HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH = new ThreadStart(ReadWeightScaleLoop);
                }
                Thread threadReadWighter = new Thread(HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH);
                // As a background thread it does not keep the process alive at exit.
                threadReadWighter.IsBackground = true;
                threadReadWighter.Name = "称重自动读取";
                threadReadWighter.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StopAutoWightResult()
        {
            // Only clears the running flag; it does not wait for the thread. Once the flag is
            // cleared, a later StartAutoWightResult may start a new thread.
            ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB = false;
        }
        #endregion
    }
}
