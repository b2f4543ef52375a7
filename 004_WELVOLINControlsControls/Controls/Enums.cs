namespace WELVOLIN.Controls.Controls
{
    /// <summary>Input rule of TextBoxEx / UCTextBoxEx / UCNumTextBox.</summary>
    public enum TextInputType
    {
        /// <summary>No rule.</summary>
        NotControl,
        /// <summary>No rule (same as NotControl).</summary>
        All,
        /// <summary>A number, sign and decimals allowed.</summary>
        Number,
        /// <summary>A number of zero or more.</summary>
        UnsignNumber,
        /// <summary>A whole number, sign allowed.</summary>
        Integer,
        /// <summary>A whole number of zero or more.</summary>
        PositiveInteger,
        /// <summary>A number with decimals, sign allowed.</summary>
        Decmal,
        /// <summary>A number with decimals, of zero or more.</summary>
        PositivePointFloat,
        /// <summary>Text matching RegexPattern.</summary>
        Regex,
        /// <summary>Text matching RegexPattern (same as Regex).</summary>
        Regular,
        /// <summary>No built-in rule; the owner checks the text.</summary>
        Custom
    }

    /// <summary>Soft keyboard a text box pops up.</summary>
    public enum KeyBoardType
    {
        UCKeyBorderNum,
        UCKeyBorderAll_EN,
        UCKeyBorderAll_Num,
        UCKeyBorderHand,
        All,
        Number,
        NumberForm,
        NumberPoint,
        Numeric,
        Nume,
        QwertyUpper,
        UniversalChars
    }

    /// <summary>Layout of UCShopingCart's rows: Line gives one-line rows, every other type tiled rows.
    /// Sale (FrmWOrderCar's cart, whose code reads its rows as UCShopingCartItemLine) is Line.</summary>
    public enum ShopingCartType
    {
        Line,
        Tiling,
        OrdinaryCart,
        SmallCart,
        Type3,
        Sale = Line
    }
}
