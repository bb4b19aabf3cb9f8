/*
 * Declares the client-to-server and server-to-client frame unions and three client frame bodies.
 * Each body is written as a MessagePack array whose element order follows its Key numbers.
 */
using MessagePack;

namespace Vanguard.Shared.Protocol;

/// <summary>
///     Client→server frame union. Sent in the union-array form (<c>[tag, body]</c>); the tag
///     selects the concrete subclass on deserialization.
/// </summary>
[Union(0, typeof(ClientHello))]
[Union(1, typeof(ClientIntent))]
[Union(2, typeof(ClientResync))]
[Union(3, typeof(ClientPing))]
[Union(4, typeof(ClientPong))]
[Union(5, typeof(ClientLeave))]
public abstract class ClientFrame
{
}

/// <summary>Server→client frame union. See <see cref="ClientFrame"/>.</summary>
[Union(0, typeof(ServerHello))]
[Union(1, typeof(ServerSnapshot))]
[Union(2, typeof(ServerEvents))]
[Union(3, typeof(ServerIntentResult))]
[Union(4, typeof(ServerClock))]
[Union(5, typeof(ServerPing))]
[Union(6, typeof(ServerPong))]
[Union(7, typeof(ServerError))]
public abstract class ServerFrame
{
}

[MessagePackObject(false)]
public sealed class ClientHello : ClientFrame
{
    /// <summary>
    /// With MessagePackObject(false), the four properties travel as a four-element array in Key
    /// order, so renumbering a key changes the wire layout.
    /// </summary>
    [Key(0)] public int ProtocolVersion { get; set; }
    [Key(1)] public string Ticket { get; set; } = string.Empty;
    [Key(2)] public string ClientBuild { get; set; } = string.Empty;
    [Key(3)] public long ResumeFromSeq { get; set; }
}

[MessagePackObject(false)]
public sealed class ClientIntent : ClientFrame
{
    [Key(0)] public string IntentId { get; set; } = string.Empty;
    [Key(1)] public long BasedOnSeq { get; set; }
    /// <summary>
    /// The initializer is null with the warning suppressed, so the property holds null until set.
    /// The union formatter also returns null when it reads nil.
    /// </summary>
    [Key(2)] public IntentPayload Intent { get; set; } = null!;
}

[MessagePackObject(false)]
public sealed class ClientResync : ClientFrame
{
    [Key(0)] public long FromSeq { get; set; }
    [Key(1)] public bool FullSnapshot { get; set; }
}
