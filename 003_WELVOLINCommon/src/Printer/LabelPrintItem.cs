/*
 * Holds the placement of one item on a label: a font type, an X and Y position and a boolean print
 * direction. Each value sits in a private field behind a plain read-write property with no checks.
 */
namespace WELVOLIN.Common.Printer
{
    using System.Runtime.CompilerServices;

    public class LabelPrintItem
    {
        /// <summary>
        /// The constructor sets this to InstructFontType.Normal. The other fields keep their
        /// defaults, so a new item sits at 0,0 with Direction false.
        /// </summary>
        private InstructFontType iFontType;
        private bool iPrintDirection;
        private int iXPosition;
        private int iYPosition;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelPrintItem()
        {
            this.iFontType = InstructFontType.Normal;
        }

        public InstructFontType FontType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.iFontType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.iFontType = value;
            }
        }

        /// <summary>
        /// Stored as given with no range check, so negative or off-label values pass through
        /// unchanged.
        /// </summary>
        public int X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.iXPosition;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.iXPosition = value;
            }
        }

        public int Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.iYPosition;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.iYPosition = value;
            }
        }

        public bool Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.iPrintDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.iPrintDirection = value;
            }
        }
    }
}
