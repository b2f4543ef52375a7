/*
 * Handles the weighing-scale part of a peripheral settings control. Picking a scale brand fills
 * the serial-port controls with that brand's default ComWeightScaleSetting and remark. Each
 * setting control's change handler writes one SystemParas key through SavePara, passing a callback
 * that calls Common.InitWeightScale. The write happens only when the new text differs from
 * SystemParas.Instance, and no handler writes while the flag CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL
 * is true. The test button builds a setting from the controls, then opens the scale, waits, reads,
 * closes and disposes it.
 */
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using WELVOLIN.Common.Sys;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCPeripheral : UserControl
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC is disposed only on the disposing path, while
            // base.Dispose runs on both paths.
            if (disposing && (OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null))
            {
                OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 秤名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_Name_SelectedChangedEvent(object sender, EventArgs e)
        {
            // The selected value is read as the name of a ComWeightScaleBrand member; empty text
            // or "-1" skips loading defaults but still reaches the save step below.
            string weighColumn = KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO.SelectedValue;

            if (!string.IsNullOrEmpty(weighColumn) && weighColumn != "-1")
            {
                IComWeightScale weightScale = ComWeightScaleFactory.CreateWeightScale((ComWeightScaleBrand)Enum.Parse(typeof(ComWeightScaleBrand), weighColumn));
                if (weightScale != null)
                {
                    JPMPBOOAHJPBFJMIMELNGPHOGNMMCBDCAGBA.TextValue = weightScale.Setting.BaudRate.ToString();
                    LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN.SelectedValue = weightScale.Setting.DataLength.ToString();
                    // StopLength and Parity are written as their integer text so that the test
                    // handler can cast the same text back to the enum, for example StopBits.One
                    // becomes "1" and Parity.Even becomes "2".
                    KMMBAMIMJGODAAJMBOMEJAHHBDIMEFDDNAIN.SelectedValue = ((int)weightScale.Setting.StopLength).ToString();
                    AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH.SelectedValue = ((int)weightScale.Setting.Parity).ToString();
                    DNEIEKPBLGBDIOLJIAHKILPLBKPLADEDMNFP.Text = weightScale.ScaleRemark;
                }
            }

            // While this flag is true the handler only loads brand defaults into the controls and
            // saves nothing.
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            // The key comes from nameof on the SystemParas property, so it follows any rename of
            // that property.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Name)] = KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO.SelectedValue;
            // Reselecting the brand that is already stored writes nothing and does not pass
            // InitWeightScale to SavePara again.
            if (SystemParas.Instance.WeightScale_Name != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Name)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 测试称重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucBtnExt1_BtnClick(object sender, EventArgs e)
        {
            // The test uses the brand and the current control values, not the stored SystemParas
            // values.
            string power_column = KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO.SelectedValue;
            // Like the name handler this checks for null or empty, so no empty value
            // reaches Enum.Parse, which would throw outside the try block.
            if (string.IsNullOrEmpty(power_column) || power_column == "-1") return;

            IComWeightScale weightScale = ComWeightScaleFactory.CreateWeightScale((ComWeightScaleBrand)Enum.Parse(typeof(ComWeightScaleBrand), power_column));
            // If the factory returns null, the test ends and lblResult keeps its previous text.
            if (weightScale == null) return;

            ComWeightScaleSetting setting = new ComWeightScaleSetting();//从界面获取配置
            setting.Com = CPGIDNFCIKCFMEELJLFODNACIAGKHGCBPNHJ.SelectedValue;//通讯口
            setting.BaudRate = JPMPBOOAHJPBFJMIMELNGPHOGNMMCBDCAGBA.TextValue.ToInt();//波特率
            setting.DataLength = LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN.SelectedValue.ToInt();//数据位
            // The integer text is cast straight to StopBits, so "1" gives StopBits.One and "2"
            // gives StopBits.Two.
            setting.StopLength = (System.IO.Ports.StopBits)KMMBAMIMJGODAAJMBOMEJAHHBDIMEFDDNAIN.SelectedValue.ToInt();//停止位
            setting.Parity = (System.IO.Ports.Parity)AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH.SelectedValue.ToInt();//校验
            // This value is later passed to Thread.Sleep as milliseconds, so 500 blocks the UI
            // thread for half a second during the test.
            setting.SleepTime = ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP.SelectedValue.ToInt();//超时
            weightScale.Setting = setting;

            try
            {
                // 打开串口
                weightScale.OpenMyScale();
                // Wait the timeout for the scale's frames, then GetResult reads them.
                System.Threading.Thread.Sleep(weightScale.Setting.SleepTime);
                WeightResult result = weightScale.GetResult();
                // The format "0.000#####" keeps at least three and at most eight decimals. A
                // non-zero reading of 1.5 shows "读取成功！不是零点1.500".
                lblResult.Text = string.Format("读取成功！{0}{1}", result.IsZero ? "零点" : "不是零点", result.Weight.ToString("0.000#####"));
            }
            catch (Exception exe)
            {
                // Any exception from opening, waiting or reading ends up here, and only its
                // message is shown after the fixed text.
                lblResult.Text = "读取秤重读取失败。请检查配置及设备状态。:" + exe.Message;
            }
            finally
            {
                // Exceptions from closing or disposing are swallowed, so they cannot replace the
                // result or failure text already set above.
                try
                {
                    // Close runs before Dispose on every path out of the try block, including
                    // after a failed read.
                    weightScale.CloseMyScale();
                    weightScale.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 称重类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoWeight_Type1_CheckedChangeEvent(object sender, EventArgs e)
        {
            // The auto-get checkbox is made to match this radio before the flag check, so this
            // copy happens even while saving is suppressed.
            GCALLMKLADNFIDGMNNALFEFOBOJGFANDDKCH.Checked = AIFKJBLDLIIPKAIBOFKJBDCAACCKHIPONHCL.Checked;

            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The type is stored as "1" when the radio is checked and "0" otherwise, matching how
            // the stored value is compared below.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Type)] = AIFKJBLDLIIPKAIBOFKJBDCAACCKHIPONHCL.Checked ? "1" : "0";

            if (SystemParas.Instance.WeightScale_Type != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Type)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_Com_SelectedChangedEvent(object sender, EventArgs e)
        {
            // This handler and the ones after it follow the same pattern: return under the flag,
            // build one key, and save only when the text changed.
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_COM)] = CPGIDNFCIKCFMEELJLFODNACIAGKHGCBPNHJ.SelectedValue;
            if (SystemParas.Instance.WeightScale_COM != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_COM)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 波特
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_BaudRate_TextChangedEvent(object sender, EventArgs e)
        {
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The baud rate is saved as the raw control text, whereas the test handler converts
            // the same text with ToInt.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_BaudRate)] = JPMPBOOAHJPBFJMIMELNGPHOGNMMCBDCAGBA.TextValue;
            if (SystemParas.Instance.WeightScale_BaudRate != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_BaudRate)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 数据位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_DataLength_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The data length is saved as the selected text, the same text the brand handler
            // writes from Setting.DataLength.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_DataLength)] = LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN.SelectedValue;
            if (SystemParas.Instance.WeightScale_DataLength != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_DataLength)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 停止位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_Stop_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The stored text is the integer form of StopBits that the brand handler puts into
            // this control.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_StopLength)] = KMMBAMIMJGODAAJMBOMEJAHHBDIMEFDDNAIN.SelectedValue;
            if (SystemParas.Instance.WeightScale_StopLength != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_StopLength)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 奇偶位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_OE_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The stored text is the integer form of Parity, the same form the test handler casts
            // back.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Parity)] = AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH.SelectedValue;
            if (SystemParas.Instance.WeightScale_Parity != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Parity)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 超时秒数,串口称重专用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comWeight_Time_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // This is the same control value that the test handler uses as its Thread.Sleep wait.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Time)] = ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP.SelectedValue;
            if (SystemParas.Instance.WeightScale_Time != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_Time)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }

        /// <summary>
        /// 是否自动获取称重信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbAutoGetWeight_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (CBFGFIKIEKIHNHDJPMOKOBCAADOHBABIFDKL) return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // This reads the checkbox that the weighing-type handler sets from the type radio, so
            // changing the type can also lead to this key being saved.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_AutoGetWeight)] = (this.GCALLMKLADNFIDGMNNALFEFOBOJGFANDDKCH.Checked ? "1" : "0");
            if (SystemParas.Instance.WeightScale_AutoGetWeight != dic[nameof(WELVOLIN.Common.Sys.SystemParas.WeightScale_AutoGetWeight)])
            {
                SavePara(dic, () => { WELVOLIN.POS.Helpers.Common.InitWeightScale(); });
            }
        }
    }
}
