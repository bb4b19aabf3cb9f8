/*
 * Round-trips client frames through ProtocolSerializer.Encode and DecodeClient and deep-compares
 * each result with Same.Assert. A fact covers five plain client frames, and an xUnit theory covers
 * a ClientIntent carrying each payload listed in Intents.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Vanguard.Shared.Protocol.Tests;

public class ClientFramesTests
{
    /// <summary>
    /// Encoding and decoding happen in one step, so a field the encoder drops or the decoder
    /// misreads shows up as a path-labelled mismatch from Same.Assert.
    /// </summary>
    private static void AssertDecodesTheSame(ClientFrame frame) =>
        Same.Assert(frame, ProtocolSerializer.DecodeClient(ProtocolSerializer.Encode(frame)));

    [Fact]
    public void ClientFrames_DecodeAsTheSameTypeWithTheSameValues()
    {
        AssertDecodesTheSame(new ClientHello { ProtocolVersion = 3, Ticket = "ticket-7f", ClientBuild = "1.4.2", ResumeFromSeq = 812 });
        AssertDecodesTheSame(new ClientResync { FromSeq = 77, FullSnapshot = true });
        AssertDecodesTheSame(new ClientPing { Nonce = 9001, ClientTimeMs = 1_700_000_000_123 });
        AssertDecodesTheSame(new ClientPong { Nonce = 4242 });
        AssertDecodesTheSame(new ClientLeave { Reason = "closed the window" });
    }

    /// <summary>
    /// Each payload becomes its own one-element argument row, so a failing intent kind is reported
    /// as its own theory case. The list mixes field-less intents with ones that hold lists and
    /// arrays.
    /// </summary>
    public static IEnumerable<object[]> Intents() => new IntentPayload[]
    {
        new MulliganIntent { HandIndexes = new List<int> { 4, 1, 2 } },
        new FinishMulliganIntent(),
        new RideIntent { PrintingId = "BT01-003" },
        new SkipRideIntent(),
        new CallIntent { PrintingId = "BT01-017", Slot = 3 },
        new MoveIntent { FromSlot = 1, ToSlot = 4 },
        new EnterBattleIntent(),
        new AttackIntent { AttackerSlot = 2, TargetSlot = 1, BoosterSlot = 4 },
        new GuardIntent { PrintingId = "BT01-040", DiscardPrintingId = "BT01-041" },
        new InterceptIntent { Slot = 3 },
        new PassGuardIntent(),
        new ResolveTriggerIntent { PowerTarget = 2, EffectTarget = 5 },
        new SelectTriggerIntent { Index = 2 },
        new ResolveAbilityIntent { Accept = true, DamageIndex = 3 },
        new ChooseIntent { Index = 6 },
        new ActivateAbilityIntent { InstanceId = 31, DiscardPrintingId = "BT01-050", DamageIndex = 2, DamageIndexes = new[] { 0, 3 } },
        new EndTurnIntent(),
        new ConcedeIntent(),
    }.Select(intent => new object[] { intent });

    [Theory]
    [MemberData(nameof(Intents))]
    public void ClientIntent_DecodesWithTheSameIntentKindAndValues(IntentPayload intent)
    {
        // The IntentId embeds the payload's type name, e.g. "intent-RideIntent", so the frame in
        // each row differs from the others.
        AssertDecodesTheSame(new ClientIntent { IntentId = "intent-" + intent.GetType().Name, BasedOnSeq = 55, Intent = intent });
    }
}
