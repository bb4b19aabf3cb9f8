/*
 * Defines the MessagePack contract for a legacy protocol. Clients send ClientMessage subtypes, and
 * events arrive as EventView subtypes wrapped in an EventEnvelope that carries a sequence number.
 * ClockView carries timing state. Each abstract base uses Union attributes, so a value is written
 * as a two-element array holding its integer union key and its body, and the reader picks the
 * concrete class from that key. Bodies are written as arrays indexed by the Key numbers, so
 * property names never reach the wire, and both ends agree only while the Union and Key numbers
 * stay fixed.
 */
namespace Vanguard.Shared.Protocol.Legacy
{
    /// <summary>
    /// Serialized as its underlying integer, so these explicit values, not the member names, are
    /// what peers exchange; renumbering a member changes how existing data decodes.
    /// </summary>
    public enum TriggerKind
    {
        Blitz = 0,
        Punch = 1,
        Ogna = 2,
        UnitOnUnit = 3,
    }

    [global::MessagePack.Union(0, typeof(InterceptIntent))]
    [global::MessagePack.Union(1, typeof(GuardIntent))]
    [global::MessagePack.Union(2, typeof(ClientPing))]
    [global::MessagePack.Union(3, typeof(ClientResync))]
    [global::MessagePack.Union(4, typeof(EnterBattleIntent))]
    [global::MessagePack.Union(5, typeof(FinishMulliganIntent))]
    [global::MessagePack.Union(6, typeof(EndTurnIntent))]
    [global::MessagePack.Union(7, typeof(ConcedeIntent))]
    [global::MessagePack.Union(8, typeof(ClientLeave))]
    [global::MessagePack.Union(9, typeof(ClientPong))]
    [global::MessagePack.MessagePackObject]
    public abstract partial class ClientMessage {
    }

