/*
 * Extends the general printer record with label settings: label size, a gap value, a density and a
 * direction flag, all stored without validation and read back exactly as set.
 */
namespace WELVOLIN.Common.Printer
{
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;

    public class LabelPrinterEntity : PrinterEntity
    {
        private int pDensity;
        private bool pDirection;
        private Size pLabelSize;
        private int pLabelStopPalce;

        /// <summary>
        /// Size is a struct, so the getter hands back a copy; changing only Width or Height means
        /// assigning a whole new Size here.
        /// </summary>
        public Size LabelSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pLabelSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pLabelSize = value;
            }
        }

        /// <summary>
        /// Exposes the pLabelStopPalce field under the name GAP; it starts at 0, like Density.
        /// </summary>
        public int GAP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pLabelStopPalce;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pLabelStopPalce = value;
            }
        }

        public int Density
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pDensity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pDensity = value;
            }
        }

        /// <summary>
        /// Kept separately from the inherited fields; starts false.
        /// </summary>
        public bool Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pDirection = value;
            }
        }
    }
}
