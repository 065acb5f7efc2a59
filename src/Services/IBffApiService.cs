/*
 * Thin JSON wrapper around an injected HttpClient. Each method logs the verb, the path and the
 * body or response type name, then forwards the call to the System.Net.Http.Json extensions or
 * DeleteAsync. Callers depend on the IBffApiService interface declared at the end.
 */
using System.Net.Http.Json;
using Microsoft.Extensions.Logging;

namespace zalrorel.product.shared.Services;

public record BffApiService(HttpClient Client, ILogger<BffApiService> Logger) : IBffApiService
{
    public Task<TResponse> GetAsync<TResponse>(string path)
    {
        Logger.LogInformation("GET: {Name} {Path}", typeof(TResponse).Name, path);
        // GetFromJsonAsync throws HttpRequestException on a non-success status before any
        // deserialization.
        return Client.GetFromJsonAsync<TResponse>(path);
    }

    public Task<HttpResponseMessage> PostAsync<TBody>(string path, TBody body)
    {
        Logger.LogInformation("POST: {Name} {Path}", typeof(TBody).Name, path);
        // The raw response is returned without a status check, so callers must inspect the status
        // code themselves.
        return Client.PostAsJsonAsync<TBody>(path, body);
    }

    public async Task<TResponse> PostAsync<TBody, TResponse>(string path, TBody body)
    {
        Logger.LogInformation("POST: {Name} {Path}", typeof(TBody).Name, path);
        var response = await Client.PostAsJsonAsync<TBody>(path, body);
        // Unlike the single-type PostAsync, a non-success status throws here instead of being
        // returned to the caller.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<TResponse>();
    }

    public Task<HttpResponseMessage> PutAsync<TBody>(string path, TBody body)
    {
        Logger.LogInformation("PUT: {Name} {Path}", typeof(TBody).Name, path);
        // As with the single-type PostAsync, the caller receives the unchecked response.
        return Client.PutAsJsonAsync<TBody>(path, body);
    }

    public Task<HttpResponseMessage> DeleteAsync(string path)
    {
        Logger.LogInformation("DELETE: {Path}", path);
        return Client.DeleteAsync(path);
    }
}

/// <summary>
/// Calls the BFF API with JSON bodies and replies.
/// </summary>
public interface IBffApiService
{
    Task<TResponse> GetAsync<TResponse>(string path);

    Task<HttpResponseMessage> PostAsync<TBody>(string path, TBody body);

    Task<TResponse> PostAsync<TBody, TResponse>(string path, TBody body);

    Task<HttpResponseMessage> PutAsync<TBody>(string path, TBody body);

    Task<HttpResponseMessage> DeleteAsync(string path);
}
