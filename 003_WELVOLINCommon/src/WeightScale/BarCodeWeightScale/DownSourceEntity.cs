/*
 * Holds one record as eight read-write properties, each backed by a private field. None of them
 * has validation, side effects or dependencies on the others, so callers may set and read them in
 * any order, and the object carries no state beyond these values.
 */
namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    public class DownSourceEntity
    {
        /// <summary>
        /// The numeric fields start at zero, so an unset Flow, ID, Unit, BarcodeType1 or Price
        /// reads as 0 rather than failing.
        /// </summary>
        private int flow = 0;
        private int id = 0;
        /// <summary>
        /// The three string fields have no initializer and stay null until assigned, so readers
        /// must handle null.
        /// </summary>
        private string itemCode;
        private string departmentID;
        private string name1;
        /// <summary>
        /// Single-precision storage keeps a value like 0.1 only approximately, and this class does
        /// no rounding.
        /// </summary>
        private float price = 0f;
        private int unit = 0;
        private int barcodeType1 = 0;

        //
        // Properties
        //      
        public int Flow
        {
            get
            {
                return this.flow;
            }
            // Every setter stores the value as given, so negatives and out-of-range numbers are
            // accepted.
            set
            {
                this.flow = value;
            }
        }
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public string ItemCode
        {
            get
            {
                return this.itemCode;
            }
            set
            {
                this.itemCode = value;
            }
        }
        public string DepartmentID
        {
            get
            {
                return this.departmentID;
            }
            set
            {
                this.departmentID = value;
            }
        }
        public string Name1
        {
            get
            {
                return this.name1;
            }
            set
            {
                this.name1 = value;
            }
        }
        public float Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }
        public int Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }
        public int BarcodeType1
        {
            get
            {
                return this.barcodeType1;
            }
            set
            {
                this.barcodeType1 = value;
            }
        }
    }
}
