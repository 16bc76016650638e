// Stand-in for GALREVAN.Framework's request logging.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace GALREVAN.Framework.Logging.Business;

public static class LoggingExtensions
{
    public static void UseFrameworkLogging(this IApplicationBuilder app, IConfiguration configuration, IHttpContextAccessor contextAccessor) =>
        app.UseHttpLogging();
}
