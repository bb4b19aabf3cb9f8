using System.Collections.Generic;

namespace Vanguard.Shared.Protocol;

/// <summary>
/// Общие константы протокола.
/// </summary>
public static class ProtocolConstants
{
    /// <summary>Версия контракта; сервер отвергает несовпадение ошибкой <see cref="ProtocolErrorCode.UnsupportedVersion"/>.</summary>
    public const int Version = 1;
    /// <summary>Максимальный размер одного кадра в байтах.</summary>
    public const int MaxFrameBytes = 256 * 1024;
    /// <summary>Лимит Intent'ов в секунду на клиента.</summary>
    public const int MaxIntentsPerSecond = 16;
    /// <summary>Время жизни билета привязки, в секундах.</summary>
    public const int TicketTtlSeconds = 60;
    /// <summary>Время на ход, в секундах.</summary>
    public const int TurnSeconds = 90;
    /// <summary>Банк времени игрока, в секундах.</summary>
    public const int TurnBankSeconds = 300;
    /// <summary>Через сколько секунд отсутствия засчитывается поражение.</summary>
    public const int AbsenceLossSeconds = 300;
    /// <summary>Интервал пинга клиента, мс.</summary>
    public const int ClientPingIntervalMs = 20_000;
    /// <summary>Интервал рассылки часов, мс.</summary>
    public const int ClockSyncIntervalMs = 5_000;
    /// <summary>Длина префикса длины кадра в TCP-потоке, байт.</summary>
    public const int TcpLengthPrefixBytes = 4;
    /// <summary>Задержки между попытками переподключения, мс.</summary>
    public static IReadOnlyList<int> ReconnectDelaysMs { get; } = new[] { 0, 2_000, 10_000, 30_000 };
}
