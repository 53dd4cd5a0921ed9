/*
 * Signals error code Company:00007 as a BusinessException logged at Warning, attaching the company
 * name as data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 超出权限范围错误异常
    /// 当访问的资源超出用户权限范围时抛出此异常
    /// </summary>
    public class PermissionExceededErrorException : BusinessException
    {
        /// <summary>
        /// 超出权限范围错误异常
        /// 当访问的资源超出用户权限范围时抛出此异常
        /// </summary>
        /// <param name="name">企业名称</param>
        public PermissionExceededErrorException(string name)
            : base(CompanyErrorCodes.PermissionExceededError, logLevel: LogLevel.Warning)
        {
            // The key name lets the localized message name the company outside the caller's
            // permitted range.
            WithData("name", name);
        }
    }
}
