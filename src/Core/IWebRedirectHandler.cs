namespace SolmeTix.CasAuth.Core;

public interface IWebRedirectHandler
{
    // Sees each redirect of the sign-in page first; true means the app took it.
    bool HandleRedirect (Uri url);
}
