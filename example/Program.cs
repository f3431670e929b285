/*
 * Command-line sign-in: Batch keeps the factory the module registers, then MakeAuth runs with the
 * CAS and service URLs from args.
 */
#:project ../src/SolmeTix.CasAuth.Android.csproj
using SolmeTix.CasAuth.Android;
using SolmeTix.CasAuth.Core;

var batch = new Batch();
new CasAuthModule().RegisterServices(batch);
var result = await batch.Service!().MakeAuth(args[0], args[1]);
Console.WriteLine("ticket: " + result.Ticket);

class Batch : ICompositionBatch
{
    public Func<ICasService>? Service;

    /// <summary>
    /// Each call replaces the previous factory; a T that does not convert to ICasService throws
    /// here.
    /// </summary>
    public void Register<T> (Func<T> factory) => Service = (Func<ICasService>)(object)factory;
}
