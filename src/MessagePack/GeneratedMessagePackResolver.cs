/*
 * Maps .NET types to MessagePack formatters and defines the hand-written array-based formatters
 * for protocol messages and views. A caller asks the singleton resolver for a formatter of T,
 * which reads a per-T static cache. That cache is filled once, on first use, by looking T up in a
 * type-to-index table and building the formatter for that index. Each formatter writes an object
 * as a MessagePack array whose element positions are the field keys. It reads the same layout
 * back: fields are matched by position, and elements it does not know are skipped.
 */
using MessagePack.Formatters;
using System;
using System.Collections.Generic;
using Vanguard.Shared.Protocol;

namespace MessagePack;

internal partial class GeneratedMessagePackResolver : IFormatterResolver
{
    /// <summary>
    /// The shared resolver instance. It keeps no per-instance state because every lookup goes
    /// through the static generic cache, so one instance is enough for all callers.
    /// </summary>
    public static readonly IFormatterResolver Instance = new GeneratedMessagePackResolver();

    /// <summary>
    /// Private so that Instance is the only way to get this resolver.
    /// </summary>
    private GeneratedMessagePackResolver()
    {
    }

    /// <summary>
    /// Returns null when T has no entry in the lookup table. This lets a composite resolver fall
    /// through to other resolvers for primitives, strings and arrays such as int[]. The same cached
    /// object is returned for T on every call.
    /// </summary>
    public IMessagePackFormatter<T>? GetFormatter<T>()
    {
        // Reading a static field of the closed generic type triggers FormatterCache<T>'s static
        // constructor on first access. After that, each call is a plain field read with no
        // dictionary lookup.
        return FormatterCache<T>.Formatter;
    }

    /// <summary>
    /// One nested static class exists per closed T, so each type gets its own Formatter field. The
    /// runtime runs each static constructor once, under its own lock. Concurrent first calls for
    /// the same T therefore share one formatter instance.
    /// </summary>
    private static class FormatterCache<T>
    {
        /// <summary>
        /// Stays null when the helper knows no formatter for T. Callers must treat null as "not
        /// handled here".
        /// </summary>
        internal static readonly IMessagePackFormatter<T>? Formatter;

        /// <summary>
        /// Runs once per T. The outcome, formatter or null, is fixed for the lifetime of the
        /// process, because a static readonly field cannot be reassigned later.
        /// </summary>
        static FormatterCache()
        {
            // The helper returns object because one non-generic method serves all types. The typed
            // cast happens here.
            object? obj = GeneratedMessagePackResolverGetFormatterHelper.GetFormatter(typeof(T));
            if (obj != null)
            {
                // The cast requires the table entry for T to build a formatter that implements
                // IMessagePackFormatter<T>. A mismatched pairing would throw inside the static
                // constructor, which surfaces as a TypeInitializationException on every later
                // access to this T. Nullable annotations such as AbilityResolvedView? are erased
                // at runtime, so IMessagePackFormatter<AbilityResolvedView?> satisfies
                // IMessagePackFormatter<AbilityResolvedView>.
                Formatter = (IMessagePackFormatter<T>)obj;
            }
        }
    }

    /// <summary>
    /// Turns a runtime Type into a new formatter instance. It uses a two-step mapping: a dictionary
    /// from Type to a small integer, then an integer switch that constructs the formatter.
    /// </summary>
    private static class GeneratedMessagePackResolverGetFormatterHelper
    {
        /// <summary>
        /// Built once in the static constructor and only read afterwards, so concurrent TryGetValue
        /// calls need no locking.
        /// </summary>
        private static readonly Dictionary<Type, int> closedTypeLookup;

