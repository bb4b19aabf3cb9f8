/*
 * Defines the per-player match state the server sends to a client, nested under MatchView. It
 * carries the players with their zones, plus the current battle, open trigger, choice, ability
 * prompt, ability-order prompt, clock and the list of legal intents. Each property's Key number is
 * its fixed position in the MessagePack layout, so renumbering or reusing a key changes how peers
 * read existing fields. Some slot and index fields default to -1, and the optional nested views
 * are declared nullable.
 */
using System.Collections.Generic;
using MessagePack;

namespace Vanguard.Shared.Protocol;

/// <summary>Представление карты.</summary>
[MessagePackObject]
public sealed class CardView
{
    /// <summary>
    /// This is the per-instance number, separate from PrintingId. ActivateAbilityIntent,
    /// AbilityView and OrderOptionView refer to cards by this value.
    /// </summary>
    [Key(0)] public int InstanceId { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    [Key(2)] public bool Rested { get; set; }
    [Key(3)] public bool FaceUp { get; set; }
    /// <summary>
    /// Base values travel next to current ones so a client can show modifiers; for example,
    /// BasePower 10000 with Power 15000 shows +5000.
    /// </summary>
    [Key(4)] public int BasePower { get; set; }
    [Key(5)] public int Power { get; set; }
    [Key(6)] public int BaseCritical { get; set; }
    [Key(7)] public int Critical { get; set; }
}

/// <summary>Представление игрока; колода передаётся только количеством.</summary>
[MessagePackObject]
public sealed class PlayerView
{
    [Key(0)] public int Index { get; set; }
    [Key(1)] public string Name { get; set; } = string.Empty;
    [Key(2)] public int HandCount { get; set; }
    [Key(3)] public int DeckCount { get; set; }
    /// <summary>Карты в руке.</summary>
    [Key(4)] public List<CardView> Hand { get; set; } = new();
    /// <summary>
    /// Null when there is no vanguard card to show.
    /// </summary>
    [Key(5)] public CardView? Vanguard { get; set; }
    /// <summary>
    /// A fixed array of five rear-guard positions, where a null element means nothing occupies that
    /// position.
    /// </summary>
    [Key(6)] public CardView?[] RearGuards { get; set; } = new CardView?[5];
    [Key(7)] public List<CardView> Guardian { get; set; } = new();
    [Key(8)] public List<CardView> Soul { get; set; } = new();
    /// <summary>
    /// Face-down damage travels only as a count, while face-up damage cards are listed individually
    /// in FaceUpDamage.
    /// </summary>
    [Key(9)] public int FaceDownDamage { get; set; }
    [Key(10)] public List<CardView> FaceUpDamage { get; set; } = new();
    [Key(11)] public List<CardView> Drop { get; set; } = new();
    /// <summary>Карты в зоне триггера.</summary>
    [Key(12)] public List<CardView> Trigger { get; set; } = new();
    [Key(13)] public bool IsDefeated { get; set; }
}

/// <summary>Состояние текущего боя.</summary>
[MessagePackObject]
public sealed class BattleView
{
    [Key(0)] public int AttackerPlayer { get; set; }
    [Key(1)] public int AttackerSlot { get; set; }
    [Key(2)] public int TargetSlot { get; set; }
    [Key(3)] public int GuardShield { get; set; }
    [Key(4)] public int ChecksRemaining { get; set; }
    [Key(5)] public bool Nullified { get; set; }
    /// <summary>
    /// -1 means no interceptor or booster, matching the -1 default of AttackIntent.BoosterSlot.
    /// </summary>
    [Key(6)] public int InterceptorSlot { get; set; } = -1;
    [Key(7)] public int BoosterSlot { get; set; } = -1;
    /// <summary>Карты, поставленные в защиту в этом бою.</summary>
    [Key(8)] public List<CardView> GuardCards { get; set; } = new();
}

/// <summary>Вариант выбора.</summary>
[MessagePackObject]
public sealed class ChoiceOptionView
{
    [Key(0)] public int Slot { get; set; }
    [Key(1)] public string Label { get; set; } = string.Empty;
}

/// <summary>Открытый выбор.</summary>
[MessagePackObject]
public sealed class ChoiceView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string Prompt { get; set; } = string.Empty;
    [Key(2)] public List<ChoiceOptionView> Options { get; set; } = new();
}

