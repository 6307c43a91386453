using System.Net.Http.Json;
using System.Security.Claims;
using DorneRix.Models;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Stubs;

namespace DorneRix.Tests;

/// <summary>
/// The stand-in of stubs/, started in-process on a free loopback port with its data file, and
/// callers that register the library against it as an ASP.NET Core app does.
/// </summary>
public sealed class StandInHost : IAsyncDisposable
{
    private readonly WebApplication _app;

    private StandInHost(WebApplication app) => _app = app;

    public string Url => _app.Urls.First();

    public Store Store => _app.Services.GetRequiredService<Store>();

    public static async Task<StandInHost> StartAsync()
    {
        var app = StandIn.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        await app.StartAsync();
        return new StandInHost(app);
    }

    /// <summary>
    /// The settings overload, within a request of the caller's.
    /// </summary>
    public Caller AsService(string clientSecret = "operations-secret")
    {
        var services = new ServiceCollection().SetupOperationIntegrationsApi(new MitatiaOperationIntegrationsApiSettings
        {
            Url = Url,
            IdentityServerBaseUrl = Url,
            IdentityServerTokenUrl = StandIn.TokenPath,
            ClientId = "operations-client",
            ClientSecret = clientSecret,
            Scopes = ["operations.api"]
        }).BuildServiceProvider();
        return new Caller(services, new DefaultHttpContext { RequestServices = services.CreateScope().ServiceProvider });
    }

    /// <summary>
    /// The url overload, within a request of a user who signed in with the password grant and whose
    /// sign-in cookie holds the access_token.
    /// </summary>
    public async Task<Caller> AsUserAsync(string userName)
    {
        using var http = new HttpClient();
        var answer = await http.PostAsync(Url + StandIn.TokenPath, new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "password", ["username"] = userName, ["password"] = userName + "-pass"
        }));
        var token = (await answer.Content.ReadFromJsonAsync<TokenResponse>())!.AccessToken;

        var collection = new ServiceCollection().AddLogging();
        collection.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
        var services = collection.SetupOperationIntegrationsApi(Url).BuildServiceProvider();
        var signIn = new DefaultHttpContext { RequestServices = services.CreateScope().ServiceProvider };
        var properties = new AuthenticationProperties();
        properties.StoreTokens([new AuthenticationToken { Name = "access_token", Value = token! }]);
        await signIn.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, userName)], "password")), properties);

        var request = new DefaultHttpContext { RequestServices = services.CreateScope().ServiceProvider };
        request.Request.Headers.Cookie = signIn.Response.Headers.SetCookie.ToString().Split(';')[0];
        return new Caller(services, request);
    }

    public ValueTask DisposeAsync() => _app.DisposeAsync();
}

/// <summary>
/// A caller's services and the request it is serving; Api makes that request the current one.
/// </summary>
public sealed class Caller(ServiceProvider services, HttpContext request)
{
    public T Api<T>() where T : notnull
    {
        services.GetRequiredService<IHttpContextAccessor>().HttpContext = request;
        return services.GetRequiredService<T>();
    }
}
