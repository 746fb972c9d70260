using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using GalbeVan.Classes;
using GalbeVan.Common;
using GalbeVan.Interfaces;
using GalbeVan.Printing;
using Plugin.CurrentActivity;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.Common;

namespace GalbeVan.Tests
{
    public class PrintingTests
    {
        static T Get<T>() where T : class
        {
            _ = TestHost.LocalFolder;
            // ??= keeps an activity another test has already set.
            CrossCurrentActivity.Current.Activity ??= new Activity();
            return DependencyService.Get<T>();
        }

        /// <summary>Reads a QR code or barcode from the image: pixels darker than the middle grey are black.</summary>
        static string Decode(bool[,] black)
        {
            int w = black.GetLength(0), h = black.GetLength(1);
            var gray = new byte[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    gray[y * w + x] = black[x, y] ? (byte)0 : (byte)255;
            var reader = new BarcodeReaderGeneric { Options = new DecodingOptions { TryHarder = true } };
            // Null when no code is found in the image.
            return reader.Decode(new RGBLuminanceSource(gray, w, h, RGBLuminanceSource.BitmapFormat.Gray8))?.Text;
        }

        static bool[,] Pixels(byte[] image)
        {
            using var bitmap = SKBitmap.Decode(image);
            var black = new bool[bitmap.Width, bitmap.Height];
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    black[x, y] = bitmap.GetPixel(x, y).Red < 128;
            return black;
        }

        /// <summary>The dots of ESC/POS raster data (ESC * 33 bands of 24 rows, 3 bytes per column).</summary>
        static bool[,] Dots(ESCPOSPrinterImageData data)
        {
            byte[] b = Convert.FromBase64String(data.Base64ImageString);
            // ESC @ resets the printer. ESC 3 24 sets a 24-dot line spacing so consecutive bands
            // touch.
            Assert.Equal(new byte[] { 0x1B, 0x40, 0x1B, 0x33, 24 }, b.Take(5));
            // ESC 3 30 sets the line spacing to 30 dots at the end.
            Assert.Equal(new byte[] { 0x1B, 0x33, 30 }, b.Skip(b.Length - 3));
            var black = new bool[data.Width, data.Height];
            int i = 5;
            // One band per 24 rows, the last one possibly partial. For example, 81 rows give 4
            // bands starting at rows 0, 24, 48 and 72.
            for (int band = 0; band * 24 < data.Height; band++)
            {
                // Width is sent low byte first: 576 becomes 0x40, 0x02.
                Assert.Equal(new byte[] { 0x1B, 0x2A, 33, (byte)data.Width, (byte)(data.Width >> 8) }, b.Skip(i).Take(5));
                i += 5;
                for (int x = 0; x < data.Width; x++)
                    for (int row = 0; row < 24; row++, i += (row % 8 == 0) ? 1 : 0)
                        if (band * 24 + row < data.Height)
                            black[x, band * 24 + row] = (b[i] & (0x80 >> (row % 8))) != 0;
                // Each band ends with a line feed.
                Assert.Equal(0x0A, b[i++]);
            }
            // After the last band, only the 3-byte spacing tail may remain.
            Assert.Equal(b.Length - 3, i);
            return black;
        }

        // --- jobs ---

        [Fact]
        public async Task QRCodeAsJpegBytesAndStream()
        {
            var barcodes = Get<IBarcodeCreation>();
            byte[] bytes = await barcodes.GetQRCodeByteArray("GV Bon 4711", 300, 300);
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, bytes.Take(2));
            Assert.Equal("GV Bon 4711", Decode(Pixels(bytes)));

            using var stream = (MemoryStream)await barcodes.GetQRCodeStream("https://127.0.0.1/bon?id=17", 200, 200);
            // The stream is returned rewound, so readers start at the image.
            Assert.Equal(0, stream.Position);
            Assert.Equal("https://127.0.0.1/bon?id=17", Decode(Pixels(stream.ToArray())));
        }

        [Fact]
        public void BarcodeEan13AndCode39AsImage()
        {
            var barcodes = Get<IBarcodeCreation>();
            byte[] ean = barcodes.GetBarcodeByteArray("4006381333931", BasicPrintElement.BarcodeTypeEnum.EAN13, true, 400, 300);
            Assert.Equal("4006381333931", Decode(Pixels(ean)));

            // The asterisks are Code 39 start and stop characters, so the decoded text leaves them
            // out.
            byte[] code39 = barcodes.GetBarcodeByteArray("*0.5 L*", BasicPrintElement.BarcodeTypeEnum.CODE39, true, 400, 300);
            Assert.Equal("0.5 L", Decode(Pixels(code39)));
        }

        [Fact]
        public async Task QRCodeAndBarcodeAsEscPosRaster()
        {
            var barcodes = Get<IBarcodeCreation>();
            var qr = await barcodes.GetQRCodeESCPOSPrinterImageData("GV Bon 4711", 576, 400, 400);
            // The raster is always as wide as the printer line (576), not the requested code size.
            Assert.Equal((576, 400), (qr.Width, qr.Height));
            Assert.Equal("GV Bon 4711", Decode(Dots(qr)));

            var ean = await barcodes.GetBarcodeESCPOSPrinterImageData("4006381333931", 576, 400, 200);
            Assert.Equal((576, 200), (ean.Width, ean.Height));
            Assert.Equal("4006381333931", Decode(Dots(ean)));
        }

