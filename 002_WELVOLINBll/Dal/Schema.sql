-- Tables of the program's SQLite database (from the models' SugarTable/SugarColumn attributes).
-- CommonHelper.InitDB runs this on a new database file.

CREATE TABLE WELVOLIN_Goods (
    ID TEXT NOT NULL PRIMARY KEY,
    Category_Id TEXT,
    Name TEXT,
    Code TEXT,
    -- the names the main screen's given SQL uses for Category_Id and Code
    categoryCode TEXT GENERATED ALWAYS AS (Category_Id) VIRTUAL,
    goods_code TEXT GENERATED ALWAYS AS (Code) VIRTUAL,
    Measurement_unit TEXT,
    Price_unit DECIMAL,
    Measurement_unit_Old TEXT,
    Price_unit_Old DECIMAL,
    Pics TEXT,
    LocationPics TEXT,
    Description TEXT,
    Specs TEXT,
    Stock DECIMAL,
    Is_promotion INTEGER,
    Promotion_price DECIMAL,
    Promotion_price_Old DECIMAL,
    Promotion_endtime TEXT,
    NameCode TEXT,
    DownImg INTEGER,
    LastModifyTime TEXT,
    IsDelete INTEGER
);

CREATE TABLE WELVOLIN_Goods_Category (
    CategoryID TEXT NOT NULL PRIMARY KEY,
    CategoryPID TEXT,
    CategoryName TEXT,
    IsEnable INTEGER,
    IsDelete INTEGER,
    IDPath TEXT,
    NamePath TEXT
);

CREATE TABLE WELVOLIN_GoodsFlow (
    GoodsID TEXT NOT NULL,
    GoodsFlow INTEGER NOT NULL,
    PRIMARY KEY (GoodsID, GoodsFlow)
);

CREATE TABLE WELVOLIN_HotKey (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    FrmName TEXT,
    Sort INTEGER,
    ActionName TEXT,
    ActionKey TEXT,
    KeyValue TEXT
);

CREATE TABLE WELVOLIN_InOrOutMoney (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID TEXT,
    UserName TEXT,
    InOrOut INTEGER,
    ChangeMoney DECIMAL,
    ChangeTime TEXT,
    Remark TEXT
);

CREATE TABLE WELVOLIN_Log (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    LogText TEXT,
    LogTime TEXT,
    LogAction TEXT,
    LogUser TEXT,
    IsSaveCloud INTEGER
);

CREATE TABLE WELVOLIN_Order (
    OrderID TEXT NOT NULL PRIMARY KEY,
    MoneyChannel INTEGER,
    OrderMoney DECIMAL,
    OrderMoneyDpay DECIMAL,
    ReceivableMoney DECIMAL,
    Pay_Date TEXT,
    OrderRemark TEXT,
    Owner TEXT,
    IsVip INTEGER,
    VipCard TEXT,
    VipPhone TEXT,
    VipDiscount DECIMAL,
    ActualMoney DECIMAL,
    GiveChange DECIMAL,
    OrderState INTEGER,
    IsSaveCloud INTEGER,
    LastOptionDate TEXT,
    GoodCount DECIMAL,
    OrderActual DECIMAL,
    ReverseRemark TEXT,
    CreateTime TEXT,
    CreateUserID TEXT,
    CreateUserName TEXT,
    SaveCloudTime TEXT,
    IsFinish INTEGER,
    IsReturnOrder INTEGER,
    ReturnSourceOrder TEXT
);

CREATE TABLE WELVOLIN_Order_Detail (
    DetailID TEXT NOT NULL PRIMARY KEY,
    OrderID TEXT,
    ItemSort INTEGER,
    GoodsId TEXT,
    GoodsCode TEXT,
    GoodsName TEXT,
    GoodsUnit TEXT,
    GoodsPrice DECIMAL,
    VipPrice DECIMAL,
    ActualPrice DECIMAL,
    Discount DECIMAL,
    SaleNum DECIMAL,
    PromotionDiscount DECIMAL,
    PromotionPrice DECIMAL,
    Remark TEXT,
    GoodsMoney DECIMAL
);

