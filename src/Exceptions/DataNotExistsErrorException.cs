/*
 * Signals error code Company:00003 as a BusinessException logged at Warning, attaching the missing
 * item's name or code as data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 数据不存在错误异常
    /// 当查询的数据不存在时抛出此异常
    /// </summary>
    public class DataNotExistsErrorException : BusinessException
    {
        /// <summary>
        /// 数据不存在错误异常
        /// 当查询的数据不存在时抛出此异常
        /// </summary>
        /// <param name="name">数据名称或代码</param>
        public DataNotExistsErrorException(string name)
            : base(CompanyErrorCodes.DataNotExistsError, logLevel: LogLevel.Warning)
        {
            // Saved under key name so the message template can report which item was not found.
            WithData("name", name);
        }
    }
}
