using WELVOLIN.Utils;
using SqlSugar;
using static WELVOLIN.Utils.HZCXDBUtils;

namespace WELVOLIN.Models
{
    /// <summary>
    /// 数据库操作行为
    /// </summary>
    public enum DBOperationType
    { 
        /// <summary>
        /// 插入
        /// </summary>
        INSERT = 1,
        /// <summary>
        /// 删除
        /// </summary>
        DELETE = 1 << 1,
        /// <summary>
        /// 修改
        /// </summary>
        UPDATE = 1 << 2,
        /// <summary>
        /// 查询
        /// </summary>
        SELECT = 1 << 3,
        Insert = INSERT,
        Delete = DELETE,
        Update = UPDATE,
        修改 = UPDATE,
        /// <summary>
        /// 无变化（OrderBll.SaveOrder 不写这一行）
        /// </summary>
        无变化 = 0
    }
}