/// <summary>Открытый триггер, ожидающий разрешения владельцем.</summary>
[MessagePackObject]
public sealed class TriggerView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public string PrintingId { get; set; } = string.Empty;
    [Key(2)] public TriggerKind Trigger { get; set; }
    [Key(3)] public TriggerContextKind Context { get; set; }
    [Key(4)] public bool GrantsPower { get; set; }
    [Key(5)] public int RemainingDamage { get; set; }
}

/// <summary>Способность, ожидающая ответа игрока.</summary>
[MessagePackObject]
public sealed class AbilityView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public int InstanceId { get; set; }
    [Key(2)] public string PrintingId { get; set; } = string.Empty;
    [Key(3)] public AbilityTriggerKind Trigger { get; set; }
    [Key(4)] public bool Optional { get; set; }
}

/// <summary>Вариант порядка разрешения способностей.</summary>
[MessagePackObject]
public sealed class OrderOptionView
{
    [Key(0)] public int Index { get; set; }
    [Key(1)] public int InstanceId { get; set; }
    [Key(2)] public string PrintingId { get; set; } = string.Empty;
    [Key(3)] public AbilityTriggerKind Trigger { get; set; }
}

/// <summary>Выбор порядка разрешения способностей.</summary>
[MessagePackObject]
public sealed class OrderView
{
    [Key(0)] public int Player { get; set; }
    [Key(1)] public List<OrderOptionView> Options { get; set; } = new();
}

/// <summary>Часы принятия решения.</summary>
[MessagePackObject]
public sealed class ClockView
{
    [Key(0)] public int DecisionPlayer { get; set; }
    /// <summary>
    /// Read against ServerTimeMs from the same snapshot rather than the client clock; for example,
    /// a deadline of 95,000 with ServerTimeMs 50,000 leaves 45,000 ms.
    /// </summary>
    [Key(1)] public long TurnDeadlineMs { get; set; }
    [Key(2)] public long Bank0Ms { get; set; }
    [Key(3)] public long Bank1Ms { get; set; }
    [Key(4)] public bool IsRunning { get; set; }
    /// <summary>Серверное время в момент снимка, мс.</summary>
    [Key(5)] public long ServerTimeMs { get; set; }
}

/// <summary>Полное состояние матча с точки зрения игрока.</summary>
[MessagePackObject]
public sealed class MatchView
{
    [Key(0)] public string MatchId { get; set; } = string.Empty;
    [Key(1)] public long EventSeq { get; set; }
    [Key(2)] public int You { get; set; }
    [Key(3)] public int ActivePlayer { get; set; }
    [Key(4)] public int TurnNumber { get; set; }
    [Key(5)] public GamePhase Phase { get; set; }
    [Key(6)] public GameStep Step { get; set; }
    [Key(7)] public bool IsFinished { get; set; }
    /// <summary>
    /// Defaults to -1, meaning no winner is set.
    /// </summary>
    [Key(8)] public int Winner { get; set; } = -1;
    [Key(9)] public List<PlayerView> Players { get; set; } = new();
    [Key(10)] public BattleView? Battle { get; set; }
    [Key(11)] public TriggerView? Trigger { get; set; }
    [Key(12)] public ChoiceView? Choice { get; set; }
    [Key(13)] public AbilityView? Ability { get; set; }
    [Key(14)] public OrderView? Order { get; set; }
    [Key(15)] public bool OpponentChoosing { get; set; }
    /// <summary>
    /// Initialized to an empty ClockView, unlike the nullable views above.
    /// </summary>
    [Key(16)] public ClockView Clock { get; set; } = new();
    /// <summary>
    /// Holds IntentPayload union members, so each entry is written with its union number from
    /// Intents.cs; for example, an EndTurnIntent goes as union 16 with an empty body.
    /// </summary>
    [Key(17)] public List<IntentPayload> LegalIntents { get; set; } = new();
}
