/*
 * Declares the top-level protocol messages and the three union interfaces that let polymorphic
 * values be serialized: INetMessage for whole messages, IntentPayload for the action inside a
 * ClientIntent, and IEventPayload for the payload inside an Event. Each Union attribute pairs a
 * fixed integer with a concrete class, and that integer is written ahead of the object. Tags must
 * therefore stay unique within an interface and must not be reassigned once data has been
 * exchanged. ClientIntent wraps one IntentPayload with an id and a base sequence number, while
 * ServerAck, Snapshot and EventBatch carry sequence numbers or events.
 */
using System;
using System.Collections.Generic;
using MessagePack;

namespace Vanguard.Shared.Protocol.Wire
{
    /// <summary>
    /// Tags 0 to 7 are in use. A new message class needs a fresh tag here as well as the interface;
    /// implementing INetMessage alone is not enough for MessagePack to serialize it through this
    /// interface.
    /// </summary>
    [Union(0, typeof(ClientHello))]
    [Union(1, typeof(ServerHello))]
    [Union(2, typeof(ClientIntent))]
    [Union(3, typeof(ServerAck))]
    [Union(4, typeof(Snapshot))]
    [Union(5, typeof(EventBatch))]
    [Union(6, typeof(ErrorMessage))]
    [Union(7, typeof(ClientLeave))]
    public interface INetMessage {}

    /// <summary>
    /// Only the number on each line is written to the wire. The order in which the intent classes
    /// are declared below does not matter.
    /// </summary>
    [Union(0, typeof(AttackIntent))]
    [Union(1, typeof(BlockIntent))]
    [Union(2, typeof(BoostIntent))]
    [Union(3, typeof(RevealIntent))]
    [Union(4, typeof(ActivateIntent))]
    [Union(5, typeof(PassIntent))]
    [Union(6, typeof(ReorderHandIntent))]
    [Union(7, typeof(ChooseIntent))]
    [Union(8, typeof(CallIntent))]
    public interface IntentPayload {}

    /// <summary>
    /// Tags run 0 to 29 and include ChoiceView, which is declared in this file rather than beside
    /// the other views. A new view should take 30 or higher, because reusing a number would decode
    /// older data as the wrong type.
    /// </summary>
    [Union(0, typeof(BattleOpenedView))]
    [Union(1, typeof(BattleResolvedView))]
    [Union(2, typeof(DamageView))]
    [Union(3, typeof(AttackDeclaredView))]
    [Union(4, typeof(BlockedView))]
    [Union(5, typeof(InterceptedView))]
    [Union(6, typeof(NullifiedView))]
    [Union(7, typeof(BoostedView))]
    [Union(8, typeof(CardRevealedView))]
    [Union(9, typeof(ActivationStartedView))]
    [Union(10, typeof(ActivationPassView))]
    [Union(11, typeof(ActivationResolvedView))]
    [Union(12, typeof(GainedLifeView))]
    [Union(13, typeof(IndirectDamageView))]
    [Union(14, typeof(CardRestedView))]
    [Union(15, typeof(CardActivatedView))]
    [Union(16, typeof(CardDrawnView))]
    [Union(17, typeof(CardDiscardedView))]
    [Union(18, typeof(CardAddedToHandView))]
    [Union(19, typeof(CardMovedToSoulView))]
    [Union(20, typeof(CardSearchedView))]
    [Union(21, typeof(CardReturnedToDeckView))]
    [Union(22, typeof(RuleFiredView))]
    [Union(23, typeof(ChoiceView))]
    [Union(24, typeof(TriggerChoiceView))]
    [Union(25, typeof(CallStartedView))]
    [Union(26, typeof(CallResolvedView))]
    [Union(27, typeof(CallRefusedView))]
    [Union(28, typeof(ActivateSkippedView))]
    [Union(29, typeof(StateHashView))]
    public interface IEventPayload {}

    [MessagePackObject]
    public class ClientHello : INetMessage {
        [Key(0)] public int ProtocolVersion { get; set; }
        [Key(1)] public string Ticket { get; set; }
        [Key(2)] public string ClientBuild { get; set; }
        /// <summary>
        /// A long, like Event.Seq and ServerHello's FromSeq and ToSeq.
        /// </summary>
        [Key(3)] public long ResumeFromSeq { get; set; }
    }

