/*
 * Sign-in entry point: takes CAS and service URLs and an optional redirect handler, and yields an
 * AuthResult.
 */
namespace SolmeTix.CasAuth.Core;

public interface ICasService
{
    Task<AuthResult> MakeAuth (string casUrl, string serviceUrl, IWebRedirectHandler? redirectHandler = null);
}
