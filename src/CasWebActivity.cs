/*
 * Shows the CAS login page in a WebView for an Authenticator handed over under the intent's
 * StateKey extra. Every navigation goes through Client to Authenticator.OnRedirect, and the
 * activity finishes once the Authenticator reports completion.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using SolmeTix.CasAuth.Core;

namespace SolmeTix.CasAuth.Android;

[Activity]
public class CasWebActivity : Activity
{
    /// <summary>
    /// This is static because the intent carries only the string key, while the Authenticator
    /// itself waits here until OnCreate takes it out.
    /// </summary>
    public static readonly ActivityStateRepository<State> StateRepo = new ();

    public class State : Java.Lang.Object
    {
        public Authenticator? Authenticator;
    }

    protected override void OnCreate (Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        var authenticator = StateRepo.Remove(Intent?.GetStringExtra("StateKey") ?? "")?.Authenticator;
        // An unknown or spent key.
        if (authenticator == null)
        {
            Finish();
            return;
        }

        // Subscribe before LoadUrl, because a completion raised before this handler is attached
        // would leave the activity open.
        authenticator.OnCompleted += _ => Finish();
        var webView = new WebView(this);
        webView.SetWebViewClient(new Client(authenticator));
        SetContentView(webView);
        webView.LoadUrl(authenticator.LoginUrl.AbsoluteUri);
    }

    class Client (Authenticator authenticator) : WebViewClient
    {
        /// <summary>
        /// True stops the WebView from loading the URL, so the service page carrying the ticket is
        /// never shown. False lets other pages load.
        /// </summary>
        public override bool ShouldOverrideUrlLoading (WebView? view, string? url) => authenticator.OnRedirect(new Uri(url!));
    }
}