        [Fact]
        public async Task EscPosRasterFromBase64ImageScaledToLine()
        {
            // 47 x 10 pixels, the left half black: scaled to 384 dots per line.
            using var bitmap = new SKBitmap(47, 10);
            using (var canvas = new SKCanvas(bitmap))
            {
                canvas.Clear(SKColors.White);
                canvas.DrawRect(0, 0, 23, 10, new SKPaint { Color = SKColors.Black });
            }
            string base64 = Convert.ToBase64String(bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());

            var data = await Get<IImageFunctions>().GetESCPOSPrinterImageData(base64, 384);

            // Scale is 384 / 47 ≈ 8.17, so 10 rows become 81 (81.7 truncated). The 23 black
            // columns end near dot 188, which is why dot 180 is black and dot 200 white.
            Assert.Equal((384, 81), (data.Width, data.Height));
            var dots = Dots(data);
            Assert.True(dots[0, 0] && dots[180, 80] && !dots[200, 0] && !dots[383, 80]);
            // Bytes that are no image give null rather than an exception.
            Assert.Null(await Get<IImageFunctions>().GetESCPOSPrinterImageData(Convert.ToBase64String(new byte[] { 1, 2, 3 }), 384));
        }

        [Fact]
        public async Task TextBitmapForStarPrinter()
        {
            var element = new TextElement() { Align = BasicPrintElement.AlignEnum.Right, Emphase = true };
            using var stream = await Get<IStarSDK>().CreateBitmapAsync("Summe 12,50", element, 32, 384);

            var black = Pixels(((MemoryStream)stream).ToArray());
            Assert.Equal(384, black.GetLength(0));
            // A 32-pixel font gives a bitmap of 24 to 40 rows at the full 384-dot paper width.
            Assert.InRange(black.GetLength(1), 24, 40);
            int[] columns = Enumerable.Range(0, 384).Where(x => Enumerable.Range(0, black.GetLength(1)).Any(y => black[x, y])).ToArray();
            // Right alignment puts the first inked column past the middle and the last near the
            // right edge.
            Assert.InRange(columns.First(), 150, 250);
            Assert.InRange(columns.Last(), 375, 383);
        }

        [Fact]
        public async Task RawBytesToNetworkPrinter()
        {
            // Port 0 lets the system pick a free port. It is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = Task.Run(async () =>
            {
                using var client = await listener.AcceptTcpClientAsync();
                using var memory = new MemoryStream();
                // CopyToAsync ends only when the sender closes the connection, so awaiting
                // received also shows the connection was closed.
                await client.GetStream().CopyToAsync(memory);
                return memory.ToArray();
            });
            // Values cycle 0..250. Since 251 is no power of two, the pattern does not repeat in
            // step with power-of-two chunk sizes, so dropped or reordered bytes show.
            var bytes = Enumerable.Range(0, 10000).Select(i => (byte)(i % 251)).ToList();

            Assert.True(Get<IPrinting>().PrintOnESCPOSPrinter("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, bytes, false));

            // Exactly one line feed is appended after the payload.
            Assert.Equal(bytes.Take(10000).Append(ESCPOSPrinter.Command_LineFeed), await received);
            listener.Stop();
        }

        [Fact]
        public async Task BluetoothAndUsbPrinterNotFound()
        {
            var printing = Get<IPrinting>();
            // An unknown Bluetooth address or USB path returns false rather than throwing.
            Assert.False(await printing.PrintOnESCPOSPrinterBluetooth("00:11:22:33:44:55", new List<byte> { 0x41 }, false));
            Assert.False(await printing.PrintOnESCPOSPrinterUSB("/dev/bus/usb/001/004", new List<byte> { 0x41 }, false));
        }

        [Fact]
        public async Task HtmlThroughSystemPrint()
        {
            Host.PrintFolder = TestHost.NewFolder();
            var data = new PrintData() { DocumentName = "Bon 17" };
            data.TextElements.Add(new TextElement() { Text = "Summe <12,50>", Align = BasicPrintElement.AlignEnum.Right, Emphase = true });

            await Get<IPrinting>().PrintOnSystemPrinter(data, 10, 20, 30);

            // The file appears after the call returns. Its name is DocumentName plus ".html".
            await TestHost.WaitFor(() => File.Exists(Path.Combine(Host.PrintFolder, "Bon 17.html")));
            string html = File.ReadAllText(Path.Combine(Host.PrintFolder, "Bon 17.html"));
            // Arguments 10, 20, 30 become CSS margin top 20, right 30, bottom 0, left 10.
            Assert.Contains("margin: 20px 30px 0px 10px", html);
            // Right plus Emphase gives right-aligned bold text, and the angle brackets are
            // HTML-escaped.
            Assert.Contains("text-align: right; font-weight: bold; white-space: pre-wrap;\">Summe &lt;12,50&gt;</div>", html);
        }

        [Fact]
        public async Task A920PrintServiceReceivesBytes()
        {
            A920PrintService.Install();
            byte[] document = { 0x25, 0x50, 0x44, 0x46, 0x0A };

            Assert.True(await Get<IPrinting>().PrintOnA920Printer(document));

            // Polls up to 100 × 50 ms = 5 s, because the service receives the document
            // asynchronously.
            for (int i = 0; i < 100 && !A920PrintService.Received.Any(d => d.SequenceEqual(document)); i++)
                await Task.Delay(50);
            Assert.Contains(A920PrintService.Received, d => d.SequenceEqual(document));
        }
    }
}
