/*
 * Holds a member's profile as a plain class with no ORM attributes and no base class. Its setters
 * store values directly, with no change detection or callback.
 */
namespace WELVOLIN.Models {
    /// <summary>
    /// 会员---->Vip
    /// </summary>
    public class WELVOLIN_VIP {

        #region Property
        /// <summary>
        /// None of these backing fields has an initializer, so the strings start as null and the
        /// ints start at zero until they are assigned.
        /// </summary>
        private string _NO;
        private string _Phone;
        private string _Name;
        private string _Birthday;
        private int _Sex;
        /// <summary>
        /// IntegralCount and Integral are independent ints, and nothing here keeps them in step or
        /// stops either from going negative.
        /// </summary>
        private int _IntegralCount;
        private int _Integral;
        /// <summary>
        /// 会员编号
        /// </summary>
        public string NO { get { return _NO; } set { _NO = value; } }

        /// <summary>
        /// 手机
        /// </summary>
        public string Phone { get { return _Phone; } set { _Phone = value; } }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; } }

        /// <summary>
        /// 生日
        /// </summary>
        public string Birthday { get { return _Birthday; } set { _Birthday = value; } }

        /// <summary>
        /// 性别
        /// </summary>
        public int Sex { get { return _Sex; } set { _Sex = value; } }

        /// <summary>
        /// 此会员有多少积分(购物消费时积分)
        /// </summary>
        public int IntegralCount { get { return _IntegralCount; } set { _IntegralCount = value; } }

        /// <summary>
        /// 会员积分/可用积分  
        /// </summary>
        public int Integral { get { return _Integral; } set { _Integral = value; } }

        #endregion
    }
}
