using System;
using System.Linq.Expressions;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Builds the "column = 'value'" conditions FrmOrderList.OrderDetail passes to OrderBll.SearchOrder (the
    /// Bll's search takes a raw condition string); quotes in the value are doubled, as in the Bll.
    /// </summary>
    public static class CustomFilter
    {
        public static string Equal<T>(Expression<Func<T, object>> field, object value)
        {
            Expression body = field.Body is UnaryExpression u ? u.Operand : field.Body;
            string name = ((MemberExpression)body).Member.Name;
            return name + "='" + Convert.ToString(value).Replace("'", "''") + "'";
        }
    }
}
