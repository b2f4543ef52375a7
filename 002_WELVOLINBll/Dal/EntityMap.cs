using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SqlSugar;

namespace WELVOLIN.Dal
{
    /// <summary>A model's table and columns, read from its SugarTable/SugarColumn attributes.</summary>
    internal class EntityMap
    {
        internal class Column
        {
            public string Name;
            public PropertyInfo Property;
            public bool IsPrimaryKey;
            public bool IsIdentity;
        }

        public string TableName;
        public List<Column> Columns = new List<Column>();
        public List<Column> Keys { get { return Columns.Where(c => c.IsPrimaryKey).ToList(); } }

        private static readonly Dictionary<Type, EntityMap> s_maps = new Dictionary<Type, EntityMap>();

        public static EntityMap Get(Type type)
        {
            lock (s_maps)
            {
                EntityMap map;
                if (s_maps.TryGetValue(type, out map)) return map;
                map = new EntityMap();
                var table = type.GetCustomAttribute<SugarTable>(true);
                map.TableName = table != null ? table.TableName : type.Name;
                foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    var col = p.GetCustomAttribute<SugarColumn>(true);
                    if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || (col != null && col.IsIgnore) || !IsSimple(p.PropertyType)) continue;
                    map.Columns.Add(new Column { Name = p.Name, Property = p, IsPrimaryKey = col != null && col.IsPrimaryKey, IsIdentity = col != null && col.IsIdentity });
                }
                s_maps[type] = map;
                return map;
            }
        }

        private static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid);
        }

        /// <summary>A database value converted to the property's type.</summary>
        public static object ToProperty(object value, Type type)
        {
            var u = Nullable.GetUnderlyingType(type);
            if (value == null || value is DBNull)
                return type.IsValueType && u == null ? Activator.CreateInstance(type) : null;
            u = u ?? type;
            if (u.IsInstanceOfType(value)) return value;
            if (u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (u == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (u == typeof(Guid)) return new Guid(value.ToString());
            if (value is string s && s.Trim().Length == 0) return type.IsValueType && type == u ? Activator.CreateInstance(type) : null;
            return Convert.ChangeType(value, u, CultureInfo.InvariantCulture);
        }

        /// <summary>A property value as a command parameter value.</summary>
        public static object ToDb(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Enum) return Convert.ToInt64(value);
            return value;
        }
    }
}
