/*
 * Modules register service factories, not instances, with a batch the host supplies.
 */
namespace SolmeTix.CasAuth.Core;

public abstract class Module
{
    public abstract void RegisterServices (ICompositionBatch batch);
}

public interface ICompositionBatch
{
    void Register<T> (Func<T> factory);
}
