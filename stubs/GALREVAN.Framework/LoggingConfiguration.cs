// Stand-in for GALREVAN.Framework's logging settings.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.Framework.LoggingConfiguration;

public static class LoggingConfigurationExtensions
{
    public static IConfigurationBuilder AddLogging(this IConfigurationBuilder builder) => builder.AddJsonFile("logging.json", true);

    public static void RegisterLoggingComponents(this IServiceCollection services, IConfiguration configuration) =>
        services.AddHttpLogging(options => { });
}
