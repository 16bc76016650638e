/*
 * Serves barcode images over HTTP: a POST with a BarcodeRequestModel returns a PDF of many
 * barcodes, and a GET with one barcode string returns a PNG. Both actions hand an async lambda to
 * the base class's ExecuteFunction, which supplies the actor and application id. Inside the lambda
 * the injected IBarcodeService builds a stream, and its bytes become the file result.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using NetBarcode;
using GALREVAN.Framework.ApiUtils.Controllers;
using GALREVAN.Framework.ApiUtils.Responses;
using GALREVAN.Framework.ApiUtils.Utils;
using GALREVAN.QRService.ExtendBusiness;
using GALREVAN.QRService.Models;

namespace GALREVAN.QRService.ExtendApis;

/// <summary>
/// Both route templates lead to the same actions, so the API answers with and without the "api/"
/// prefix.
/// </summary>
[ApiVersion("1.0")]
[Route("v{api-version:apiVersion}/barcode")]
[Route("api/v{api-version:apiVersion}/barcode")]
[ApiController]
public class BarcodeController : ApiControllerBase
{
    private readonly IBarcodeService _barcodeService;

    public BarcodeController(
        IBarcodeService barcodeService,
        IHttpRequestHelper httpRequestHelper,
        ILogger<ApiControllerBase> logger) : base(httpRequestHelper, logger)
    {
        _barcodeService = barcodeService;
    }

    [HttpPost("many")]
    [ProducesResponseType(typeof(ResponseObject<FileResult>), 200)]
    public async Task<IActionResult> CreateMultipleBarcode([FromBody] BarcodeRequestModel model)
    {   
        return await ExecuteFunction<FileContentResult>(async (actor, applicationId) =>
        {
            // Gives the async lambda an await, because the service call below is synchronous.
            await Task.Delay(0);
            var appId = applicationId ?? actor.ApplicationId;
            var stream = _barcodeService.CreateBarcodes(model);
            // Browsers hide Content-Disposition from cross-origin scripts unless it is listed
            // here, and that header carries the download filename.
            Response.Headers.Add("Access-Control-Expose-Headers", "Content-Disposition");
            var filename = "listbarcode.pdf";
            // ToArray copies the whole stream into a byte array, and passing a filename makes File
            // send it as an attachment.
            return File(stream.ToArray(), "application/pdf", filename);
        });
    }
    
    [HttpGet("")]
    [ProducesResponseType(typeof(ResponseObject<FileResult>), 200)]
    public async Task<IActionResult> CreateBarcode([FromQuery] string barcode)
    {   
        return await ExecuteFunction<FileContentResult>(async (actor, applicationId) =>
        {
            await Task.Delay(0);
            var appId = applicationId ?? actor.ApplicationId;
            var stream = _barcodeService.CreateBarcode(barcode);
            Response.Headers.Add("Access-Control-Expose-Headers", "Content-Disposition");
            var filename = "listbarcode.png";
            return File(stream.ToArray(), "image/png", filename);
        });
    }
}
