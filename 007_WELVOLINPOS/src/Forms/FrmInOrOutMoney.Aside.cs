// Aside, out of the build: first-commit lines 21-28, 30-41, 212-246 and 271-278 of FrmInOrOutMoney.cs (the control fields, Print(WELVOLIN_InOrOutMoney), Dispose). FrmInOrOutMoney.Designer.cs declares the same fields and Dispose, and a partial class can't declare a member twice; FrmInOrOutMoney.Printing.cs has a Print of the same signature (the receipt the form prints), and AppConfig.Setting, Basic_AutoBillPrint, DCPublicCache, DCBaseInfo, PrintTitle, PrintContent2 and WELVOLIN_InOrOutMoney's Type, CreateTime and MoneyAdded exist nowhere.
        private IContainer components;
        public Panel panel2;
        private Panel panel1;
        private UCBtnExt btnIn;
        private UCBtnExt btnOut;
        private Panel panel3;
        private UCBtnExt btnCancel;
        private UCTextBoxEx txtRemark;
        private Label label1;
        private UCTextBoxEx txtInput;
        private Panel panel4;
        private DataGridView dataGridView2;
        private UCBtnExt btnPrintList;
        private Panel panel5;
        private UCSplitLine_V ucSplitLine_V1;
        private Panel panel6;
        private UCSplitLine_V ucSplitLine_V2;
        private Panel panel7;
        private UCSplitLine_V ucSplitLine_V3;
        private UCSplitLine_H ucSplitLine_H1;
        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        private void Print(WELVOLIN_InOrOutMoney entity)
        {
            // Receipts print only when the auto-print setting converts to true.
            if (Convert.ToBoolean(AppConfig.Setting.Basic_AutoBillPrint))//自动打印小票判断
            {
                // Printing runs through ThreadRunExt so the dialog stays responsive while the
                // receipt prints.
                this.ThreadRunExt(() =>
                {
                    var Items = "签名：_________  ";

                    #region 打印内容
                    var title = "#";
                    List<string> printContent = new List<string>();

                    printContent.Add("操作类型：" + (entity.Type == 1 ? "存钱" : "取钱"));
                    printContent.Add("操作时间：" + entity.CreateTime);
                    // The operator line looks up the user name from the cache by the current user
                    // ID.
                    printContent.Add("操作员："+ DCPublicCache.GetUserByID(DCBaseInfo.UserID).UseName);
                    printContent.Add("操作金额：" + entity.MoneyAdded);
                    printContent.Add("备注：" + entity.Remark);

                    printContent.Add(Items);
                    #endregion
                    PrintTitle(1, title);
                    PrintContent2(1, printContent);
                }, null, this, true, null, 200);
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
