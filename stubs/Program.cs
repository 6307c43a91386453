// Stand-in for the operations back end and its identity server, which can't be had here: one small
// app on loopback that issues tokens and answers the routes of the library's interfaces from an
// in-memory store loaded from data.json (setting DataFile gives another file).
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using DorneRix.Models;

Stubs.StandIn.Build(args).Run();

namespace Stubs
{
    public static class StandIn
    {
        public const string TokenPath = "/connect/token";
        public const int TokenLifetimeSeconds = 3600;

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
            var path = builder.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
            var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), json)!;
            store.Link();
            builder.Services.AddSingleton(store);

            var app = builder.Build();
            var gate = new SemaphoreSlim(1);
            app.Use(async (context, next) =>
            {
                if (context.Request.Path != TokenPath)
                {
                    var header = context.Request.Headers.Authorization.ToString();
                    // Only the exact prefix "Bearer " is accepted, while HTTP treats the scheme
                    // name case-insensitively, so "bearer x" gets 401 here.
                    if (!header.StartsWith("Bearer ") || !store.Tokens.TryGetValue(header[7..], out var token)
                        || token.Expires < DateTimeOffset.UtcNow)
                    {
                        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                        return;
                    }
                    context.Items["user"] = token.UserId;
                }
                await gate.WaitAsync();
                try { await next(); }
                finally { gate.Release(); }
            });

            app.MapPost(TokenPath, async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                Guid? userId = null;
                switch (form["grant_type"].ToString())
                {
                    case "client_credentials":
                        // Client id and secret are read only from the form body; OAuth also lets a
                        // client send them in a Basic Authorization header, which this ignores.
                        var client = store.Clients.Find(c => c.ClientId == form["client_id"] && c.ClientSecret == form["client_secret"]);
                        if (client == null)
                            return Results.BadRequest(new { error = "invalid_client" });
                        // OAuth sends scope as one space-separated value, but each sent value is
                        // matched whole here, so "read write" passes only if Scopes lists that
                        // exact string.
                        if (form["scope"].Any(s => !client.Scopes.Contains(s)))
                            return Results.BadRequest(new { error = "invalid_scope" });
                        break;
                    case "password":
                        var user = store.Users.Find(u => u.User.UserName == form["username"] && u.Password == form["password"]);
                        if (user == null)
                            return Results.BadRequest(new { error = "invalid_grant" });
                        userId = Guid.Parse(user.UserId);
                        break;
                    default:
                        return Results.BadRequest(new { error = "unsupported_grant_type" });
                }
                var accessToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
                store.Tokens[accessToken] = new IssuedToken(userId, DateTimeOffset.UtcNow.AddSeconds(TokenLifetimeSeconds));
                return Results.Ok(new { access_token = accessToken, token_type = "Bearer", expires_in = TokenLifetimeSeconds });
            });

            app.MapUserRoutes(store);
            app.MapFormRoutes(store);
            app.MapEvaluationRoutes(store);
            return app;
        }

        /// <summary>
        /// The user that the call's token names; null for a client token.
        /// </summary>
        public static Guid? UserOf(HttpContext context) => context.Items["user"] as Guid?;

        /// <summary>
        /// One page of items; page and pageSize are 1 and 10 when not sent.
        /// </summary>
        public static ApiResponse<T> Page<T>(IEnumerable<T> items, int? page, int? pageSize) where T : class, new()
        {
            int number = page ?? 1, size = pageSize ?? 10;
            var all = items.ToList();
            return new ApiResponse<T>
            {
                Data = all.Skip((number - 1) * size).Take(size).ToList(),
                Pagination = new Pagination { Page = number, PageSize = size, TotalCount = all.Count }
            };
        }
    }
}
