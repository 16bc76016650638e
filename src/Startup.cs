/*
 * Builds the service's configuration when constructed, then registers the framework, versioning,
 * Swagger, logging and barcode services. It also sets the request pipeline that routes to
 * attribute-routed controllers such as BarcodeController.
 */
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using GALREVAN.Framework.ApiUtils;
using GALREVAN.Framework.Logging.Business;
using GALREVAN.Framework.LoggingConfiguration;
using GALREVAN.QRService.ExtendBusiness;

namespace GALREVAN.QRService.ExtendApis;

public class Startup
{
    public IConfiguration Configuration { get; }

    public Startup(IWebHostEnvironment env)
    {
        var builder = StartupHelpers.CreateDefaultConfigurationBuilder(env);
        builder.AddLogging();

        if (env.IsDevelopment())
        {
            // User secrets are added only in Development and come after the earlier sources, so
            // their keys override those values.
            builder.AddUserSecrets<Startup>();
        }

        Configuration = builder.Build();
    }

    public void ConfigureServices(IServiceCollection services)
    {
        services.RegisterCommonServiceComponents(Configuration);
        services.RegisterApiVersioningComponents();
        // Swagger is pointed at an XML documentation file named after the running assembly.
        services.RegisterSwaggerServiceComponents(Configuration, $"{Assembly.GetExecutingAssembly().GetName().Name}.xml");
        services.RegisterLoggingComponents(Configuration);
        // Scoped lifetime gives each request its own BarcodeService instance.
        services.AddScoped<IBarcodeService, BarcodeService>();
    }
    
    public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IHttpContextAccessor contextAccessor)
    {
        
        if (env.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
        }
        
        app.UseSwaggerConfig(Configuration);
        app.UseFrameworkLogging(Configuration,contextAccessor);
        app.UseCommonConfig();

        // MapControllers registers the attribute routes declared on controllers, including both
        // barcode route templates.
        app.UseEndpoints(endpoints =>
        {
            endpoints.MapControllers();
        });
    }
}
