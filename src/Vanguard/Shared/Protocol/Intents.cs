using System;
using System.Collections.Generic;
using MessagePack;

namespace Vanguard.Shared.Protocol;

/// <summary>
/// Полиморфный Intent (union MessagePack). Номера union не менять и не переиспользовать; новые типы только добавляются.
/// </summary>
[Union(0, typeof(MulliganIntent))]
[Union(1, typeof(FinishMulliganIntent))]
[Union(2, typeof(RideIntent))]
[Union(3, typeof(SkipRideIntent))]
[Union(4, typeof(CallIntent))]
[Union(5, typeof(MoveIntent))]
[Union(6, typeof(EnterBattleIntent))]
[Union(7, typeof(AttackIntent))]
[Union(8, typeof(GuardIntent))]
[Union(9, typeof(InterceptIntent))]
[Union(10, typeof(PassGuardIntent))]
[Union(11, typeof(ResolveTriggerIntent))]
[Union(12, typeof(SelectTriggerIntent))]
[Union(13, typeof(ResolveAbilityIntent))]
[Union(14, typeof(ChooseIntent))]
[Union(15, typeof(ActivateAbilityIntent))]
[Union(16, typeof(EndTurnIntent))]
[Union(17, typeof(ConcedeIntent))]
public abstract class IntentPayload { }

/// <summary>Маллиган: индексы карт на замену.</summary>
[MessagePackObject]
public sealed class MulliganIntent : IntentPayload
{
    /// <summary>
    /// Positions in the current hand, not instance ids, so they depend on the hand order the client
    /// last saw.
    /// </summary>
    [Key(0)] public List<int> HandIndexes { get; set; } = new();
}

/// <summary>Завершение маллигана.</summary>
[MessagePackObject]
public sealed class FinishMulliganIntent : IntentPayload { }

/// <summary>Райд по PrintingId карты в руке.</summary>
[MessagePackObject]
public sealed class RideIntent : IntentPayload
{
    /// <summary>
    /// Names a printing, not an instance; with several copies in hand, the server picks which one
    /// is used.
    /// </summary>
    [Key(0)] public string PrintingId { get; set; } = string.Empty;
}

/// <summary>Отказ от райда в фазе райда.</summary>
[MessagePackObject]
public sealed class SkipRideIntent : IntentPayload { }

/// <summary>Колл карты по PrintingId в слот.</summary>
[MessagePackObject]
public sealed class CallIntent : IntentPayload
{
    [Key(0)] public string PrintingId { get; set; } = string.Empty;
    /// <summary>
    /// Uses the same slot numbering as AttackIntent and MoveIntent.
    /// </summary>
    [Key(1)] public int Slot { get; set; }
}

/// <summary>Перестановка из слота в слот.</summary>
[MessagePackObject]
public sealed class MoveIntent : IntentPayload
{
    [Key(0)] public int FromSlot { get; set; }
    [Key(1)] public int ToSlot { get; set; }
}

/// <summary>Завершение главной фазы и переход в фазу боя.</summary>
[MessagePackObject]
public sealed class EnterBattleIntent : IntentPayload { }

/// <summary>Заявка атаки: атакующий слот, целевой слот, опциональный бустер (-1 нет).</summary>
[MessagePackObject]
public sealed class AttackIntent : IntentPayload
{
    [Key(0)] public int AttackerSlot { get; set; }
    [Key(1)] public int TargetSlot { get; set; }
    /// <summary>
    /// -1 means no booster; the default keeps an attack without a booster from accidentally naming
    /// slot 0.
    /// </summary>
    [Key(2)] public int BoosterSlot { get; set; } = -1;
}

/// <summary>Выбор гарда: карта, опциональный сброс с руки.</summary>
[MessagePackObject]
public sealed class GuardIntent : IntentPayload
{
    [Key(0)] public string PrintingId { get; set; } = string.Empty;
    /// <summary>
    /// Null means no card is discarded with this guard.
    /// </summary>
    [Key(1)] public string? DiscardPrintingId { get; set; }
}

/// <summary>Перехват картой из слота.</summary>
[MessagePackObject]
public sealed class InterceptIntent : IntentPayload
{
    [Key(0)] public int Slot { get; set; }
}

/// <summary>Отказ от гарда.</summary>
[MessagePackObject]
public sealed class PassGuardIntent : IntentPayload { }

/// <summary>Разрешение триггера с целями для силы и эффекта.</summary>
[MessagePackObject]
public sealed class ResolveTriggerIntent : IntentPayload
{
    /// <summary>
    /// These targets only matter for the trigger the server is currently waiting on; sent at any
    /// other time, the intent does not apply.
    /// </summary>
    [Key(0)] public int PowerTarget { get; set; }
    [Key(1)] public int EffectTarget { get; set; }
}

/// <summary>Выбор индекса триггера.</summary>
[MessagePackObject]
public sealed class SelectTriggerIntent : IntentPayload
{
    [Key(0)] public int Index { get; set; }
}

/// <summary>Ответ на способность: принять или отказаться, индекс урона (-1 нет).</summary>
[MessagePackObject]
public sealed class ResolveAbilityIntent : IntentPayload
{
    [Key(0)] public bool Accept { get; set; }
    /// <summary>
    /// -1 means no damage card is chosen; the default keeps an unset value from pointing at index
    /// 0.
    /// </summary>
    [Key(1)] public int DamageIndex { get; set; } = -1;
}

/// <summary>Выбор варианта в открытом выборе.</summary>
[MessagePackObject]
public sealed class ChooseIntent : IntentPayload
{
    [Key(0)] public int Index { get; set; }
}

/// <summary>Активация способности карты с опциональной картой сброса и индексами урона.</summary>
[MessagePackObject]
public sealed class ActivateAbilityIntent : IntentPayload
{
    /// <summary>
    /// Refers to CardView.InstanceId, which stays the same while PrintingId can repeat.
    /// </summary>
    [Key(0)] public int InstanceId { get; set; }
    [Key(1)] public string? DiscardPrintingId { get; set; }
    /// <summary>
    /// -1 means none; the single index and the DamageIndexes array are separate fields and both are
    /// sent.
    /// </summary>
    [Key(2)] public int DamageIndex { get; set; } = -1;
    /// <summary>
    /// Defaults to an empty array rather than null, so an unset value serializes as empty.
    /// </summary>
    [Key(3)] public int[] DamageIndexes { get; set; } = Array.Empty<int>();
}

/// <summary>Завершение хода.</summary>
[MessagePackObject]
public sealed class EndTurnIntent : IntentPayload { }

/// <summary>Сдача.</summary>
[MessagePackObject]
public sealed class ConcedeIntent : IntentPayload { }
