/*
 * Round-trips the Wire and Legacy message families through MessagePackSerializer with
 * ProtocolSerializer.Options directly, not through Encode and Decode, and deep-compares each
 * result with Same. The Wire test builds nine intents, thirty event payloads and seven other
 * messages, wraps each intent in a ClientIntent and each payload in an Event, and decodes every
 * message as Wire.INetMessage. The Legacy test does the same for ten ClientMessage kinds and eight
 * event views wrapped in envelopes.
 */
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using Xunit;

namespace Vanguard.Shared.Protocol.Tests;

public class SideContractsTests
{
    /// <summary>
    /// T is the static type at the call site, so the interface or base type chosen there selects
    /// the formatter. Same then checks that the same concrete runtime type came back.
    /// </summary>
    private static void AssertDecodesTheSame<T>(T message) =>
        Same.Assert(message, MessagePackSerializer.Deserialize<T>(MessagePackSerializer.Serialize(message, ProtocolSerializer.Options), ProtocolSerializer.Options));

    [Fact]
    public void WireMessages_WithEveryIntentAndEventKind_DecodeTheSame()
    {
        // Every intent carries set values; RevealIntent and ReorderHandIntent check that int lists
        // keep their order.
        var intents = new Wire.IntentPayload[]
        {
            new Wire.AttackIntent { AttackerSlot = 2, TargetSlot = 1, BoosterSlot = 4 },
            new Wire.BlockIntent { BlockerSlot = 3 },
            new Wire.BoostIntent { AllySlot = 4 },
            new Wire.RevealIntent { Count = 2, Slots = new List<int> { 1, 3 } },
            new Wire.ActivateIntent { CharacterSlot = 2, AbilityIndex = 1 },
            new Wire.PassIntent(),
            new Wire.ReorderHandIntent { Order = new List<int> { 2, 0, 1 } },
            new Wire.ChooseIntent { Index = 5 },
            new Wire.CallIntent { PrintingId = "W-CALL", Slot = 3 },
        };
        // BattleOpenedView nests a full BattleView with one guard card, and ChoiceView nests an
        // option list, so nested objects inside payloads are covered as well. Each payload is
        // wrapped below in an Event with Seq 20 + i, giving Seq 20 to 49.
        var events = new Wire.IEventPayload[]
        {
            new Wire.BattleOpenedView { Battle = new Wire.BattleView { AttackerPlayer = 1, AttackerSlot = 2, TargetSlot = 3, GuardShield = 5000, ChecksRemaining = 2, Nullified = true, InterceptorSlot = 4, BoosterSlot = 1, GuardCards = new List<Wire.CardView> { new() { InstanceId = 9, PrintingId = "W-G", Rested = true, FaceUp = true, BasePower = 5000, Power = 6000, BaseCritical = 1, Critical = 2 } } } },
            new Wire.BattleResolvedView { Hit = true },
            new Wire.DamageView { Player = 1, Amount = 2 },
            new Wire.AttackDeclaredView { AttackerPlayer = 1, AttackerSlot = 2, TargetSlot = 3, BoosterSlot = 4 },
            new Wire.BlockedView { BlockerPlayer = 1, BlockerSlot = 2 },
            new Wire.InterceptedView { Player = 1, CharSlot = 2, PrintingId = "W-IC" },
            new Wire.NullifiedView { PrintingId = "W-NU" },
            new Wire.BoostedView { Player = 1, BoosterSlot = 4, AttackerSlot = 2 },
            new Wire.CardRevealedView { Player = 1, PrintingId = "W-RV" },
            new Wire.ActivationStartedView { Player = 1, PrintingId = "W-AS" },
            new Wire.ActivationPassView { Player = 1, AllPassCount = 2 },
            new Wire.ActivationResolvedView { Player = 1, PrintingId = "W-AR" },
            new Wire.GainedLifeView { Player = 1, Amount = 3 },
            new Wire.IndirectDamageView { Player = 1, Amount = 4 },
            new Wire.CardRestedView { Player = 1, Slot = 2 },
            new Wire.CardActivatedView { Player = 1, Slot = 3 },
            new Wire.CardDrawnView { Player = 1 },
            new Wire.CardDiscardedView { Player = 1, PrintingId = "W-DI" },
            new Wire.CardAddedToHandView { Player = 1, PrintingId = "W-AH" },
            new Wire.CardMovedToSoulView { Player = 1, PrintingId = "W-SO" },
            new Wire.CardSearchedView { Player = 1, PrintingId = "W-SE" },
            new Wire.CardReturnedToDeckView { Player = 1, PrintingId = "W-RD" },
            new Wire.RuleFiredView { Player = 1, SourceInstanceId = 17, RuleId = "rule-4" },
            new Wire.ChoiceView { Player = 1, Prompt = "which", Options = new List<Wire.ChoiceOptionView> { new() { Slot = 2, Label = "a" }, new() { Slot = 3, Label = "b" } } },
            new Wire.TriggerChoiceView { Player = 1 },
            new Wire.CallStartedView { Player = 1, PrintingId = "W-CS", Slot = 2 },
            new Wire.CallResolvedView { Player = 1, PrintingId = "W-CR" },
            new Wire.CallRefusedView { Player = 1, PrintingId = "W-CF" },
            new Wire.ActivateSkippedView { ReasonCode = "no-cost" },
            new Wire.StateHashView { Value = 123456 },
        };
        // Snapshot.State is a byte array, which Same compares byte by byte as a collection.
        var messages = new List<Wire.INetMessage>
        {
            new Wire.ClientHello { ProtocolVersion = 2, Ticket = "w-ticket", ClientBuild = "w-build", ResumeFromSeq = 31 },
            new Wire.ServerHello { ProtocolVersion = 2, YourPlayer = 1, SessionId = "s-1", MatchId = "m-1", Game = "cards", ServerBuild = "b-2", RulesDigest = "d-3", Resumed = 1, FromSeq = 4, ToSeq = 9 },
            new Wire.ServerAck { IntentId = "i-1", Seq = 10, Status = 2, ReasonCode = "late", Message = "too late" },
            new Wire.Snapshot { Seq = 11, State = new byte[] { 1, 2, 3 }, YourPlayer = 1 },
            new Wire.EventBatch { Events = events.Select((payload, i) => new Wire.Event { Seq = 20 + i, Payload = payload }).ToList() },
            new Wire.ErrorMessage { Code = "E42", Message = "bad" },
            new Wire.ClientLeave { Reason = "bye" },
        };
        // Intents are added after the other messages. Intent i gets IntentId "wi-i" and BasedOnSeq
        // 12 + i, so the nine run from wi-0 at 12 to wi-8 at 20.
        messages.AddRange(intents.Select((intent, i) => new Wire.ClientIntent { IntentId = "wi-" + i, BasedOnSeq = 12 + i, Intent = intent }));

        // The list is List<Wire.INetMessage>, so T is inferred as that interface for every
        // message.
        foreach (var message in messages) AssertDecodesTheSame(message);
    }

