// Stand-in for the NetBarcode library: ZXing.Net encodes Code 128, SkiaSharp draws the PNG.
using SkiaSharp;
using ZXing;
using ZXing.OneD;

namespace NetBarcode;

public class Barcode
{
    private readonly string _text;

    public Barcode(string text)
    {
        _text = text;
    }

    public byte[] GetByteArray()
    {
        var bars = new Code128Writer().encode(_text, BarcodeFormat.CODE_128, 0, 1);
        using var bitmap = new SKBitmap(bars.Width * 2, 100);
        using var canvas = new SKCanvas(bitmap);
        using var paint = new SKPaint { Color = SKColors.Black };
        canvas.Clear(SKColors.White);
        for (var x = 0; x < bars.Width; x++)
        {
            if (bars[x, 0])
            {
                canvas.DrawRect(x * 2, 0, 2, 100, paint);
            }
        }
        using var png = bitmap.Encode(SKEncodedImageFormat.Png, 100);
        return png.ToArray();
    }
}