        static GeneratedMessagePackResolverGetFormatterHelper()
        {
            // The capacity of 90 matches the 90 entries, indexes 0 through 89, so the dictionary
            // does not resize while being filled. The keys are exact closed types: CardView[] and
            // List<CardView> are separate entries, and a type missing from the table gets no
            // formatter here even if a similar one exists. Adding a type means adding a key here
            // and a matching case in GetFormatter with the same index. The collection initializer
            // calls Add, so a duplicate key would throw during type initialization.
            closedTypeLookup = new Dictionary<Type, int>(90)
            {
                { typeof(CardView[]), 0 },
                { typeof(List<CardView>), 1 },
                { typeof(List<ChoiceOptionView>), 2 },
                { typeof(List<EventEnvelope>), 3 },
                { typeof(List<IntentPayload>), 4 },
                { typeof(List<OrderOptionView>), 5 },
                { typeof(List<PlayerView>), 6 },
                { typeof(AbilityTriggerKind), 7 },
                { typeof(GamePhase), 8 },
                { typeof(GameStep), 9 },
                { typeof(IntentRejectCode), 10 },
                { typeof(ProtocolErrorCode), 11 },
                { typeof(TriggerContextKind), 12 },
                { typeof(TriggerKind), 13 },
                { typeof(EventView), 14 },
                { typeof(IntentPayload), 15 },
                { typeof(AbilityResolvedView), 16 },
                { typeof(AbilityTriggeredView), 17 },
                { typeof(AbilityView), 18 },
                { typeof(ActivateAbilityIntent), 19 },
                { typeof(AttackDeclaredView), 20 },
                { typeof(AttackIntent), 21 },
                { typeof(BattleResolvedView), 22 },
                { typeof(BattleView), 23 },
                { typeof(BoostedView), 24 },
                { typeof(CallIntent), 25 },
                { typeof(CardDiscardedView), 26 },
                { typeof(CardDrawnView), 27 },
                { typeof(CardMovedToSoulView), 28 },
                { typeof(CardReturnedToDeckView), 29 },
                { typeof(CardRevealedView), 30 },
                { typeof(CardSearchedView), 31 },
                { typeof(CardView), 32 },
                { typeof(ChoiceOptionView), 33 },
                { typeof(ChoiceView), 34 },
                { typeof(ChooseIntent), 35 },
                { typeof(ClientHello), 36 },
                { typeof(ClientIntent), 37 },
                { typeof(ClientLeave), 38 },
                { typeof(ClientPing), 39 },
                { typeof(ClientPong), 40 },
                { typeof(ClientResync), 41 },
                { typeof(ClockView), 42 },
                { typeof(ConcedeIntent), 43 },
                { typeof(DamageTakenView), 44 },
                { typeof(DriveCheckedView), 45 },
                { typeof(EndTurnIntent), 46 },
                { typeof(EnterBattleIntent), 47 },
                { typeof(EventEnvelope), 48 },
                { typeof(FinishMulliganIntent), 49 },
                { typeof(GameFinishedView), 50 },
                { typeof(GameStartedView), 51 },
                { typeof(GuardAddedView), 52 },
                { typeof(GuardIntent), 53 },
                { typeof(HealedView), 54 },
                { typeof(InterceptIntent), 55 },
                { typeof(InterceptedView), 56 },
                { typeof(InterceptorRetiredView), 57 },
                { typeof(MatchView), 58 },
                { typeof(MoveIntent), 59 },
                { typeof(MulliganIntent), 60 },
                { typeof(MulliganView), 61 },
                { typeof(OrderOptionView), 62 },
                { typeof(OrderView), 63 },
                { typeof(PassGuardIntent), 64 },
                { typeof(PerfectGuardView), 65 },
                { typeof(PhaseChangedView), 66 },
                { typeof(PlayerView), 67 },
                { typeof(ResolveAbilityIntent), 68 },
                { typeof(ResolveTriggerIntent), 69 },
                { typeof(RideIntent), 70 },
                { typeof(SearchFailedView), 71 },
                { typeof(SelectTriggerIntent), 72 },
                { typeof(ServerClock), 73 },
                { typeof(ServerError), 74 },
                { typeof(ServerEvents), 75 },
                { typeof(ServerHello), 76 },
                { typeof(ServerIntentResult), 77 },
                { typeof(ServerPing), 78 },
                { typeof(ServerPong), 79 },
                { typeof(ServerSnapshot), 80 },
                { typeof(SkipRideIntent), 81 },
                { typeof(TriggerAppliedView), 82 },
                { typeof(TriggerResolvedView), 83 },
                { typeof(TriggerView), 84 },
                { typeof(UnitCalledView), 85 },
                { typeof(UnitMovedView), 86 },
                { typeof(UnitRetiredView), 87 },
                { typeof(UnitReturnedToDeckView), 88 },
                { typeof(UnitRodeView), 89 }
            };
        }

