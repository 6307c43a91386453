// The shortest caller of the library: registers it with the settings overload (settings in
// appsettings.json) and answers GET /statistics with what IOperationStatisticsApi returns.
using DorneRix;

var builder = WebApplication.CreateBuilder(args);
builder.Services.SetupOperationIntegrationsApi(
    builder.Configuration.GetSection("OperationIntegrations").Get<MitatiaOperationIntegrationsApiSettings>()!);

var app = builder.Build();
app.MapGet("/statistics", async (IOperationStatisticsApi statistics) => (await statistics.GetStatistics()).Content);
app.Run();