CREATE TABLE WELVOLIN_Order_Detail2 (
    DetailID TEXT NOT NULL PRIMARY KEY,
    OrderID TEXT,
    ItemSort INTEGER,
    GoodsId TEXT,
    GoodsCode TEXT,
    GoodsName TEXT,
    GoodsUnit TEXT,
    GoodsPrice DECIMAL,
    VipPrice DECIMAL,
    ActualPrice DECIMAL,
    Discount DECIMAL,
    SaleNum DECIMAL,
    PromotionDiscount DECIMAL,
    PromotionPrice DECIMAL,
    Remark TEXT,
    GoodsMoney DECIMAL
);

CREATE TABLE WELVOLIN_Order_PayList (
    OrderPayId INTEGER NOT NULL PRIMARY KEY,
    OrderID TEXT,
    PayType INTEGER,
    PayTypeName TEXT,
    ShouldMoney DECIMAL,
    ActualMoney DECIMAL,
    GiveChange DECIMAL,
    PayUserID TEXT,
    PayUserName TEXT,
    PayDate TEXT,
    POSID TEXT,
    IsVer INTEGER,
    PlatformID TEXT,
    PayChannel TEXT
);

CREATE TABLE WELVOLIN_Order2 (
    OrderID TEXT NOT NULL PRIMARY KEY,
    MoneyChannel INTEGER,
    OrderMoney DECIMAL,
    OrderMoneyDpay DECIMAL,
    ReceivableMoney DECIMAL,
    Pay_Date TEXT,
    OrderRemark TEXT,
    Owner TEXT,
    IsVip INTEGER,
    VipCard TEXT,
    VipPhone TEXT,
    VipDiscount DECIMAL,
    ActualMoney DECIMAL,
    GiveChange DECIMAL,
    OrderState INTEGER,
    IsSaveCloud INTEGER,
    LastOptionDate TEXT,
    GoodCount DECIMAL,
    OrderActual DECIMAL,
    ReverseRemark TEXT,
    CreateTime TEXT,
    CreateUserID TEXT,
    CreateUserName TEXT,
    SaveCloudTime TEXT,
    IsFinish INTEGER,
    IsReturnOrder INTEGER,
    ReturnSourceOrder TEXT
);

CREATE TABLE WELVOLIN_Shifts (
    ID TEXT NOT NULL PRIMARY KEY,
    UserID TEXT,
    UserName TEXT,
    IsShifts INTEGER,
    UserLoginTime TEXT,
    ShiftsTime TEXT,
    FirstOrderTime TEXT,
    LastOrderTime TEXT,
    InMoney DECIMAL,
    OutMoney DECIMAL,
    OrderCount INTEGER,
    ReturnOrderCount INTEGER,
    CashPayCount INTEGER,
    OtherPayCount INTEGER,
    DiscountCount INTEGER,
    VipCount INTEGER,
    SalesVolume DECIMAL,
    DiscountVolume DECIMAL,
    ReceivableMoney DECIMAL,
    ReturnSalesVolume DECIMAL,
    CashMoney DECIMAL,
    OtherMoney DECIMAL,
    VipMoney DECIMAL,
    ReturnMoney DECIMAL,
    PrintCount INTEGER,
    IsSaveCloud INTEGER,
    StandbyMoney DECIMAL,
    ActualMoney DECIMAL,
    MianZhaoLing DECIMAL
);

CREATE TABLE WELVOLIN_Sys_Parameter (
    ParaCode TEXT NOT NULL PRIMARY KEY,
    ParaName TEXT,
    ParaValue TEXT
);

