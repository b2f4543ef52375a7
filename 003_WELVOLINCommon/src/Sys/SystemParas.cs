/*
 * Holds the shop terminal's configuration as one shared set of string settings, loaded by property
 * name from parameter records or from a name/value dictionary. InitData walks every public string
 * property with reflection and copies the matching record's ParaValue into the shared Instance,
 * matching names case-insensitively. Properties with no matching record are reset to an empty
 * string. SetPara overwrites only the properties whose exact names are keys in the dictionary, so
 * it should run after InitData; otherwise InitData blanks any of those settings that have no
 * record. The four CustomerDisplayShowType getters are computed from one stored comma-separated
 * string and are never set by loading.
 */
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WELVOLIN.Common.Sys
{
    /// <summary>
    /// Every setting is kept as a string, whatever its meaning, because both loaders only assign
    /// string-typed properties; callers convert values when they read them.
    /// </summary>
    public class SystemParas
    {
        /// <summary>
        /// The single shared object that both loaders write into, built when the type is first
        /// used. Settings stay null until a loader assigns them.
        /// </summary>
        public static SystemParas Instance { get; } = new SystemParas();


        /// <summary>
        /// 票据打印机类型
        /// </summary>
        public string Print_PrintType { get; set; }
        /// <summary>
        /// 打印机打印0模式-本地打印机名称
        /// </summary>
        public string Print_DriveName { get; set; }
        /// <summary>
        /// 打印机打印2模式-USB打印机名称
        /// </summary>
        public string Print_USBName { get; set; }
        /// <summary>
        /// 打印机打印7模式-串口端口
        /// </summary>
        public string Print_SerialCom { get; set; }
        /// <summary>
        /// 打印机打印7模式-串口波特率
        /// </summary>
        public string Print_SerialBaud { get; set; }
        /// <summary>
        /// 打印机打印8模式-网络IP
        /// </summary>
        public string Print_NetIP { get; set; }
        /// <summary>
        /// 打印机打印8模式-网络端口
        /// </summary>
        public string Print_NetPort { get; set; }

        /// <summary>
        /// 打印纸规格  0  29        1  57.5mm  2 80mm
        /// </summary>
        public string Print_PaperSize { get; set; }

        /// <summary>
        /// 打印时是否勾选打印底栏 是>0 不打印0 选择模式2
        /// </summary>
        public string Print_CheckState { get; set; }
        /// <summary>
        /// Each of these three flags holds one column of the trailing table, as a string.
        /// </summary>
        public string Print_CheckStateA { get; set; }//       =订单条码=    1        0        0
        public string Print_CheckStateB { get; set; }//       =订单信息=    0        1        0
        public string Print_CheckStateC { get; set; }//       =订单底栏=    0        0        1
        /// <summary>
        /// 打印过程中是否需要切纸 0 不切刀 1小切 2全切
        /// </summary>
        public string Print_CuttingType { get; set; }
        /// <summary>
        /// The properties ending in _58 and the matching ones ending in _80 form two parallel sets
        /// with identical stems. Each is filled from its own parameter code, so a new setting for
        /// one paper width needs a twin property with the other suffix.
        /// </summary>
        public string Print_PaperEndNullRows_58 { get; set; }
        public string Print_PrintCount_58 { get; set; }
        public string Print_PrintGoodsCode_58 { get; set; }
        public string Print_PrintOriginalPrice_58 { get; set; }
        public string Print_PrintWXOrderInfo_58 { get; set; }
        public string Print_PrintOrderBarcode_58 { get; set; }
        public string Print_PrintVipAddress_58 { get; set; }
        public string Print_PrintSales_58 { get; set; }
        public string Print_TicketTitle_58 { get; set; }
        public string Print_ShopName_58 { get; set; }
        public string Print_EndString1_58 { get; set; }
        public string Print_EndString2_58 { get; set; }
        public string Print_EndString3_58 { get; set; }
        public string Print_EndString4_58 { get; set; }
        public string Print_EndString5_58 { get; set; }
        public string Print_Item_GoodsName_58 { get; set; }
        public string Print_Item_Num_58 { get; set; }
        public string Print_Item_Price_58 { get; set; }
        public string Print_Item_Sub_58 { get; set; }
        public string Print_Item_PayTips_58 { get; set; }
        public string Print_Item_PayName_58 { get; set; }
        public string Print_Item_PayMoney_58 { get; set; }
        public string Print_Columon_Width_58 { get; set; }
        public string Print_Columon_GoodsNameWidth_58 { get; set; }
        public string Print_Columon_NumWidth_58 { get; set; }
        public string Print_Columon_PriceWidth_58 { get; set; }
        public string Print_Columon_SubWidth_58 { get; set; }
        public string Print_PaperEnd_TipsWidth_58 { get; set; }
        public string Print_PaperEnd_PayTypeWidth_58 { get; set; }
        public string Print_PaperEnd_MoneyWidth_58 { get; set; }
        /// <summary>
        /// Same stems as the _58 set. Because InitData matches by exact name apart from case, a
        /// record coded for _58 never fills an _80 property.
        /// </summary>
        public string Print_PaperEndNullRows_80 { get; set; }
        public string Print_PrintCount_80 { get; set; }
        public string Print_PrintGoodsCode_80 { get; set; }
        public string Print_PrintOriginalPrice_80 { get; set; }
        public string Print_PrintWXOrderInfo_80 { get; set; }
        public string Print_PrintOrderBarcode_80 { get; set; }
        public string Print_PrintVipAddress_80 { get; set; }
        public string Print_PrintSales_80 { get; set; }
        public string Print_TicketTitle_80 { get; set; }
        public string Print_ShopName_80 { get; set; }
        public string Print_EndString1_80 { get; set; }
        public string Print_EndString2_80 { get; set; }
        public string Print_EndString3_80 { get; set; }
        public string Print_EndString4_80 { get; set; }
        public string Print_EndString5_80 { get; set; }
        public string Print_Item_GoodsName_80 { get; set; }
        public string Print_Item_Num_80 { get; set; }
        public string Print_Item_Price_80 { get; set; }
        public string Print_Item_Sub_80 { get; set; }
        public string Print_Item_PayTips_80 { get; set; }
        public string Print_Item_PayName_80 { get; set; }
        public string Print_Item_PayMoney_80 { get; set; }
        public string Print_Columon_Width_80 { get; set; }
        public string Print_Columon_GoodsNameWidth_80 { get; set; }
        public string Print_Columon_NumWidth_80 { get; set; }
        public string Print_Columon_PriceWidth_80 { get; set; }
        public string Print_Columon_SubWidth_80 { get; set; }
        public string Print_PaperEnd_TipsWidth_80 { get; set; }
        public string Print_PaperEnd_PayTypeWidth_80 { get; set; }
        public string Print_PaperEnd_MoneyWidth_80 { get; set; }
        /// <summary>
        /// Cash box settings are plain strings like the rest; nothing in this class parses the
        /// port, baud rate or command.
        /// </summary>
        public string Print_AfterPrintOpenCashBox { get; set; }
        public string Print_CashBoxPort { get; set; }
        public string Print_CashBoxBaudRate { get; set; }
        public string Print_CashBoxCMD { get; set; }
        public string Print_CashBoxProcessFile { get; set; }
        /// <summary>
        /// These settings sit outside the Print_ prefix but load the same way, since InitData and
        /// SetPara look only at the property type and name.
        /// </summary>
        public string POSCanUse { get; set; }
        public string APIUrl { get; set; }
        public string LastUpdateTime { get; set; }

        public string LastUpdateCategoryTime { get; set; }
        public string DBVersion { get; set; }
        public string Owner { get; set; }
        public string BalanceCodeType { get; set; }


        /// <summary>
        /// 客显串口
        /// </summary>
        public string CustomerDisplayCom { get; set; }
        /// <summary>
        /// 客显串口波特率
        /// </summary>
        public string CustomerDisplayBaudRate { get; set; }
        /// <summary>
        /// 客显显示类型--逗号分隔的四个开关
        /// </summary>
        public string CustomerDisplayShowType { get; set; }

        /// <summary>
        /// Reads the first comma-separated field and passes it to ToBool. With "1,0,1,0" this
        /// getter passes "1", and the second getter passes "0".
        /// </summary>
        public bool CustomerDisplayShowType1
        {
            get
            {
                // Split throws a NullReferenceException while CustomerDisplayShowType is still
                // null, before any load or after an empty list left it unset.
                return CustomerDisplayShowType.Split(',')[0].ToBool();
            }
        }
        public bool CustomerDisplayShowType2
        {
            get
            {
                // Needs at least two fields. After InitData finds no record, the value is "",
                // which splits into one empty field, so index 1 throws IndexOutOfRangeException.
                return CustomerDisplayShowType.Split(',')[1].ToBool();
            }
        }
        public bool CustomerDisplayShowType3
        {
            get
            {
                // Needs at least three fields. "1,0" fails here while the first two getters still
                // work.
                return CustomerDisplayShowType.Split(',')[2].ToBool();
            }
        }
        public bool CustomerDisplayShowType4
        {
            get
            {
                // Needs all four fields. Anything after the fourth comma is ignored, so
                // "1,1,1,1,0" gives the same results as "1,1,1,1".
                return CustomerDisplayShowType.Split(',')[3].ToBool();
            }
        }

        /// <summary>
        /// Label printer settings mirror the receipt printer's Print_ connection settings under a
        /// LabelPrint_ prefix and load the same way.
        /// </summary>
        public string LabelPrint_PrintType { get; set; }
        public string LabelPrint_DriveName { get; set; }
        public string LabelPrint_NetIP { get; set; }
        public string LabelPrint_NetPort { get; set; }
        public string LabelPrint_SerialBaud { get; set; }
        public string LabelPrint_SerialCom { get; set; }
        public string LabelPrint_USBName { get; set; }
        public string LabelPrint_CheckState { get; set; }
        public string LabelPrint_DPI { get; set; }


        public string LabelPrint_Direction { get; set; }
        public string LabelPrint_LabelType { get; set; }

        /// <summary>
        /// The _1 and _2 suffixes pair each setting; each member of a pair is a separate parameter
        /// code.
        /// </summary>
        public string LabelPrint_Size_1 { get; set; }
        public string LabelPrint_Size_2 { get; set; }
        public string LabelPrint_JianJu_1 { get; set; }
        public string LabelPrint_JianJu_2 { get; set; }
        /// <summary>
        /// 标签货号内容
        /// </summary>
        public string LabelPrint_Location_Code_1 { get; set; }
        /// <summary>
        /// These Location settings come in _1/_2 pairs, and each has a parallel _Initial property
        /// further down.
        /// </summary>
        public string LabelPrint_Location_Code_2 { get; set; }
        public string LabelPrint_Location_Name_1 { get; set; }
        public string LabelPrint_Location_Name_2 { get; set; }
        public string LabelPrint_Location_Address_1 { get; set; }
        public string LabelPrint_Location_Address_2 { get; set; }
        public string LabelPrint_Location_Unit_1 { get; set; }
        public string LabelPrint_Location_Unit_2 { get; set; }
        public string LabelPrint_Location_Size_1 { get; set; }
        public string LabelPrint_Location_Size_2 { get; set; }
        public string LabelPrint_Location_Level_1 { get; set; }
        public string LabelPrint_Location_Level_2 { get; set; }
        public string LabelPrint_Location_Barcode_1 { get; set; }
        public string LabelPrint_Location_Barcode_2 { get; set; }
        public string LabelPrint_Location_Price_1 { get; set; }
        public string LabelPrint_Location_Price_2 { get; set; }
        public string LabelPrint_Location_People_1 { get; set; }
        public string LabelPrint_Location_People_2 { get; set; }
        /// <summary>
        /// The _Initial properties are ordinary string settings loaded by their own names. Nothing
        /// in this class copies values between them and the properties without the suffix.
        /// </summary>
        public string LabelPrint_JianJu_1_Initial { get; set; }
        public string LabelPrint_JianJu_2_Initial { get; set; }
        /// <summary>
        /// 标签货号内容
        /// </summary>
        public string LabelPrint_Location_Code_1_Initial { get; set; }
        public string LabelPrint_Location_Code_2_Initial { get; set; }
        public string LabelPrint_Location_Name_1_Initial { get; set; }
        public string LabelPrint_Location_Name_2_Initial { get; set; }
        public string LabelPrint_Location_Address_1_Initial { get; set; }
        public string LabelPrint_Location_Address_2_Initial { get; set; }
        public string LabelPrint_Location_Unit_1_Initial { get; set; }
        public string LabelPrint_Location_Unit_2_Initial { get; set; }
        public string LabelPrint_Location_Size_1_Initial { get; set; }
        public string LabelPrint_Location_Size_2_Initial { get; set; }
        public string LabelPrint_Location_Level_1_Initial { get; set; }
        public string LabelPrint_Location_Level_2_Initial { get; set; }
        public string LabelPrint_Location_Barcode_1_Initial { get; set; }
        public string LabelPrint_Location_Barcode_2_Initial { get; set; }
        public string LabelPrint_Location_Price_1_Initial { get; set; }
        public string LabelPrint_Location_Price_2_Initial { get; set; }
        public string LabelPrint_Location_People_1_Initial { get; set; }
        public string LabelPrint_Location_People_2_Initial { get; set; }

        /// <summary>
        /// Like the other _Initial properties, these are filled only from records whose codes carry
        /// the _Initial suffix.
        /// </summary>
        public string LabelPrint_Size_1_Initial { get; set; }
        public string LabelPrint_Size_2_Initial { get; set; }


        /// <summary>
        /// Loads every string setting from parameter records. A null or empty list changes nothing,
        /// so earlier values stay, including null on first use.
        /// </summary>
        public void InitData(List<WELVOLIN_Sys_Parameter> lstEntity)
        {
            // Values are written to Instance, not to the object this method is called on, so
            // calling it on a separately constructed object still updates the shared one.
            if (lstEntity != null && lstEntity.Count > 0)
            {
                // GetProperties also returns the static Instance property and the bool getters;
                // the type check below skips them, because they are not strings and the getters
                // have no setter.
                var propInfos = typeof(SystemParas).GetProperties();
                foreach (var pi in propInfos)
                {
                    // Only string properties are assigned, which keeps SetValue from being called
                    // on the getter-only bool properties.
                    if (pi.PropertyType == typeof(string))
                    {
                        // Lower-casing both sides makes "print_printtype" match Print_PrintType.
                        // If several records share a code, only the first in list order is used. A
                        // record with a null ParaCode throws when it is compared.
                        var filData = lstEntity.FirstOrDefault(p => p.ParaCode.ToLower() == pi.Name.ToLower());
                        // A missing record clears the setting to an empty string, not null. This
                        // makes loading a full replace: settings absent from the list lose their
                        // old values.
                        if (filData != null)
                            pi.SetValue(Instance, filData.ParaValue, null);
                        else
                            pi.SetValue(Instance, string.Empty, null);
                    }
                }
            }
        }
        /// <summary>
        /// Applies selected overrides without clearing anything else. Keys must match property
        /// names exactly, including case, unlike in InitData.
        /// </summary>
        public void SetPara(Dictionary<string, string> lst)
        {
            // A null or empty dictionary leaves every setting as it was.
            if (lst != null && lst.Count > 0)
            {
                // Keys that name no string property are ignored, and so are the computed bool
                // getters. A null value in the dictionary is assigned as null.
                foreach (PropertyInfo pi in typeof(SystemParas).GetProperties())
                    if (pi.PropertyType == typeof(string) && lst.ContainsKey(pi.Name))
                        pi.SetValue(Instance, lst[pi.Name], null);
            }
        }
        /// <summary>
        /// 自动运行
        /// </summary>
        public string Operation_AutoRunSystem { get; set; }
        /// <summary>
        /// The Operation_ settings hold raw strings; time and switch values are interpreted by
        /// whatever reads them.
        /// </summary>
        public string Operation_AutoCheckTime { get; set; }
        public string Operation_AutoClearDataTime { get; set; }
        public string Operation_AutoDownScale { get; set; }
        public string Operation_AutoDownNullGoods { get; set; }
        /// <summary>
        /// 交班操作
        /// </summary>
        public string Operation_ShiftToLogin { get; set; }
        /// <summary>
        /// An explicit get/set body, as on the next property, behaves the same as the one-line form
        /// for reflection-based loading.
        /// </summary>
        public string Operation_UsePrinter { get; set; }
        public string Operation_MergeShopingCarGoods
        {
            get; set;
        }
        public string Operation_PlayOrderAudio { get; set; }
        public string Operation_PrintPayOne { get; set; }
        public string Operation_PayedClose { get; set; }
        public string Operation_PayedCloseTime { get; set; }
        public string Operation_ShiftClearHang { get; set; }

        /// <summary>
        /// 常用找零金额设置
        /// </summary>
        public string Operation_StandbyMoney { get; set; }
        /// <summary>
        /// POS--微信是否自动接单
        /// </summary>
        public string Operation_AutoAcceptWOrder { get; set; }

        /// <summary>
        /// 购物车页面样式
        /// </summary>
        public string Operation_CarType { get; set; }

        /// <summary>
        /// 手工选择商品
        /// </summary>
        public string HandAutoSelect { get; set; }
        /// <summary>
        /// 手工选择商品时间
        /// </summary>
        public string HandAutoSelectTime { get; set; }

        /// <summary>
        /// 支付完成后检查时间
        /// </summary>
        public string CheckPayTime { get; set; }

        /// <summary>
        /// 只打印已完成的订单（扫码支付后的小票）
        /// </summary>
        public string OnlyPrintFinishedOrder { get; set; }

        /// <summary>
        /// Weighing scale serial settings are stored as strings too, so a non-numeric baud rate or
        /// data length loads without error and only fails where a caller parses it.
        /// </summary>
        public string WeightScale_Name { get; set; }
        public string WeightScale_COM { get; set; }
        public string WeightScale_BaudRate { get; set; }
        public string WeightScale_DataLength { get; set; }
        public string WeightScale_StopLength { get; set; }
        public string WeightScale_Parity { get; set; }
        public string WeightScale_Time { get; set; }
        public string WeightScale_Type { get; set; }
        public string WeightScale_AutoGetWeight { get; set; }
    }
}
