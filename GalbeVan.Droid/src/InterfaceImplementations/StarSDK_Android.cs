/*
 * Renders a piece of receipt text into a PNG image sized to the printer's dot width.
 * CreateBitmapAsync runs CreateBitmap on a worker task. CreateBitmap sets up a monospace paint
 * with bold and underline taken from the TextElement and picks the alignment. It then wraps the
 * text with a StaticLayout as wide as printerDotsPerLine and draws it on a white bitmap whose
 * height follows the wrapped lines.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Text;
using Java.IO;
using Java.Net;
using Java.Util;
using GalbeVan.Classes;
using GalbeVan.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.StarSDK_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class StarSDK_Android : IStarSDK
    {
        public FileImageSource RefreshImage
        {
            get
            {
                // No refresh image is provided on Android; the getter always returns null.
                return null;
            }
        }

        public async System.Threading.Tasks.Task<System.IO.Stream> CreateBitmapAsync(string text, TextElement textElement, int charactersPerLine, int printerDotsPerLine)
        {
            return await System.Threading.Tasks.Task.Run(() =>
            {
                return CreateBitmap(text, textElement, charactersPerLine, printerDotsPerLine);
            });
        }



        private System.IO.Stream CreateBitmap(string text, TextElement textElement, int charactersPerLine, int printerDotsPerLine)
        {

            Android.Graphics.Paint p = new Android.Graphics.Paint();

            p.TextSize = charactersPerLine;
            Typeface font = null;
            if (textElement.Emphase)
            {
                font = Typeface.Create(Typeface.Monospace, TypefaceStyle.Bold);
            }
            else
            {
                font = Typeface.Create(Typeface.Monospace, TypefaceStyle.Normal);
            }


            p.SetTypeface(font);

            p.GetTextBounds(text, 0, text.Length, new Rect());

            if (textElement.Underline)
            {
                p.UnderlineText = true;
            }
            // TextPaint copies the typeface and underline setting from p, so both carry into the
            // layout.
            TextPaint textPaint = new TextPaint(p);
            Android.Text.Layout.Alignment textAlign = Android.Text.Layout.Alignment.AlignNormal;
            // Alignment values other than Left, Center and Right keep AlignNormal. AlignOpposite
            // right-aligns left-to-right text.
            switch (textElement.Align)
            {
                case BasicPrintElement.AlignEnum.Left:
                    textAlign = Android.Text.Layout.Alignment.AlignNormal;
                    break;
                case BasicPrintElement.AlignEnum.Center:
                    textAlign = Android.Text.Layout.Alignment.AlignCenter;
                    break;
                case BasicPrintElement.AlignEnum.Right:
                    textAlign = Android.Text.Layout.Alignment.AlignOpposite;
                    break;
            }
            // The final font size depends only on SizeWidth: 44 when it is above 1, otherwise 24.
            if (textElement.SizeWidth > 1)
            {
                textPaint.TextSize = 44;
            }
            else
            {
                textPaint.TextSize = 24;
            }


            // Wraps at printerDotsPerLine pixels with single line spacing, no extra spacing and no
            // font padding.
            StaticLayout textLayout = new StaticLayout(text, textPaint, printerDotsPerLine, textAlign, 1, 0, false);

            // The bitmap takes the layout's size: on a 576-dot printer it is 576 pixels wide, and
            // it grows one line taller for each wrapped line.
            Bitmap bitmap = Bitmap.CreateBitmap(textLayout.Width, textLayout.Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            canvas.DrawColor(Android.Graphics.Color.White);
            canvas.Translate(0, 0);
            textLayout.Draw(canvas);

            var resultStream = new System.IO.MemoryStream();
            // PNG keeps the rendered text lossless. The stream is rewound and returned open for
            // the caller to read and dispose.
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, resultStream);
            resultStream.Seek(0, System.IO.SeekOrigin.Begin);

            return resultStream;
        }


    }

}
