/*
 * Signals error code Company:00005 as a BusinessException logged at Warning, passing the name of
 * the existing record through as exception data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 数据已存在错误异常
    /// 当创建数据时，数据已存在时抛出此异常
    /// </summary>
    public class DataAlreadyExistsErrorException : BusinessException
    {
        /// <summary>
        /// 数据已存在错误异常
        /// 当创建数据时，数据已存在时抛出此异常
        /// </summary>
        /// <param name="name">已存在的数据名称</param>
        public DataAlreadyExistsErrorException(string name)
            : base(CompanyErrorCodes.DataAlreadyExistsError, logLevel: LogLevel.Warning)
        {
            // The key name lets the localized message text insert the existing record's name.
            WithData("name", name);
        }
    }
}
