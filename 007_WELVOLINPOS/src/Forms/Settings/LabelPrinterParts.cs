using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    // The helpers UCLabelPrinter.LabelSettings calls and that exist nowhere in the first commit, with only the
    // members it calls. They join its calls to what 003 and the other settings pages use: the page's
    // settings are SystemParas.LabelPrint_* rows, saved through Helpers.Common.UpdateParameters.

    /// <summary>Turns the label page's values into stored parameters.</summary>
    internal static class SysParaOp
    {
        /// <summary>A switch as it is stored: "1" on, "0" off (what the readers' ToBool takes).</summary>
        public static string ToString_YESNO(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// Saves every setting the given object holds (each string property that is not null) as the
        /// parameter of the same name: DB row and SystemParas.Instance.
        /// </summary>
        public static bool SaveParas(SystemParas paras)
        {
            var lst = new Dictionary<string, string>();
            foreach (PropertyInfo pi in typeof(SystemParas).GetProperties())
            {
                if (pi.PropertyType == typeof(string) && pi.CanRead && pi.GetValue(paras, null) != null)
                    lst[pi.Name] = (string)pi.GetValue(paras, null);
            }
            return WELVOLIN.POS.Helpers.Common.UpdateParameters(lst);
        }
    }

    internal static class RegularHelper
    {
        /// <summary>An IPv4 address, e.g. 192.168.1.100.</summary>
        public const string pattern_ip = @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])$";
    }

    /// <summary>The items a UCComboBox list is filled with (SetModelList).</summary>
    internal class ModelListOp<T>
    {
        public IList<T> DataSource { get; set; }
    }

    /// <summary>A label printer's cut position: one of 003's PrinterCuttingType values (the key is its name).</summary>
    internal class PrinterCuttingPostion
    {
        public static readonly List<PrinterCuttingPostion> COLLECTION = Enum.GetValues(typeof(PrinterCuttingType)).Cast<PrinterCuttingType>()
            .Select(t => new PrinterCuttingPostion { Type = t }).ToList();

        public PrinterCuttingType Type { get; set; }

        public override string ToString()
        {
            return Type.ToString();
        }
    }

    internal static class ModelListOpExt
    {
        /// <summary>Fills the combo with the list's items (value and text: the item's text).</summary>
        public static void SetModelList<T>(this UCComboBox combo, ModelListOp<T> list)
        {
            combo.Source = list.DataSource == null ? null : list.DataSource.Select(i => new KeyValuePair<string, string>(i.ToString(), i.ToString())).ToList();
        }
    }
}
