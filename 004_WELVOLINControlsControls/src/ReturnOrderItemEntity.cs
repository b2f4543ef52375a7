/*
 * Holds one order line for a return: its identifiers and sort position, quantity and price as
 * text, the amount still returnable, the amount chosen to return, a return flag, and an untyped
 * source object.
 */
using WELVOLIN.Utils;
using System;
 

namespace WELVOLIN.Controls.Controls
{
    [System.Serializable]
    public class ReturnOrderItemEntity
    {
        public int Sort { get; set; }
        public string Code { get; set; }
        public string ItemSort { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Quantity and price are strings while ReturnNum is a decimal, so comparing amounts needs
        /// parsing first.
        /// </summary>
        public string Num { get; set; }
        public string Price { get; set; }
        
        /// <summary>
        /// 可退数量
        /// </summary>
        public string CanReturnNum { get; set; }

        /// <summary>
        /// 退单数量
        /// </summary>
        public decimal ReturnNum { get; set; }

        /// <summary>
        /// Typed as object, so callers must cast it back to its real type.
        /// </summary>
        public object Source { get; set; }
        /// <summary>
        /// 退单标识
        /// </summary>
        public bool ReturnOrder { get; set; }
    }
}
