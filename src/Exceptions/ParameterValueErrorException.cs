/*
 * Signals error code Company:00002 as a BusinessException logged at Warning, attaching the
 * out-of-range parameter's name as data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 参数范围错误异常
    /// 当传入的参数值超出允许范围时抛出此异常
    /// </summary>
    public class ParameterValueErrorException : BusinessException
    {
        /// <summary>
        /// 参数范围错误异常
        /// 当传入的参数值超出允许范围时抛出此异常
        /// </summary>
        /// <param name="name">参数名称</param>
        public ParameterValueErrorException(string name)
            : base(CompanyErrorCodes.ParameterValueError, logLevel: LogLevel.Warning)
        {
            // Saved under key name so the message text can name the parameter whose value failed.
            WithData("name", name);
        }
    }
}
