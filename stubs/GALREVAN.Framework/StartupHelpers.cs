// Stand-in for GALREVAN.Framework's start-up helpers.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using GALREVAN.Framework.ApiUtils.Utils;

namespace GALREVAN.Framework.ApiUtils;

public static class StartupHelpers
{
    public static IConfigurationBuilder CreateDefaultConfigurationBuilder(IWebHostEnvironment env) =>
        new ConfigurationBuilder()
            .SetBasePath(env.ContentRootPath)
            .AddJsonFile("appsettings.json", true)
            .AddJsonFile($"appsettings.{env.EnvironmentName}.json", true)
            .AddEnvironmentVariables();

    public static void RegisterCommonServiceComponents(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddControllers();
        services.AddHttpContextAccessor();
        services.AddSingleton<IHttpRequestHelper, HttpRequestHelper>();
    }

    public static void RegisterApiVersioningComponents(this IServiceCollection services) => services.AddApiVersioning();

    public static void RegisterSwaggerServiceComponents(this IServiceCollection services, IConfiguration configuration, string xmlFileName) =>
        services.AddSwaggerGen(options => options.IncludeXmlComments(Path.Combine(AppContext.BaseDirectory, xmlFileName)));

    public static void UseSwaggerConfig(this IApplicationBuilder app, IConfiguration configuration) => app.UseSwagger().UseSwaggerUI();

    public static void UseCommonConfig(this IApplicationBuilder app) => app.UseRouting();
}
