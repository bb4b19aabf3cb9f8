/*
 * Defines the MessagePack event payloads the server sends. Each one implements IEventPayload,
 * whose Union attributes in Wire.cs record the concrete type as a numeric tag. Every class uses
 * integer Key attributes, so fields are written by position rather than by name, and the two ends
 * must agree on the key numbers, not on the property names. Event pairs one payload with a long
 * sequence number, and EventBatch carries a list of these. CardView and BattleView implement no
 * interface and appear only nested: BattleView inside BattleOpenedView.Battle, and CardView inside
 * BattleView.GuardCards.
 */
using System.Collections.Generic;
using MessagePack;

namespace Vanguard.Shared.Protocol.Wire
{
    /// <summary>
    /// CardView is not an event on its own; it is only reached through BattleView.GuardCards. Both
    /// a base and a current figure are sent for power and critical, so the receiver gets the two
    /// values side by side instead of one combined number.
    /// </summary>
    [MessagePackObject]
    public class CardView {
        /// <summary>
        /// Key numbers fix each field's array position. Renumbering or reusing a key would make
        /// data written with the old layout be read into the wrong property.
        /// </summary>
        [Key(0)] public int InstanceId { get; set; }
        [Key(1)] public string PrintingId { get; set; }
        [Key(2)] public bool Rested { get; set; }
        [Key(3)] public bool FaceUp { get; set; }
        [Key(4)] public int BasePower { get; set; }
        [Key(5)] public int Power { get; set; }
        [Key(6)] public int BaseCritical { get; set; }
        [Key(7)] public int Critical { get; set; }
    }

    /// <summary>
    /// BattleView describes one battle and is carried by BattleOpenedView. Its slot fields are
    /// plain ints with no sentinel declared in this class, so what an absent interceptor or booster
    /// looks like is left to whoever fills it.
    /// </summary>
    [MessagePackObject]
    public class BattleView {
        [Key(0)] public int AttackerPlayer { get; set; }
        [Key(1)] public int AttackerSlot { get; set; }
        [Key(2)] public int TargetSlot { get; set; }
        [Key(3)] public int GuardShield { get; set; }
        [Key(4)] public int ChecksRemaining { get; set; }
        [Key(5)] public bool Nullified { get; set; }
        [Key(6)] public int InterceptorSlot { get; set; }
        [Key(7)] public int BoosterSlot { get; set; }
        /// <summary>
        /// Starts as an empty list when built in code, so a producer can Add guard cards without a
        /// null check.
        /// </summary>
        [Key(8)] public List<CardView> GuardCards { get; set; } = new List<CardView>();
    }

    [MessagePackObject]
    public class BattleOpenedView : IEventPayload {
        /// <summary>
        /// Battle is written as a nested array under key 0, or as nil when it is null.
        /// </summary>
        [Key(0)] public BattleView Battle { get; set; }
    }

    [MessagePackObject]
    public class BattleResolvedView : IEventPayload {
        [Key(0)] public bool Hit { get; set; }
    }

    [MessagePackObject]
    public class AttackDeclaredView : IEventPayload {
        [Key(0)] public int AttackerPlayer { get; set; }
        [Key(1)] public int AttackerSlot { get; set; }
        [Key(2)] public int TargetSlot { get; set; }
        /// <summary>
        /// This carries the same attacker, target and booster slots as AttackIntent, plus the
        /// attacking player.
        /// </summary>
        [Key(3)] public int BoosterSlot { get; set; }
    }

    [MessagePackObject]
    public class BlockedView : IEventPayload {
        [Key(0)] public int BlockerPlayer { get; set; }
        [Key(1)] public int BlockerSlot { get; set; }
    }

    [MessagePackObject]
    public class InterceptedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int CharSlot { get; set; }
        [Key(2)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class NullifiedView : IEventPayload {
        [Key(0)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class BoostedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int BoosterSlot { get; set; }
        [Key(2)] public int AttackerSlot { get; set; }
    }

    [MessagePackObject]
    public class CallStartedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
        [Key(2)] public int Slot { get; set; }
    }

    [MessagePackObject]
    public class CallResolvedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    /// <summary>
    /// CallRefusedView has exactly the same shape as CallResolvedView (Player and PrintingId). A
    /// receiver can tell them apart only by the union tag, 26 versus 27.
    /// </summary>
    [MessagePackObject]
    public class CallRefusedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class CardRevealedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class ActivationStartedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class ActivationPassView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int AllPassCount { get; set; }
    }

    [MessagePackObject]
    public class ActivationResolvedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class GainedLifeView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int Amount { get; set; }
    }

    /// <summary>
    /// IndirectDamageView, GainedLifeView and DamageView all carry Player plus Amount. Only the
    /// union tag separates them, so adding a field to one does not change the others.
    /// </summary>
    [MessagePackObject]
    public class IndirectDamageView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int Amount { get; set; }
    }

    [MessagePackObject]
    public class DamageView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int Amount { get; set; }
    }

    [MessagePackObject]
    public class CardRestedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int Slot { get; set; }
    }

    [MessagePackObject]
    public class CardActivatedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int Slot { get; set; }
    }

    /// <summary>
    /// CardDrawnView carries only the player. Unlike the other card-movement views it has no
    /// PrintingId field.
    /// </summary>
    [MessagePackObject]
    public class CardDrawnView : IEventPayload {
        [Key(0)] public int Player { get; set; }
    }

    [MessagePackObject]
    public class CardDiscardedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class CardAddedToHandView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class CardMovedToSoulView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class CardSearchedView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    [MessagePackObject]
    public class CardReturnedToDeckView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string PrintingId { get; set; }
    }

    /// <summary>
    /// RuleFiredView identifies its source card with an int instance id, while most other views
    /// here identify cards by a string PrintingId.
    /// </summary>
    [MessagePackObject]
    public class RuleFiredView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public int SourceInstanceId { get; set; }
        [Key(2)] public string RuleId { get; set; }
    }

    [MessagePackObject]
    public class ActivateSkippedView : IEventPayload {
        [Key(0)] public string ReasonCode { get; set; }
    }

    [MessagePackObject]
    public class TriggerChoiceView : IEventPayload {
        [Key(0)] public int Player { get; set; }
    }

    [MessagePackObject]
    public class StateHashView : IEventPayload {
        [Key(0)] public int Value { get; set; }
    }

    /// <summary>
    /// Event is the envelope for one event. Seq is a 64-bit number, and Payload is written as a
    /// two-element array of its union tag followed by the object, so the reader chooses the
    /// concrete view type before it reads any fields.
    /// </summary>
    [MessagePackObject]
    public class Event {
        [Key(0)] public long Seq { get; set; }
        /// <summary>
        /// Payload must be an instance of a class listed in IEventPayload's Union attributes. A
        /// class that only implements the interface fails when serialized through this property.
        /// </summary>
        [Key(1)] public IEventPayload Payload { get; set; }
    }
}
