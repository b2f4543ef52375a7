/*
 * Holds the configuration and runtime state of one printer: a network address and port, a serial
 * port name and baud rate, a USB value, a name and number, its brand, its cutting type and whether
 * it has been initialised. Every property is a plain read-write wrapper over its field with no
 * validation. The constructor turns state checking on and gives the record a fresh PrinterError,
 * so PrinterState is not null on a new instance. The other fields keep their default values until
 * set.
 */
namespace WELVOLIN.Common.Printer
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class PrinterEntity
    {
        /// <summary>
        /// The constructor sets this to true rather than leaving it at the default false.
        /// </summary>
        private bool m_isCheckState;
        private PrinterError _printerState;
        /// <summary>
        /// Starts at the enum's zero value until assigned; the label printer factory takes its
        /// connection type as a separate argument rather than reading this field.
        /// </summary>
        private PrinterComType m_printerComType;
        private string m_printerNO;
        private string m_printerName;
        private string m_usb;
        private string m_printerIP;
        private PrinterCuttingType m_printerCuttingType;
        /// <summary>
        /// Starts at 0; nothing here checks it against rates a serial port accepts.
        /// </summary>
        private int m_printerBaud;
        private string m_printerComNo;
        /// <summary>
        /// Holds the network port as a plain int; it is 0 until assigned and has no range check
        /// against valid port numbers.
        /// </summary>
        private int m_printerWithNetPort;
        private bool m_printerIsInit;
        private PrinterBrand m_printerBrand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrinterEntity()
        {
            this.IsCheckState = true;
            // The object is assigned through the property and then edited through the
            // _printerState field; both refer to the same instance, so the edits land on the new
            // state.
            this.PrinterState = new WELVOLIN.Common.Printer.PrinterError();
            // Setting ErrorCode also replaces ErrorDescription with the PrinterCommon lookup for
            // 0, so the explicit description on the next line must come after it to stay.
            this._printerState.ErrorCode = 0;
            this._printerState.ErrorDescription = "未知";
        }

        public bool IsCheckState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_isCheckState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_isCheckState = value;
            }
        }

        public PrinterComType PrinterComType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerComType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerComType = value;
            }
        }

        public string PrinterNO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerNO;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerNO = value;
            }
        }

        public string PrinterName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerName = value;
            }
        }

        public string USB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_usb;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_usb = value;
            }
        }

        public string PrinterIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerIP;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerIP = value;
            }
        }

        public PrinterCuttingType PrinterCuttingType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerCuttingType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerCuttingType = value;
            }
        }

        public int PrinterBaud
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerBaud;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerBaud = value;
            }
        }

        public string PrinterComNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerComNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerComNo = value;
            }
        }

        public int PrinterWithNetPort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerWithNetPort;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerWithNetPort = value;
            }
        }

        /// <summary>
        /// The setter accepts any PrinterError, including null, and replaces the one made in the
        /// constructor; callers holding the old object no longer see updates.
        /// </summary>
        public PrinterError PrinterState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._printerState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._printerState = value;
            }
        }

        /// <summary>
        /// Starts false, and nothing in this class sets it, so it changes only when a caller
        /// assigns it.
        /// </summary>
        public bool PrinterIsInit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerIsInit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerIsInit = value;
            }
        }

        public PrinterBrand PrinterBrand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_printerBrand;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_printerBrand = value;
            }
        }
    }
}
