/*
 * Signals error code Company:00004 as a BusinessException logged at Warning, carrying the clashing
 * code as data for the localized message.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 代码已存在错误异常
    /// 当创建或更新数据时，代码已被其他记录使用时抛出此异常
    /// </summary>
    public class CodeAlreadyExistsErrorException : BusinessException
    {
        /// <summary>
        /// 代码已存在错误异常
        /// 当创建或更新数据时，代码已被其他记录使用时抛出此异常
        /// </summary>
        /// <param name="name">重复的代码</param>
        public CodeAlreadyExistsErrorException(string name)
            : base(CompanyErrorCodes.CodeAlreadyExistsError, logLevel: LogLevel.Warning)
        {
            // Stored under the key name so a localized message template can show it as a
            // placeholder.
            WithData("name", name);
        }
    }
}