CREATE TABLE WELVOLIN_UserInfo (
    UseID TEXT NOT NULL PRIMARY KEY,
    UsePassword TEXT,
    UseName TEXT,
    UserPhone TEXT,
    UserCreateTime DATETIME,
    UserState INTEGER
);

CREATE TABLE WELVOLIN_WeightScale (
    ID TEXT NOT NULL PRIMARY KEY,
    WeightScaleName TEXT,
    WeightScaleIP TEXT,
    WeightScalePort INTEGER,
    WeightScaleBrand TEXT,
    DepartmentID TEXT,
    HotKeySize TEXT,
    HotKeyCount TEXT
);

CREATE TABLE WELVOLIN_WeightScaleDownload (
    WeightScaleID TEXT,
    GoodsID TEXT,
    GoodsLastModifyTime TEXT,
    ScalePrice DECIMAL
);

CREATE TABLE WELVOLIN_WeightScaleHotKey (
    WeightScaleID TEXT,
    HotKeyIndex INTEGER,
    GoodsCode TEXT
);

-- The schema above is at the newest upgrade step (UpgradeHelper.HasUpgrade reads this row).
INSERT INTO WELVOLIN_Sys_Parameter (ParaCode, ParaName, ParaValue) VALUES ('Sql_Upgradesqlversion', 'Sql_Upgradesqlversion', '201908261');

-- Scan pay checks an open payment this many times, a second apart (the smallest choice on 操作设置).
INSERT INTO WELVOLIN_Sys_Parameter (ParaCode, ParaValue) VALUES ('CheckPayTime', '10');

-- The receipt layout a new database starts with (80 mm paper, one copy, changed on the printer settings page).
INSERT INTO WELVOLIN_Sys_Parameter (ParaCode, ParaValue) VALUES
('Print_PaperSize', '80'),
('Print_PrintCount_58', '1'),
('Print_PrintCount_80', '1'),
('Print_Columon_Width_80', '48'),
('Print_Columon_GoodsNameWidth_80', '16'),
('Print_Columon_PriceWidth_80', '10'),
('Print_Columon_NumWidth_80', '8'),
('Print_Columon_SubWidth_80', '10'),
('Print_Item_GoodsName_80', '1'),
('Print_Item_Num_80', '1'),
('Print_Item_Price_80', '1'),
('Print_Item_Sub_80', '1'),
('Print_Item_PayTips_80', '1'),
('Print_Item_PayName_80', '1'),
('Print_Item_PayMoney_80', '1'),
('Print_Columon_Width_58', '32'),
('Print_Columon_GoodsNameWidth_58', '12'),
('Print_Columon_PriceWidth_58', '7'),
('Print_Columon_NumWidth_58', '6'),
('Print_Columon_SubWidth_58', '7'),
('Print_Item_GoodsName_58', '1'),
('Print_Item_Num_58', '1'),
('Print_Item_Price_58', '1'),
('Print_Item_Sub_58', '1'),
('Print_Item_PayTips_58', '1'),
('Print_Item_PayName_58', '1'),
('Print_Item_PayMoney_58', '1');

