// Stand-in for GALREVAN.Framework's request helper.
using Microsoft.AspNetCore.Http;

namespace GALREVAN.Framework.ApiUtils.Utils;

public record Actor(string ApplicationId);

public interface IHttpRequestHelper
{
    Actor GetActor(HttpContext context);
    string GetApplicationId(HttpContext context);
}

public class HttpRequestHelper : IHttpRequestHelper
{
    public Actor GetActor(HttpContext context) => new(context.User.FindFirst("ApplicationId")?.Value);

    public string GetApplicationId(HttpContext context) => context.Request.Headers["ApplicationId"];
}
