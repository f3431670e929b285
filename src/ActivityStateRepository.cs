/*
 * Stores state objects under random numeric string keys so they can be passed by key and claimed
 * once. Add retries until it finds an unused key, and Remove hands the entry back and deletes it.
 */
namespace SolmeTix.CasAuth.Android;

public class ActivityStateRepository<T> where T : Java.Lang.Object
{
    readonly Random rand = new ();
    readonly Dictionary<string, T> states = new ();

    public string Add (T state)
    {
        var key = rand.Next().ToString();
        while (states.ContainsKey(key))
        {
            key = rand.Next().ToString();
        }

        states[key] = state;
        return key;
    }

    public T? Remove (string key)
    {
        if (states.ContainsKey(key))
        {
            var state = states[key];
            states.Remove(key);
            return state;
        }

        // An unknown or already-claimed key yields null.
        return default;
    }
}