    [MessagePackObject]
    public class ServerHello : INetMessage {
        [Key(0)] public int ProtocolVersion { get; set; }
        [Key(1)] public int YourPlayer { get; set; }
        [Key(2)] public string SessionId { get; set; }
        [Key(3)] public string MatchId { get; set; }
        [Key(4)] public string Game { get; set; }
        [Key(5)] public string ServerBuild { get; set; }
        [Key(6)] public string RulesDigest { get; set; }
        /// <summary>
        /// Resumed is an int rather than a bool, so it can hold more than two values; nothing in
        /// this class fixes which ones.
        /// </summary>
        [Key(7)] public int Resumed { get; set; }
        [Key(8)] public long FromSeq { get; set; }
        [Key(9)] public long ToSeq { get; set; }
    }

    [MessagePackObject]
    public class ClientIntent : INetMessage {
        [Key(0)] public string IntentId { get; set; }
        [Key(1)] public long BasedOnSeq { get; set; }
        /// <summary>
        /// Intent must be a class registered on IntentPayload. Its union tag is what tells the
        /// receiver which intent follows.
        /// </summary>
        [Key(2)] public IntentPayload Intent { get; set; }
    }

    [MessagePackObject]
    public class AttackIntent : IntentPayload {
        [Key(0)] public int AttackerSlot { get; set; }
        [Key(1)] public int TargetSlot { get; set; }
        [Key(2)] public int BoosterSlot { get; set; }
    }

    [MessagePackObject]
    public class BlockIntent : IntentPayload {
        [Key(0)] public int BlockerSlot { get; set; }
    }

    [MessagePackObject]
    public class BoostIntent : IntentPayload {
        [Key(0)] public int AllySlot { get; set; }
    }

    [MessagePackObject]
    public class RevealIntent : IntentPayload {
        [Key(0)] public int Count { get; set; }
        /// <summary>
        /// Starts as an empty list when built in code. Count and Slots are separate fields, and
        /// nothing here ties one to the other's length.
        /// </summary>
        [Key(1)] public List<int> Slots { get; set; } = new List<int>();
    }

    [MessagePackObject]
    public class ActivateIntent : IntentPayload {
        [Key(0)] public int CharacterSlot { get; set; }
        [Key(1)] public int AbilityIndex { get; set; }
    }

    [MessagePackObject]
    public class PassIntent : IntentPayload {}

    [MessagePackObject]
    public class ReorderHandIntent : IntentPayload {
        [Key(0)] public List<int> Order { get; set; } = new List<int>();
    }

    [MessagePackObject]
    public class ChooseIntent : IntentPayload {
        [Key(0)] public int Index { get; set; }
    }

    [MessagePackObject]
    public class CallIntent : IntentPayload {
        [Key(0)] public string PrintingId { get; set; }
        [Key(1)] public int Slot { get; set; }
    }

    [MessagePackObject]
    public class ChoiceOptionView {
        [Key(0)] public int Slot { get; set; }
        [Key(1)] public string Label { get; set; }
    }

    /// <summary>
    /// ChoiceView is an event payload (IEventPayload tag 23) even though it lives among the wire
    /// messages. Options starts empty when built in code.
    /// </summary>
    [MessagePackObject]
    public class ChoiceView : IEventPayload {
        [Key(0)] public int Player { get; set; }
        [Key(1)] public string Prompt { get; set; }
        [Key(2)] public List<ChoiceOptionView> Options { get; set; } = new List<ChoiceOptionView>();
    }

    [MessagePackObject]
    public class Snapshot : INetMessage {
        [Key(0)] public long Seq { get; set; }
        /// <summary>
        /// State is opaque bytes. Snapshot records no format for them, so the reader must already
        /// know how to decode them.
        /// </summary>
        [Key(1)] public byte[] State { get; set; }
        [Key(2)] public int YourPlayer { get; set; }
    }

    /// <summary>
    /// ServerAck repeats the string IntentId field that ClientIntent carries and adds a Seq, an int
    /// Status and two optional text fields.
    /// </summary>
    [MessagePackObject]
    public class ServerAck : INetMessage {
        [Key(0)] public string IntentId { get; set; }
        [Key(1)] public long Seq { get; set; }
        [Key(2)] public int Status { get; set; }
        [Key(3)] public string ReasonCode { get; set; }
        [Key(4)] public string Message { get; set; }
    }

    [MessagePackObject]
    public class EventBatch : INetMessage {
        /// <summary>
        /// Events starts empty when built in code. Each entry carries its own Seq, so the batch
        /// itself holds no range.
        /// </summary>
        [Key(0)] public List<Event> Events { get; set; } = new List<Event>();
    }

    [MessagePackObject]
    public class ErrorMessage : INetMessage {
        [Key(0)] public string Code { get; set; }
        [Key(1)] public string Message { get; set; }
    }

    [MessagePackObject]
    public class ClientLeave : INetMessage {
        [Key(0)] public string Reason { get; set; }
    }
}
