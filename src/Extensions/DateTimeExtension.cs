/*
 * Date format constants and an age-in-years helper.
 */
using zalrorel.product.shared.Common;

namespace zalrorel.product.shared.Extensions;

public static class DateTimeExtension
{
    public const string DbDateFormat = "yyyy-MM-dd";
    public const string ReportDateFormat = "MM/dd/yyyy";

    /// <summary>
    /// Subtracting yyyyMMdd numbers gives whole years, for example 20240301 - 20100302 = 139999,
    /// and 139999 / 10000 = 13.
    /// </summary>
    public static int CalculateAge(this DateTime dob, IClock Clock) => (int.Parse(Clock.Now.ToString("yyyyMMdd")) - int.Parse(dob.ToString("yyyyMMdd"))) / 10000;
}
