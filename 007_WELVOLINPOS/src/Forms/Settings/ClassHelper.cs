using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// Enum member names and their [Description] texts, the brand lists of the scale settings
    /// (FrmWeightEdit, UCPeripheral.DeviceOptions): Key = member name (what Enum.Parse reads back), Value = text.
    /// </summary>
    public static class ClassHelper
    {
        public static List<KeyValuePair<string, string>> GetDescription<T>() where T : struct
        {
            var lst = new List<KeyValuePair<string, string>>();
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(f, typeof(DescriptionAttribute));
                lst.Add(new KeyValuePair<string, string>(f.Name, attr == null ? f.Name : attr.Description));
            }
            return lst;
        }
    }
}
