using System.Diagnostics;
using System.Text.Json;


namespace zalrorel.product.shared.Services;

/// <summary>
/// Represents the metrics of an API call.
/// </summary>
/// <param name="Path">The path of the API call.</param>
/// <param name="ResponseSizeBytes">The size of the response in bytes.</param>
/// <param name="NetworkMs">The time taken to receive the response headers.</param>
/// <param name="ResponseReceivedMs">The time taken to receive the response after the headers.</param>
/// <param name="DeserializeMs">The time taken to deserialize the response.</param>
public record ApiMetrics(string Path, long ResponseSizeBytes, long NetworkMs, long ResponseReceivedMs, long DeserializeMs)
{
    public override string ToString() =>
        $"{Path} - size:{ResponseSizeBytes}bytes, network:{NetworkMs}ms, response_received:{ResponseReceivedMs}ms, deserialize:{DeserializeMs}ms";
};

/// <summary>
/// Represents the result of an monitored API call.
/// </summary>
/// <typeparam name="TResponse">The type of the response.</typeparam>
public record MonitoredApiResult<TResponse>(ApiMetrics Metrics, TResponse Response);

/// <summary>
/// Represents a monitored JSON BFF API service.
/// </summary>
/// <param name="Client">The HttpClient used for making API calls.</param>
public record MonitoredJsonBffApiService(HttpClient Client) : IMonitoredBffApiService
{
    /// <summary>
    /// Properties bind to camel-case names only: with case-sensitive matching, a JSON "Name" does
    /// not fill a property Name.
    /// </summary>
    private readonly JsonSerializerOptions _options = new JsonSerializerOptions
    {
        PropertyNameCaseInsensitive = false,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };

    /// <summary>
    /// Sends a GET request to the specified path and returns the monitored API result.
    /// </summary>
    /// <typeparam name="TResponse">The type of the response.</typeparam>
    /// <param name="path">The path to send the GET request to.</param>
    /// <returns>The monitored API result.</returns>
    /// <example>
    /// The following example shows how to use the <see cref="GetAsync{TResponse}"/> method to retrieve data from an API.
    /// <code>
    /// var path = "https://api.example.com/data";
    /// var result = await monitoredJsonBffApiService.GetAsync&lt;MyResponse&gt;(path);
    /// Console.WriteLine($"Response received from {result.Metrics.Path} in {result.Metrics.ResponseReceivedMs}ms with size {result.Metrics.ResponseSizeBytes}bytes");
    /// Console.WriteLine($"Network time: {result.Metrics.NetworkMs}ms, Deserialization time: {result.Metrics.DeserializeMs}ms");
    /// </code>
    /// </example>
    public async Task<MonitoredApiResult<TResponse>> GetAsync<TResponse>(string path)
    {
        var sw = new Stopwatch();
        sw.Start();

        // ResponseHeadersRead returns once headers arrive, so networkMs leaves out the body
        // download.
        using var response = await Client.GetAsync(path, HttpCompletionOption.ResponseHeadersRead);
        var networkMs = sw.ElapsedMilliseconds;
        response.EnsureSuccessStatusCode();

        // Deserialize to content
        var content = response.Content;
        // Buffering reads the whole body here, so responseReceivedMs covers the download and
        // deserializeMs covers parsing only. A missing ContentLength is reported as 0 bytes.
        await content.LoadIntoBufferAsync();
        using var s = await content.ReadAsStreamAsync();

        // Times are cumulative: headers at 50 ms and buffering done at 120 ms give 70.
        var responseReceivedMs = sw.ElapsedMilliseconds - networkMs;

        // A JSON null body yields default(TResponse) without error.
        var model = JsonSerializer.Deserialize<TResponse>(s, _options);

        // Finishing at 150 ms after 50 and 70 gives 30.
        var deserializeMs = sw.ElapsedMilliseconds - responseReceivedMs - networkMs;
        sw.Stop();

        // Return the result
        return new MonitoredApiResult<TResponse>(
            new ApiMetrics(path, content.Headers.ContentLength ?? 0, networkMs, responseReceivedMs, deserializeMs), model
        );
    }
}
