/*
 * Builds the CAS login URL for a service and reads the ticket from the redirect back to that
 * service. Subclasses choose the UI thread that the result handler and OnCompleted run on.
 */
namespace SolmeTix.CasAuth.Core;

public abstract class Authenticator (Uri casUrl, Uri serviceUrl, Action<AuthResult>? resultHandler, IWebRedirectHandler? handler)
{
    public event Action<AuthResult>? OnCompleted;

    public Uri LoginUrl => new (casUrl.AbsoluteUri.TrimEnd('/') + "/login?service=" + Uri.EscapeDataString(serviceUrl.AbsoluteUri));

    // CAS ends the sign-in by redirecting to the service with a ticket.
    public bool OnRedirect (Uri url)
    {
        if (handler?.HandleRedirect(url) == true)
        {
            return true;
        }

        // Only scheme, host and path are compared, so the service's own query, such as "?a=1",
        // does not prevent a match.
        if (url.GetLeftPart(UriPartial.Path) != serviceUrl.GetLeftPart(UriPartial.Path))
        {
            return false;
        }

        var result = new AuthResult(System.Web.HttpUtility.ParseQueryString(url.Query)["ticket"]);
        BeginInvokeOnUIThread(() =>
        {
            resultHandler?.Invoke(result);
            OnCompleted?.Invoke(result);
        });
        return true;
    }

    protected abstract void BeginInvokeOnUIThread (Action action);
}
