/*
 * Runs sign-ins through the service the module registers. The test class itself acts as the
 * composition batch and as a redirect handler that claims every redirect.
 */
#:package xunit.v3@3.2.2
#:project ../src/SolmeTix.CasAuth.Android.csproj
using SolmeTix.CasAuth.Android;
using SolmeTix.CasAuth.Core;
using Xunit;

public class SignInTests : ICompositionBatch, IWebRedirectHandler
{
    Func<ICasService>? service;

    void ICompositionBatch.Register<T> (Func<T> factory) => service = (Func<ICasService>)(object)factory;

    public bool HandleRedirect (Uri url) => true;

    ICasService Service ()
    {
        new CasAuthModule().RegisterServices(this);
        return service!();
    }

    [Fact]
    public async Task SignInGivesServiceTicket ()
    {
        // The service URL already has a query, so the ticket must still be found beside "a=1".
        // WaitAsync fails a hung sign-in after five seconds.
        var result = await Service().MakeAuth("https://cas.test/cas/", "https://app.test/home?a=1").WaitAsync(TimeSpan.FromSeconds(5));
        Assert.StartsWith("ST-", result.Ticket);
    }

    [Fact]
    public void RedirectTakenByHandlerDoesNotEndSignIn ()
    {
        // With this class claiming every redirect, the ticket redirect never completes the
        // sign-in, so the task stays pending.
        Assert.False(Service().MakeAuth("https://cas.test/cas/", "https://app.test/home", this).IsCompleted);
    }
}
