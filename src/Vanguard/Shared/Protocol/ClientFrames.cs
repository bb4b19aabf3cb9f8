using MessagePack;

namespace Vanguard.Shared.Protocol;

/// <summary>Пинг от клиента (раз в ~20 с). Сервер отвечает ServerPong с тем же nonce.</summary>
[MessagePackObject]
public sealed class ClientPing : ClientFrame
{
    /// <summary>
    /// Key numbers are the wire positions of the fields, so renumbering or reusing a key breaks
    /// older peers.
    /// </summary>
    [Key(0)] public long Nonce { get; set; }
    [Key(1)] public long ClientTimeMs { get; set; }
}

/// <summary>Ответ клиента на ServerPing nonce.</summary>
[MessagePackObject]
public sealed class ClientPong : ClientFrame
{
    /// <summary>
    /// Echoes the Nonce from ServerPing so the server can match the reply to its ping.
    /// </summary>
    [Key(0)] public long Nonce { get; set; }
}

/// <summary>Чистый выход клиента с указанием причины.</summary>
[MessagePackObject]
public sealed class ClientLeave : ClientFrame
{
    /// <summary>
    /// Defaults to empty rather than null, so a Leave built without a reason still serializes as a
    /// string.
    /// </summary>
    [Key(0)] public string Reason { get; set; } = string.Empty;
}
