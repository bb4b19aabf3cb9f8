using System.Collections.Generic;
using MessagePack;

namespace Vanguard.Shared.Protocol;

/// <summary>Приветствие сервера: версия протокола, матч, индекс игрока и признак возобновления.</summary>
[MessagePackObject]
public sealed class ServerHello : ServerFrame
{
    /// <summary>
    /// The server rejects a client whose version differs from ProtocolConstants.Version.
    /// </summary>
    [Key(0)] public int ProtocolVersion { get; set; }
    [Key(1)] public string MatchId { get; set; } = string.Empty;
    [Key(2)] public int PlayerIndex { get; set; }
    /// <summary>
    /// True when the player rejoins a match already in progress rather than starting fresh.
    /// </summary>
    [Key(3)] public bool Resumed { get; set; }
    /// <summary>
    /// Last event sequence already applied to this player's state; later ServerEvents continue from
    /// here.
    /// </summary>
    [Key(4)] public long EventSeq { get; set; }
    [Key(5)] public long ServerTimeMs { get; set; }
}

/// <summary>Полный снимок состояния для игрока.</summary>
[MessagePackObject]
public sealed class ServerSnapshot : ServerFrame
{
    /// <summary>
    /// Set to null! so the field is not nullable, but it is only filled after construction or
    /// decoding.
    /// </summary>
    [Key(0)] public MatchView View { get; set; } = null!;
}

/// <summary>Дельта событий в диапазоне (FromSeq, ToSeq].</summary>
[MessagePackObject]
public sealed class ServerEvents : ServerFrame
{
    /// <summary>
    /// The range excludes FromSeq and includes ToSeq: FromSeq 10 and ToSeq 13 carry events 11, 12
    /// and 13.
    /// </summary>
    [Key(0)] public long FromSeq { get; set; }
    [Key(1)] public long ToSeq { get; set; }
    /// <summary>
    /// Events are expected in sequence order to cover the stated range.
    /// </summary>
    [Key(2)] public List<EventEnvelope> Events { get; set; } = new();
}

/// <summary>Результат по Intent'у: accepted, дубликат, или отказ с причиной.</summary>
[MessagePackObject]
public sealed class ServerIntentResult : ServerFrame
{
    /// <summary>
    /// Echoes the client's intent id so the client can match this result to the action it sent.
    /// </summary>
    [Key(0)] public string IntentId { get; set; } = string.Empty;
    [Key(1)] public bool Accepted { get; set; }
    /// <summary>
    /// Meaningful only when Accepted is false; it is None for accepted intents.
    /// </summary>
    [Key(2)] public IntentRejectCode Code { get; set; }
    [Key(3)] public string? Reason { get; set; }
    [Key(4)] public long EventSeq { get; set; }
    /// <summary>
    /// Set when the intent id was already processed, so a resend is not applied twice.
    /// </summary>
    [Key(5)] public bool Duplicate { get; set; }
}

/// <summary>Часы матча (для отображения запаса времени).</summary>
[MessagePackObject]
public sealed class ServerClock : ServerFrame
{
    [Key(0)] public ClockView Clock { get; set; } = new();
    /// <summary>
    /// Lets the client order clock updates against the event stream.
    /// </summary>
    [Key(1)] public long EventSeq { get; set; }
}

/// <summary>Пинг от сервера.</summary>
[MessagePackObject]
public sealed class ServerPing : ServerFrame
{
    [Key(0)] public long Nonce { get; set; }
    [Key(1)] public long ServerTimeMs { get; set; }
}

/// <summary>Ответ сервера на ClientPing с тем же Nonce.</summary>
[MessagePackObject]
public sealed class ServerPong : ServerFrame
{
    [Key(0)] public long Nonce { get; set; }
    /// <summary>
    /// The client can estimate latency from the time between sending ClientPing and receiving this
    /// reply.
    /// </summary>
    [Key(1)] public long ServerTimeMs { get; set; }
}

/// <summary>Ошибка протокола; при Fatal сервер закрывает соединение.</summary>
[MessagePackObject]
public sealed class ServerError : ServerFrame
{
    [Key(0)] public ProtocolErrorCode Code { get; set; }
    [Key(1)] public string Message { get; set; } = string.Empty;
    /// <summary>
    /// When Fatal is set, the server closes the connection after this frame, so the client should
    /// not resend.
    /// </summary>
    [Key(2)] public bool Fatal { get; set; }
    [Key(3)] public long EventSeq { get; set; }
}
