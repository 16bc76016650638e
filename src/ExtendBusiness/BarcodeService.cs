/*
 * Renders text codes as barcode images through NetBarcode. A single code comes back as PNG bytes
 * in a stream, and a list comes back as a PDF with one page per code, each page sized to its
 * image.
 */
using System.IO;
using NetBarcode;
using SkiaSharp;
using GALREVAN.QRService.Models;

namespace GALREVAN.QRService.ExtendBusiness;

public class BarcodeService : IBarcodeService
{
    public MemoryStream CreateBarcode(string code)
    {
        return new MemoryStream(new Barcode(code).GetByteArray());
    }

    public MemoryStream CreateBarcodes(BarcodeRequestModel model)
    {
        var stream = new MemoryStream();
        using var document = SKDocument.CreatePdf(stream);
        // A null list throws when the loop starts, and an empty list gives a PDF with no pages.
        foreach (var code in model.Barcodes)
        {
            using var image = SKImage.FromEncodedData(new Barcode(code).GetByteArray());
            document.BeginPage(image.Width, image.Height).DrawImage(image, 0, 0);
            document.EndPage();
        }
        // Close finishes the PDF in the stream before the stream is returned.
        document.Close();
        return stream;
    }
}
