/*
 * Contract for turning one code or many codes into an in-memory stream.
 */
using System.IO;
using GALREVAN.QRService.Models;

namespace GALREVAN.QRService.ExtendBusiness;

public interface IBarcodeService
{
    MemoryStream CreateBarcode(string code);
    MemoryStream CreateBarcodes(BarcodeRequestModel model);
}
