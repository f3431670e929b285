/*
 * Outcome of one sign-in; Ticket is null when the redirect carried none.
 */
namespace SolmeTix.CasAuth.Core;

public record AuthResult (string? Ticket);
