using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SqlSugar;

namespace WELVOLIN.Dal
{
    /// <summary>
    /// Turns the lambda where-clauses of the Bll (comparisons of columns with values, joined by
    /// &amp;&amp;, || and !) into SQL with parameters.
    /// </summary>
    internal class WhereBuilder
    {
        private readonly ParameterExpression _row;
        private readonly Func<string, string> _quote;
        public readonly List<SugarParameter> Parameters = new List<SugarParameter>();

        private WhereBuilder(ParameterExpression row, Func<string, string> quote) { _row = row; _quote = quote; }

        public static string Build<T>(Expression<Func<T, bool>> where, Func<string, string> quote, out SugarParameter[] pars)
        {
            var builder = new WhereBuilder(where.Parameters[0], quote);
            string sql = builder.Visit(where.Body);
            pars = builder.Parameters.ToArray();
            return sql;
        }

        private string Visit(Expression e)
        {
            if (!UsesRow(e)) return AddParameter(Expression.Lambda(e).Compile().DynamicInvoke());
            switch (e.NodeType)
            {
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                    return Visit(((UnaryExpression)e).Operand);
                case ExpressionType.Not:
                    return "NOT (" + Visit(((UnaryExpression)e).Operand) + ")";
                case ExpressionType.MemberAccess:
                    var m = (MemberExpression)e;
                    if (m.Expression == _row)
                    {
                        string col = _quote(m.Member.Name);
                        return m.Type == typeof(bool) ? col + " = 1" : col;
                    }
                    break;
                case ExpressionType.AndAlso:
                case ExpressionType.OrElse:
                    var b = (BinaryExpression)e;
                    return "(" + Visit(b.Left) + (e.NodeType == ExpressionType.AndAlso ? " AND " : " OR ") + Visit(b.Right) + ")";
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                    var c = (BinaryExpression)e;
                    if (IsNull(c.Right) || IsNull(c.Left))
                    {
                        string side = Visit(IsNull(c.Right) ? c.Left : c.Right);
                        return side + (e.NodeType == ExpressionType.Equal ? " IS NULL" : " IS NOT NULL");
                    }
                    return "(" + Visit(c.Left) + Operator(e.NodeType) + Visit(c.Right) + ")";
            }
            throw new NotSupportedException("where-clause not supported: " + e);
        }

        private static string Operator(ExpressionType t)
        {
            switch (t)
            {
                case ExpressionType.Equal: return " = ";
                case ExpressionType.NotEqual: return " <> ";
                case ExpressionType.LessThan: return " < ";
                case ExpressionType.LessThanOrEqual: return " <= ";
                case ExpressionType.GreaterThan: return " > ";
                default: return " >= ";
            }
        }

        private bool IsNull(Expression e)
        {
            return !UsesRow(e) && Expression.Lambda(e).Compile().DynamicInvoke() == null;
        }

        private string AddParameter(object value)
        {
            string name = "@w" + Parameters.Count;
            Parameters.Add(new SugarParameter(name, EntityMap.ToDb(value)));
            return name;
        }

        private bool UsesRow(Expression e)
        {
            var finder = new RowFinder(_row);
            finder.Visit(e);
            return finder.Found;
        }

        private class RowFinder : ExpressionVisitor
        {
            private readonly ParameterExpression _row;
            public bool Found;
            public RowFinder(ParameterExpression row) { _row = row; }
            protected override Expression VisitParameter(ParameterExpression node)
            {
                if (node == _row) Found = true;
                return node;
            }
        }
    }
}
