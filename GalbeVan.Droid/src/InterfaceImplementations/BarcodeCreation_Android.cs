/*
 * Turns text into QR code or barcode images on Android, either as JPEG streams and byte arrays or
 * as ESC/POS printer image data. Every QR path renders the text with QRCoder at 20 pixels per
 * module and error correction level Q, decodes the PNG into an Android bitmap and scales it to the
 * requested size. GetQRCodeStreamForXamarinImageSourceAsync, GetQRCodeByteArray and
 * GetQRCodeByteArrayAsync all go through GetQRCodeStream. Barcodes are drawn as text in a Libre
 * Barcode font by GetBarcodeByteArray. For the printer paths, the scaled image is centred on a
 * white canvas as wide as the printer line and handed to CommonAndroidFunctions for conversion.
 */
using Android.Graphics;
using QRCoder;
using GalbeVan.Classes;
using GalbeVan.Common;
using GalbeVan.Interfaces;
using System.IO;
using System.Threading.Tasks;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.BarcodeCreation_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class BarcodeCreation_Android : IBarcodeCreation
    {
        public async Task<System.IO.Stream> GetQRCodeStream(string text, int width = 400, int height = 400)
        {
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // Level Q lets a reader recover roughly a quarter of damaged codewords, at the
                // cost of a denser code than levels L or M.
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q);
                PngByteQRCode qrCode = new PngByteQRCode(qrCodeData);
                // GetGraphic(20) draws every QR module as a 20-pixel square, and this PNG is then
                // decoded and resized.
                var qrCodeAsBitmapBytes = qrCode.GetGraphic(20);
                // Filtering is off (last argument false), so scaling takes the nearest pixels and
                // module edges stay hard black and white instead of blurring. The aspect ratio
                // follows width and height.
                var bitmap = Bitmap.CreateScaledBitmap(BitmapFactory.DecodeByteArray(qrCodeAsBitmapBytes, 0, qrCodeAsBitmapBytes.Length), width, height, false);
                var qrCodeAsBitmapStream = new MemoryStream();
                // JPEG at quality 100 is still lossy but keeps artefacts small.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, qrCodeAsBitmapStream);
                // The stream is rewound so the caller reads the image from its first byte; it is
                // returned open and the caller must dispose it.
                qrCodeAsBitmapStream.Position = 0;
                return qrCodeAsBitmapStream;
            }
            catch
            {
                // Any failure in encoding, decoding or scaling yields null rather than an
                // exception.
                return null;
            }
        }

        public async Task<Stream> GetQRCodeStreamForXamarinImageSourceAsync(string text, int width = 400, int height = 400)
        {
            return await GetQRCodeStream(text, width, height);
        }

        public async Task<byte[]> GetQRCodeByteArray(string text, int width = 400, int height = 400)
        {
            try
            {
                // When GetQRCodeStream returns null, the cast gives null and ToArray throws, and
                // the catch turns that into an empty array. On failure the caller gets an empty
                // array, not null.
                using (var qrCodeAsBitmapStream = await GetQRCodeStream(text, width, height))
                    return (qrCodeAsBitmapStream as MemoryStream).ToArray();
            }
            catch
            {
                return new byte[0];
            }
        }

        public async Task<byte[]> GetQRCodeJPEGByteArrayAsync(string text, int width = 400, int height = 400)
        {
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q);
                PngByteQRCode qrCode = new PngByteQRCode(qrCodeData);
                var qrCodeAsBitmapBytes = qrCode.GetGraphic(20);
                var bitmap = Bitmap.CreateScaledBitmap(BitmapFactory.DecodeByteArray(qrCodeAsBitmapBytes, 0, qrCodeAsBitmapBytes.Length), width, height, false);
                // Builds the JPEG itself instead of calling GetQRCodeStream, and disposes the
                // stream once its bytes are copied.
                using (var qrCodeAsBitmapStream = new MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, qrCodeAsBitmapStream);
                    qrCodeAsBitmapStream.Position = 0;
                    return qrCodeAsBitmapStream.ToArray();
                }
            }
            catch
            {
                // Unlike GetQRCodeByteArray, failure here returns null, not an empty array.
                return null;
            }
        }


        public async Task<byte[]> GetQRCodeByteArrayAsync(string text, int width = 400, int height = 400)
        {
            try
            {
                using (var qrCodeAsBitmapStream = await GetQRCodeStream(text, width, height))
                    return (qrCodeAsBitmapStream as MemoryStream).ToArray();
            }
            catch
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// There is no try/catch here, so encoding or bitmap errors reach the caller.
        /// </summary>
        public async Task<ESCPOSPrinterImageData> GetQRCodeESCPOSPrinterImageData(string text, int dotsPerLine, int width = 400, int height = 400)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q);
            PngByteQRCode qrCode = new PngByteQRCode(qrCodeData);
            var qrCodeAsBitmapBytes = qrCode.GetGraphic(20);
            var bitmap = Bitmap.CreateScaledBitmap(BitmapFactory.DecodeByteArray(qrCodeAsBitmapBytes, 0, qrCodeAsBitmapBytes.Length), width, height, false);

            // The canvas is dotsPerLine wide and height tall and uses the same pixel config as the
            // scaled QR bitmap.
            Android.Graphics.Bitmap bitmapWhole = Android.Graphics.Bitmap.CreateBitmap(dotsPerLine, height, bitmap.GetConfig());
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmapWhole);
            {
                canvas.DrawColor(Android.Graphics.Color.White);
                // Centres the image horizontally. With dotsPerLine 576 and width 400, the QR
                // starts at x = (576 - 400) / 2 = 88. A width larger than dotsPerLine gives a
                // negative offset and crops both sides.
                canvas.DrawBitmap(bitmap, ((dotsPerLine - width) / 2), 0, null);
            }

            return CommonAndroidFunctions.GetESCPOSPrinterImageData(bitmapWhole, dotsPerLine);
        }

        public async Task<ESCPOSPrinterImageData> GetBarcodeESCPOSPrinterImageData(string text, int dotsPerLine, int width = 400, int height = 400)
        {
            // A null text yields null instead of image data.
            if (text == null)
                return null;

            var barcodeType = BasicPrintElement.BarcodeTypeEnum.CODE39;
            // Only a length of exactly 13 characters selects EAN-13; any other length, including
            // 12 digits, is drawn as Code 39.
            if (text.Length == 13)
             barcodeType = BasicPrintElement.BarcodeTypeEnum.EAN13;

            // GetBarcodeByteArray sizes its image from the font; the scaling below is what fixes
            // the final width and height.
            var barcodeBytes = GetBarcodeByteArray(text, barcodeType, true, 400, 400);

            var bitmapScaled = Android.Graphics.Bitmap.CreateScaledBitmap(Android.Graphics.BitmapFactory.DecodeByteArray(barcodeBytes, 0, barcodeBytes.Length), width, height, false);

            Android.Graphics.Bitmap bitmapWhole = Android.Graphics.Bitmap.CreateBitmap(dotsPerLine, height, bitmapScaled.GetConfig());
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmapWhole);
            {
                canvas.DrawColor(Android.Graphics.Color.White);
                canvas.DrawBitmap(bitmapScaled, ((dotsPerLine - width) / 2), 0, null);
            }

            return CommonAndroidFunctions.GetESCPOSPrinterImageData(bitmapWhole, dotsPerLine);

        }

        /// <summary>
        /// Draws number as text in a Libre Barcode font asset, whose glyphs form the bars, onto a
        /// white ARGB canvas and returns it as JPEG bytes.
        /// </summary>
        public byte[] GetBarcodeByteArray(string number, BasicPrintElement.BarcodeTypeEnum barcodeType, bool printNumber, int width, int height)
        {
            Paint textPaint = new Paint();
            textPaint.Color = Android.Graphics.Color.Black;

            var font = "";
            Rect bounds = new Rect();//Used for getting width and height of string
            int textWidth = 0;
            if (barcodeType == BasicPrintElement.BarcodeTypeEnum.EAN13)
            {
                font = "LibreBarcodeEAN13Text-Regular.ttf";
                // The EAN-13 image has a fixed width of 400.
                textPaint.TextSize = 220;
                textPaint.SetStyle(Paint.Style.Fill);
                textPaint.GetTextBounds(number, 0, number.Length, bounds);
                textWidth = 400;
            }
            else
            {
                font = "LibreBarcode39Text-Regular.ttf";
                textPaint.TextSize = 150;
                textPaint.SetStyle(Paint.Style.Fill);
                textPaint.SetTypeface(Typeface.CreateFromAsset(Android.App.Application.Context.Assets, font));
                textPaint.GetTextBounds(number, 0, number.Length, bounds);
                // Code 39 width follows the text in the barcode font, after the 50 pixels before
                // it, plus 20 pixels of slack, so longer values give wider images.
                textWidth = 50 + (int)textPaint.MeasureText(number, 0, number.Length) + 20;
            }



            Typeface tf = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, font);
            textPaint.SetTypeface(tf);



            // Height is fixed at 300 pixels whatever the text. Width is 400 for EAN-13 or the
            // measured Code 39 width.
            Android.Graphics.Bitmap bitmapWhole = Android.Graphics.Bitmap.CreateBitmap(textWidth, 300, Android.Graphics.Bitmap.Config.Argb8888);
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmapWhole);
            {
                canvas.DrawColor(Android.Graphics.Color.White);
                // For EAN-13 the bounds are measured before the typeface is set, so they come
                // from the default font; the baseline sits at the text height plus 10 pixels,
                // starting 50 pixels from the left.
                canvas.DrawText(number, 50, -bounds.Top + bounds.Bottom + 10, textPaint);
            }

            using (var stream = new System.IO.MemoryStream())
            {
                // Encodes JPEG bytes at quality 100; the stream is disposed after ToArray copies
                // them.
                bitmapWhole.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                stream.Position = 0;

                return stream.ToArray();
            }

        }
    }
}
