// Stand-in for the app's content server: menus, advertising units and hit counts from a data
// file (--data FILE, default content.json beside the program), read on each request. Listens on
// http://127.0.0.1:5080 unless --urls says otherwise.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace ContentServer
{
    public static class Program
    {
        public static void Main(string[] args) => Create(args).Run();

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            if (builder.Configuration["urls"] == null)
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            var dataFile = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "content.json");
            var hits = new ConcurrentDictionary<string, int>();
            var app = builder.Build();
            JsonNode Data(string part, string id) => JsonNode.Parse(File.ReadAllText(dataFile))[part]?[id];

            app.MapGet("/api/appmenus/menu/{id}", (string id) =>
            {
                if (Data("menus", id) is not JsonArray entries)
                    return Results.Text("No menu " + id, statusCode: 404);
                foreach (var entry in entries.Where(e => (int?)e["EVersion"] is 2 or 3))
                    foreach (var field in new[] { "DisplayName", "InsideText" })
                        if (entry[field] != null)
                            entry[field] = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)entry[field]));
                return Results.Text(entries.ToJsonString(), "application/json");
            });

            app.MapGet("/api/appmenus/uploader/advtoken/{appId}", (string appId) =>
                Data("advtokens", appId) is JsonNode units ? Results.Json((string)units) : Results.Text("No app " + appId, statusCode: 404));

            app.MapGet("/api/appmenus/apphit/{**text}", (string text) =>
            {
                var count = hits.AddOrUpdate(text, 1, (_, n) => n + 1);
                Console.WriteLine("hit: " + text + " (" + count + ")");
                return Results.Json(count);
            });
            return app;
        }
    }
}
