namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// Holds one scale reading. A new instance reports stable, not zero, not gross, not overloaded
    /// and not below range, with Weight and TareWeight at 0 and ErrMsg null.
    /// </summary>
    public class WeightResult
    {
        //***************************************************************
        // 说明：构造时 IsStable 默认为 true，其余标志默认为 false
        // 请认真理解每个属性的含义
        //***************************************************************
        
        /// <summary>
        /// 表示秤体重量是否稳定
        /// true为稳定
        /// </summary>
        /// <remarks>认真理解属性的含义</remarks>
        public bool IsStable { get; set; }

        /// <summary>
        /// 表示位置体重量是否为 零
        /// </summary>
        /// <remarks>认真理解属性的含义</remarks>
        public bool IsZero { get; set; }
        
        /// <summary>
        /// 表示当前重量是否为毛重  重量为0时，此属性无意义
        /// true：为毛重；false：为皮重
        /// </summary>
        /// <remarks>如果是车下秤需要特别关注此属性</remarks>
        public bool IsSuttle { get; set; }
        
        /// <summary>
        /// 表示当前重量是否超过秤的最大量程
        /// true：为超过
        /// </summary>
        /// <remarks>超重报警</remarks>
        public bool IsOverLoad { get; set; }

        /// <summary>
        /// 表示当前重量是否低于秤的量程
        /// true： 为低于
        /// </summary>
        /// <remarks>低重报警</remarks>
        public bool IsBelowLoad { get; set; }

        /// <summary>
        /// 表示当前的重量
        /// </summary>
        public decimal Weight { get; set; }

        /// <summary>
        /// 表示当前秤上的皮重
        /// </summary>
        public decimal TareWeight { get; set; }

        /// <summary>
        /// 表示错误信息
        /// </summary>
        public string ErrMsg { get; set; }


        public WeightResult()
        {
            // Stable starts true, so a reading whose parser never sets the flag still reports
            // stable.
            IsStable = true;
            IsZero = false;
            IsSuttle = false;
            IsOverLoad = false;
            IsBelowLoad = false;
        }

        /// <summary>
        /// 方法重写，用于当前对象与当前类对象值是否相等的判断比较
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null or any other type is never equal.
            if (obj is WeightResult)
            {
                WeightResult result = (WeightResult)obj;
                // ErrMsg is left out of the comparison, so two readings that differ only in their
                // error text count as equal. Decimal equality ignores scale, so 1.0 equals 1.00.
                if (this.IsStable == result.IsStable
                     && this.IsZero == result.IsZero
                     && this.IsSuttle == result.IsSuttle
                     && this.IsOverLoad == result.IsOverLoad
                     && this.IsBelowLoad == result.IsBelowLoad
                     && this.Weight == result.Weight
                     && this.TareWeight == result.TareWeight)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
