-- Tables of the program's SQLite database (from the models' SugarTable/SugarColumn attributes).
-- CommonHelper.InitDB runs this on a new database file.

CREATE TABLE WELVOLIN_Goods (
    ID TEXT NOT NULL PRIMARY KEY,
    Category_Id TEXT,
    Name TEXT,
    Code TEXT,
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