        /// <summary>
        /// Creates a fresh formatter on each call. FormatterCache&lt;T&gt; calls this only once per
        /// T, so in practice each formatter is built once. Example: typeof(GamePhase) finds index
        /// 8, which constructs GamePhaseFormatter. typeof(int) finds no entry and returns null.
        /// </summary>
        internal static object? GetFormatter(Type t)
        {
            // Exact Type equality is used. Subclasses, interfaces and other generic arguments of a
            // listed type do not match.
            if (closedTypeLookup.TryGetValue(t, out var v))
            {
                // The integer indexes must line up with the dictionary above. Each case here pairs
                // an index with the formatter for the type given that index. The collection
                // entries use the library's generic ArrayFormatter and ListFormatter. Element
                // serialization in those formatters goes back through the options' resolver for
                // CardView, PlayerView and the other element types.
                return v switch
                {
                    0 => new ArrayFormatter<CardView>(),
                    1 => new ListFormatter<CardView>(),
                    2 => new ListFormatter<ChoiceOptionView>(),
                    3 => new ListFormatter<EventEnvelope>(),
                    4 => new ListFormatter<IntentPayload>(),
                    5 => new ListFormatter<OrderOptionView>(),
                    6 => new ListFormatter<PlayerView>(),
                    7 => new Vanguard.Shared.Protocol.AbilityTriggerKindFormatter(),
                    8 => new Vanguard.Shared.Protocol.GamePhaseFormatter(),
                    9 => new Vanguard.Shared.Protocol.GameStepFormatter(),
                    10 => new Vanguard.Shared.Protocol.IntentRejectCodeFormatter(),
                    11 => new Vanguard.Shared.Protocol.ProtocolErrorCodeFormatter(),
                    12 => new Vanguard.Shared.Protocol.TriggerContextKindFormatter(),
                    13 => new Vanguard.Shared.Protocol.TriggerKindFormatter(),
                    14 => new Vanguard.Shared.Protocol.EventViewFormatter(),
                    15 => new Vanguard.Shared.Protocol.IntentPayloadFormatter(),
                    16 => new Vanguard.Shared.Protocol.AbilityResolvedViewFormatter(),
                    17 => new Vanguard.Shared.Protocol.AbilityTriggeredViewFormatter(),
                    18 => new Vanguard.Shared.Protocol.AbilityViewFormatter(),
                    19 => new Vanguard.Shared.Protocol.ActivateAbilityIntentFormatter(),
                    20 => new Vanguard.Shared.Protocol.AttackDeclaredViewFormatter(),
                    21 => new Vanguard.Shared.Protocol.AttackIntentFormatter(),
                    22 => new Vanguard.Shared.Protocol.BattleResolvedViewFormatter(),
                    23 => new Vanguard.Shared.Protocol.BattleViewFormatter(),
                    24 => new Vanguard.Shared.Protocol.BoostedViewFormatter(),
                    25 => new Vanguard.Shared.Protocol.CallIntentFormatter(),
                    26 => new Vanguard.Shared.Protocol.CardDiscardedViewFormatter(),
                    27 => new Vanguard.Shared.Protocol.CardDrawnViewFormatter(),
                    28 => new Vanguard.Shared.Protocol.CardMovedToSoulViewFormatter(),
                    29 => new Vanguard.Shared.Protocol.CardReturnedToDeckViewFormatter(),
                    30 => new Vanguard.Shared.Protocol.CardRevealedViewFormatter(),
                    31 => new Vanguard.Shared.Protocol.CardSearchedViewFormatter(),
                    32 => new Vanguard.Shared.Protocol.CardViewFormatter(),
                    33 => new Vanguard.Shared.Protocol.ChoiceOptionViewFormatter(),
                    34 => new Vanguard.Shared.Protocol.ChoiceViewFormatter(),
                    35 => new Vanguard.Shared.Protocol.ChooseIntentFormatter(),
                    36 => new Vanguard.Shared.Protocol.ClientHelloFormatter(),
                    37 => new Vanguard.Shared.Protocol.ClientIntentFormatter(),
                    38 => new Vanguard.Shared.Protocol.ClientLeaveFormatter(),
                    39 => new Vanguard.Shared.Protocol.ClientPingFormatter(),
                    40 => new Vanguard.Shared.Protocol.ClientPongFormatter(),
                    41 => new Vanguard.Shared.Protocol.ClientResyncFormatter(),
                    42 => new Vanguard.Shared.Protocol.ClockViewFormatter(),
                    43 => new Vanguard.Shared.Protocol.ConcedeIntentFormatter(),
                    44 => new Vanguard.Shared.Protocol.DamageTakenViewFormatter(),
                    45 => new Vanguard.Shared.Protocol.DriveCheckedViewFormatter(),
                    46 => new Vanguard.Shared.Protocol.EndTurnIntentFormatter(),
                    47 => new Vanguard.Shared.Protocol.EnterBattleIntentFormatter(),
                    48 => new Vanguard.Shared.Protocol.EventEnvelopeFormatter(),
                    49 => new Vanguard.Shared.Protocol.FinishMulliganIntentFormatter(),
                    50 => new Vanguard.Shared.Protocol.GameFinishedViewFormatter(),
                    51 => new Vanguard.Shared.Protocol.GameStartedViewFormatter(),
                    52 => new Vanguard.Shared.Protocol.GuardAddedViewFormatter(),
                    53 => new Vanguard.Shared.Protocol.GuardIntentFormatter(),
                    54 => new Vanguard.Shared.Protocol.HealedViewFormatter(),
                    55 => new Vanguard.Shared.Protocol.InterceptIntentFormatter(),
                    56 => new Vanguard.Shared.Protocol.InterceptedViewFormatter(),
                    57 => new Vanguard.Shared.Protocol.InterceptorRetiredViewFormatter(),
                    58 => new Vanguard.Shared.Protocol.MatchViewFormatter(),
                    59 => new Vanguard.Shared.Protocol.MoveIntentFormatter(),
                    60 => new Vanguard.Shared.Protocol.MulliganIntentFormatter(),
                    61 => new Vanguard.Shared.Protocol.MulliganViewFormatter(),
                    62 => new Vanguard.Shared.Protocol.OrderOptionViewFormatter(),
                    63 => new Vanguard.Shared.Protocol.OrderViewFormatter(),
                    64 => new Vanguard.Shared.Protocol.PassGuardIntentFormatter(),
                    65 => new Vanguard.Shared.Protocol.PerfectGuardViewFormatter(),
                    66 => new Vanguard.Shared.Protocol.PhaseChangedViewFormatter(),
                    67 => new Vanguard.Shared.Protocol.PlayerViewFormatter(),
                    68 => new Vanguard.Shared.Protocol.ResolveAbilityIntentFormatter(),
                    69 => new Vanguard.Shared.Protocol.ResolveTriggerIntentFormatter(),
                    70 => new Vanguard.Shared.Protocol.RideIntentFormatter(),
                    71 => new Vanguard.Shared.Protocol.SearchFailedViewFormatter(),
                    72 => new Vanguard.Shared.Protocol.SelectTriggerIntentFormatter(),
                    73 => new Vanguard.Shared.Protocol.ServerClockFormatter(),
                    74 => new Vanguard.Shared.Protocol.ServerErrorFormatter(),
                    75 => new Vanguard.Shared.Protocol.ServerEventsFormatter(),
                    76 => new Vanguard.Shared.Protocol.ServerHelloFormatter(),
                    77 => new Vanguard.Shared.Protocol.ServerIntentResultFormatter(),
                    78 => new Vanguard.Shared.Protocol.ServerPingFormatter(),
                    79 => new Vanguard.Shared.Protocol.ServerPongFormatter(),
                    80 => new Vanguard.Shared.Protocol.ServerSnapshotFormatter(),
                    81 => new Vanguard.Shared.Protocol.SkipRideIntentFormatter(),
                    82 => new Vanguard.Shared.Protocol.TriggerAppliedViewFormatter(),
                    83 => new Vanguard.Shared.Protocol.TriggerResolvedViewFormatter(),
                    84 => new Vanguard.Shared.Protocol.TriggerViewFormatter(),
                    85 => new Vanguard.Shared.Protocol.UnitCalledViewFormatter(),
                    86 => new Vanguard.Shared.Protocol.UnitMovedViewFormatter(),
                    87 => new Vanguard.Shared.Protocol.UnitRetiredViewFormatter(),
                    88 => new Vanguard.Shared.Protocol.UnitReturnedToDeckViewFormatter(),
                    89 => new Vanguard.Shared.Protocol.UnitRodeViewFormatter(),
                    _ => null,
                };
            }

