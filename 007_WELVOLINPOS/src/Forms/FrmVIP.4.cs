/*
 * Looks up a member by phone or card number and shows the result with masked numbers and grade
 * styling. Enter in txtSerchKey checks the input length and calls GetVIPInfo, which queries
 * VipLogic.GetVIPUserByVIPCode. On a hit, SetVIPInfo fills the labels and copies the data into the
 * m_vip field, and the shared FrmMain.order gets a new order number and is marked VIP. m_vip is
 * created in FrmOnload, so SetVIPInfo relies on the form having loaded. Hotkeys can close the form
 * or hand over to the main form's add-member flow.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Utils.ID;
using System.Drawing;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// 会员查询
    /// </summary>
    public partial class FrmVIP : FrmWithTitle
    {

        #region 字段
        /// <summary>
        /// 客户等级（1普通客户，2黄金，3铂金，4钻石)
        /// </summary>
        private int customerGrade = 0;

        /// <summary>
        /// 会员卡号的隐私指定位
        /// </summary>
        private int PrivacyBit_Card = 0;

        /// <summary>
        /// 手机号码的隐私指定位
        /// </summary>
        private int PrivacyBit_Phone = 0;
        #endregion

        /// <summary>
        /// 记录会员数据    目的：新增异常的时候能显示数据，上次没有第二次打开都会新增
        /// </summary>
        public WELVOLIN_VIPUser m_vip;
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        
        public FrmVIP()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 订单支付页面会员按钮快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysHotKey_HotKeyDown(object sender, HotKeyEventArgs e)
        {
            // Reads the same payment-page hotkey section as FrmPay but acts only on the cancel and
            // add actions; any other action is ignored.
            var hotKey =Common.GetHotKeyAction("收款页面", e.hotKeyString);
            switch (hotKey.ToString())
            {
                case "取消":
                    Dispose();
                    break;
                case "新增":
                    AddNewVIP();
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 点击取消关闭当前查看积分窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FrmOnload()
        {  
            HotKeyDown += SysHotKey_HotKeyDown;
            // btnAdd and txtSerchKey carry the same "仅检索" (search only) marker in Tag.
            btnAdd.Tag = "仅检索";
            txtSerchKey.Tag = btnAdd.Tag;
            // The field must exist before SetVIPInfo runs, since that method writes into it
            // without creating it.
            m_vip = new WELVOLIN_VIPUser();
        }

        #region 检索
        /// <summary>
        /// 会员检索
        /// </summary>
        /// <param name="keyWord">按手机号检索</param>
        private void GetVIPInfo(string keyWord)
        {
            // A null result clears the search box and shows an invalid-member message, leaving the
            // order untouched.
            API_VIPUser m_vip = VipLogic.GetVIPUserByVIPCode(keyWord);
            if (null != m_vip)
            {
                SetVIPInfo(m_vip);

                WELVOLIN_VIPUser vipUser = m_vip;

                // Each successful lookup requests a fresh order number for Common.POSID,
                // overwrites FrmMain.order.OrderID with it and marks the order VIP.
                FrmMain.order.OrderID = posOrderLogic.GetOrderNO(Common.POSID); //新增订单
                FrmMain.order.IsVip = 1;
            }
            else
            {
                txtSerchKey.Text = "";
                labVIPMsg.Text = "无效的会员信息";
            }
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSerchKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyValue == 34)
            {
                //会员卡支付
                //如果会员手机不为空则先查询各个绑定关系下的会员信息
                string tmpString = txtSerchKey.Text.Trim();
                string regPattern = @"\d+";
                Regex reg = new Regex(regPattern);
                // Trimmed input of 11 or 10 characters that matches the \d+ pattern goes to the
                // same lookup; anything else, empty input included, shows an error box.
                if (tmpString != "" && tmpString.Length == 11 && reg.IsMatch(tmpString))
                {
                    GetVIPInfo(tmpString);
                }
                else if (tmpString != "" && tmpString.Length == 10 && reg.IsMatch(tmpString))
                {
                    GetVIPInfo(tmpString);
                }
                else
                {
                    FrmMessageBox m = new FrmMessageBox();
                    m.Show("手机号有误！");
                }
            }
        }
        #endregion

        #region 把会员信息读取到UI
        /// <summary>
        /// 把会员信息读取到UI
        /// </summary>
        private void SetVIPInfo(API_VIPUser vip)
        {
            labVIPMsg.Text = "";
            labName.Text = "姓  名：" + vip.name;
            // PrivacyBit is read as "card|phone", two integers giving how many leading characters
            // stay visible. Both parts must parse and the second must exist, or this throws. When
            // it is blank, the values from the field initialisers or an earlier call are kept.
            if (Common.SystemParas.PrivacyBit.Trim() != "")
            {
                PrivacyBit_Card = int.Parse(Common.SystemParas.PrivacyBit.Split('|')[0]);
                PrivacyBit_Phone = int.Parse(Common.SystemParas.PrivacyBit.Split('|')[1]);
            }

            // Keeps the first PrivacyBit characters and replaces the rest with as many '*'; e.g. a
            // 10-character card with PrivacyBit_Card 3 shows 3 characters and 7 asterisks, and
            // with 0 the whole number is hidden. The kept count must not exceed the value's
            // length, or Substring throws.
            labCardNo.Text = "会员卡号：" + vip.card.Replace(vip.card.Substring(PrivacyBit_Card, vip.card.Length - PrivacyBit_Card), "".PadLeft(vip.card.Length - PrivacyBit_Card, '*'));
            labPhone.Text = "手机号码：" + vip.phone.Replace(vip.phone.Substring(PrivacyBit_Phone, vip.phone.Length - PrivacyBit_Phone), "".PadLeft(vip.phone.Length - PrivacyBit_Phone, '*'));

            labintergal.Text = "积分数  ：" + vip.integral + " 分";
            // The longer names are replaced first because "金卡" is contained in "铂金卡"; in the other
            // order the platinum name would become "铂黄金会员".
            labTypeName.Text = vip.levelName.Replace("铂金卡", "铂金会员").Replace("钻石卡", "钻石会员").Replace("金卡", "黄金会员");
            labName.Tag = vip.id;
            customerGrade = vip.level;
            pbGrade.Visible = true;
            // Levels 1 and 5 both display as ordinary: badge hidden, grey text, customerGrade
            // forced to 1. Levels 2 to 4 get their own badge and colours; any other level leaves
            // pbGrade visible with whatever image it already had.
            switch (vip.level)
            {
                case 1:
                    customerGrade = 1;
                    pbGrade.Visible = false;
                    pbGrade.Image = null;
                    labTypeName.BackColor = Color.FromArgb(255, 255, 255);
                    labTypeName.ForeColor = Color.Gray; ;
                    break;
                case 2:
                    pbGrade.Image = global::WELVOLIN.POS.Properties.Resources.jinka13;
                    labTypeName.BackColor = Color.FromArgb(255, 255, 247, 236);
                    labTypeName.ForeColor = Color.FromArgb(255, 232, 151, 58); ;
                    break;
                case 3:
                    pbGrade.Image = global::WELVOLIN.POS.Properties.Resources.piaojinka13;
                    labTypeName.BackColor = Color.FromArgb(255, 246, 255, 251);
                    labTypeName.ForeColor = Color.FromArgb(255, 35, 185, 129); ;
                    break;
                case 4:
                    pbGrade.Image = global::WELVOLIN.POS.Properties.Resources.zhuanshi13;
                    labTypeName.BackColor = Color.FromArgb(255, 255, 236, 236);
                    labTypeName.ForeColor = Color.FromArgb(255, 236, 64, 57); ;
                    break;
                case 5:
                    customerGrade = 1;
                    pbGrade.Visible = false;
                    pbGrade.Image = null;
                    labTypeName.BackColor = Color.FromArgb(255, 255, 255);
                    labTypeName.ForeColor = Color.Gray; ;
                    break;

            }
            // Copies into the form's m_vip field, not the local of the same name in GetVIPInfo;
            // deposit is stored as text.
            m_vip.name = vip.name;
            m_vip.diqu = vip.diqu;
            m_vip.id = vip.id;
            m_vip.phone = vip.phone;
            m_vip.card = vip.card;
            m_vip.integral = vip.integral;
            m_vip.level = vip.level;
            m_vip.levelName = vip.levelName;
            m_vip.deposit = vip.deposit.ToString();
            m_vip.jiejibie = vip.jiejibie;
        }
        #endregion

        /// <summary>
        /// 点击“新增”
        /// </summary>
        private void AddNewVIP()
        {
            // The form is disposed first, so it is gone before FrmMain.frmMain.btnVipAdd_Click
            // runs.
            this.Dispose();
            FrmMain.frmMain.btnVipAdd_Click(null, null); 
        }
    }
}
