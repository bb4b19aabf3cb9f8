/*
 * Converts values of the Vanguard.Shared.Protocol namespace to and from MessagePack through
 * formatter classes nested in the partial GeneratedMessagePackResolver, under classes that mirror
 * the namespace. Enum types travel as plain integers. UnitRodeView is read from a positional array
 * in which the index decides the field. EventView is handled as a union, written as a two-element
 * array holding an integer key and then the body of the concrete subtype. The union formatter
 * builds two lookup dictionaries once in its constructor, only reads them afterwards, and passes
 * each body to the formatter that options.Resolver returns for that subtype.
 */
using System;
using MessagePack;

namespace MessagePack
{
    using global::Vanguard.Shared.Protocol;


    internal partial class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver
    {
        internal partial class Vanguard
        {
            internal partial class Shared
            {
                internal partial class Protocol
                {
                    internal sealed partial class UnitRodeViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.UnitRodeView>
                    {

                        /// <summary>
                        /// Rebuilds a UnitRodeView from an array in which position selects the
                        /// field: index 0 is Player and index 1 is PrintingId. The loop runs up to
                        /// the count in the header. A shorter array leaves the later fields at the
                        /// values the parameterless constructor set. A longer array has its extra
                        /// elements skipped, so a 4-element array fills both fields and passes over
                        /// indices 2 and 3.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.UnitRodeView Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            // A nil token stands for a null reference, so null is returned before
                            // any depth is counted or any object is created.
                            if (reader.TryReadNil()) return null;
                            // Counts one level of nesting against the limit in options.Security,
                            // which throws once that limit is passed. The Depth decrement at the
                            // end undoes this step, so the two must stay paired on every normal
                            // return.
                            options.Security.DepthStep(ref reader);
                            // The resolver is read once here and reused for the String formatter
                            // lookup inside the loop.
                            var formatterResolver = options.Resolver;
                            // Reads the element count. The reader throws if the next token is not
                            // an array header, so a map-shaped or scalar payload fails here.
                            var length = reader.ReadArrayHeader();
                            // The object is created before any element is read, so any field that
                            // is absent from the array keeps its constructed value.
                            var ____result = new global::Vanguard.Shared.Protocol.UnitRodeView();
                            // i is the position within the array and is matched against fixed
                            // indices, so the writer's element order must match these indices
                            // exactly.
                            for (int i = 0; i < length; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        // Position 0 must hold an integer that fits in Int32. The
                                        // reader throws on a larger number or on a non-integer
                                        // token such as a string.
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // Position 1 is decoded by the String formatter that the
                                        // resolver supplies. GetFormatterWithVerify throws if the
                                        // resolver has no formatter for String.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        // An unknown position is consumed whole, including any
                                        // nested content, so the reader stays aligned on the next
                                        // element and trailing fields added by a writer do not
                                        // break this reader.
                                        reader.Skip();
                                        break;
                                }
                            }
                            // Undoes the DepthStep above. Without it, every decoded UnitRodeView
                            // would hand the reader back to its caller one level deeper, and
                            // enough of them in one payload could hit the depth limit.
                            reader.Depth--;
                            // Returned even when the array was empty, in which case only the
                            // constructed defaults are set.
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Writes and reads AbilityTriggerKind as its integer value, so the numbers
                    /// assigned to the enum members form the wire format. Renumbering a member
                    /// changes what existing data decodes to.
                    /// </summary>
                    internal sealed class AbilityTriggerKindFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.AbilityTriggerKind>
                    {
                        /// <summary>
                        /// Holds no state of its own; the value is cast to int and the writer
                        /// chooses the smallest MessagePack integer encoding that fits, so 3 takes
                        /// a single byte.
                        /// </summary>
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.AbilityTriggerKind value, MessagePackSerializerOptions options)
                        {
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// Accepts any integer token that fits in Int32 and casts it without
                        /// checking it against the declared members, so an unknown number such as
                        /// 99 comes back as an AbilityTriggerKind holding 99 rather than failing.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.AbilityTriggerKind Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            // There is no nil branch: a nil token makes ReadInt32 throw, since an
                            // enum value has no null form here.
                            return (global::Vanguard.Shared.Protocol.AbilityTriggerKind)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// Maps GamePhase to and from its integer value in the same way, so sender and
                    /// receiver must share one numbering of the phases.
                    /// </summary>
                    internal sealed class GamePhaseFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.GamePhase>
                    {
                        /// <summary>
                        /// Negative members are written as signed integers and still round-trip,
                        /// because the cast keeps the sign.
                        /// </summary>
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.GamePhase value, MessagePackSerializerOptions options)
                        {
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// The result is whatever integer arrived, so it may be a number that names
                        /// no declared GamePhase member.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.GamePhase Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            // Throws on a token that is not an integer or does not fit in Int32,
                            // for example an unsigned value of 5,000,000,000.
                            return (global::Vanguard.Shared.Protocol.GamePhase)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// GameStep follows the same integer mapping, so the wire carries only the
                    /// member's number and never its name.
                    /// </summary>
                    internal sealed class GameStepFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.GameStep>
                    {
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.GameStep value, MessagePackSerializerOptions options)
                        {
                            // Writing and then reading a value returns the same number, because
                            // both directions go through Int32.
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// No range check takes place: a value outside the declared steps is handed
                        /// on as it is to the code that reads the step.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.GameStep Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            return (global::Vanguard.Shared.Protocol.GameStep)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// Carries IntentRejectCode as a bare integer, so the meaning of each number
                    /// exists only in the enum declaration that both ends compile against.
                    /// </summary>
                    internal sealed class IntentRejectCodeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.IntentRejectCode>
                    {
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.IntentRejectCode value, MessagePackSerializerOptions options)
                        {
                            // The writer emits the smallest integer encoding, so small reject
                            // codes cost one byte on the wire.
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// An undeclared code is not rejected here, so code that turns reject codes
                        /// into messages receives the raw number.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.IntentRejectCode Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            return (global::Vanguard.Shared.Protocol.IntentRejectCode)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// ProtocolErrorCode uses the same integer mapping, so a code's number must
                    /// stay fixed once data using it has been written.
                    /// </summary>
                    internal sealed class ProtocolErrorCodeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ProtocolErrorCode>
                    {
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.ProtocolErrorCode value, MessagePackSerializerOptions options)
                        {
                            // The cast to int is the only transformation; no name or string form
                            // is written.
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// Both nil and non-integer tokens make ReadInt32 throw instead of yielding
                        /// a default code.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ProtocolErrorCode Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            return (global::Vanguard.Shared.Protocol.ProtocolErrorCode)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// TriggerContextKind travels as its integer value like the other enums, so
                    /// adding a member at the end keeps existing numbers valid while inserting one
                    /// in the middle shifts them.
                    /// </summary>
                    internal sealed class TriggerContextKindFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.TriggerContextKind>
                    {
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.TriggerContextKind value, MessagePackSerializerOptions options)
                        {
                            // Writes only the number, with no type marker, so the reader must
                            // already know that this slot holds a TriggerContextKind.
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// Any Int32 is accepted and cast, even one that matches no declared
                        /// member.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.TriggerContextKind Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            return (global::Vanguard.Shared.Protocol.TriggerContextKind)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// TriggerKind is also mapped to its integer value, one of the seven enum
                    /// formatters here that share this shape.
                    /// </summary>
                    internal sealed class TriggerKindFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.TriggerKind>
                    {
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.TriggerKind value, MessagePackSerializerOptions options)
                        {
                            // Holds no state, so the same instance can be reused for every value.
                            writer.Write((int)value);
                        }

                        /// <summary>
                        /// The cast does not validate the number, so a sender's unknown trigger
                        /// kind reaches callers unchanged.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.TriggerKind Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            return (global::Vanguard.Shared.Protocol.TriggerKind)reader.ReadInt32();
                        }
                    }

                    /// <summary>
                    /// Handles EventView as a union. Each listed concrete type has two integers: a
                    /// key that is written to the wire and a jump index that picks a branch in the
                    /// switch statements. In these tables both numbers equal the type's position in
                    /// the list, from 0 for GameStartedView to 29 for AbilityResolvedView. The key
                    /// must stay the same for each type for earlier data to keep decoding.
                    /// </summary>
                    internal sealed class EventViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.EventView>
                    {
                        /// <summary>
                        /// Maps the exact runtime type of a value to its (wire key, jump index)
                        /// pair. Serialize looks it up with GetType, so a class derived from a
                        /// listed type is not found unless it is listed itself.
                        /// </summary>
                        readonly global::System.Collections.Generic.Dictionary<global::System.RuntimeTypeHandle, global::System.Collections.Generic.KeyValuePair<int, int>> typeToKeyAndJumpMap;
                        /// <summary>
                        /// Maps a key read from the wire to the jump index that Deserialize
                        /// switches on. The map keeps keys apart from branch numbers, although here
                        /// each key maps to itself.
                        /// </summary>
                        readonly global::System.Collections.Generic.Dictionary<int, int> keyToJumpMap;

                        /// <summary>
                        /// Fills both tables once. After construction they are only read, so
                        /// Serialize and Deserialize change no state of the formatter.
                        /// </summary>
                        public EventViewFormatter()
                        {
                            // Capacity 30 matches the 30 entries, so the dictionary does not
                            // resize while being filled. RuntimeTypeHandleEqualityComparer
                            // compares the handles directly. A new entry needs an unused key plus
                            // a matching case in both switch statements.
                            this.typeToKeyAndJumpMap = new global::System.Collections.Generic.Dictionary<global::System.RuntimeTypeHandle, global::System.Collections.Generic.KeyValuePair<int, int>>(30, global::MessagePack.Internal.RuntimeTypeHandleEqualityComparer.Default)
                            {
                                { typeof(global::Vanguard.Shared.Protocol.GameStartedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(0, 0) },
                                { typeof(global::Vanguard.Shared.Protocol.PhaseChangedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(1, 1) },
                                { typeof(global::Vanguard.Shared.Protocol.MulliganView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(2, 2) },
                                { typeof(global::Vanguard.Shared.Protocol.CardDrawnView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(3, 3) },
                                { typeof(global::Vanguard.Shared.Protocol.UnitRodeView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(4, 4) },
                                { typeof(global::Vanguard.Shared.Protocol.UnitCalledView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(5, 5) },
                                { typeof(global::Vanguard.Shared.Protocol.UnitMovedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(6, 6) },
                                { typeof(global::Vanguard.Shared.Protocol.DriveCheckedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(7, 7) },
                                { typeof(global::Vanguard.Shared.Protocol.AttackDeclaredView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(8, 8) },
                                { typeof(global::Vanguard.Shared.Protocol.BoostedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(9, 9) },
                                { typeof(global::Vanguard.Shared.Protocol.GuardAddedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(10, 10) },
                                { typeof(global::Vanguard.Shared.Protocol.PerfectGuardView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(11, 11) },
                                { typeof(global::Vanguard.Shared.Protocol.InterceptedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(12, 12) },
                                { typeof(global::Vanguard.Shared.Protocol.InterceptorRetiredView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(13, 13) },
                                { typeof(global::Vanguard.Shared.Protocol.TriggerResolvedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(14, 14) },
                                { typeof(global::Vanguard.Shared.Protocol.TriggerAppliedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(15, 15) },
                                { typeof(global::Vanguard.Shared.Protocol.BattleResolvedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(16, 16) },
                                { typeof(global::Vanguard.Shared.Protocol.DamageTakenView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(17, 17) },
                                { typeof(global::Vanguard.Shared.Protocol.HealedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(18, 18) },
                                { typeof(global::Vanguard.Shared.Protocol.UnitRetiredView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(19, 19) },
                                { typeof(global::Vanguard.Shared.Protocol.CardSearchedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(20, 20) },
                                { typeof(global::Vanguard.Shared.Protocol.SearchFailedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(21, 21) },
                                { typeof(global::Vanguard.Shared.Protocol.CardRevealedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(22, 22) },
                                { typeof(global::Vanguard.Shared.Protocol.CardReturnedToDeckView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(23, 23) },
                                { typeof(global::Vanguard.Shared.Protocol.CardDiscardedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(24, 24) },
                                { typeof(global::Vanguard.Shared.Protocol.UnitReturnedToDeckView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(25, 25) },
                                { typeof(global::Vanguard.Shared.Protocol.CardMovedToSoulView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(26, 26) },
                                { typeof(global::Vanguard.Shared.Protocol.GameFinishedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(27, 27) },
                                { typeof(global::Vanguard.Shared.Protocol.AbilityTriggeredView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(28, 28) },
                                { typeof(global::Vanguard.Shared.Protocol.AbilityResolvedView).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(29, 29) },
                            };
                            // The reverse direction, used when reading: key 7 on the wire maps to
                            // jump 7, the DriveCheckedView branch. A key added to the type table
                            // must also be added here, or data written with it decodes to null.
                            this.keyToJumpMap = new global::System.Collections.Generic.Dictionary<int, int>(30)
                            {
                                { 0, 0 },
                                { 1, 1 },
                                { 2, 2 },
                                { 3, 3 },
                                { 4, 4 },
                                { 5, 5 },
                                { 6, 6 },
                                { 7, 7 },
                                { 8, 8 },
                                { 9, 9 },
                                { 10, 10 },
                                { 11, 11 },
                                { 12, 12 },
                                { 13, 13 },
                                { 14, 14 },
                                { 15, 15 },
                                { 16, 16 },
                                { 17, 17 },
                                { 18, 18 },
                                { 19, 19 },
                                { 20, 20 },
                                { 21, 21 },
                                { 22, 22 },
                                { 23, 23 },
                                { 24, 24 },
                                { 25, 25 },
                                { 26, 26 },
                                { 27, 27 },
                                { 28, 28 },
                                { 29, 29 },
                            };
                        }

                        /// <summary>
                        /// Writes a two-element array: the union key, then the body written by the
                        /// formatter for the concrete type. For a UnitRodeView the type table gives
                        /// the pair (4, 4), so 4 is written and the UnitRodeView formatter writes
                        /// the body.
                        /// </summary>
                        public void Serialize(ref MessagePackWriter writer, global::Vanguard.Shared.Protocol.EventView value, MessagePackSerializerOptions options)
                        {
                            // null becomes a single nil token, which Deserialize turns back into
                            // null.
                            if (value == null)
                            {
                                writer.WriteNil();
                                return;
                            }

                            global::System.Collections.Generic.KeyValuePair<int, int> keyValuePair;
                            // The runtime type, not the static EventView type, selects the entry.
                            if(typeToKeyAndJumpMap.TryGetValue(value.GetType().TypeHandle, out keyValuePair))
                            {
                                // The header promises exactly two elements, and the key plus the
                                // body written in the switch below supply them.
                                writer.WriteArrayHeader(2);
                                writer.Write(keyValuePair.Key);
                                // Dispatches on the jump index. Each branch casts value to the
                                // type its entry was registered for, and the cast holds because
                                // the entry was found by that exact type handle.
                                switch (keyValuePair.Value)
                                {
                                    case 0:
                                        // GetFormatterWithVerify throws if options.Resolver has no
                                        // formatter for the subtype, so every listed type needs
                                        // one that the resolver can supply.
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GameStartedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.GameStartedView)value, options);
                                        break;
                                    case 1:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.PhaseChangedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.PhaseChangedView)value, options);
                                        break;
                                    case 2:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MulliganView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.MulliganView)value, options);
                                        break;
                                    case 3:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardDrawnView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.CardDrawnView)value, options);
                                        break;
                                    case 4:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitRodeView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.UnitRodeView)value, options);
                                        break;
                                    case 5:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitCalledView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.UnitCalledView)value, options);
                                        break;
                                    case 6:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitMovedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.UnitMovedView)value, options);
                                        break;
                                    case 7:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.DriveCheckedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.DriveCheckedView)value, options);
                                        break;
                                    case 8:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AttackDeclaredView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.AttackDeclaredView)value, options);
                                        break;
                                    case 9:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.BoostedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.BoostedView)value, options);
                                        break;
                                    case 10:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GuardAddedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.GuardAddedView)value, options);
                                        break;
                                    case 11:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.PerfectGuardView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.PerfectGuardView)value, options);
                                        break;
                                    case 12:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.InterceptedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.InterceptedView)value, options);
                                        break;
                                    case 13:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.InterceptorRetiredView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.InterceptorRetiredView)value, options);
                                        break;
                                    case 14:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerResolvedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.TriggerResolvedView)value, options);
                                        break;
                                    case 15:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerAppliedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.TriggerAppliedView)value, options);
                                        break;
                                    case 16:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.BattleResolvedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.BattleResolvedView)value, options);
                                        break;
                                    case 17:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.DamageTakenView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.DamageTakenView)value, options);
                                        break;
                                    case 18:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.HealedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.HealedView)value, options);
                                        break;
                                    case 19:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitRetiredView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.UnitRetiredView)value, options);
                                        break;
                                    case 20:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardSearchedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.CardSearchedView)value, options);
                                        break;
                                    case 21:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.SearchFailedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.SearchFailedView)value, options);
                                        break;
                                    case 22:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardRevealedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.CardRevealedView)value, options);
                                        break;
                                    case 23:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardReturnedToDeckView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.CardReturnedToDeckView)value, options);
                                        break;
                                    case 24:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardDiscardedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.CardDiscardedView)value, options);
                                        break;
                                    case 25:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitReturnedToDeckView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.UnitReturnedToDeckView)value, options);
                                        break;
                                    case 26:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardMovedToSoulView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.CardMovedToSoulView)value, options);
                                        break;
                                    case 27:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GameFinishedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.GameFinishedView)value, options);
                                        break;
                                    case 28:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AbilityTriggeredView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.AbilityTriggeredView)value, options);
                                        break;
                                    case 29:
                                        options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AbilityResolvedView>().Serialize(ref writer, (global::Vanguard.Shared.Protocol.AbilityResolvedView)value, options);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // A value whose type is missing from the table is written as nil
                                // instead of a union array, so it reads back as null rather than
                                // causing an error.
                                writer.WriteNil();
                            }
                        }

                        /// <summary>
                        /// Reverses Serialize. It expects either nil or a two-element array of key
                        /// and body, and builds the concrete subtype through the resolver's
                        /// formatter for that type.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.EventView Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
                        {
                            // Serialize writes nil both for a null value and for an unlisted type,
                            // so both cases come back as null here.
                            if (reader.TryReadNil())
                            {
                                return null;
                            }

                            // Any other element count, such as 3, throws here before the key is
                            // read. A token that is not an array makes ReadArrayHeader throw by
                            // itself.
                            if (reader.ReadArrayHeader() != 2)
                            {
                                throw new System.InvalidOperationException("Invalid Union data was detected. Type:global::Vanguard.Shared.Protocol.EventView");
                            }

                            // The depth step comes after the header check, so a rejected header
                            // throws without having raised the depth. From this point on, the
                            // Depth decrement at the end balances it.
                            options.Security.DepthStep(ref reader);

                            // The key must fit in Int32, or the reader throws.
                            var key = reader.ReadInt32();
                            // The key variable is reused as the out target, so after this call it
                            // holds the jump index rather than the wire key.
                            if (!this.keyToJumpMap.TryGetValue(key, out key))
                            {
                                // TryGetValue sets its out value to 0 when the key is missing,
                                // which would select the GameStartedView branch. Forcing -1 sends
                                // an unknown key such as 42 to the default branch instead.
                                key = -1;
                            }

                            // Stays null unless one of the branches assigns it.
                            global::Vanguard.Shared.Protocol.EventView result = default(global::Vanguard.Shared.Protocol.EventView);
                            switch (key)
                            {
                                case 0:
                                    // Each branch reads the body with the formatter for that
                                    // subtype, so the body must have the layout that formatter
                                    // expects.
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GameStartedView>().Deserialize(ref reader, options);
                                    break;
                                case 1:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.PhaseChangedView>().Deserialize(ref reader, options);
                                    break;
                                case 2:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MulliganView>().Deserialize(ref reader, options);
                                    break;
                                case 3:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardDrawnView>().Deserialize(ref reader, options);
                                    break;
                                case 4:
                                    // The UnitRodeView reader returns null on a nil body, so a
                                    // union of key 4 with a nil body gives null here as well.
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitRodeView>().Deserialize(ref reader, options);
                                    break;
                                case 5:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitCalledView>().Deserialize(ref reader, options);
                                    break;
                                case 6:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitMovedView>().Deserialize(ref reader, options);
                                    break;
                                case 7:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.DriveCheckedView>().Deserialize(ref reader, options);
                                    break;
                                case 8:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AttackDeclaredView>().Deserialize(ref reader, options);
                                    break;
                                case 9:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.BoostedView>().Deserialize(ref reader, options);
                                    break;
                                case 10:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GuardAddedView>().Deserialize(ref reader, options);
                                    break;
                                case 11:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.PerfectGuardView>().Deserialize(ref reader, options);
                                    break;
                                case 12:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.InterceptedView>().Deserialize(ref reader, options);
                                    break;
                                case 13:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.InterceptorRetiredView>().Deserialize(ref reader, options);
                                    break;
                                case 14:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerResolvedView>().Deserialize(ref reader, options);
                                    break;
                                case 15:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerAppliedView>().Deserialize(ref reader, options);
                                    break;
                                case 16:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.BattleResolvedView>().Deserialize(ref reader, options);
                                    break;
                                case 17:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.DamageTakenView>().Deserialize(ref reader, options);
                                    break;
                                case 18:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.HealedView>().Deserialize(ref reader, options);
                                    break;
                                case 19:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitRetiredView>().Deserialize(ref reader, options);
                                    break;
                                case 20:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardSearchedView>().Deserialize(ref reader, options);
                                    break;
                                case 21:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.SearchFailedView>().Deserialize(ref reader, options);
                                    break;
                                case 22:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardRevealedView>().Deserialize(ref reader, options);
                                    break;
                                case 23:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardReturnedToDeckView>().Deserialize(ref reader, options);
                                    break;
                                case 24:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardDiscardedView>().Deserialize(ref reader, options);
                                    break;
                                case 25:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.UnitReturnedToDeckView>().Deserialize(ref reader, options);
                                    break;
                                case 26:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CardMovedToSoulView>().Deserialize(ref reader, options);
                                    break;
                                case 27:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GameFinishedView>().Deserialize(ref reader, options);
                                    break;
                                case 28:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AbilityTriggeredView>().Deserialize(ref reader, options);
                                    break;
                                case 29:
                                    result = options.Resolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AbilityResolvedView>().Deserialize(ref reader, options);
                                    break;
                                default:
                                    // The body of an unknown key is skipped whole, so the reader
                                    // ends just after this union and result stays null. An event
                                    // type added by a newer sender therefore yields null here
                                    // instead of an exception.
                                    reader.Skip();
                                    break;
                            }

                            // Balances the DepthStep above on both the known-key path and the
                            // unknown-key path.
                            reader.Depth--;
                            return result;
                        }
                    }

                    internal sealed partial class IntentPayloadFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.IntentPayload>
                    {
                        /// <summary>
                        /// Has the same shape as the EventView table: the exact runtime type handle
                        /// of an IntentPayload value maps to a pair of wire key and jump index.
                        /// Being readonly, it can only be assigned in a constructor or initializer
                        /// of this class.
                        /// </summary>
                        readonly global::System.Collections.Generic.Dictionary<global::System.RuntimeTypeHandle, global::System.Collections.Generic.KeyValuePair<int, int>> typeToKeyAndJumpMap;
                        /// <summary>
                        /// Maps a key read from the wire to a jump index, the same role that
                        /// keyToJumpMap plays in the EventView formatter.
                        /// </summary>
                        readonly global::System.Collections.Generic.Dictionary<int, int> keyToJumpMap;
                    }

                }
            }
        }
    }
}