            // Reached for any type absent from closedTypeLookup, which tells the caller this
            // resolver does not handle it.
            return null;
        }
    }

    internal partial class Vanguard
    {
        internal partial class Shared
        {
            internal partial class Protocol
            {
                /// <summary>
                /// Inside the resolver, the qualified names Vanguard.Shared.Protocol.X in the
                /// switch above resolve to these nested classes, not to the protocol namespace. The
                /// nested partial classes mirror that namespace. AbilityResolvedView is written as
                /// a three-element array in the order Player (index 0), PrintingId (index 1),
                /// Accepted (index 2).
                /// </summary>
                internal sealed class AbilityResolvedViewFormatter : IMessagePackFormatter<AbilityResolvedView?>
                {
                    /// <summary>
                    /// A null value becomes a single MessagePack nil rather than an array, and
                    /// Deserialize maps nil back to null.
                    /// </summary>
                    public void Serialize(ref MessagePackWriter writer, AbilityResolvedView? value, MessagePackSerializerOptions options)
                    {
                        if (value == null)
                        {
                            writer.WriteNil();
                            return;
                        }

                        // Strings are serialized through the resolver in options, not through this
                        // resolver directly. String handling therefore depends on the composite
                        // resolver the caller configured.
                        IFormatterResolver formatterResolver = options.Resolver;
                        // The header count must equal the number of values written after it.
                        // Otherwise a reader would consume the wrong number of elements and lose
                        // its place in the stream.
                        writer.WriteArrayHeader(3);
                        writer.Write(value.Player);
                        // GetFormatterWithVerify throws if the configured resolver has no string
                        // formatter. A null PrintingId is encoded by that formatter, typically as
                        // nil.
                        formatterResolver.GetFormatterWithVerify<string?>().Serialize(ref writer, value.PrintingId, options);
                        writer.Write(value.Accepted);
                    }

