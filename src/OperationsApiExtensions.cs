/*
 * Registers typed Refit clients for the operation integrations API against one base address, each
 * wrapped by an authorization handler. The url overload registers seven clients with
 * AuthorizationMessageHandler, which forwards the signed-in user's token. The settings overload
 * registers eight, adding IFormInternalSubmissionApi, with
 * AuthorizationMessageClientCredentialsHandler. It also registers the singleton MyMemoryCache and
 * the settings object that this handler resolves. Both overloads return the collection for
 * chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace DorneRix;

public static class OperationsApiExtensions
{
    public static IServiceCollection SetupOperationIntegrationsApi(this IServiceCollection services, string url)
    {
        // The handler reads the current HttpContext, so the accessor must be registered.
        services.AddHttpContextAccessor();
        // AddHttpMessageHandler resolves the handler from the container, and the client factory
        // builds a new one per handler pipeline, so it is registered as transient.
        services.AddTransient<AuthorizationMessageHandler>();
        // The base address lambda runs when a client is created, so an invalid url throws
        // UriFormatException at that point, not during registration.
        services.AddRefitClient<IOperationUserApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IFormPublicSubmissionApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IOperationStatisticsApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<ICertificateCheckApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IOperationEvaluationsApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IFormTemplateApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();

        services.AddRefitClient<IInitiativeRegisterApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(url))
            .AddHttpMessageHandler<AuthorizationMessageHandler>();


        return services;
    }

    /// <summary>
    /// Clients here use a client-credentials token instead of the caller's token, though the
    /// handler still reads RequestServices from the current HttpContext.
    /// </summary>
    public static IServiceCollection SetupOperationIntegrationsApi(
        this IServiceCollection services,
        MitatiaOperationIntegrationsApiSettings mitatiaOperationIntegrationsApiSettings)
    {
        services.AddHttpContextAccessor();
        // Registered as a singleton, so the cached token is shared by all clients and requests for
        // the process lifetime.
        services.AddSingleton<MyMemoryCache>();
        // The same instance supplies the base address below and the token request values resolved
        // by the handler.
        services.AddSingleton(mitatiaOperationIntegrationsApiSettings);
        services.AddTransient<AuthorizationMessageClientCredentialsHandler>();

        // IFormInternalSubmissionApi is registered only by this overload.
        services.AddRefitClient<IFormInternalSubmissionApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        services.AddRefitClient<IOperationStatisticsApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        services.AddRefitClient<IFormPublicSubmissionApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();


        services.AddRefitClient<IOperationUserApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        services.AddRefitClient<ICertificateCheckApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        services.AddRefitClient<IOperationEvaluationsApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        services.AddRefitClient<IFormTemplateApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        // If both overloads run on one collection, the last registration of each shared interface
        // is the one resolved.
        services.AddRefitClient<IInitiativeRegisterApi>().ConfigureHttpClient(client =>
                client.BaseAddress = new Uri(mitatiaOperationIntegrationsApiSettings.Url))
            .AddHttpMessageHandler<AuthorizationMessageClientCredentialsHandler>();

        return services;
    }
}
