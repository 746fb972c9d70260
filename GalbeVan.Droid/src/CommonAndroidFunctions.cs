/*
 * Turns an image, given as base64 text or an Android Bitmap, into a base64 string of ESC/POS
 * raster commands for a receipt printer, and converts pixels to density-independent pixels. The
 * base64 overload decodes into a Bitmap. The Bitmap overload scales it to the printer's dot width
 * and thresholds it into a BitArray through GetBitmapDataForESCPOSPrinterString. The private
 * overload then packs those dots into 24-dot bands. The height and width it returns are the scaled
 * size, not the source size.
 */
using Android.Graphics;
using Android.OS;
using Android.Print;
using Android.Runtime;
using Android.Views.Accessibility;
using Java.IO;
using GalbeVan.Common;
using GalbeVan.Common.DatabaseModels;
using System;
using System.Collections;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using static Android.Print.PrintDocumentAdapter;

namespace GalbeVan.Droid
{
    /// <summary>
    /// Stateless helpers; every member is static and shares no fields.
    /// </summary>
    public class CommonAndroidFunctions
    {
        public static ESCPOSPrinterImageData GetESCPOSPrinterImageData(string base64ImageString, int dotsPerLine)
        {
            if (string.IsNullOrEmpty(base64ImageString))
            {
                return null;
            }
            else
            {
                // A malformed string throws FormatException here, which this method does not
                // catch.
                byte[] array = Convert.FromBase64String(base64ImageString);

                // Android returns null when the bytes are not a decodable image, so the next call
                // returns null rather than failing.
                Android.Graphics.Bitmap bitmap = Android.Graphics.BitmapFactory.DecodeByteArray(array, 0, array.Length);

                return GetESCPOSPrinterImageData(bitmap, dotsPerLine);
            }
        }

        public static ESCPOSPrinterImageData GetESCPOSPrinterImageData(Android.Graphics.Bitmap b, int dotsPerLine)
        {
            if (b == null)
            {
                return null;
            }

            BitmapData data = GetBitmapDataForESCPOSPrinterString(b, dotsPerLine);

            return GetESCPOSPrinterImageData(data);

        }

        /// <summary>
        /// Returns null for null data, which happens when scaling failed.
        /// </summary>
        private static ESCPOSPrinterImageData GetESCPOSPrinterImageData(BitmapData data)
        {
            if (data == null)
            {
                return null;
            }

            var dots = data.Dots;

            // Only the two low bytes are sent below, low byte first, as ESC * expects.
            byte[] widthBytes = BitConverter.GetBytes(data.Width);

            string base64ImageString = null;
            int offset = 0;

            using (var stream = new System.IO.MemoryStream())
            {
                using (var binaryWriter = new System.IO.BinaryWriter(stream))
                {
                    // ESC @ resets the printer, then ESC 3 24 sets line spacing to 24 dots so
                    // consecutive bands touch without gaps.
                    binaryWriter.Write((char)0x1B);
                    binaryWriter.Write('@');

                    binaryWriter.Write((char)0x1B);
                    binaryWriter.Write('3');
                    binaryWriter.Write((byte)24);
                    // Each pass prints one 24-dot-high band; a 288-row image takes 12 passes.
                    while (offset < data.Height)
                    {
                        binaryWriter.Write((char)0x1B);
                        binaryWriter.Write('*');         // bit-image mode
                        binaryWriter.Write((byte)33);    // 24-dot double-density
                        binaryWriter.Write(widthBytes[0]);  // width low byte
                        binaryWriter.Write(widthBytes[1]);  // width high byte

                        for (int x = 0; x < data.Width; ++x)
                        {

                            // Each column of a band is sent as three bytes, top to bottom, with
                            // the most significant bit at the top.
                            for (int k = 0; k < 3; ++k)
                            {
                                byte slice = 0;
                                for (int bit = 0; bit < 8; ++bit)
                                {
                                    // Since offset is a multiple of 24, this equals offset + k*8 +
                                    // bit; offset 24, k 1, bit 3 gives row 35.
                                    int y = (((offset / 8) + k) * 8) + bit;
                                    // Calculate the location of the pixel we want in the bit array.
                                    // It'll be at (y * width) + x.
                                    int i = (y * data.Width) + x;

                                    // If the image ends before this pixel, we
                                    // need to pad it with 0
                                    bool v = false;
                                    if (i < dots.Length)
                                    {
                                        v = dots[i];
                                    }

                                    // Finally, store our bit in the byte that we're currently
                                    // building.
                                    slice |= (byte)((v ? 1 : 0) << (7 - bit));
                                }

                                binaryWriter.Write(slice);
                            }
                        }

                        offset += 24;
                        // The newline advances paper by the 24-dot spacing set above.
                        binaryWriter.Write('\n');
                    }

                    // Restores line spacing to 30 dots for text printed after the image.
                    binaryWriter.Write((char)0x1B);
                    binaryWriter.Write('3');
                    binaryWriter.Write((byte)30);

                    binaryWriter.Flush();
                }

                base64ImageString = Convert.ToBase64String(stream.ToArray());
            }

            ESCPOSPrinterImageData imageData = new ESCPOSPrinterImageData()
            {
                Base64ImageString = base64ImageString,
                Height = data.Height,
                Width = data.Width
            };

            return imageData;
        }