    [global::MessagePack.MessagePackObject]
    public partial class InterceptIntent : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
        /// <summary>
        /// Index 0 of the body array; the union key that selects this class (0) is written
        /// separately, before the body.
        /// </summary>
        [global::MessagePack.Key(0)]
        public int Slot { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class GuardIntent : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
        /// <summary>
        /// A null string here is written as MessagePack nil rather than as an empty string.
        /// </summary>
        [global::MessagePack.Key(0)]
        public string PrintingId { get; set; }
        /// <summary>
        /// Sits at index 1, so this value always follows PrintingId in the encoded array.
        /// </summary>
        [global::MessagePack.Key(1)]
        public string DiscardPrintingId { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class ClientPing : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
        /// <summary>
        /// ClientPing is union key 2 while ClientPong is 9; the key table, not where a class sits
        /// in this file, decides how a message decodes.
        /// </summary>
        [global::MessagePack.Key(0)]
        public long Nonce { get; set; }
        [global::MessagePack.Key(1)]
        public long ClientTimeMs { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class ClientPong : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
        /// <summary>
        /// The only field sits at the same index 0 as ClientPing's Nonce and has the same long
        /// type.
        /// </summary>
        [global::MessagePack.Key(0)]
        public long Nonce { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class ClientResync : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
        /// <summary>
        /// Uses the same long type as EventEnvelope.Seq.
        /// </summary>
        [global::MessagePack.Key(0)]
        public long FromSeq { get; set; }
        [global::MessagePack.Key(1)]
        public bool FullSnapshot { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class EnterBattleIntent : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
    }

    [global::MessagePack.MessagePackObject]
    public partial class FinishMulliganIntent : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
    }

    [global::MessagePack.MessagePackObject]
    public partial class EndTurnIntent : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
    }

    [global::MessagePack.MessagePackObject]
    public partial class ConcedeIntent : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
    }

    [global::MessagePack.MessagePackObject]
    public partial class ClientLeave : global::Vanguard.Shared.Protocol.Legacy.ClientMessage {
        /// <summary>
        /// The intents above declare no keyed properties, so each encodes as its union key plus an
        /// empty array and is told apart only by that key; this class, key 8, adds one element.
        /// </summary>
        [global::MessagePack.Key(0)]
        public string Reason { get; set; }
    }

    [global::MessagePack.Union(0, typeof(InterceptedView))]
    [global::MessagePack.Union(1, typeof(InterceptorRetiredView))]
    [global::MessagePack.Union(2, typeof(DriveCheckedView))]
    [global::MessagePack.Union(3, typeof(GuardAddedView))]
    [global::MessagePack.Union(4, typeof(DamageTakenView))]
    [global::MessagePack.Union(5, typeof(HealedView))]
    [global::MessagePack.Union(6, typeof(GameFinishedView))]
    [global::MessagePack.Union(7, typeof(GameStartedView))]
    [global::MessagePack.MessagePackObject]
    public abstract partial class EventView {
    }

    [global::MessagePack.MessagePackObject]
    public partial class InterceptedView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        /// <summary>
        /// EventView keys restart at 0 in their own union, so key 0 here means InterceptedView,
        /// whereas under ClientMessage it means InterceptIntent; a reader must know which base type
        /// it is decoding.
        /// </summary>
        [global::MessagePack.Key(0)]
        public int Player { get; set; }
        [global::MessagePack.Key(1)]
        public int Slot { get; set; }
        [global::MessagePack.Key(2)]
        public string PrintingId { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class InterceptorRetiredView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int Player { get; set; }
        [global::MessagePack.Key(1)]
        public string PrintingId { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class DriveCheckedView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int Player { get; set; }
        [global::MessagePack.Key(1)]
        public string PrintingId { get; set; }
        /// <summary>
        /// Written as the enum's integer value; for example, UnitOnUnit goes out as 3.
        /// </summary>
        [global::MessagePack.Key(2)]
        public global::Vanguard.Shared.Protocol.Legacy.TriggerKind Trigger { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class GuardAddedView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int Player { get; set; }
        [global::MessagePack.Key(1)]
        public string PrintingId { get; set; }
        [global::MessagePack.Key(2)]
        public int Shield { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class DamageTakenView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int Player { get; set; }
        [global::MessagePack.Key(1)]
        public int Amount { get; set; }
        [global::MessagePack.Key(2)]
        public int Total { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class HealedView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int Player { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class GameFinishedView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int Winner { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class GameStartedView : global::Vanguard.Shared.Protocol.Legacy.EventView {
        [global::MessagePack.Key(0)]
        public int FirstPlayer { get; set; }
    }

    [global::MessagePack.MessagePackObject]
    public partial class EventEnvelope {
        /// <summary>
        /// Seq sits at index 0 and the event at index 1, so the nested event is itself written in
        /// the key-plus-body form inside this array.
        /// </summary>
        [global::MessagePack.Key(0)]
        public long Seq { get; set; }
        /// <summary>
        /// A null Event is written as nil rather than as a union array.
        /// </summary>
        [global::MessagePack.Key(1)]
        public global::Vanguard.Shared.Protocol.Legacy.EventView Event { get; set; }
    }

    // Wire shape:
    //   [decisionPlayer (int32),
    //    turnDeadlineMs (int64),
    //    bank0Ms       (int64),
    //    bank1Ms       (int64),
    //    isRunning     (bool),
    //    serverTimeMs  (int64)]
    [global::MessagePack.MessagePackObject]
    public partial class ClockView {
        /// <summary>
        /// Key numbers 0 to 5 match the element positions listed in the wire-shape comment above;
        /// changing one without the other leaves that comment describing the wrong layout.
        /// </summary>
        [global::MessagePack.Key(0)]
        public int DecisionPlayer { get; set; }
        [global::MessagePack.Key(1)]
        public long TurnDeadlineMs { get; set; }
        [global::MessagePack.Key(2)]
        public long Bank0Ms { get; set; }
        [global::MessagePack.Key(3)]
        public long Bank1Ms { get; set; }
        [global::MessagePack.Key(4)]
        public bool IsRunning { get; set; }
        [global::MessagePack.Key(5)]
        public long ServerTimeMs { get; set; }
    }
}
