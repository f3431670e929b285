/*
 * Registers a factory lambda that builds a CasAuthService whenever ICasService is requested.
 */
using SolmeTix.CasAuth.Android.Implementations;
using SolmeTix.CasAuth.Core;

namespace SolmeTix.CasAuth.Android;

public class CasAuthModule : Module
{
    public override void RegisterServices (ICompositionBatch batch)
    {
        batch.Register<ICasService>(() => new CasAuthService());
    }
}
