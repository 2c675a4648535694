// Stand-in for Mono.Android's Android.Graphics bitmaps: decoding and encoding are handed on to SixLabors.ImageSharp.
using System;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal readonly Image<Rgba32> Image;

        internal Bitmap(Image<Rgba32> image)
        {
            Image = image;
        }

        public int Width => Image.Width;

        public int Height => Image.Height;

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (format == CompressFormat.Png)
            {
                Image.SaveAsPng(stream);
            }
            else
            {
                // Any InSampleSize above 1 divides both sides here, so 3 turns 300 x 200 into 100
                // x 66. Android rounds the sample size down to a power of 2, here 2, which would
                // give 150 x 100.
                Image.SaveAsJpeg(stream, new JpegEncoder { Quality = Math.Clamp(quality, 1, 100) });
            }
            return true;
        }

        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Jpeg = new CompressFormat();
            public static readonly CompressFormat Png = new CompressFormat();
        }
    }

    public sealed class Rect : Java.Lang.Object
    {
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public bool InDither { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeStream(new MemoryStream(data, offset, length), null, null);
        }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            // A missing file makes File.OpenRead throw here, whereas Android's DecodeFile returns
            // null.
            using var stream = File.OpenRead(pathName);
            return DecodeStream(stream, null, opts);
        }

        // Null when the stream is not an image (OutWidth and OutHeight are then -1), and with InJustDecodeBounds.
        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            opts ??= new Options();
            opts.OutWidth = opts.OutHeight = -1;
            try
            {
                if (opts.InJustDecodeBounds)
                {
                    var info = SixLabors.ImageSharp.Image.Identify(stream);
                    if (info != null)
                    {
                        opts.OutWidth = info.Width;
                        opts.OutHeight = info.Height;
                    }
                    return null;
                }
                var image = SixLabors.ImageSharp.Image.Load<Rgba32>(stream);
                if (opts.InSampleSize > 1)
                {
                    image.Mutate(x => x.Resize(Math.Max(1, image.Width / opts.InSampleSize), Math.Max(1, image.Height / opts.InSampleSize)));
                }
                opts.OutWidth = image.Width;
                opts.OutHeight = image.Height;
                return new Bitmap(image);
            }
            catch (Exception e) when (e is UnknownImageFormatException || e is InvalidImageContentException || e is NotSupportedException)
            {
                return null;
            }
        }
    }
}
