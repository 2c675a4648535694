using System;
using Android.Graphics;

namespace Melviren.Mobile.Android
{
    public static class BitmapHelpers
    {
        /// <summary>
        /// Decodes the image file at path scaled down by a power of two so that its longer side
        /// is no more than about the larger of width and height.
        /// </summary>
        public static Bitmap LoadAndResizeBitmap(string path, int width, int height)
        {
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(path, options);

            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            double ratio = 1.0;

            if (outHeight > height || outWidth > width)
            {
                ratio = outWidth > outHeight ? (double)outWidth / width : (double)outHeight / height;
            }

            options = new BitmapFactory.Options
            {
                InSampleSize = GetPowerOfTwoForSampleRatio(ratio),
                InDither = true,
                InPreferredConfig = Bitmap.Config.Argb8888
            };
            return BitmapFactory.DecodeFile(path, options);
        }

        /// <summary>
        /// The largest power of two not above ratio, and 1 for a ratio below 2.
        /// </summary>
        public static int GetPowerOfTwoForSampleRatio(double ratio)
        {
            int sampleSize = 1;
            while (sampleSize * 2 <= Math.Floor(ratio))
            {
                sampleSize *= 2;
            }
            return sampleSize;
        }
    }
}