                    /// <summary>
                    /// Reads the positional array produced by Serialize. A shorter array leaves the
                    /// missing fields at the values set by the parameterless constructor. A longer
                    /// array has its extra elements skipped, so data with more trailing fields
                    /// still reads.
                    /// </summary>
                    public AbilityResolvedView? Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                    {
                        // TryReadNil consumes the nil token only when one is present. Otherwise
                        // the reader stays positioned at the array header.
                        if (reader.TryReadNil())
                        {
                            return null;
                        }

                        // Increments reader.Depth and throws when the configured maximum
                        // object-graph depth is exceeded. This bounds recursion on deeply nested
                        // input. It must be balanced by the Depth-- before returning.
                        options.Security.DepthStep(ref reader);
                        IFormatterResolver formatterResolver = options.Resolver;
                        // Throws if the next token is not an array, for example a map-encoded
                        // object. This formatter only reads the array layout.
                        int arrayHeader = reader.ReadArrayHeader();
                        // The instance is created before any fields are read. Each field is
                        // assigned as its element arrives, so no constructor arguments are needed.
                        AbilityResolvedView instance = new AbilityResolvedView();
                        // The loop index is the field key. Example: an array of length 2 sets
                        // Player and PrintingId, and Accepted keeps its default. An array of
                        // length 4 reads all three fields, then skips element 3.
                        for (int i = 0; i < arrayHeader; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    instance.Player = reader.ReadInt32();
                                    break;
                                case 1:
                                    instance.PrintingId = formatterResolver.GetFormatterWithVerify<string?>().Deserialize(ref reader, options);
                                    break;
                                case 2:
                                    instance.Accepted = reader.ReadBoolean();
                                    break;
                                default:
                                    // Skip consumes one whole element, including any nested arrays
                                    // or maps, which keeps the reader aligned for the next index.
                                    reader.Skip();
                                    break;
                            }
                        }

                        // Undoes the DepthStep above. This runs only on normal completion; when a
                        // read throws, the exception propagates without restoring the depth.
                        reader.Depth--;
                        return instance;
                    }
                }

                /// <summary>
                /// Same positional layout idea as AbilityResolvedView, with the third element
                /// (index 2) holding an AbilityTriggerKind instead of a bool.
                /// </summary>
                internal sealed class AbilityTriggeredViewFormatter : IMessagePackFormatter<AbilityTriggeredView?>
                {
                    public void Serialize(ref MessagePackWriter writer, AbilityTriggeredView? value, MessagePackSerializerOptions options)
                    {
                        if (value == null)
                        {
                            writer.WriteNil();
                            return;
                        }

                        IFormatterResolver formatterResolver = options.Resolver;
                        writer.WriteArrayHeader(3);
                        writer.Write(value.Player);
                        formatterResolver.GetFormatterWithVerify<string?>().Serialize(ref writer, value.PrintingId, options);
                        // The enum is serialized through the resolver, which for
                        // AbilityTriggerKind maps (index 7) to AbilityTriggerKindFormatter in this
                        // resolver when it is part of the configured chain. The enum's wire form
                        // is decided there, not here.
                        formatterResolver.GetFormatterWithVerify<AbilityTriggerKind>().Serialize(ref writer, value.Trigger, options);
                    }

