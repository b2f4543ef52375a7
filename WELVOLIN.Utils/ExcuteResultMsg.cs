/*
 * Defines the result object that business methods return: a code, a payload and a message, plus
 * read-only aliases that all read those same three values. ExcuteMessage builds results with the
 * Success, Failed or Exception code. ExcuteResultMsg.ISSUCCESS tests a result and treats null as a
 * failure.
 */
using System;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 执行结果：业务层每个方法的返回值（Code/Result/ErrorMsg，其余属性是调用方使用的别名）
    /// </summary>
    public class ExcuteResultMsg<T>
    {
        public ExcuteResultMsg()
        {
        }

        /// <summary>结果代码</summary>
        public ResultCode Code { get; set; }

        /// <summary>结果数据</summary>
        public T Result { get; set; }

        /// <summary>错误信息</summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// The aliases have no setters; to change a result, assign Code, Result or ErrorMsg.
        /// </summary>
        public ResultCode ResultCode => Code;

        public ResultCode ExcuteResult => Code;

        public T Data => Result;

        public T ResultData => Result;

        public string Msg => ErrorMsg;

        public string Message => ErrorMsg;

        /// <summary>是否成功</summary>
        public bool IsSucceed => Code == ResultCode.Success;
    }

    public static class ExcuteResultMsg
    {
        /// <summary>
        /// 结果不为空且代码为成功
        /// </summary>
        public static bool ISSUCCESS<T>(ExcuteResultMsg<T> msg)
        {
            return msg != null && msg.IsSucceed;
        }
    }

    /// <summary>
    /// 结果代码；各种"成功"的写法是同一个值
    /// </summary>
    public enum ResultCode
    {
        Success = 0,
        /// <summary>
        /// All of these names share the value 0, so comparing against any of them is the same test.
        /// Enum.ToString on a success code may return any one of these names.
        /// </summary>
        Successful = Success,
        Sucess = Success,
        OK = Success,
        Correct = Success,
        成功 = Success,
        Failed = 1,
        AspxCheckError = 2,
        Exception = 3
    }

    /// <summary>
    /// 生成执行结果
    /// </summary>
    public static class ExcuteMessage
    {
        public const string FailToSave = "保存失败";

        public static ExcuteResultMsg<T> Sucess<T>(T result, string msg = "")
        {
            return new ExcuteResultMsg<T> { Code = ResultCode.Success, Result = result, ErrorMsg = msg };
        }

        public static ExcuteResultMsg<T> Error<T>(string errorMsg, T result)
        {
            return new ExcuteResultMsg<T> { Code = ResultCode.Failed, Result = result, ErrorMsg = errorMsg };
        }

        public static ExcuteResultMsg<T> ErrorOfException<T>(Exception ex, T result)
        {
            // A null exception leaves ErrorMsg null instead of throwing.
            return new ExcuteResultMsg<T> { Code = ResultCode.Exception, Result = result, ErrorMsg = ex?.Message };
        }
    }
}
