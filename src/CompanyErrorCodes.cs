/*
 * Holds the error-code strings that the exception classes pass to BusinessException. Each is the
 * module name, a colon and a five-digit number, matching the namespace that
 * CompanyDomainSharedModule maps.
 */
namespace QuaviNia.XTime.Company
{
    /// <summary>
    /// These are const fields, so callers compile the values in; changing one needs callers
    /// rebuilt.
    /// </summary>
    public static class CompanyErrorCodes
    {
        // 模块名称
        public const string ModuleName = "Company";

        // 参数类型错误：Company:00001
        public const string ParameterTypeError = "Company:00001";

        // 参数范围错误：Company:00002
        public const string ParameterValueError = "Company:00002";

        // 数据不存在：Company:00003
        public const string DataNotExistsError = "Company:00003";

        // 代码已存在：Company:00004
        public const string CodeAlreadyExistsError = "Company:00004";

        // 数据已存在：Company:00005
        public const string DataAlreadyExistsError = "Company:00005";

        // 超出数量限制：Company:00006
        public const string ExceededQuantityLimitError = "Company:00006";

        // 超出权限范围：Company:00007
        public const string PermissionExceededError = "Company:00007";

        // 密码错误：Company:00008
        public const string PasswordError = "Company:00008";
    }
}
