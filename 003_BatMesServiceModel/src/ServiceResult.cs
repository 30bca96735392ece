/*
 * Uniform service reply envelope made of a ServiceResultCode, a message and a typed payload.
 * Tools.BuildServiceResult builds it and fills in the message from ServiceResultCodeMessage
 * whenever the caller passes none.
 */
using System;

namespace BatMes.Service.Model
{
    /// <summary>
    /// The numeric values are set explicitly and do not follow declaration order (ClientException
    /// is 7), so any stored or compared numbers depend on them staying unchanged.
    /// </summary>
    public enum ServiceResultCode
    {
        /// <summary>
        /// 操作执行成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 操作执行失败
        /// </summary>
        Failure = 1,
        /// <summary>
        /// 未知错误
        /// </summary>
        UnknowError = 2,
        /// <summary>
        /// 服务端发生异常
        /// </summary>
        Exception = 3,
        /// <summary>
        /// 客户端发生异常
        /// </summary>
        ClientException = 7,
        /// <summary>
        /// 数据访问错误
        /// </summary>
        DataAccessError = 4,
        /// <summary>
        /// 请求参数不完整或不正确
        /// </summary>
        ParametersIncorrect = 5,
        /// <summary>
        /// 请求被拒绝（例如没有操作权限）
        /// </summary>
        Deny = 6,
    }

    public class ServiceResult<T>
    {
        /// <summary>
        /// 结果状态码
        /// </summary>
        public ServiceResultCode Code { get; set; }
        /// <summary>
        /// 结果描述
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 附加的数据
        /// </summary>
        public T Data { get; set; }
    }

    public static class Tools
    {
        /// <summary>
        /// An empty message falls back to the code's default text: BuildServiceResult(5,
        /// ServiceResultCode.Deny) gives Message 没有权限. A null message throws NullReferenceException
        /// at the Length check.
        /// </summary>
        public static ServiceResult<T> BuildServiceResult<T>(T data, ServiceResultCode code = ServiceResultCode.Success, string message = "")
        {
            return new ServiceResult<T>
            {
                Code = code,
                Message = message.Length > 0 ? message : ServiceResultCodeMessage(code),
                Data = data
            };
        }

        public static string ServiceResultCodeMessage(ServiceResultCode code)
        {
            switch (code)
            {
                case ServiceResultCode.Success:
                    return "成功";
                case ServiceResultCode.Failure:
                    return "失败";
                case ServiceResultCode.UnknowError:
                    return "未知错误";
                case ServiceResultCode.Exception:
                    return "服务端发生异常";
                case ServiceResultCode.ClientException:
                    return "客户端发生异常";
                case ServiceResultCode.DataAccessError:
                    return "数据库错误";
                case ServiceResultCode.ParametersIncorrect:
                    return "请求参数有误";
                case ServiceResultCode.Deny:
                    return "没有权限";
                // Any value outside the eight named codes, such as (ServiceResultCode)9 cast from
                // an int, yields an empty string, so BuildServiceResult then leaves Message empty.
                default:
                    return "";
            }
        }
    }
}
