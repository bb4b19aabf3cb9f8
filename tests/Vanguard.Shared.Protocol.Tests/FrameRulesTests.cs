/*
 * Checks the serializer's edge rules: that the source-generated resolver serves the frame types,
 * that malformed or misdirected input raises ProtocolFormatException, how unknown union tags and
 * short or long object arrays decode, that null optional fields survive, and that equal strings
 * come back as one instance. Several tests hand-build MessagePack bytes, and Patch rewrites one
 * known byte run inside an encoded frame to swap a union tag for an unused one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Vanguard.Shared.Protocol.Tests;

public class FrameRulesTests
{
    /// <summary>Replaces the one occurrence of <paramref name="from"/> in <paramref name="bytes"/>.</summary>
    private static byte[] Patch(byte[] bytes, byte[] from, byte[] to)
    {
        // Tries every start offset where the pattern still fits; for a 10-byte frame and a 4-byte
        // pattern, that is offsets 0 to 6.
        var at = Enumerable.Range(0, bytes.Length - from.Length + 1).Where(i => bytes.AsSpan(i, from.Length).SequenceEqual(from)).ToList();
        // Exactly one match is required, so a pattern that also occurs elsewhere in the frame
        // fails the test instead of patching the wrong spot.
        Assert.Single(at);
        return bytes.Take(at[0]).Concat(to).Concat(bytes.Skip(at[0] + from.Length)).ToArray();
    }

    [Fact]
    public void TheGeneratedFormatters_ServeTheFrameMembers()
    {
        var resolver = ProtocolSerializer.Options.Resolver;
        foreach (var formatter in new object?[] { resolver.GetFormatter<ClientHello>(), resolver.GetFormatter<MatchView>(), resolver.GetFormatter<EventView>(), resolver.GetFormatter<IntentPayload>() })
        {
            // A null formatter gives a null name, which fails StartsWith, so a type with no
            // formatter fails this check too.
            Assert.StartsWith("MessagePack.GeneratedMessagePackResolver+", formatter?.GetType().FullName);
        }
    }

    [Fact]
    public void BadFrames_AreProtocolFormatExceptions()
    {
        // In order, the cases are: empty input, a frame one byte over MaxFrameBytes on decode, an
        // encode whose string alone fills MaxFrameBytes so the output goes past it, the
        // MessagePack byte 0xc1 that no format uses, a lone nil, a client frame read as a server
        // frame, and the reverse.
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeClient(Array.Empty<byte>()));
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeServer(new byte[ProtocolConstants.MaxFrameBytes + 1]));
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.Encode(new ClientLeave { Reason = new string('x', ProtocolConstants.MaxFrameBytes) }));
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeClient(new byte[] { 0xc1, 0x00 }));
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeServer(new byte[] { 0xc0 }));
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeServer(ProtocolSerializer.Encode(new ClientHello { ProtocolVersion = 1, Ticket = "t", ClientBuild = "b" })));
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeClient(ProtocolSerializer.Encode(new ServerHello { ProtocolVersion = 1, MatchId = "m", PlayerIndex = 1 })));
        // A null frame is an argument error, not a format error. The cast selects the ClientFrame
        // overload of Encode.
        Assert.Throws<ArgumentNullException>(() => ProtocolSerializer.Encode((ClientFrame)null!));
    }

    [Fact]
    public void UnknownUnionTags_ReadAsNull_AndLaterItemsInTheListStillRead()
    {
        var events = ProtocolSerializer.Encode(new ServerEvents
        {
            FromSeq = 1, ToSeq = 3,
            Events = new List<EventEnvelope>
            {
                new() { Seq = 2, Event = new CardDrawnView { Player = 1 } },
                new() { Seq = 3, Event = new HealedView { Player = 1 } },
            },
        });
        // The CardDrawnView union [3, [1]] gets the unused tag 99.
        var decodedEvents = (ServerEvents)ProtocolSerializer.DecodeServer(Patch(events, new byte[] { 0x92, 0x03, 0x91, 0x01 }, new byte[] { 0x92, 0x63, 0x91, 0x01 }));
        // The envelope survives with a null Event. The next envelope (Seq 3, HealedView) still
        // reads intact, so the reader skips the unknown tag's whole payload, [1], rather than
        // losing its place.
        Assert.Null(decodedEvents.Events[0].Event);
        Assert.Equal(3, decodedEvents.Events[1].Seq);
        Assert.Equal(1, Assert.IsType<HealedView>(decodedEvents.Events[1].Event).Player);

        var snapshot = ProtocolSerializer.Encode(new ServerSnapshot
        {
            View = new MatchView { LegalIntents = new List<IntentPayload> { new ChooseIntent { Index = 5 }, new InterceptIntent { Slot = 2 } } },
        });
        // The ChooseIntent union [14, [5]] gets the unused tag 99.
        var decodedView = ((ServerSnapshot)ProtocolSerializer.DecodeServer(Patch(snapshot, new byte[] { 0x92, 0x0e, 0x91, 0x05 }, new byte[] { 0x92, 0x63, 0x91, 0x05 }))).View;
        // The list keeps both entries: the unknown ChooseIntent slot becomes null instead of being
        // dropped, so later intents keep their indexes.
        Assert.Equal(2, decodedView.LegalIntents.Count);
        Assert.Null(decodedView.LegalIntents[0]);
        Assert.Equal(2, Assert.IsType<InterceptIntent>(decodedView.LegalIntents[1]).Slot);
    }

    [Fact]
    public void ObjectArrays_SkipExtraElements_AndKeepDefaultsForMissingOnes()
    {
        // [ClientPong, [42, 7, "x"]]: two elements more than ClientPong has.
        var pong = (ClientPong)ProtocolSerializer.DecodeClient(new byte[] { 0x92, 0x04, 0x93, 0x2a, 0x07, 0xa1, 0x78 });
        // Only the first element maps to Nonce; the extra 7 and "x" are skipped.
        Assert.Equal(42, pong.Nonce);

        // [ClientIntent, ["i", 5, [AttackIntent, [2, 3]]]]: no BoosterSlot.
        var attack = (ClientIntent)ProtocolSerializer.DecodeClient(new byte[] { 0x92, 0x01, 0x93, 0xa1, 0x69, 0x05, 0x92, 0x07, 0x92, 0x02, 0x03 });
        var attackIntent = Assert.IsType<AttackIntent>(attack.Intent);
        // BoosterSlot is absent from the two-element payload, so it keeps its default of -1 rather
        // than reading as 0.
        Assert.Equal((2, 3, -1), (attackIntent.AttackerSlot, attackIntent.TargetSlot, attackIntent.BoosterSlot));

        // [ClientIntent, ["i", 5, [ActivateAbilityIntent, [9, nil, 1]]]]: no DamageIndexes.
        var activate = (ClientIntent)ProtocolSerializer.DecodeClient(new byte[] { 0x92, 0x01, 0x93, 0xa1, 0x69, 0x05, 0x92, 0x0f, 0x93, 0x09, 0xc0, 0x01 });
        var activateIntent = Assert.IsType<ActivateAbilityIntent>(activate.Intent);
        // The nil in the middle fills DiscardPrintingId; 9 and 1 fill InstanceId and DamageIndex.
        Assert.Equal((9, 1), (activateIntent.InstanceId, activateIntent.DamageIndex));
        // A missing DamageIndexes decodes as an empty collection, not null.
        Assert.NotNull(activateIntent.DamageIndexes);
        Assert.Empty(activateIntent.DamageIndexes);
    }

    /// <summary>
    /// A union must be exactly [tag, payload]. One-element and three-element union arrays are both
    /// rejected, unlike object arrays, which tolerate extra or missing elements.
    /// </summary>
    [Fact]
    public void UnionArrays_OfAnotherLengthThanTwo_AreProtocolFormatExceptions()
    {
        // [ClientIntent, ["i", 5, [AttackIntent]]]
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeClient(new byte[] { 0x92, 0x01, 0x93, 0xa1, 0x69, 0x05, 0x91, 0x07 }));
        // [ServerEvents, [1, 2, [[2, [CardDrawnView, [1], 0]]]]]
        Assert.Throws<ProtocolFormatException>(() => ProtocolSerializer.DecodeServer(new byte[] { 0x92, 0x02, 0x93, 0x01, 0x02, 0x91, 0x92, 0x02, 0x93, 0x03, 0x91, 0x01, 0x00 }));
    }

    [Fact]
    public void NullOptionalFields_ComeBackNull()
    {
        // GuardIntent's DiscardPrintingId is optional; a null must come back as null, not as an
        // empty string.
        var intent = (ClientIntent)ProtocolSerializer.DecodeClient(ProtocolSerializer.Encode(new ClientIntent { IntentId = "g", Intent = new GuardIntent { PrintingId = "G-1", DiscardPrintingId = null } }));
        Assert.Null(Assert.IsType<GuardIntent>(intent.Intent).DiscardPrintingId);

        var events = (ServerEvents)ProtocolSerializer.DecodeServer(ProtocolSerializer.Encode(new ServerEvents
        {
            Events = new List<EventEnvelope> { new() { Seq = 1, Event = new PerfectGuardView { Player = 1, SentinelPrintingId = "PG", DiscardedPrintingId = null } } },
        }));
        Assert.Null(Assert.IsType<PerfectGuardView>(events.Events[0].Event).DiscardedPrintingId);

        // Only MatchId is set, so each nested view checked below must decode as null, not as a
        // default-constructed object.
        var view = ((ServerSnapshot)ProtocolSerializer.DecodeServer(ProtocolSerializer.Encode(new ServerSnapshot { View = new MatchView { MatchId = "m" } }))).View;
        Assert.Equal("m", view.MatchId);
        Assert.Null(view.Battle);
        Assert.Null(view.Trigger);
        Assert.Null(view.Choice);
        Assert.Null(view.Ability);
        Assert.Null(view.Order);
    }

    [Fact]
    public void RepeatedStrings_DecodeAsOneInstance()
    {
        var events = (ServerEvents)ProtocolSerializer.DecodeServer(ProtocolSerializer.Encode(new ServerEvents
        {
            Events = new List<EventEnvelope>
            {
                new() { Seq = 1, Event = new CardRevealedView { Player = 0, PrintingId = new string("BT01-009".ToCharArray()) } },
                new() { Seq = 2, Event = new CardDiscardedView { Player = 1, PrintingId = new string("BT01-009".ToCharArray()) } },
            },
        }));

        // Both PrintingIds are built with new string, so they are separate instances before
        // encoding. Assert.Same passes only if the decoder returns one shared instance for the
        // equal values.
        Assert.Same(((CardRevealedView)events.Events[0].Event).PrintingId, ((CardDiscardedView)events.Events[1].Event).PrintingId);
    }
}