        /// <summary>
        /// Scales the bitmap so its width equals dotsPerLine and marks dark pixels as dots, row by
        /// row. Index is y*width+x, which the packer relies on.
        /// </summary>
        public static BitmapData GetBitmapDataForESCPOSPrinterString(Android.Graphics.Bitmap bitmap, int dotsPerLine)
        {
            if (bitmap == null)
            {
                return null;
            }

            try
            {
                int threshold = 127;
                int index = 0;
                // For an 800x600 bitmap and 384 dots, scale is 0.48, the height becomes 288, and
                // target x 100 samples source x 208.
                double scaleAmount = (double)dotsPerLine / bitmap.Width;

                // A zero-width bitmap throws DivideByZeroException here; that lands in the catch,
                // which logs it and returns null.
                int scaledHeight = (bitmap.Height * dotsPerLine) / bitmap.Width;
                int scaledWidth = (bitmap.Width * dotsPerLine) / bitmap.Width;

                BitArray dots = new BitArray(scaledWidth * scaledHeight);

                for (int y = 0; y < scaledHeight; y++)
                {
                    for (int x = 0; x < scaledWidth; x++)
                    {
                        int xInOriginal = (int)(x / scaleAmount);
                        int yInOriginal = (int)(y / scaleAmount);

                        int pixel = bitmap.GetPixel(xInOriginal, yInOriginal);

                        int red = Android.Graphics.Color.GetRedComponent(pixel);
                        int blue = Android.Graphics.Color.GetBlueComponent(pixel);
                        int green = Android.Graphics.Color.GetGreenComponent(pixel);

                        // Weighted grey level from 0 to 255; values below 127 count as dark, so
                        // they become printed dots.
                        int luminance = (int)(red * 0.3 + green * 0.59 + blue * 0.11);

                        dots[index] = (luminance < threshold);

                        index++;
                    }
                }

                BitmapData data = new BitmapData()
                {
                    Dots = dots,
                    Height = scaledHeight,
                    Width = scaledWidth
                };

                return data;
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("GetBitmapDataForESCPOSPrinterString(Android): " + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Converts a pixel to a density-independent pixel
        /// </summary>
        /// <param name="pixel">The pixel to convert</param>
        /// <param name="context">The context</param>
        /// <returns>The number of density-independent pixels</returns>
        public static int PixelToDP(int pixel, Android.Content.Context context)
        {
            try
            {
                // The result is truncated toward zero; for example, 300 px at density 2.0 gives
                // 150.
                return (int)((pixel) / context.Resources.DisplayMetrics.Density);
            }
            catch
            {
                // Any failure, such as a null context, returns the input unchanged.
                return pixel;
            }
        }
    }
}
