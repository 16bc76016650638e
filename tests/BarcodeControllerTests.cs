/*
 * Starts the whole service in memory through WebApplicationFactory and calls its HTTP endpoints
 * end to end: the Swagger document, the single-code PNG route and the multi-code PDF route. The
 * class fixture shares one factory and client across every test in the class.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using SkiaSharp;
using Xunit;

namespace GALREVAN.QRService.ExtendApis.Tests;

public class BarcodeControllerTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly HttpClient _client;

    public BarcodeControllerTests(WebApplicationFactory<Program> factory)
    {
        _client = factory.CreateClient();
    }

    [Fact]
    public async Task SwaggerListsBarcodeRoutesUnderBothPrefixes()
    {
        var json = await _client.GetStringAsync("/swagger/v1/swagger.json");
        // Routes are expected both with and without the api prefix, and one path of each form is
        // checked.
        Assert.Contains("\"/v{api-version}/barcode\"", json);
        Assert.Contains("\"/api/v{api-version}/barcode/many\"", json);
    }

    [Fact]
    public async Task CreateBarcodeAnswersPngOfBarsAndRefusesEmptyCode()
    {
        var png = await _client.GetByteArrayAsync("/v1/barcode?barcode=HELLO-123");
        // Decoding proves the body is a readable image, and a black pixel shows at least one bar
        // was drawn.
        using var bitmap = SKBitmap.Decode(png);
        Assert.Contains(SKColors.Black, bitmap.Pixels);

        // An empty code must come back as 400 with a message that mentions empty.
        var empty = await _client.GetAsync("/api/v1/barcode?barcode=");
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
        Assert.Contains("empty", await empty.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task CreateMultipleBarcodeAnswersPdfWithPagePerCode()
    {
        var response = await _client.PostAsJsonAsync("/v1/barcode/many", new { barcodes = new[] { "A1", "B22", "C333" } });
        // In a PDF, /Count in the page tree gives the number of pages, so three codes must give
        // three pages.
        Assert.Contains("/Count 3", await response.Content.ReadAsStringAsync());
    }
}
