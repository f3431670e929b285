// Stand-in for the Android API: only the members this library calls. There is no
// device; the one site a WebView reaches is a CAS server where the user is signed in.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;

namespace Java.Lang
{
    public class Object { }
}

namespace Android.OS
{
    public class Bundle { }
    public class Looper { public static Looper? MainLooper { get; } = new (); }
    // One thread: posts run at once.
    public class Handler { public Handler (Looper looper) { } public bool Post (Action action) { action(); return true; } }
}

namespace Android.Content
{
    public enum ActivityFlags { NewTask = 0x10000000 }
    public class Context
    {
        public void StartActivity (Intent intent) { var activity = (Activity)Activator.CreateInstance(intent.Type)!; activity.Intent = intent; activity.Create(); }
    }
    public class Intent (Context context, Type type)
    {
        readonly Dictionary<string, string> extras = new ();
        internal Type Type => type;
        public Intent PutExtra (string name, string value) { extras[name] = value; return this; }
        public string? GetStringExtra (string name) => extras.GetValueOrDefault(name);
        public Intent AddFlags (ActivityFlags flags) => this;
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute { }
    public class Application { public static Context Context { get; } = new (); }
    public class Activity : Context
    {
        public Intent? Intent { get; internal set; }
        internal void Create () => OnCreate(null);
        protected virtual void OnCreate (Bundle? savedInstanceState) { }
        public void SetContentView (WebView view) { }
        public void Finish () { }
    }
}

namespace Android.Webkit
{
    public class WebViewClient { public virtual bool ShouldOverrideUrlLoading (WebView? view, string? url) => false; }
    public class WebView (Context context)
    {
        static int logins;
        WebViewClient client = new ();
        public void SetWebViewClient (WebViewClient client) => this.client = client;
        // Signed in already, CAS redirects the login page at once to its service with a new ticket.
        public void LoadUrl (string url)
        {
            var service = Uri.UnescapeDataString(url.Split("/login?service=")[1]);
            client.ShouldOverrideUrlLoading(this, service + (service.Contains('?') ? "&" : "?") + "ticket=ST-" + ++logins);
        }
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    public class Resource { }
}