    [Fact]
    public void LegacyMessages_AndEveryEventKind_DecodeTheSame()
    {
        // The array is typed as Legacy.ClientMessage, so each message decodes through that base
        // type.
        var messages = new Legacy.ClientMessage[]
        {
            new Legacy.InterceptIntent { Slot = 3 },
            new Legacy.GuardIntent { PrintingId = "L-G", DiscardPrintingId = "L-D" },
            new Legacy.ClientPing { Nonce = 5, ClientTimeMs = 600 },
            new Legacy.ClientResync { FromSeq = 7, FullSnapshot = true },
            new Legacy.EnterBattleIntent(),
            new Legacy.FinishMulliganIntent(),
            new Legacy.EndTurnIntent(),
            new Legacy.ConcedeIntent(),
            new Legacy.ClientLeave { Reason = "gone" },
            new Legacy.ClientPong { Nonce = 8 },
        };
        // Eight legacy event views; each one is wrapped in a Legacy.EventEnvelope below rather
        // than serialized alone.
        var events = new Legacy.EventView[]
        {
            new Legacy.InterceptedView { Player = 1, Slot = 2, PrintingId = "L-IC" },
            new Legacy.InterceptorRetiredView { Player = 1, PrintingId = "L-IR" },
            new Legacy.DriveCheckedView { Player = 1, PrintingId = "L-DC", Trigger = Legacy.TriggerKind.Ogna },
            new Legacy.GuardAddedView { Player = 1, PrintingId = "L-GA", Shield = 10000 },
            new Legacy.DamageTakenView { Player = 1, Amount = 2, Total = 4 },
            new Legacy.HealedView { Player = 1 },
            new Legacy.GameFinishedView { Winner = 1 },
            new Legacy.GameStartedView { FirstPlayer = 1 },
        };

        foreach (var message in messages) AssertDecodesTheSame(message);
        // The event views decode as whole envelopes, with Seq taken from the index: 40 to 47.
        foreach (var (view, i) in events.Select((view, i) => (view, i))) AssertDecodesTheSame(new Legacy.EventEnvelope { Seq = 40 + i, Event = view });
    }
}
