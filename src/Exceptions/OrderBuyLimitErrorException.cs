/*
 * Signals error code Company:00006, the quantity-limit code, as a BusinessException logged at
 * Warning, carrying the licence identifier as data.
 */
using Volo.Abp;
using Microsoft.Extensions.Logging;

namespace QuaviNia.XTime.Company.Exceptions
{
    /// <summary>
    /// 购买数量已超数量限制错误异常
    /// 当购买数量超出授权最大人数限制时抛出此异常
    /// </summary>
    public class OrderBuyLimitErrorException : BusinessException
    {
        /// <summary>
        /// 购买数量已超数量限制错误异常
        /// 当购买数量超出授权最大人数限制时抛出此异常
        /// </summary>
        /// <param name="name">授权编号/名称</param>
        public OrderBuyLimitErrorException(string name)
            : base(CompanyErrorCodes.ExceededQuantityLimitError, logLevel: LogLevel.Warning)
        {
            // Stored under key name, letting the localized message name the licence whose limit
            // was hit.
            WithData("name", name);
        }
    }
}
