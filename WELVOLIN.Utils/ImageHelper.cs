using System.Drawing;
using ZXing;
using ZXing.Common;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// Images for printing: a Code 128 bar code drawn by ZXing.Net.
    /// </summary>
    public static class ImageHelper
    {
        public static Bitmap CreateBarCode(string code, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = true, Margin = 0 }
            };
            return writer.Write(code);
        }
    }
}