-- The label layout a new database starts with: 203 dpi, 50 x 30 mm labels with a 2 mm gap, and the default field
-- positions (x,y in mm) that the label printer page stores for each ticked field. Name, price and barcode are ticked
-- on the 条码 layout (the *_2 keys that Common.GetLabelPrintItem reads).
INSERT INTO WELVOLIN_Sys_Parameter (ParaCode, ParaValue) VALUES
('LabelPrint_DPI', '203'),
('LabelPrint_Size_1', '1'),
('LabelPrint_JianJu_1', '2'),
('LabelPrint_Location_Code_1_Initial', '2,2'),
('LabelPrint_Location_Name_1_Initial', '2,7'),
('LabelPrint_Location_Price_1_Initial', '2,12'),
('LabelPrint_Location_Unit_1_Initial', '30,12'),
('LabelPrint_Location_Size_1_Initial', '2,17'),
('LabelPrint_Location_Level_1_Initial', '30,17'),
('LabelPrint_Location_Address_1_Initial', '2,22'),
('LabelPrint_Location_People_1_Initial', '30,22'),
('LabelPrint_Location_Barcode_1_Initial', '2,27'),
('LabelPrint_Location_Code_2_Initial', '2,2'),
('LabelPrint_Location_Name_2_Initial', '2,7'),
('LabelPrint_Location_Price_2_Initial', '2,12'),
('LabelPrint_Location_Unit_2_Initial', '30,12'),
('LabelPrint_Location_Size_2_Initial', '2,17'),
('LabelPrint_Location_Level_2_Initial', '30,17'),
('LabelPrint_Location_Address_2_Initial', '2,22'),
('LabelPrint_Location_People_2_Initial', '30,22'),
('LabelPrint_Location_Barcode_2_Initial', '2,27'),
('LabelPrint_Location_Name_2', '2,7'),
('LabelPrint_Location_Price_2', '2,12'),
('LabelPrint_Location_Barcode_2', '2,27');

-- The hot-key table's rows (WELVOLIN_HotKey): FrmName = the form that asks (Common.GetHotKeyAction(FrmName, key)),
-- ActionKey = the action the form acts on, KeyValue = the key as FrmBase reports it (Common.HotKeys: the character of
-- the key code, so F1..F12 = p..{, Delete = '.', Insert = '-', Up = '&', Down = '(', PageUp = '!', PageDown = '"',
-- '=' / '-' keys = '=' / '-').
INSERT INTO WELVOLIN_HotKey (FrmName, Sort, ActionName, ActionKey, KeyValue) VALUES
('FrmMain', 1, '快捷键说明', 'HotAction24', 'p'),
('FrmMain', 2, '挂单/取单', 'HotAction12', 'q'),
('FrmMain', 3, '选择会员', 'HotAction26', 'r'),
('FrmMain', 4, '订单查询', 'HotAction03', 's'),
('FrmMain', 5, '收支现金', 'HotAction15', 't'),
('FrmMain', 6, '外卖单', 'HotAction07', 'u'),
('FrmMain', 7, '销售报表', 'HotAction25', 'v'),
('FrmMain', 8, '清空购物车', 'HotAction11', 'w'),
('FrmMain', 9, '快速结算', 'HotAction13', 'x'),
('FrmMain', 10, '打开钱箱', 'HotAction01', 'y'),
('FrmMain', 11, '锁定收银', 'HotAction23', 'z'),
('FrmMain', 12, '结算', 'HotAction14', '{'),
('FrmMain', 13, '上一行', 'HotAction18', '&'),
('FrmMain', 14, '下一行', 'HotAction19', '('),
('FrmMain', 15, '数量加', 'HotAction20', '='),
('FrmMain', 16, '数量减', 'HotAction21', '-'),
('FrmMain', 17, '删除商品', 'HotAction22', '.'),
('FrmHangUp', 1, '删除挂单', 'FrmHangUp_Delete', '.'),
('FrmHangUp', 2, '快捷键说明', 'FrmHangUp_Helper', 'p'),
('FrmReturnGoods', 1, '上移', '键盘上移', '&'),
('FrmReturnGoods', 2, '下移', '键盘下移', '('),
('FrmReturnGoods', 3, '全部退货', '挂单', 'q'),
('FrmReturnGoods', 4, '下一页', '键盘PageDown', '"'),
('FrmReturnGoods', 5, '上一页', '键盘PageUp', '!'),
('FrmReturnGoods', 6, '退货数量加', '键盘加号', '='),
('FrmReturnGoods', 7, '退货数量减', '键盘减号', '-'),
('FrmReturnGoods', 8, '快捷键说明', '快捷键说明', 'p'),
('FrmOrderList', 1, '查询', 'btnselect', 'r'),
('FrmVIP', 1, '新增会员', 'GenVipCard', 'q');
