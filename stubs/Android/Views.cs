// Stand-in for Mono.Android's Android.Views, Android.Widget and Android.Webkit: the views a layout creates, toasts, and the WebView that keeps each page as a file in the data folder instead of drawing it.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Util;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        internal string IdName;
        internal readonly List<View> Children = new List<View>();

        internal readonly Context Context;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        // Every view fills the fixed 1080 x 1920 screen.
        public int Width => 1080;

        public int Height => 1920;
    }

    public enum SoftInput
    {
        AdjustResize = 16,
        AdjustPan = 32,
    }

    // The screen is never touched at a point here, so no event has a position.
    public sealed class MotionEvent : Java.Lang.Object
    {
        public float GetX()
        {
            return 0;
        }

        public float GetY()
        {
            return 0;
        }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public class SimpleOnGestureListener : Java.Lang.Object
        {
            public virtual bool OnDown(MotionEvent e)
            {
                return false;
            }

            public virtual bool OnDoubleTap(MotionEvent e)
            {
                return false;
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : View
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : View
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class FrameLayout : View
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Text { get; set; }
    }

    public class ImageView : View
    {
        internal Bitmap Bitmap;

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The context and duration are ignored, and Show prints the text instead of showing
            // it.
            return new Toast(text);
        }

        public void Show()
        {
            Device.Print("toast: " + text);
        }
    }
}

namespace Android.Webkit
{
    using Android.Views;

    public enum CacheModes
    {
        Default = -1,
        NoCache = 2,
    }

    public class WebSettings : Java.Lang.Object
    {
        public enum RenderPriority
        {
            Normal = 0,
            High = 1,
        }

        public bool JavaScriptEnabled { get; set; }

        public CacheModes CacheMode { get; set; }

        public void SetRenderPriority(RenderPriority priority)
        {
        }

        public void SetAppCacheEnabled(bool flag)
        {
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    // Keeps the page it was given (HTML or a URL) and saves it to the data folder's "pages"; it fetches nothing.
    public class WebView : View
    {
        internal WebViewClient Client;
        internal string Html;
        internal string Url;

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public void SetWebViewClient(WebViewClient client)
        {
            Client = client;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            // The mime type, encoding and history URL are ignored.
            Html = data;
            Url = null;
            Device.Current.PageLoaded(this, data, ".html", baseUrl ?? "about:blank");
        }

        public void LoadUrl(string url)
        {
            Html = null;
            Url = url;
            Device.Current.PageLoaded(this, url, ".url", url);
        }
    }

    public sealed class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        /// <summary>
        /// This is ignored here, so SetCookie still stores cookies after SetAcceptCookie(false),
        /// unlike Android.
        /// </summary>
        public void SetAcceptCookie(bool accept)
        {
        }

        public void RemoveAllCookie()
        {
            Device.Current.Cookies.Clear();
        }

        public void SetCookie(string url, string value)
        {
            // Cookies are keyed by the exact url text plus the name before the first '=', so
            // setting that name again for that url replaces it. Two different urls of one site
            // keep separate copies, whereas Android keys cookies by domain and path.
            Device.Current.Cookies[url + " " + value.Split('=')[0]] = value;
            Device.Print("cookie: " + url + " " + value);
        }
    }
}
