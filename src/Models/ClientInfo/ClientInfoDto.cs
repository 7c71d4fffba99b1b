/*
 * Positional record of a client's identity, contact, location and document details. ClientId is
 * the only non-nullable field, so every other field may be absent.
 */
using SYRENO.Types.Codes;
using SYRENO.Types.Contacts;
using SYRENO.Types.Web;

namespace SYRENO.ShardController.ProviderAdapter.Models.ClientInfo;

public sealed record ClientInfoDto(
    string ClientId,
    Email? Email,
    long? Phone,
    string? Name,
    string? Surname,
    IPAddress? Ip,
    string? Bank,
    string? Fingerprint,
    CountryCode? Country,
    string? Address,
    string? City,
    string? State,
    string? PostalCode,
    string? Neighborhood,
    DateOnly? Birthdate,
    string? IdCard
);
