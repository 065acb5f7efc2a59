/*
 * Wraps an injected HttpClient so each GET, POST, PUT and DELETE logs its verb, its path and,
 * where generic, the type name, then delegates to the client's JSON helpers.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace zalrorel.product.ui.shared.Services
{
    public record BffUnauthenticatedApiService(HttpClient Client, ILogger<BffUnauthenticatedApiService> Logger)
    {
        public Task<TResponse> GetAsync<TResponse>(string path)
        {
            Logger.LogInformation("GET: {Name} {Path}", typeof(TResponse).Name, path);
            // Throws on a non-success status; the null-forgiving operator only silences the
            // warning, so a JSON null body still returns null.
            return Client.GetFromJsonAsync<TResponse>(path)!;
        }

        public Task<HttpResponseMessage> PostAsync<TBody>(string path, TBody body)
        {
            Logger.LogInformation("POST: {Name} {Path}", typeof(TBody).Name, path);
            // Status is left unchecked here and in PutAsync and DeleteAsync, so callers must
            // inspect the response.
            return Client.PostAsJsonAsync(path, body);
        }

        public Task<HttpResponseMessage> PutAsync<TBody>(string path, TBody body)
        {
            Logger.LogInformation("PUT: {Name} {Path}", typeof(TBody).Name, path);
            return Client.PutAsJsonAsync(path, body);
        }

        public Task<HttpResponseMessage> DeleteAsync(string path)
        {
            Logger.LogInformation("DELETE: {Path}", path);
            return Client.DeleteAsync(path);
        }
    }
}
