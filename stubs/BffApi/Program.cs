// A stand-in for the product's BFF API, which cannot be had here: it keeps JSON documents in memory by
// their path. GET returns the stored document or 404; POST and PUT store the body and return it;
// DELETE removes it (204, or 404 when there is none). Start it with --urls http://127.0.0.1:5080
using System.Collections.Concurrent;

var app = WebApplication.CreateBuilder(args).Build();
var documents = new ConcurrentDictionary<string, string>();

async Task<IResult> Store(string path, HttpRequest request)
{
    var json = await new StreamReader(request.Body).ReadToEndAsync();
    documents[path] = json;
    return Results.Content(json, "application/json");
}

app.MapGet("/{**path}", (string path) =>
    documents.TryGetValue(path, out var json) ? Results.Content(json, "application/json") : Results.NotFound());
app.MapPost("/{**path}", Store);
app.MapPut("/{**path}", Store);
app.MapDelete("/{**path}", (string path) => documents.TryRemove(path, out _) ? Results.NoContent() : Results.NotFound());

app.Run();