                    public AbilityTriggeredView? Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                    {
                        if (reader.TryReadNil())
                        {
                            return null;
                        }

                        options.Security.DepthStep(ref reader);
                        IFormatterResolver formatterResolver = options.Resolver;
                        int arrayHeader = reader.ReadArrayHeader();
                        AbilityTriggeredView instance = new AbilityTriggeredView();
                        for (int i = 0; i < arrayHeader; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    instance.Player = reader.ReadInt32();
                                    break;
                                case 1:
                                    instance.PrintingId = formatterResolver.GetFormatterWithVerify<string?>().Deserialize(ref reader, options);
                                    break;
                                case 2:
                                    // The enum is read with the same resolver lookup as on write.
                                    // Serialize and Deserialize must agree on the enum's formatter
                                    // for values to round-trip.
                                    instance.Trigger = formatterResolver.GetFormatterWithVerify<AbilityTriggerKind>().Deserialize(ref reader, options);
                                    break;
                                default:
                                    reader.Skip();
                                    break;
                            }
                        }

                        reader.Depth--;
                        return instance;
                    }
                }

                /// <summary>
                /// AbilityView uses five positions: Player 0, InstanceId 1, PrintingId 2, Trigger
                /// 3, Optional 4. The Serialize and Deserialize orders must stay in step. Swapping
                /// two writes without swapping the matching cases would silently assign values to
                /// the wrong fields, or throw when the types differ.
                /// </summary>
                internal sealed class AbilityViewFormatter : IMessagePackFormatter<AbilityView?>
                {
                    public void Serialize(ref MessagePackWriter writer, AbilityView? value, MessagePackSerializerOptions options)
                    {
                        if (value == null)
                        {
                            writer.WriteNil();
                            return;
                        }

                        IFormatterResolver formatterResolver = options.Resolver;
                        // Five values follow, matching cases 0 through 4 in Deserialize.
                        writer.WriteArrayHeader(5);
                        writer.Write(value.Player);
                        writer.Write(value.InstanceId);
                        formatterResolver.GetFormatterWithVerify<string?>().Serialize(ref writer, value.PrintingId, options);
                        // Trigger goes at index 3 and Optional at index 4, after the string,
                        // matching the read order below.
                        formatterResolver.GetFormatterWithVerify<AbilityTriggerKind>().Serialize(ref writer, value.Trigger, options);
                        writer.Write(value.Optional);
                    }

                    public AbilityView? Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                    {
                        if (reader.TryReadNil())
                        {
                            return null;
                        }

                        options.Security.DepthStep(ref reader);
                        IFormatterResolver formatterResolver = options.Resolver;
                        int arrayHeader = reader.ReadArrayHeader();
                        AbilityView instance = new AbilityView();
                        for (int i = 0; i < arrayHeader; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    instance.Player = reader.ReadInt32();
                                    break;
                                case 1:
                                    instance.InstanceId = reader.ReadInt32();
                                    break;
                                case 2:
                                    instance.PrintingId = formatterResolver.GetFormatterWithVerify<string?>().Deserialize(ref reader, options);
                                    break;
                                case 3:
                                    instance.Trigger = formatterResolver.GetFormatterWithVerify<AbilityTriggerKind>().Deserialize(ref reader, options);
                                    break;
                                case 4:
                                    instance.Optional = reader.ReadBoolean();
                                    break;
                                default:
                                    reader.Skip();
                                    break;
                            }
                        }

                        reader.Depth--;
                        return instance;
                    }
                }

