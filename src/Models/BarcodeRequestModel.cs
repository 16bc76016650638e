/*
 * Holds the list of code strings that CreateBarcodes renders, one page each.
 */
using System.Collections.Generic;

namespace GALREVAN.QRService.Models;

public class BarcodeRequestModel
{
    public List<string> Barcodes { get; set; }
}
