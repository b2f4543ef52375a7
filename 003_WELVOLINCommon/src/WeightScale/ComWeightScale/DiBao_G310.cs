/*
 * Reads weights from a DiBao G310 indicator over the serial link held by ComWeightScaleBase. The
 * default setting is 9600 baud, 8 data bits, no parity and one stop bit. GetResult calls
 * SendDataToScale with an empty string, then parses whatever text the port already holds as the
 * weight.
 */
using WELVOLIN.Utils;
using System.IO.Ports;
using WELVOLIN.Models;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 地磅表头设置类
    /// 
    /// </summary>
    public class DiBao_G310 : ComWeightScaleBase
    {
        /// <summary>
        /// 说明 用于SelectItem 
        /// </summary>
        public override string ScaleRemark
        {
            get
            {
                return "DiBao_G310";
            }
        }

        /// <summary>
        /// 配置地磅表头
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting setting = new ComWeightScaleSetting();
                setting.BaudRate = 9600;
                setting.DataLength = 8;
                setting.Parity = Parity.None;
                setting.StopLength = StopBits.One;
                return setting;
            }
        }

        /// <summary>
        /// 获取表头重量数据
        /// </summary>
        public override WeightResult GetResult()
        {
            // IsSuttle starts false and turns true only when some text was read, so callers can
            // tell an empty read from a real one. Weight keeps its default when nothing arrived.
            m_result = new WeightResult();
            m_result.IsSuttle = false;
            SendDataToScale("");
            string recdata = m_serialPort.ReadExisting();
            if (!string.IsNullOrEmpty(recdata))
            {
                m_result.Weight = Ext.ToDecimal(recdata);
                m_result.IsSuttle = true;
            }

            return m_result;
        }
    }
}
