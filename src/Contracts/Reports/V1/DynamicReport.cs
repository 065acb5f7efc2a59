/*
 * Request shapes for downloading a dynamic report, made of client and report ids plus string
 * name/value parameter pairs.
 */
namespace zalrorel.product.shared.Contracts.Reports.V1;

public class DownloadReportParameter
{
    public string ParameterName { get; set; }

    public string ParameterValue { get; set; }
}

public class DynamicReportDownloadRequest
{
    public int ClientId { get; set; }

    public int ReportId { get; set; }

    public IEnumerable<DownloadReportParameter> ReportParameters { get; set; }
}
