/*
 * Signals error code Company:00001 as a BusinessException logged at Warning, attaching the
 * offending parameter's name as data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 参数类型错误异常
    /// 当传入的参数类型不正确时抛出此异常
    /// </summary>
    public class ParameterTypeErrorException : BusinessException
    {
        /// <summary>
        /// 参数类型错误异常
        /// 当传入的参数类型不正确时抛出此异常
        /// </summary>
        /// <param name="name">参数名称</param>
        public ParameterTypeErrorException(string name)
            : base(CompanyErrorCodes.ParameterTypeError, logLevel: LogLevel.Warning)
        {
            // The key name lets the localized message tell which parameter had the wrong type.
            WithData("name", name);
        }
    }
}
