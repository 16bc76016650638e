// Stand-in for GALREVAN.Framework's controller base.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using GALREVAN.Framework.ApiUtils.Responses;
using GALREVAN.Framework.ApiUtils.Utils;

namespace GALREVAN.Framework.ApiUtils.Controllers;

public abstract class ApiControllerBase : ControllerBase
{
    private readonly IHttpRequestHelper _httpRequestHelper;
    private readonly ILogger<ApiControllerBase> _logger;

    protected ApiControllerBase(IHttpRequestHelper httpRequestHelper, ILogger<ApiControllerBase> logger)
    {
        _httpRequestHelper = httpRequestHelper;
        _logger = logger;
    }

    protected async Task<IActionResult> ExecuteFunction<T>(Func<Actor, string, Task<T>> function) where T : IActionResult
    {
        try
        {
            return await function(_httpRequestHelper.GetActor(HttpContext), _httpRequestHelper.GetApplicationId(HttpContext));
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, exception.Message);
            return BadRequest(new ResponseObject<T>(exception.Message));
        }
    }
}
