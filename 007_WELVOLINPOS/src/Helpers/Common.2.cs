using System;
using System.Collections.Generic;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using WELVOLIN.POS.Common;
using System.Drawing;
using WELVOLIN.Common.Printer;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Common.Log;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitLabelPrinter()
        {

            // Both sections assign the same local, and the created printers are not stored
            // anywhere else in this method.
            ILabelPrinter labelPrinter = null;
            LabelPrinterEntity bigLeftPrinter;

            #region 初始化左边打印机[大]
            // Any nonzero value enables the big left printer. The printer type is picked from the
            // communication type; an unknown value falls back to TlsLabelPrinter.
            if (POSContext.Instance().Setting.BigLeftPrinterUse != 0)
            {
                bigLeftPrinter = new LabelPrinterEntity();
                Point initeSize;

                if (POSContext.Instance().Setting.BigLeftPrinterCom == (int)PrinterComType.DPL)
                {
                    initeSize = ConvPictureSize2TscSize(POSContext.Instance().Setting.BigLeftPictureSize);
                    // The entity is replaced here with one built from the converted size, so the
                    // instance made above is only used by the fallback branch.
                    bigLeftPrinter = new LabelPrinterEntity { TscSize = new Size(initeSize.X, initeSize.Y) };
                    bigLeftPrinter.Cutting = PrinterCuttingType.Cutting;

                    // Only the exact model string "Good" selects DPLLabelPrinter; any other value
                    // uses DPLGprinterLabelPrinter.
                    if (POSContext.Instance().Setting.BigLeftPrinterModel == "Good")
                    {
                        labelPrinter = new DPLLabelPrinter(bigLeftPrinter);
                    }
                    else
                    {
                        labelPrinter = new DPLGprinterLabelPrinter(bigLeftPrinter);
                    }
                }
                else if (POSContext.Instance().Setting.BigLeftPrinterCom == (int)PrinterComType.TCP)
                {
                    // TCP printers convert the size with ConvPixel2TscSize, while DPL and USB use
                    // ConvPictureSize2TscSize.
                    initeSize = ConvPixel2TscSize(POSContext.Instance().Setting.BigLeftPictureSize);
                    bigLeftPrinter = new LabelPrinterEntity { TscSize = new Size(initeSize.X, initeSize.Y) };
                    bigLeftPrinter.Cutting = PrinterCuttingType.Cutting;

                    labelPrinter = new TcpPrinter(bigLeftPrinter);
                    bigLeftPrinter.ScalePrintFilePath = POSContext.Instance().Setting.BigLeftPrintFilePath;
                }
                else if (POSContext.Instance().Setting.BigLeftPrinterCom == (int)PrinterComType.USB)
                {
                    initeSize = ConvPictureSize2TscSize(POSContext.Instance().Setting.BigLeftPictureSize);
                    bigLeftPrinter = new LabelPrinterEntity { TscSize = new Size(initeSize.X, initeSize.Y) };
                    bigLeftPrinter.Cutting = PrinterCuttingType.Cutting;

                    labelPrinter = new USBTSCLabelPrinter(bigLeftPrinter);
                    bigLeftPrinter.ScalePrintFilePath = POSContext.Instance().Setting.BigLeftPrintFilePath;
                }
                else
                {
                    labelPrinter = new TlsLabelPrinter(bigLeftPrinter);
                }
                // Count, picture size and DPI are set after the printer object is created, so the
                // printer must read them from the entity when used, not when constructed.
                bigLeftPrinter.PrinterCount = POSContext.Instance().Setting.BigLeftPrinterCount;

                bigLeftPrinter.PictureSize = POSContext.Instance().Setting.BigLeftPictureSize;
                bigLeftPrinter.PictureDpi = POSContext.Instance().Setting.BigLeftPictureDpi;
            }
            #endregion

            #region 初始化右边打印机[小]

            if (POSContext.Instance().Setting.SmallRightPrinterUse != 0)
            {
                LabelPrinterEntity smallRightPrinter = new LabelPrinterEntity();
                Point initsize;
                if (POSContext.Instance().Setting.SmallRightPrinterCom == (int)PrinterComType.DPL)
                {
                    initsize = ConvPictureSize2TscSize(POSContext.Instance().Setting.SmallRightPictureSize);
                    smallRightPrinter = new LabelPrinterEntity { TscSize = new Size(initsize.X, initsize.Y) };
                    // Unlike the big printer, which always cuts, the small printer's cutting
                    // follows its own setting.
                    if (POSContext.Instance().Setting.SmallRightPrinterCuttingEnabled)
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.Cutting;
                    }
                    else
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.NoCutting;
                    }

                    if (POSContext.Instance().Setting.SmallRightPrinterModel == "Good")
                    {
                        labelPrinter = new DPLLabelPrinter(smallRightPrinter);
                    }
                    else
                    {
                        labelPrinter = new DPLGprinterLabelPrinter(smallRightPrinter);
                    }
                }
                else if (POSContext.Instance().Setting.SmallRightPrinterCom == (int)PrinterComType.TCP)
                {
                    initsize = ConvPixel2TscSize(POSContext.Instance().Setting.SmallRightPictureSize);
                    smallRightPrinter = new LabelPrinterEntity { TscSize = new Size(initsize.X, initsize.Y) };
                    if (POSContext.Instance().Setting.SmallRightPrinterCuttingEnabled)
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.Cutting;
                    }
                    else
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.NoCutting;
                    }
                    labelPrinter = new TcpPrinter(smallRightPrinter);
                    smallRightPrinter.ScalePrintFilePath = POSContext.Instance().Setting.SmallRightPrintFilePath;
                }
                else if (POSContext.Instance().Setting.SmallRightPrinterCom == (int)PrinterComType.USB)
                {
                    initsize = ConvPictureSize2TscSize(POSContext.Instance().Setting.SmallRightPictureSize);
                    smallRightPrinter = new LabelPrinterEntity { TscSize = new Size(initsize.X, initsize.Y) };
                    if (POSContext.Instance().Setting.SmallRightPrinterCuttingEnabled)
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.Cutting;
                    }
                    else
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.NoCutting;
                    }
                    labelPrinter = new USBTSCLabelPrinter(smallRightPrinter);
                    smallRightPrinter.ScalePrintFilePath = POSContext.Instance().Setting.SmallRightPrintFilePath;
                }
                else
                {
                    labelPrinter = new TlsLabelPrinter(smallRightPrinter);
                }
                smallRightPrinter.PrinterCount = POSContext.Instance().Setting.SmallRightPrinterCount;

                smallRightPrinter.PictureSize = POSContext.Instance().Setting.SmallRightPictureSize;
                smallRightPrinter.PictureDpi = POSContext.Instance().Setting.SmallRightPictureDpi;
            }
            #endregion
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
                #region 关闭老的称重接口
                // Close and free any previous scale before building a new one so the serial port
                // is not held twice. Errors here are ignored so a faulty old device cannot block
                // setup of the new one.
                if (Common.WeightScale != null)
                {
                    try
                    {
                        Common.WeightScale.Close();
                        Common.WeightScale.FreeDevice();

                        Common.WeightScale = null;
                    }
                    catch
                    {

                    }
                }
                #endregion

                #region 禁用称重设定
                // A disabled flag, or a missing model or port name, leaves WeightScale null, and
                // GetWightResult then returns null.
                if (Convert.ToInt32(POSContext.Instance().Setting.WeightScaleDisable) == 1
                    || string.IsNullOrEmpty(POSContext.Instance().Setting.WeightScaleModel)
                    || string.IsNullOrEmpty(POSContext.Instance().Setting.WeightScaleComName))
                {
                    Common.WeightScale = null;
                    return;
                }
                #endregion

                #region 初始化称重接口实例
                ComWeightScaleSetting setting = new ComWeightScaleSetting();
                setting.WeightScaleComName = POSContext.Instance().Setting.WeightScaleComName;
                setting.WeightScaleComBaud = Convert.ToInt32(POSContext.Instance().Setting.WeightScaleComBaud);
                setting.WeightScaleComDataBits = Convert.ToInt32(POSContext.Instance().Setting.WeightScaleComDataBits);
                // Stop bits and parity are stored as integers and cast straight to the
                // System.IO.Ports enums, so the stored numbers must match those enum values.
                setting.WeightScaleComStopflag = (System.IO.Ports.StopBits)Convert.ToInt32(POSContext.Instance().Setting.WeightScaleComStopflag);
                setting.WeightScaleComParity = (System.IO.Ports.Parity)Convert.ToInt32(POSContext.Instance().Setting.WeightScaleComParity);
                setting.ReadTimeOut = Convert.ToInt32(POSContext.Instance().Setting.WeightScaleReadTimeOut);
                ComWeightScaleSetting weightScaleSetting = setting;

                // Enum.Parse throws if the model name is not a ComWeightScaleBrand member; the
                // outer catch logs it and the scale stays null, because the old one was already
                // cleared.
                IComWeightScale weightScaleInit = (IComWeightScale)ComWeightScaleFactory.CreateWeightScale(
                    (ComWeightScaleBrand)Enum.Parse(typeof(ComWeightScaleBrand), POSContext.Instance().Setting.WeightScaleModel));
                
                if (weightScaleInit != null)
                {
                    // Assigned before Open, so if Open throws, WeightScale still refers to the
                    // unopened device and later reads will try to open it again.
                    Common.WeightScale = weightScaleInit;
                    Common.WeightScale.Open(weightScaleSetting);
                    // An RTU485 scale is opened once to take the settings and then closed at once;
                    // GetWightResult reopens it when reading.
                    if (weightScaleInit is ComWeightScale.RTU485WeightScale)
                    {
                        ((ComWeightScale.RTU485WeightScale)weightScaleInit).Close();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 获取重量
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static WeightResult GetWightResult(bool blnClose = true)
        {
            // A null scale means weighing is disabled or setup failed; callers get null, the same
            // result as a failed read.
            if (Common.WeightScale == null)
            {
                return null;
            }

            try
            {
                // The scale may have been closed by an earlier call or after opening in
                // InitWeightScale, so it is reopened on demand here.
                if (!Common.WeightScale.IsOpened)
                {
                    Common.WeightScale.Open();
                }

                return (WeightResult)Common.WeightScale.ReadData();
            }
            catch (Exception ex)
            {
                // Log when the failure is a different exception object, or when at least 60
                // seconds have passed since the last logged one. A scale that keeps throwing the
                // same exception is therefore logged at most once a minute, while a new exception
                // is logged at once.
                if (LGIIHEJAJGAGANLEPAMAKNJHCIGGLOIHFLJL != ex
                    || (CommonHelper.GetCurrentDateTime() - JDDBAGCKMKPNINIOBNEBHFKIMKDNAFKEFKPA).TotalSeconds >= 60d)
                {
                    // Record the exception and the time together so the next failure is measured
                    // against this logged one, not against the latest failure.
                    LGIIHEJAJGAGANLEPAMAKNJHCIGGLOIHFLJL = ex;
                    JDDBAGCKMKPNINIOBNEBHFKIMKDNAFKEFKPA = CommonHelper.GetCurrentDateTime();
                    Logger.Error("GetWightResult Error", ex);
                }
                return null;
            }
            finally
            {
                // With the default blnClose of true the port is closed after every read, including
                // on failure, so each call reopens it above. Pass false only when the caller reads
                // repeatedly and closes the scale itself.
                if (blnClose)
                {
                    try
                    {
                        Common.WeightScale.Close();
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
                // Lock-free add: build the combined delegate from a snapshot and publish it only
                // if the field still holds that snapshot; otherwise retry with the value another
                // thread stored.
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
                // Same compare-and-retry loop as add, so a concurrent add or remove is never lost.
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
                // Automatic reading starts only when the setting is exactly the string "1".
                if (POSContext.Instance().Setting.IsOpenRegularCount != "1") return;
                // The flag keeps a second call from starting another reader thread while one is
                // marked running; it is set inside the lock so two callers cannot both pass the
                // check.
                if (ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB) return; ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB = true;
                if (HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH == null)
                {
                    HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH = new ThreadStart(ReadWightThread);
                }
                Thread threadReadWighter = new Thread(HJJAOKJOPDPHJODILLNKNBICPDGEKEIOOPGH);
                // A background thread does not keep the process alive on exit.
                threadReadWighter.IsBackground = true;
                threadReadWighter.Name = "称重自动读取";
                threadReadWighter.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StopAutoWightResult()
        {
            // This only clears the flag and does not wait for the thread, so the reader may still
            // be running for a moment after this returns.
            ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB = false;
        }
        #endregion
    }
}
