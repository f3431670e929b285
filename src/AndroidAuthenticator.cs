using Android.Content;
using Android.OS;
using SolmeTix.CasAuth.Core;

namespace SolmeTix.CasAuth.Android;

class AndroidAuthenticator : Authenticator
{
    readonly Handler _handler = new (Looper.MainLooper!);

    public AndroidAuthenticator (Uri casUrl, Uri serviceUrl, Action<AuthResult> resultHandler, IWebRedirectHandler handler)
        : base(casUrl, serviceUrl, resultHandler, handler)
    {
    }

    /// <summary>
    /// Each call adds a state entry that stays stored until CasWebActivity removes it by key.
    /// </summary>
    public Intent GetUI (Context context)
    {
        // Construct the intent to take the user to a new Activity
        var intent = new Intent(context, typeof(CasWebActivity));

        // Store this instance in a local state repository and get a key back for it
        var state = new CasWebActivity.State { Authenticator = this };
        intent.PutExtra("StateKey", CasWebActivity.StateRepo.Add(state));
        return intent;
    }

    /// <summary>
    /// Posting to the main looper's handler makes results run on the UI thread whatever thread
    /// finished the sign-in.
    /// </summary>
    protected override void BeginInvokeOnUIThread(Action action)
    {
        _handler.Post(action);
    }
}
