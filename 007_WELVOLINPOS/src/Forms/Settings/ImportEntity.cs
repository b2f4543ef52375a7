/*
 * Carries one imported goods record as six text fields, each wrapped by a plain read/write
 * property with no checks.
 */
namespace WELVOLIN.POS.Forms.Settings
{
    public class ImportEntity
    {
        /// <summary>
        /// 货品编号
        /// </summary>
        private string _code;

        private string _name;

        private string _price;

        private string _singlePrice;

        private string _unit;

        private string _spec;

        /// <summary>
        /// Property names are lower-case and map one-to-one onto the private fields above.
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Price is kept as text and never parsed here, so empty, null or non-numeric values pass
        /// through unchanged.
        /// </summary>
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
        public string singlePrice
        {
            get { return _singlePrice; }
            set { _singlePrice = value; }
        }
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public string spec
        {
            get { return _spec; }
            set { _spec = value; }
        }
    }
}
