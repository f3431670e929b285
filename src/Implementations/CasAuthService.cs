/*
 * Launches a CAS sign-in screen on Android and returns a task that completes when the
 * authenticator reports its result.
 */
using System;
using System.Threading.Tasks;
using SolmeTix.CasAuth.Core;

namespace SolmeTix.CasAuth.Android.Implementations
{
    public class CasAuthService : ICasService
    {
	    public Task<AuthResult> MakeAuth(string casUrl, string serviceUrl, IWebRedirectHandler redirectHandler = null)
        {
            var completion = new TaskCompletionSource<AuthResult>();

            var auth = new AndroidAuthenticator(new Uri(casUrl), new Uri(serviceUrl), null, redirectHandler);
            auth.OnCompleted += res =>
            {
                // TrySetResult ignores any repeat completion instead of throwing.
                completion.TrySetResult(res);
            };

            Presentation.Dispatcher.RunOnMainThread(()=>{
                var intent = auth.GetUI(global::Android.App.Application.Context);
                // Android requires NewTask when starting an activity from the application context
                // rather than an activity.
                intent.AddFlags(global::Android.Content.ActivityFlags.NewTask);

                global::Android.App.Application.Context.StartActivity(intent);
            });

            return completion.Task;
        }
    }
}
