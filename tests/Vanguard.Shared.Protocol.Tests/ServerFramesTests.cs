/*
 * Round-trips server frames through Encode and DecodeServer and deep-compares them with Same. The
 * tests cover six small frame kinds, then a ServerSnapshot whose MatchView has each nested view
 * filled, then one ServerEvents batch holding thirty event kinds. Card and Player derive varied
 * data from an integer, so cards differ from one another and a mismatch points at a specific
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Vanguard.Shared.Protocol.Tests;

public class ServerFramesTests
{
    /// <summary>
    /// Follows the same pattern as the client-side helper but decodes with DecodeServer, which
    /// throws on client frames.
    /// </summary>
    private static void AssertDecodesTheSame(ServerFrame frame) =>
        Same.Assert(frame, ProtocolSerializer.DecodeServer(ProtocolSerializer.Encode(frame)));

    /// <summary>
    /// Every numeric field is derived from the id, so no two cards compare equal by accident. For
    /// example, id 31 gives BasePower 8031, Power 13031, and Rested false because 31 is odd.
    /// </summary>
    private static CardView Card(int id, string printing) => new()
    {
        InstanceId = id, PrintingId = printing, Rested = id % 2 == 0, FaceUp = true,
        BasePower = 8000 + id, Power = 13000 + id, BaseCritical = 1, Critical = 2,
    };

    /// <summary>
    /// Card ids are offset by zone (10 and 20 for hand, 30 for vanguard, 40 to 44 for rear-guards,
    /// up to 90 for trigger) plus the player index, so player 0 and player 1 never share an id.
    /// Player 1 is the defeated one, with DeckCount 37.
    /// </summary>
    private static PlayerView Player(int index) => new()
    {
        Index = index, Name = "player-" + index, HandCount = 5, DeckCount = 38 - index, IsDefeated = index == 1,
        Hand = new List<CardView> { Card(10 + index, "H-1"), Card(20 + index, "H-2") },
        Vanguard = Card(30 + index, "VG"),
        RearGuards = new[] { Card(40 + index, "RG-0"), null, Card(42 + index, "RG-2"), null, Card(44 + index, "RG-4") },
        Guardian = new List<CardView> { Card(50 + index, "GD") },
        Soul = new List<CardView> { Card(60 + index, "SL") },
        FaceDownDamage = 2,
        FaceUpDamage = new List<CardView> { Card(70 + index, "DM") },
        Drop = new List<CardView> { Card(80 + index, "DR") },
        Trigger = new List<CardView> { Card(90 + index, "TR") },
    };

    [Fact]
    public void ServerFrames_DecodeAsTheSameTypeWithTheSameValues()
    {
        // Most fields carry non-default values, so a field lost in encoding would decode as its
        // default and fail the comparison. Timestamps above the 32-bit range check that long
        // fields keep all 64 bits.
        AssertDecodesTheSame(new ServerHello { ProtocolVersion = 2, MatchId = "match-9", PlayerIndex = 1, Resumed = true, EventSeq = 340, ServerTimeMs = 1_700_000_123_456 });
        AssertDecodesTheSame(new ServerIntentResult { IntentId = "intent-3", Accepted = false, Code = IntentRejectCode.NotYourTurn, Reason = "wait for your turn", EventSeq = 341, Duplicate = true });
        AssertDecodesTheSame(new ServerClock { Clock = new ClockView { DecisionPlayer = 1, TurnDeadlineMs = 65_000, Bank0Ms = 120_000, Bank1Ms = 90_000, IsRunning = true, ServerTimeMs = 50_000 }, EventSeq = 342 });
        AssertDecodesTheSame(new ServerPing { Nonce = 77, ServerTimeMs = 1_700_000_200_000 });
        AssertDecodesTheSame(new ServerPong { Nonce = 78, ServerTimeMs = 1_700_000_300_000 });
        // Fatal true and ProtocolErrorCode.TicketExpired check a boolean and an enum; Same
        // compares the enum by Equals.
        AssertDecodesTheSame(new ServerError { Code = ProtocolErrorCode.TicketExpired, Message = "ticket expired", Fatal = true, EventSeq = 343 });
    }

    [Fact]
    public void ServerSnapshot_WithEveryMatchViewFieldSet_DecodesTheSame()
    {
        // Unlike the snapshot in NullOptionalFields_ComeBackNull, each nested view here is
        // non-null. LegalIntents mixes four intent kinds, including the field-less
        // PassGuardIntent.
        AssertDecodesTheSame(new ServerSnapshot
        {
            View = new MatchView
            {
                MatchId = "match-12", EventSeq = 512, You = 1, ActivePlayer = 1, TurnNumber = 7,
                Phase = GamePhase.Battle, Step = GameStep.Guard, IsFinished = true, Winner = 0,
                Players = new List<PlayerView> { Player(0), Player(1) },
                Battle = new BattleView
                {
                    AttackerPlayer = 1, AttackerSlot = 2, TargetSlot = 3, GuardShield = 15000, ChecksRemaining = 2,
                    Nullified = true, InterceptorSlot = 4, BoosterSlot = 1,
                    GuardCards = new List<CardView> { Card(100, "G-1"), Card(101, "G-2") },
                },
                Trigger = new TriggerView { Player = 1, PrintingId = "TR-1", Trigger = TriggerKind.Heal, Context = TriggerContextKind.DamageCheck, GrantsPower = true, RemainingDamage = 2 },
                Choice = new ChoiceView { Player = 1, Prompt = "pick one", Options = new List<ChoiceOptionView> { new() { Slot = 2, Label = "left" }, new() { Slot = 4, Label = "right" } } },
                Ability = new AbilityView { Player = 1, InstanceId = 33, PrintingId = "AB-1", Trigger = AbilityTriggerKind.OnAttackHit, Optional = true },
                Order = new OrderView
                {
                    Player = 1,
                    Options = new List<OrderOptionView>
                    {
                        new() { Index = 1, InstanceId = 34, PrintingId = "OR-1", Trigger = AbilityTriggerKind.OnBoost },
                        new() { Index = 2, InstanceId = 35, PrintingId = "OR-2", Trigger = AbilityTriggerKind.OnDamageTaken },
                    },
                },
                OpponentChoosing = true,
                Clock = new ClockView { DecisionPlayer = 1, TurnDeadlineMs = 90_000, Bank0Ms = 300_000, Bank1Ms = 250_000, IsRunning = true, ServerTimeMs = 60_000 },
                LegalIntents = new List<IntentPayload>
                {
                    new GuardIntent { PrintingId = "G-3", DiscardPrintingId = "G-4" },
                    new InterceptIntent { Slot = 2 },
                    new PassGuardIntent(),
                    new AttackIntent { AttackerSlot = 1, TargetSlot = 0, BoosterSlot = 3 },
                },
            },
        });
    }

    [Fact]
    public void ServerEvents_WithEveryEventKind_DecodeWithTheSameSeqsKindsOrderAndValues()
    {
        // Thirty event views, one of each kind listed here, with Player set to 1 wherever the view
        // has one.
        var views = new EventView[]
        {
            new GameStartedView { FirstPlayer = 1 },
            new PhaseChangedView { Player = 1, Phase = GamePhase.Main },
            new MulliganView { Player = 1, Count = 3 },
            new CardDrawnView { Player = 1 },
            new UnitRodeView { Player = 1, PrintingId = "RD-1" },
            new UnitCalledView { Player = 1, Slot = 3, PrintingId = "CL-1" },
            new UnitMovedView { Player = 1, FromSlot = 2, ToSlot = 4 },
            new DriveCheckedView { Player = 1, PrintingId = "DC-1", Trigger = TriggerKind.Critical },
            new AttackDeclaredView { Player = 1, AttackerSlot = 2, TargetSlot = 3 },
            new BoostedView { Player = 1, BoosterSlot = 4, AttackerSlot = 2 },
            new GuardAddedView { Player = 1, PrintingId = "GA-1", Shield = 10000 },
            new PerfectGuardView { Player = 1, SentinelPrintingId = "PG-1", DiscardedPrintingId = "PG-2" },
            new InterceptedView { Player = 1, Slot = 2, PrintingId = "IC-1" },
            new InterceptorRetiredView { Player = 1, PrintingId = "IR-1" },
            new TriggerResolvedView { Player = 1, PrintingId = "TS-1", Trigger = TriggerKind.Stand },
            new TriggerAppliedView { Player = 1, PowerTarget = 3, EffectTarget = 4 },
            new BattleResolvedView { Hit = true },
            new DamageTakenView { Player = 1, Amount = 2, Total = 5 },
            new HealedView { Player = 1 },
            new UnitRetiredView { Player = 1, Slot = 4 },
            new CardSearchedView { Player = 1, PrintingId = "CS-1" },
            new SearchFailedView { Player = 1, Query = "grade 3" },
            new CardRevealedView { Player = 1, PrintingId = "CR-1" },
            new CardReturnedToDeckView { Player = 1, PrintingId = "CD-1" },
            new CardDiscardedView { Player = 1, PrintingId = "DS-1" },
            new UnitReturnedToDeckView { Player = 1, PrintingId = "UD-1" },
            new CardMovedToSoulView { Player = 1, PrintingId = "SO-1" },
            new GameFinishedView { Winner = 1 },
            new AbilityTriggeredView { Player = 1, PrintingId = "AT-1", Trigger = AbilityTriggerKind.OnGuard },
            new AbilityResolvedView { Player = 1, PrintingId = "AR-1", Accepted = true },
        };

        // Seqs run consecutively after FromSeq. With FromSeq 100 and thirty views, the envelopes
        // get Seq 101 to 130 and ToSeq is 130, and Same's ordered list comparison checks that they
        // come back in that order.
        AssertDecodesTheSame(new ServerEvents
        {
            FromSeq = 100,
            ToSeq = 100 + views.Length,
            Events = views.Select((view, i) => new EventEnvelope { Seq = 101 + i, Event = view }).ToList(),
        });
    }
}
