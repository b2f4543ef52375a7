/*
 * Static helpers for the weight-scale download form. Each one takes its operands as object, casts
 * them to a concrete control, model or result type, and performs a single read, write or call.
 * Callers must pass the right runtime type: a mismatched argument throws InvalidCastException, and
 * a null receiver throws NullReferenceException at the member access, while a null string, image
 * or font argument is passed straight through. The groups cover walking a sequence by hand,
 * filling a category TreeView, copying goods and scale values into a DownSourceEntity, handling
 * grid formatting and binding conversions, and applying layout and style settings to the tree and
 * grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : WELVOLIN.Controls.Forms.FrmTemp1
    {
        /// <summary>
        /// Strict comparison, so equal times give false; a timestamp identical to b is not counted
        /// as earlier.
        /// </summary>
        internal static bool IsEarlier(DateTime a, DateTime b)
        {
            return a < b;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        /// <summary>
        /// Casts the argument to DataGridViewRow first, so passing a cell or the bound item itself
        /// throws InvalidCastException.
        /// </summary>
        internal static object GetDataBoundItem(object row)
        {
            return ((DataGridViewRow)row).DataBoundItem;
        }

        /// <summary>
        /// Starts a manual walk over a sequence: call MoveNext until it returns false, read
        /// GetCurrent only after a true result, then pass the enumerator to DisposeObject.
        /// </summary>
        internal static object GetEnumeratorOf(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        /// <summary>
        /// Reading Current before the first successful MoveNext, or after MoveNext returned false,
        /// is not defined by IEnumerator.
        /// </summary>
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The plain IEnumerator interface does not include IDisposable, so the object must
        /// implement IDisposable itself or the cast throws.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Only valid for a result whose payload is exactly List&lt;WELVOLIN_Goods_Category&gt;;
        /// any other generic argument throws InvalidCastException.
        /// </summary>
        internal static ResultCode GetCategoryResultCode(object result)
        {
            return ((ExcuteResultMsg<List<WELVOLIN_Goods_Category>>)result).Code;
        }

        /// <summary>
        /// Suppresses repainting of the tree while nodes are added; it needs a matching
        /// EndTreeUpdate call or the tree is left without redraws.
        /// </summary>
        internal static void BeginTreeUpdate(object tree)
        {
            ((TreeView)tree).BeginUpdate();
        }

        /// <summary>
        /// The id is returned boxed as object so it can be stored directly through SetNodeTag.
        /// </summary>
        internal static object GetCategoryId(object category)
        {
            return ((WELVOLIN_Goods_Category)category).CategoryID;
        }

        internal static object GetCategoryName(object category)
        {
            return ((WELVOLIN_Goods_Category)category).CategoryName;
        }

        internal static object GetTreeNodes(object tree)
        {
            return ((TreeView)tree).Nodes;
        }

        /// <summary>
        /// string.Concat treats a null operand as empty, so "Fruit" and null give "Fruit" rather
        /// than throwing.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetNodeText(object node, object text)
        {
            ((TreeNode)node).Text = (string)text;
        }

        internal static void SetNodeTag(object node, object tag)
        {
            ((TreeNode)node).Tag = tag;
        }

        /// <summary>
        /// Returns the zero-based position of the added node, for example 3 when three nodes
        /// already exist and the tree is not sorted.
        /// </summary>
        internal static int AddNode(object nodes, object node)
        {
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }

        internal static void EndTreeUpdate(object tree)
        {
            ((TreeView)tree).EndUpdate();
        }

        internal static int GetNodeCount(object nodes)
        {
            return ((TreeNodeCollection)nodes).Count;
        }

        /// <summary>
        /// Valid indexes run from 0 to GetNodeCount minus one; anything outside that range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetNodeAt(object nodes, int index)
        {
            return ((TreeNodeCollection)nodes)[index];
        }

        /// <summary>
        /// Changing the selection raises the tree's select events, so any handler attached through
        /// AddAfterSelect runs from inside this call.
        /// </summary>
        internal static void SetSelectedNode(object tree, object node)
        {
            ((TreeView)tree).SelectedNode = (TreeNode)node;
        }

        /// <summary>
        /// Uses the same cast as GetCategoryResultCode and reads the error text from the same
        /// category-list result.
        /// </summary>
        internal static object GetCategoryErrorMsg(object result)
        {
            return ((ExcuteResultMsg<List<WELVOLIN_Goods_Category>>)result).ErrorMsg;
        }

        /// <summary>
        /// Shows the error tip owned by the given form and returns the tip's result boxed as
        /// object.
        /// </summary>
        internal static object ShowError(object form, object message)
        {
            return FrmTips.ShowTipsError((Form)form, (string)message);
        }

        internal static object GetWeightScaleId(object scale)
        {
            return ((WELVOLIN_WeightScale)scale).ID;
        }

        internal static object GetGoodsId(object goods)
        {
            return ((WELVOLIN_Goods)goods).ID;
        }

        internal static int GetGoodsCount(object goodsMap)
        {
            return ((Dictionary<string, WELVOLIN_Goods>)goodsMap).Count;
        }

        /// <summary>
        /// Turns a typeof handle into a Type, for example the enum type that ParseEnum needs.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object GetWeightScaleBrand(object scale)
        {
            return ((WELVOLIN_WeightScale)scale).WeightScaleBrand;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and accepts a member name or a numeric string, so "2"
        /// yields the value 2 even when no member has that value. An unknown name throws
        /// ArgumentException and null throws ArgumentNullException.
        /// </summary>
        internal static object ParseEnum(Type enumType, object value)
        {
            return Enum.Parse(enumType, (string)value);
        }

        /// <summary>
        /// The concrete scale implementation is chosen by BarCodeWeightScaleFactory from the brand
        /// value.
        /// </summary>
        internal static object CreateWeightScale(WELVOLIN.Common.WeightScale.BarCodeWeightScaleBrand brand)
        {
            return BarCodeWeightScaleFactory.CreateWeightScale(brand);
        }

        /// <summary>
        /// Returns the shared SystemParas.Instance, so values read from it are global settings
        /// rather than per-form state.
        /// </summary>
        internal static object GetSystemParas()
        {
            return SystemParas.Instance;
        }

        internal static object GetBalanceCodeType(object paras)
        {
            return ((SystemParas)paras).BalanceCodeType;
        }

        /// <summary>
        /// Ordinal, case-sensitive match; an empty value gives true and a null value throws
        /// ArgumentNullException.
        /// </summary>
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static object GetGoodsCode(object goods)
        {
            return ((WELVOLIN_Goods)goods).Code;
        }

        /// <summary>
        /// This and the following setters fill a DownSourceEntity field by field. The goods name
        /// goes into Name1 and the barcode type into BarcodeType1.
        /// </summary>
        internal static void SetSourceId(object source, int id)
        {
            ((DownSourceEntity)source).ID = id;
        }

        internal static void SetSourceItemCode(object source, object itemCode)
        {
            ((DownSourceEntity)source).ItemCode = (string)itemCode;
        }

        internal static object GetWeightScaleDepartmentId(object scale)
        {
            return ((WELVOLIN_WeightScale)scale).DepartmentID;
        }

        internal static void SetSourceDepartmentId(object source, object departmentId)
        {
            ((DownSourceEntity)source).DepartmentID = (string)departmentId;
        }

        internal static object GetGoodsName(object goods)
        {
            return ((WELVOLIN_Goods)goods).Name;
        }

        internal static void SetSourceName(object source, object name)
        {
            ((DownSourceEntity)source).Name1 = (string)name;
        }

        /// <summary>
        /// Narrows decimal to float, which keeps only about seven significant digits; 12.345678901m
        /// becomes roughly 12.34568f before it reaches SetSourcePrice.
        /// </summary>
        internal static float ToSingle(decimal value)
        {
            return (float)value;
        }

        internal static void SetSourcePrice(object source, float price)
        {
            ((DownSourceEntity)source).Price = price;
        }

        internal static void SetSourceUnit(object source, int unit)
        {
            ((DownSourceEntity)source).Unit = unit;
        }

        internal static void SetSourceBarcodeType(object source, int barcodeType)
        {
            ((DownSourceEntity)source).BarcodeType1 = barcodeType;
        }

        internal static void SetSourceFlow(object source, int flow)
        {
            ((DownSourceEntity)source).Flow = flow;
        }

        /// <summary>
        /// Conversion is delegated to Ext.ToDecimal, so how null or unparsable input is handled is
        /// decided there.
        /// </summary>
        internal static decimal ToDecimalValue(object value)
        {
            return Ext.ToDecimal(value);
        }

        internal static object ShowInfo(object form, object message)
        {
            return FrmTips.ShowTipsInfo((Form)form, (string)message);
        }

        /// <summary>
        /// Together with GetFormattingRowIndex, identifies the cell being formatted so a handler
        /// can choose a column-specific display value.
        /// </summary>
        internal static int GetFormattingColumnIndex(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).ColumnIndex;
        }

        internal static int GetFormattingRowIndex(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).RowIndex;
        }

        /// <summary>
        /// Replacing Value in a binding Format or Parse event changes what is shown or written
        /// back, after GetConvertValue has read the original.
        /// </summary>
        internal static void SetConvertValue(object args, object value)
        {
            ((ConvertEventArgs)args).Value = value;
        }

        internal static object GetDownloadLastModifyTime(object download)
        {
            return ((WELVOLIN_WeightScaleDownload)download).GoodsLastModifyTime;
        }

        internal static decimal GetDownloadScalePrice(object download)
        {
            return ((WELVOLIN_WeightScaleDownload)download).ScalePrice;
        }

        internal static object GetConvertValue(object args)
        {
            return ((ConvertEventArgs)args).Value;
        }

        /// <summary>
        /// EditedFormattedValue reflects text still being typed in an active editor, unlike the
        /// cell's committed Value.
        /// </summary>
        internal static object GetEditedFormattedValue(object cell)
        {
            return ((DataGridViewCell)cell).EditedFormattedValue;
        }

        /// <summary>
        /// Decimal comparison is numeric, so 1.0m and 1.00m count as equal and give false.
        /// </summary>
        internal static bool IsDifferent(decimal a, decimal b)
        {
            return a != b;
        }

        /// <summary>
        /// The filter must be description and pattern pairs joined by '|', for example
        /// "Text|*.txt"; a malformed string throws ArgumentException.
        /// </summary>
        internal static void SetFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Local time, not UTC; comparisons with IsEarlier therefore assume the other value is also
        /// local.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static void SetFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        /// <summary>
        /// SuspendLayout defers layout until ResumeLayout is called on the same control;
        /// SuspendChildLayout does the same for child containers.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Defers a component's initialization work until a matching EndInit call.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding the control to the collection makes the collection's owner its parent.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// A dock style other than None makes layout override the Location and Size set by
        /// SetLocation and SetSize.
        /// </summary>
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetTreeBorderStyle(object tree, BorderStyle borderStyle)
        {
            ((TreeView)tree).BorderStyle = borderStyle;
        }

        internal static void SetDrawMode(object tree, TreeViewDrawMode drawMode)
        {
            ((TreeView)tree).DrawMode = drawMode;
        }

        internal static void SetFullRowSelect(object tree, bool value)
        {
            ((TreeView)tree).FullRowSelect = value;
        }

        internal static void SetHideSelection(object tree, bool value)
        {
            ((TreeView)tree).HideSelection = value;
        }

        /// <summary>
        /// This and the other TreeViewEx setters cast to TreeViewEx, so a plain TreeView passed
        /// here throws InvalidCastException.
        /// </summary>
        internal static void SetShowByCustomModel(object tree, bool value)
        {
            ((TreeViewEx)tree).IsShowByCustomModel = value;
        }

        internal static void SetShowTip(object tree, bool value)
        {
            ((TreeViewEx)tree).IsShowTip = value;
        }

        internal static void SetItemHeight(object tree, int height)
        {
            ((TreeView)tree).ItemHeight = height;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null for a missing name, and the image setters below
        /// accept that null without failing.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetNodeBackgroundColor(object tree, Color color)
        {
            ((TreeViewEx)tree).NodeBackgroundColor = color;
        }

        /// <summary>
        /// The down and up pictures are set separately through SetNodeDownPic and SetNodeUpPic.
        /// </summary>
        internal static void SetNodeDownPic(object tree, object image)
        {
            ((TreeViewEx)tree).NodeDownPic = (Image)image;
        }

        internal static void SetNodeForeColor(object tree, Color color)
        {
            ((TreeViewEx)tree).NodeForeColor = color;
        }

        internal static void SetNodeHeight(object tree, int height)
        {
            ((TreeViewEx)tree).NodeHeight = height;
        }

        internal static void SetNodeShowSplitLine(object tree, bool value)
        {
            ((TreeViewEx)tree).NodeIsShowSplitLine = value;
        }

        internal static void SetNodeSelectedColor(object tree, Color color)
        {
            ((TreeViewEx)tree).NodeSelectedColor = color;
        }

        internal static void SetNodeSelectedForeColor(object tree, Color color)
        {
            ((TreeViewEx)tree).NodeSelectedForeColor = color;
        }

        internal static void SetNodeSplitLineColor(object tree, Color color)
        {
            ((TreeViewEx)tree).NodeSplitLineColor = color;
        }

        internal static void SetNodeUpPic(object tree, object image)
        {
            ((TreeViewEx)tree).NodeUpPic = (Image)image;
        }

        /// <summary>
        /// Whether parent nodes can be selected is a TreeViewEx setting, separate from
        /// FullRowSelect and HideSelection.
        /// </summary>
        internal static void SetParentNodeCanSelect(object tree, bool value)
        {
            ((TreeViewEx)tree).ParentNodeCanSelect = value;
        }

        internal static void SetShowLines(object tree, bool value)
        {
            ((TreeView)tree).ShowLines = value;
        }

        internal static void SetShowPlusMinus(object tree, bool value)
        {
            ((TreeView)tree).ShowPlusMinus = value;
        }

        internal static void SetShowRootLines(object tree, bool value)
        {
            ((TreeView)tree).ShowRootLines = value;
        }

        internal static void SetTipFont(object tree, object font)
        {
            ((TreeViewEx)tree).TipFont = (Font)font;
        }

        internal static void SetTipImage(object tree, object image)
        {
            ((TreeViewEx)tree).TipImage = (Image)image;
        }

        /// <summary>
        /// Uses +=, so calling this twice with handlers attaches both and each runs on every
        /// selection change.
        /// </summary>
        internal static void AddAfterSelect(object tree, object handler)
        {
            ((TreeView)tree).AfterSelect += (TreeViewEventHandler)handler;
        }

        internal static void SetAllowAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetAllowDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetAllowResizeColumns(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeColumns = value;
        }

        internal static void SetAllowResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static void SetGridBackgroundColor(object grid, Color color)
        {
            ((DataGridView)grid).BackgroundColor = color;
        }

        internal static void SetGridBorderStyle(object grid, BorderStyle borderStyle)
        {
            ((DataGridView)grid).BorderStyle = borderStyle;
        }

        /// <summary>
        /// Sets the grid lines between cells, while SetColumnHeadersBorderStyle handles the header
        /// row separately.
        /// </summary>
        internal static void SetCellBorderStyle(object grid, DataGridViewCellBorderStyle borderStyle)
        {
            ((DataGridView)grid).CellBorderStyle = borderStyle;
        }

        internal static void SetColumnHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle borderStyle)
        {
            ((DataGridView)grid).ColumnHeadersBorderStyle = borderStyle;
        }

        /// <summary>
        /// The cell-style setters modify a DataGridViewCellStyle object that is later handed to the
        /// grid through SetColumnHeadersStyle.
        /// </summary>
        internal static void SetAlignment(object style, DataGridViewContentAlignment alignment)
        {
            ((DataGridViewCellStyle)style).Alignment = alignment;
        }

        internal static void SetCellFont(object style, object font)
        {
            ((DataGridViewCellStyle)style).Font = (Font)font;
        }

        internal static void SetCellForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static Color GetHighlight()
        {
            return SystemColors.Highlight;
        }

        internal static Color GetHighlightText()
        {
            return SystemColors.HighlightText;
        }

        /// <summary>
        /// Pairs with GetHighlightText so selected header or cell text uses the system highlight
        /// text color.
        /// </summary>
        internal static void SetSelectionForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        internal static void SetWrapMode(object style, DataGridViewTriState wrapMode)
        {
            ((DataGridViewCellStyle)style).WrapMode = wrapMode;
        }

        internal static void SetColumnHeadersStyle(object grid, object style)
        {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetColumnHeadersHeight(object grid, int height)
        {
            ((DataGridView)grid).ColumnHeadersHeight = height;
        }

        /// <summary>
        /// AddRange appends the columns in array order; a column that already belongs to a grid
        /// throws InvalidOperationException.
        /// </summary>
        internal static void AddColumns(object columns, object newColumns)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])newColumns);
        }

        /// <summary>
        /// Must be false for the colors in ColumnHeadersDefaultCellStyle to show while visual
        /// styles are enabled.
        /// </summary>
        internal static void SetEnableHeadersVisualStyles(object grid, bool value)
        {
            ((DataGridView)grid).EnableHeadersVisualStyles = value;
        }

        /// <summary>
        /// Color of the lines drawn between cells, as set by SetCellBorderStyle.
        /// </summary>
        internal static void SetGridColor(object grid, Color color)
        {
            ((DataGridView)grid).GridColor = color;
        }
    }
}
