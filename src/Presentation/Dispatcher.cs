/*
 * Runs actions on the main thread by posting them to a Handler bound to the main looper.
 */
using Android.OS;

namespace SolmeTix.CasAuth.Android.Presentation;

public static class Dispatcher
{
    static readonly Handler handler = new (Looper.MainLooper!);

    public static void RunOnMainThread (Action action)
    {
        handler.Post(action);
    }
}