                /// <summary>
                /// ActivateAbilityIntent carries four positions: InstanceId 0, DiscardPrintingId 1,
                /// DamageIndex 2, DamageIndexes 3. Both the single DamageIndex and the
                /// DamageIndexes array are written every time, whatever their values.
                /// </summary>
                internal sealed class ActivateAbilityIntentFormatter : IMessagePackFormatter<ActivateAbilityIntent?>
                {
                    public void Serialize(ref MessagePackWriter writer, ActivateAbilityIntent? value, MessagePackSerializerOptions options)
                    {
                        if (value == null)
                        {
                            writer.WriteNil();
                            return;
                        }

                        IFormatterResolver formatterResolver = options.Resolver;
                        writer.WriteArrayHeader(4);
                        writer.Write(value.InstanceId);
                        formatterResolver.GetFormatterWithVerify<string?>().Serialize(ref writer, value.DiscardPrintingId, options);
                        writer.Write(value.DamageIndex);
                        // The int array goes through the resolver's int[] formatter. A null array
                        // is passed to that formatter as null rather than being replaced with an
                        // empty one.
                        formatterResolver.GetFormatterWithVerify<int[]?>().Serialize(ref writer, value.DamageIndexes, options);
                    }

                    public ActivateAbilityIntent? Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                    {
                        if (reader.TryReadNil())
                        {
                            return null;
                        }

                        options.Security.DepthStep(ref reader);
                        IFormatterResolver formatterResolver = options.Resolver;
                        int arrayHeader = reader.ReadArrayHeader();
                        ActivateAbilityIntent instance = new ActivateAbilityIntent();
                        for (int i = 0; i < arrayHeader; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    instance.InstanceId = reader.ReadInt32();
                                    break;
                                case 1:
                                    instance.DiscardPrintingId = formatterResolver.GetFormatterWithVerify<string?>().Deserialize(ref reader, options);
                                    break;
                                case 2:
                                    instance.DamageIndex = reader.ReadInt32();
                                    break;
                                case 3:
                                    // Assigns whatever the int[] formatter returns, so a nil
                                    // element yields a null DamageIndexes array, not an empty one.
                                    instance.DamageIndexes = formatterResolver.GetFormatterWithVerify<int[]?>().Deserialize(ref reader, options);
                                    break;
                                default:
                                    reader.Skip();
                                    break;
                            }
                        }

                        reader.Depth--;
                        return instance;
                    }
                }

                /// <summary>
                /// Every field of AttackDeclaredView is an int, written directly with the writer.
                /// No resolver lookup is needed, which is why options.Resolver is never read here.
                /// </summary>
                internal sealed class AttackDeclaredViewFormatter : IMessagePackFormatter<AttackDeclaredView?>
                {
                    public void Serialize(ref MessagePackWriter writer, AttackDeclaredView? value, MessagePackSerializerOptions options)
                    {
                        if (value == null)
                        {
                            writer.WriteNil();
                            return;
                        }

                        // Three ints in the order Player, AttackerSlot, TargetSlot. Each int uses
                        // the smallest MessagePack integer encoding that fits its value.
                        writer.WriteArrayHeader(3);
                        writer.Write(value.Player);
                        writer.Write(value.AttackerSlot);
                        writer.Write(value.TargetSlot);
                    }

                    public AttackDeclaredView? Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                    {
                        if (reader.TryReadNil())
                        {
                            return null;
                        }

                        options.Security.DepthStep(ref reader);
                        // No resolver is fetched because each element is read with ReadInt32. That
                        // call throws when an element is not an integer or does not fit in an int.
                        int arrayHeader = reader.ReadArrayHeader();
                        AttackDeclaredView instance = new AttackDeclaredView();
                        for (int i = 0; i < arrayHeader; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    instance.Player = reader.ReadInt32();
                                    break;
                                case 1:
                                    instance.AttackerSlot = reader.ReadInt32();
                                    break;
                                case 2:
                                    instance.TargetSlot = reader.ReadInt32();
                                    break;
                                default:
                                    reader.Skip();
                                    break;
                            }
                        }

                        reader.Depth--;
                        return instance;
                    }
                }

                internal sealed partial class AttackIntentFormatter : IMessagePackFormatter<AttackIntent?>
                {
                    /// <summary>
                    /// AttackIntent is written as three ints in the order AttackerSlot 0,
                    /// TargetSlot 1, BoosterSlot 2. No Player field is written here.
                    /// </summary>
                    public void Serialize(ref MessagePackWriter writer, AttackIntent? value, MessagePackSerializerOptions options)
                    {
                        if (value == null)
                        {
                            writer.WriteNil();
                            return;
                        }

                        // The three positions must match the keys a reader of AttackIntent
                        // expects. Reordering these writes changes which slot value lands in which
                        // field on the receiving side.
                        writer.WriteArrayHeader(3);
                        writer.Write(value.AttackerSlot);
                        writer.Write(value.TargetSlot);
                        writer.Write(value.BoosterSlot);
                    }
                }
            }
        }
    }
}
