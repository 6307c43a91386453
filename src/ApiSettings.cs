/*
 * Two HTTP message handlers rewrite the Authorization header of outgoing requests. Each keeps the
 * existing scheme and swaps in a token. One uses the signed-in user's access token from the
 * current HttpContext. The other fetches a client-credentials token from an identity server and
 * caches it in MyMemoryCache under one fixed key. Both act only on requests that already carry an
 * Authorization header, so other requests pass through untouched, and both need a current
 * HttpContext when they run.
 */
using System.Linq;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using RestSharp;
using DorneRix.Models;

namespace DorneRix;

public class AuthorizationMessageHandler : DelegatingHandler
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public AuthorizationMessageHandler(
        IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        if (request.Headers.Authorization != null)
        {
            // GetTokenAsync reads the token stored in the current authentication session, so the
            // value follows whoever made the incoming request.
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(
                request.Headers.Authorization.Scheme,
                await _httpContextAccessor.HttpContext.GetTokenAsync("access_token") // تجديد توكين الـ API
            );
        }

        return await base.SendAsync(request, cancellationToken);
    }
}

public class AuthorizationMessageClientCredentialsHandler : DelegatingHandler
{
    /// <summary>
    /// One key for the whole process, so every client using this handler shares the same cached
    /// token.
    /// </summary>
    private const string TokenCacheKey = "OperationIntegrationsSDKToken";
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly MyMemoryCache _myMemoryCache;

    public AuthorizationMessageClientCredentialsHandler(
        IHttpContextAccessor httpContextAccessor,
        MyMemoryCache myMemoryCache)
    {
        _httpContextAccessor = httpContextAccessor;
        _myMemoryCache = myMemoryCache;
    }

    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        if (request.Headers.Authorization != null)
        {
            // On a cache hit no identity server call is made, and the cached value is used until
            // its entry expires.
            if (!_myMemoryCache.Cache.TryGetValue(TokenCacheKey, out TokenResponse accessToken))
            {
                // Settings come from the request's service provider, so they must be registered,
                // as the settings overload of SetupOperationIntegrationsApi does.
                var settings =
                    _httpContextAccessor.HttpContext.RequestServices.GetRequiredService<
                        MitatiaOperationIntegrationsApiSettings>();

                using var client = new RestClient(new RestClientOptions(settings.IdentityServerBaseUrl)
                {
                    Timeout = TimeSpan.FromMinutes(5)
                });
                var tokenRequest = new RestRequest(settings.IdentityServerTokenUrl, Method.Post);
                tokenRequest.AddHeader("content-type", "application/x-www-form-urlencoded");
                tokenRequest.AddParameter("grant_type", "client_credentials");
                tokenRequest.AddParameter("client_id", settings.ClientId);
                tokenRequest.AddParameter("client_secret", settings.ClientSecret);
                // Each scope becomes its own scope form parameter, and a null array adds none.
                if (settings.Scopes != null)
                    settings.Scopes.ToList().ForEach(s =>
                    {
                        tokenRequest.AddParameter("scope", s);
                    });
                accessToken = client.Post<TokenResponse>(tokenRequest);

                // Both expirations use the token lifetime minus 20 seconds, so ExpiresIn 3600
                // gives 3580 seconds, and a null response falls back to 100 seconds. SetSize(1) is
                // needed because the cache has a size limit.
                var cacheEntryOptions = new MemoryCacheEntryOptions()
                    .SetAbsoluteExpiration(DateTime.Now.AddSeconds(accessToken?.ExpiresIn - 20 ?? 100))
                    .SetPriority(CacheItemPriority.High)
                    .SetSlidingExpiration(TimeSpan.FromSeconds(accessToken?.ExpiresIn - 20 ?? 100))
                    .SetSize(1);

                _myMemoryCache.Cache.Set(TokenCacheKey, accessToken, cacheEntryOptions);
            }

            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(
                request.Headers.Authorization.Scheme,
                accessToken?.AccessToken // تجديد توكين الـ API
            );
        }

        return await base.SendAsync(request, cancellationToken);
    }
}
