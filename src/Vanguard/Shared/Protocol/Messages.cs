/*
 * Declares the union of event views sent from server to client, one small body class per event,
 * and an envelope that pairs each event with a sequence number. Every body is an integer-keyed
 * MessagePack object, so it travels as an array in Key order. When reading, the union index on
 * EventView picks the body class.
 */
using MessagePack;

namespace Vanguard.Shared.Protocol;

/// <summary>
///     Server→client event payloads. Each variant is a MessagePack union member, emitted as a
///     2-element array [unionIndex, body].
/// </summary>
[Union(0, typeof(GameStartedView))]
[Union(1, typeof(PhaseChangedView))]
[Union(2, typeof(MulliganView))]
[Union(3, typeof(CardDrawnView))]
[Union(4, typeof(UnitRodeView))]
[Union(5, typeof(UnitCalledView))]
[Union(6, typeof(UnitMovedView))]
[Union(7, typeof(DriveCheckedView))]
[Union(8, typeof(AttackDeclaredView))]
[Union(9, typeof(BoostedView))]
[Union(10, typeof(GuardAddedView))]
[Union(11, typeof(PerfectGuardView))]
[Union(12, typeof(InterceptedView))]
[Union(13, typeof(InterceptorRetiredView))]
[Union(14, typeof(TriggerResolvedView))]
[Union(15, typeof(TriggerAppliedView))]
[Union(16, typeof(BattleResolvedView))]
[Union(17, typeof(DamageTakenView))]
[Union(18, typeof(HealedView))]
[Union(19, typeof(UnitRetiredView))]
[Union(20, typeof(CardSearchedView))]
[Union(21, typeof(SearchFailedView))]
[Union(22, typeof(CardRevealedView))]
[Union(23, typeof(CardReturnedToDeckView))]
[Union(24, typeof(CardDiscardedView))]
[Union(25, typeof(UnitReturnedToDeckView))]
[Union(26, typeof(CardMovedToSoulView))]
[Union(27, typeof(GameFinishedView))]
[Union(28, typeof(AbilityTriggeredView))]
[Union(29, typeof(AbilityResolvedView))]
public abstract class EventView
{
}

/// <summary>Wraps each historical event with the monotonic Seq used for resync.</summary>
[MessagePackObject(false)]
public sealed class EventEnvelope
{
    /// <summary>
    /// An envelope serializes as [Seq, [unionIndex, body]]. For example, [42, [17, [1, 3, 5]]]
    /// carries a DamageTakenView with Player 1, Amount 3 and Total 5.
    /// </summary>
    [Key(0)] public long Seq { get; set; }
    /// <summary>
    /// Holds null until assigned, since null! only silences the nullable warning.
    /// </summary>
    [Key(1)] public EventView Event { get; set; } = null!;
}

/// <summary>
/// Both the union indices on EventView and the Key numbers in each view fix wire positions.
/// Changing either one changes what an already-encoded message decodes to.
/// </summary>
[MessagePackObject(false)]
public sealed class GameStartedView : EventView
{
    [Key(0)] public int FirstPlayer { get; set; }
}

[MessagePackObject(false)]
public sealed class PhaseChangedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public GamePhase Phase { get; set; }
}

[MessagePackObject(false)]
public sealed class MulliganView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int Count { get; set; }
}

[MessagePackObject(false)]
public sealed class CardDrawnView : EventView
{
    [Key(0)] public int Player { get; set; }
}

[MessagePackObject(false)]
public sealed class UnitRodeView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class UnitCalledView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int Slot { get; set; }
    [Key(2)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class UnitMovedView : EventView
{
    /// <summary>
    /// Encodes as [Player, FromSlot, ToSlot], so a move by player 1 from slot 2 to slot 4 is [1, 2,
    /// 4] inside the union array [6, ...].
    /// </summary>
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int FromSlot { get; set; }
    [Key(2)] public int ToSlot { get; set; }
}

[MessagePackObject(false)]
public sealed class DriveCheckedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    [Key(2)] public TriggerKind Trigger { get; set; }
}

[MessagePackObject(false)]
public sealed class AttackDeclaredView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int AttackerSlot { get; set; }
    [Key(2)] public int TargetSlot { get; set; }
}

[MessagePackObject(false)]
public sealed class BoostedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int BoosterSlot { get; set; }
    [Key(2)] public int AttackerSlot { get; set; }
}

[MessagePackObject(false)]
public sealed class GuardAddedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    [Key(2)] public int Shield { get; set; }
}

[MessagePackObject(false)]
public sealed class PerfectGuardView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string SentinelPrintingId { get; set; } = string.Empty;
    /// <summary>
    /// The only nullable string among these views. Every other PrintingId defaults to an empty
    /// string, but this one may be null.
    /// </summary>
    [Key(2)] public string? DiscardedPrintingId { get; set; }
}

[MessagePackObject(false)]
public sealed class InterceptedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int Slot { get; set; }
    [Key(2)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class InterceptorRetiredView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class TriggerResolvedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    [Key(2)] public TriggerKind Trigger { get; set; }
}

[MessagePackObject(false)]
public sealed class TriggerAppliedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int PowerTarget { get; set; }
    /// <summary>
    /// Two plain integers at positions 1 and 2, following Player at position 0.
    /// </summary>
    [Key(2)] public int EffectTarget { get; set; }
}

[MessagePackObject(false)]
public sealed class BattleResolvedView : EventView
{
    /// <summary>
    /// BattleResolvedView has no player field, only a single boolean at position 0.
    /// </summary>
    [Key(0)] public bool Hit { get; set; }
}

[MessagePackObject(false)]
public sealed class DamageTakenView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int Amount { get; set; }
    [Key(2)] public int Total { get; set; }
}

[MessagePackObject(false)]
public sealed class HealedView : EventView
{
    [Key(0)] public int Player { get; set; }
}

[MessagePackObject(false)]
public sealed class UnitRetiredView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int Slot { get; set; }
}

[MessagePackObject(false)]
public sealed class CardSearchedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class SearchFailedView : EventView
{
    [Key(0)] public int Player { get; set; }
    /// <summary>
    /// Query, a string, sits at position 1, where most card views carry a PrintingId.
    /// </summary>
    [Key(1)] public string Query { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class CardRevealedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class CardReturnedToDeckView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class CardDiscardedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class UnitReturnedToDeckView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class CardMovedToSoulView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
}

[MessagePackObject(false)]
public sealed class GameFinishedView : EventView
{
    /// <summary>
    /// An int at position 0, like the Player field in the other views, but named Winner.
    /// </summary>
    [Key(0)] public int Winner { get; set; }
}

[MessagePackObject(false)]
public sealed class AbilityTriggeredView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    [Key(2)] public AbilityTriggerKind Trigger { get; set; }
}

[MessagePackObject(false)]
public sealed class AbilityResolvedView : EventView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    /// <summary>
    /// A boolean at position 2, where AbilityTriggeredView holds an AbilityTriggerKind.
    /// </summary>
    [Key(2)] public bool Accepted { get; set; }
}
