using Android.Content;
using Android.Util;
using Android.Widget;

namespace Melviren.Mobile.Android
{
    /// <summary>
    /// An ImageView that zooms into its picture: MaxZoomTo zooms to the largest scale around a
    /// point, and Cutting then moves the picture back so that it still covers the view.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        private const float MaxScale = 3f;

        private float scale = 1f;
        private float translateX;
        private float translateY;

        public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void MaxZoomTo(int x, int y)
        {
            // The point under (x, y) stays where it is on the screen.
            translateX = x - (x - translateX) * MaxScale / scale;
            translateY = y - (y - translateY) * MaxScale / scale;
            scale = MaxScale;
        }

        public void Cutting()
        {
            translateX = System.Math.Min(0, System.Math.Max(Width - Width * scale, translateX));
            translateY = System.Math.Min(0, System.Math.Max(Height - Height * scale, translateY));
        }
    }
}
