namespace WELVOLIN.Utils
{
    /// <summary>
    /// 数据库工具（模型以 using static 引入，目前没有成员被使用）
    /// </summary>
    public static class HZCXDBUtils
    {
    }
}
