/*
 * Signals error code Company:00008 as a BusinessException logged at Warning, carrying the related
 * record's name as data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 密码错误异常
    /// 当密码验证失败时抛出此异常
    /// </summary>
    public class PasswordErrorException : BusinessException
    {
        /// <summary>
        /// 密码错误异常
        /// 当密码验证失败时抛出此异常
        /// </summary>
        /// <param name="name">数据名称</param>
        public PasswordErrorException(string name)
            : base(CompanyErrorCodes.PasswordError, logLevel: LogLevel.Warning)
        {
            // Stored under key name for use as a placeholder in the localized password message.
            WithData("name", name);
        }
    }
}
