/*
 * Converts protocol messages and event views to and from MessagePack arrays, with one nested
 * formatter per type. Each Serialize writes nil for a null value. Otherwise it writes an array
 * header whose count equals the number of members it then writes in a fixed positional order. Each
 * Deserialize reverses this: it reads the header length, fills members by position and skips
 * positions it does not know. Strings, enums, clock views, match views and event lists are handed
 * to whatever formatter options.Resolver returns, so that resolver must know those types. Most
 * Deserialize methods wrap their work in a depth step and a matching decrement, so nesting limits
 * from options.Security hold across recursive calls.
 */
#pragma warning disable 1591

#pragma warning disable 1591, 0168, 0219, 8981

namespace MessagePack {
    internal partial class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver {
        internal partial class Vanguard {
            internal partial class Shared {
                internal partial class Protocol {
                    /// <summary>
                    /// Formatter for the selection intent, which carries a single integer index. As
                    /// a worked example, Index 3 encodes as the two bytes 0x91 0x03: a one-element
                    /// fixarray header followed by a positive fixint.
                    /// </summary>
                    internal sealed class SelectTriggerIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.SelectTriggerIntent> {
                        /// <summary>
                        /// A null intent becomes a single nil byte and nothing else, so Deserialize
                        /// can turn it back into null without reading any array.
                        /// </summary>
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.SelectTriggerIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // The header count must equal the number of values written after it.
                            // If another member is added here without raising the count, every
                            // value that follows in the stream would be read as if it belonged
                            // somewhere else.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Index);
                        }

                        /// <summary>
                        /// Rebuilds the intent by position rather than by name, so the order of
                        /// writes in Serialize is the contract between the two methods.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.SelectTriggerIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            // TryReadNil consumes the nil byte only when one is present. Otherwise
                            // the reader stays on the array header for the next step.
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Raises reader.Depth and checks it against the security settings, so
                            // deeply nested or hostile input fails early instead of recursing
                            // without bound. It must be balanced by the decrement before the
                            // return.
                            options.Security.DepthStep(ref reader);
                            // Uses the length actually sent rather than the count Serialize
                            // writes. This lets a shorter or longer array from a peer with a
                            // different layout still be read.
                            var length = reader.ReadArrayHeader();
                            // Members not present in the incoming array keep whatever value the
                            // parameterless constructor gives them. An empty array therefore
                            // yields an intent with its default Index.
                            var ____result = new global::Vanguard.Shared.Protocol.SelectTriggerIntent();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // ReadInt32 accepts any MessagePack integer encoding but
                                        // throws if the value does not fit in 32 bits.
                                        ____result.Index = reader.ReadInt32();
                                        break;
                                    default:
                                        // Extra trailing items, for example a second element sent
                                        // by a newer peer, are consumed whole and discarded. This
                                        // keeps the reader aligned for whatever follows the array.
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Undoes the DepthStep above. It is reached only when reading
                            // succeeds, because an exception leaves the method before this line.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the server clock message, a two-item array holding a nested
                    /// clock view and an event sequence number.
                    /// </summary>
                    internal sealed class ServerClockFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerClock> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerClock value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Takes the resolver once so the nested clock view can be written by
                            // whichever formatter the options supply.
                            var formatterResolver = options.Resolver;
                            writer.WriteArrayHeader(2);
                            // GetFormatterWithVerify throws if the resolver has no formatter for
                            // the clock view type. The nested value is written inline as the first
                            // array item, so its encoding must be complete before EventSeq is
                            // written.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ClockView>().Serialize(ref writer, value.Clock, options);
                            writer.Write(value.EventSeq);
                        }

                        /// <summary>
                        /// Position 0 is the clock view and position 1 is the sequence. For
                        /// example, a one-item array from an older sender fills Clock and leaves
                        /// EventSeq at its constructor default.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerClock Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerClock();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // The nested formatter reads the whole clock view,
                                        // including its own depth step, and leaves the reader at
                                        // the start of item 1.
                                        ____result.Clock = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ClockView>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        // The sequence is read as a 64-bit integer, so any integer
                                        // encoding written by writer.Write for a long round-trips.
                                        ____result.EventSeq = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth that was raised before the array was read.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for a server error: an error code, a message text, a fatal flag
                    /// and the event sequence, in that positional order.
                    /// </summary>
                    internal sealed class ServerErrorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerError> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerError value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Four items follow. Code and Message go through resolver formatters,
                            // while Fatal and EventSeq are written directly as a boolean and an
                            // integer.
                            writer.WriteArrayHeader(4);
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ProtocolErrorCode>().Serialize(ref writer, value.Code, options);
                            // The string formatter from the resolver is responsible for encoding a
                            // null Message; this method does not check it.
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Message, options);
                            // A boolean is one byte: 0xc3 for true and 0xc2 for false.
                            writer.Write(value.Fatal);
                            writer.Write(value.EventSeq);
                        }

                        /// <summary>
                        /// Reads up to four positional items into a new error object. Positions
                        /// beyond 3 are skipped, and missing positions keep their constructor
                        /// values.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerError Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerError();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Code = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ProtocolErrorCode>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        ____result.Message = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        // ReadBoolean throws if the item at position 2 is not a
                                        // boolean token. This surfaces a layout mismatch instead
                                        // of silently mis-assigning it.
                                        ____result.Fatal = reader.ReadBoolean();
                                        break;
                                    case 3:
                                        ____result.EventSeq = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Balances the earlier DepthStep before handing the error back.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for a batch of events: a starting sequence, an ending sequence and
                    /// the list of event envelopes.
                    /// </summary>
                    internal sealed class ServerEventsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerEvents> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerEvents value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // The two sequence bounds come first and the list last, so a reader
                            // can take the bounds before decoding the possibly long list.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.FromSeq);
                            writer.Write(value.ToSeq);
                            // The whole list, including each envelope, is encoded by the
                            // resolver's list formatter. A null list is left to that formatter to
                            // represent.
                            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::Vanguard.Shared.Protocol.EventEnvelope>>().Serialize(ref writer, value.Events, options);
                        }

                        /// <summary>
                        /// Decodes the batch by position. The list formatter reads the third item
                        /// entirely, including every envelope inside it.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerEvents Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerEvents();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.FromSeq = reader.ReadInt64();
                                        break;
                                    case 1:
                                        ____result.ToSeq = reader.ReadInt64();
                                        break;
                                    case 2:
                                        // Any depth limit applies to the envelopes too, since
                                        // reader.Depth is already raised when the list formatter
                                        // runs.
                                        ____result.Events = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::Vanguard.Shared.Protocol.EventEnvelope>>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Depth drops back only after the whole list has been read, so nested
                            // envelopes count against the limit.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the server greeting. It carries a protocol version, match id,
                    /// player index, resume flag, event sequence and server time.
                    /// </summary>
                    internal sealed class ServerHelloFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerHello> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerHello value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Six items are always written in this order, even when MatchId is
                            // null, so positions stay fixed for the reader.
                            writer.WriteArrayHeader(6);
                            // Written first, so a reader that has only taken position 0 already
                            // knows the version.
                            writer.Write(value.ProtocolVersion);
                            // MatchId is the only reference-typed member here and goes through the
                            // resolver's string formatter.
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.MatchId, options);
                            writer.Write(value.PlayerIndex);
                            writer.Write(value.Resumed);
                            // EventSeq and ServerTimeMs are longs, written in the most compact
                            // integer form for their value.
                            writer.Write(value.EventSeq);
                            writer.Write(value.ServerTimeMs);
                        }

                        /// <summary>
                        /// Rebuilds the greeting by position. A shorter array leaves the later
                        /// members, such as ServerTimeMs, at their constructor defaults.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerHello Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerHello();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.ProtocolVersion = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.MatchId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        ____result.PlayerIndex = reader.ReadInt32();
                                        break;
                                    case 3:
                                        // Position 3 must be a boolean token, or ReadBoolean
                                        // throws.
                                        ____result.Resumed = reader.ReadBoolean();
                                        break;
                                    case 4:
                                        ____result.EventSeq = reader.ReadInt64();
                                        break;
                                    case 5:
                                        ____result.ServerTimeMs = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth raised by DepthStep before returning the
                            // greeting.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the outcome of an intent: id, accepted flag, reject code,
                    /// reason text, event sequence and duplicate flag.
                    /// </summary>
                    internal sealed class ServerIntentResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerIntentResult> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerIntentResult value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Six items are written whether or not the intent was accepted, so
                            // Code and Reason occupy positions 2 and 3 in every message.
                            writer.WriteArrayHeader(6);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.IntentId, options);
                            writer.Write(value.Accepted);
                            // The reject code's encoding is whatever the resolver's formatter for
                            // that type produces.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.IntentRejectCode>().Serialize(ref writer, value.Code, options);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Reason, options);
                            writer.Write(value.EventSeq);
                            // Duplicate is last, at position 5. A reader that only knows five
                            // positions stops before it, and Duplicate keeps its default.
                            writer.Write(value.Duplicate);
                        }

                        /// <summary>
                        /// Reads the result by position. Two booleans sit at positions 1 and 5, and
                        /// the two strings at positions 0 and 3.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerIntentResult Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerIntentResult();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // IntentId is decoded first, so a reader can match the
                                        // result to the intent it answers.
                                        ____result.IntentId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        ____result.Accepted = reader.ReadBoolean();
                                        break;
                                    case 2:
                                        ____result.Code = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.IntentRejectCode>().Deserialize(ref reader, options);
                                        break;
                                    case 3:
                                        ____result.Reason = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 4:
                                        ____result.EventSeq = reader.ReadInt64();
                                        break;
                                    case 5:
                                        ____result.Duplicate = reader.ReadBoolean();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Balances DepthStep after all six positions have been handled.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the server ping: a nonce and the server time in a two-item
                    /// array. For example, Nonce 7 and ServerTimeMs 1000 encode as 0x92, 0x07, then
                    /// 0xcd 0x03 0xe8.
                    /// </summary>
                    internal sealed class ServerPingFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerPing> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerPing value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // No nested types are involved, so the resolver is not fetched at all.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Nonce);
                            writer.Write(value.ServerTimeMs);
                        }

                        /// <summary>
                        /// Reads the nonce at position 0 and the time at position 1. Both are
                        /// 64-bit reads that throw if the value is not an integer that fits.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerPing Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerPing();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Nonce = reader.ReadInt64();
                                        break;
                                    case 1:
                                        ____result.ServerTimeMs = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth before returning the ping.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the pong reply. Its layout is identical to the ping, nonce
                    /// then server time, so the two cannot be told apart from the bytes alone. The
                    /// caller's choice of target type decides which one is produced.
                    /// </summary>
                    internal sealed class ServerPongFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerPong> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerPong value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // The pong's Nonce is written unchanged at position 0, so whoever
                            // reads the pong can compare it with the Nonce of a ping.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Nonce);
                            writer.Write(value.ServerTimeMs);
                        }

                        /// <summary>
                        /// Same positional decoding as the ping, producing a pong object.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerPong Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerPong();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Nonce = reader.ReadInt64();
                                        break;
                                    case 1:
                                        ____result.ServerTimeMs = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth raised at the start of decoding.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for a full snapshot, a one-item array wrapping the match view.
                    /// </summary>
                    internal sealed class ServerSnapshotFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ServerSnapshot> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ServerSnapshot value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            writer.WriteArrayHeader(1);
                            // The whole match view is encoded by the resolver's formatter for that
                            // type, nested inside this one-element array.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MatchView>().Serialize(ref writer, value.View, options);
                        }

                        /// <summary>
                        /// Unwraps the one-element array and delegates position 0 to the match view
                        /// formatter.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.ServerSnapshot Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ServerSnapshot();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Any nesting inside the match view counts against the
                                        // depth limit, because the depth was raised before this
                                        // call.
                                        ____result.View = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MatchView>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Depth is lowered only after the nested view has been fully read.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for an intent with no members. It is written as an empty array and
                    /// read back as a fresh object.
                    /// </summary>
                    internal sealed class SkipRideIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.SkipRideIntent> {

                        /// <summary>
                        /// A non-null intent becomes the single byte 0x90, a fixarray with zero
                        /// items.
                        /// </summary>
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.SkipRideIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            writer.WriteArrayHeader(0);
                        }

                        /// <summary>
                        /// Skip consumes the next complete value of any shape, whether an empty
                        /// array, a longer array or a map. The result is always a new default
                        /// instance. Because no header is read here, no DepthStep or decrement is
                        /// involved.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.SkipRideIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            reader.Skip();
                            var ____result = new global::Vanguard.Shared.Protocol.SkipRideIntent();

                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the view of an applied trigger: player, power target and
                    /// effect target as three integers. For example, Player 1, PowerTarget 2 and
                    /// EffectTarget 0 encode as 0x93 0x01 0x02 0x00.
                    /// </summary>
                    internal sealed class TriggerAppliedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.TriggerAppliedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.TriggerAppliedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Exactly three integers follow, in the same order Deserialize assigns
                            // them.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            writer.Write(value.PowerTarget);
                            writer.Write(value.EffectTarget);
                        }

                        /// <summary>
                        /// Reads the three integers by position. A negative value written by
                        /// writer.Write round-trips, because ReadInt32 accepts signed encodings.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.TriggerAppliedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.TriggerAppliedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PowerTarget = reader.ReadInt32();
                                        break;
                                    case 2:
                                        ____result.EffectTarget = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth before returning the view.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the view of a resolved trigger: the player, a printing id
                    /// string and the trigger kind.
                    /// </summary>
                    internal sealed class TriggerResolvedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.TriggerResolvedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.TriggerResolvedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Position 0 holds the player as an integer. The string at 1 and the
                            // trigger kind at 2 use resolver formatters.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            // The trigger kind is encoded by the resolver's formatter for that
                            // type. Deserialize must use the same type at position 2 for the value
                            // to round-trip.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerKind>().Serialize(ref writer, value.Trigger, options);
                        }

                        /// <summary>
                        /// Decodes player, printing id and trigger kind by position. Unknown
                        /// trailing positions are skipped.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.TriggerResolvedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.TriggerResolvedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        ____result.Trigger = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerKind>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Lowers the depth raised by DepthStep.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for a pending trigger view. It shares its first three positions
                    /// with the resolved view, then adds the context kind, the grants-power flag
                    /// and the remaining damage.
                    /// </summary>
                    internal sealed class TriggerViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.TriggerView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.TriggerView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Six items follow. Positions 0 to 2 match the resolved view's layout,
                            // so the shared fields sit at the same indices in both messages.
                            writer.WriteArrayHeader(6);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerKind>().Serialize(ref writer, value.Trigger, options);
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerContextKind>().Serialize(ref writer, value.Context, options);
                            writer.Write(value.GrantsPower);
                            // RemainingDamage is last, at position 5, written as a compact
                            // integer.
                            writer.Write(value.RemainingDamage);
                        }

                        /// <summary>
                        /// Reads up to six positions. An array holding only the first three fills
                        /// Player, PrintingId and Trigger, and leaves Context, GrantsPower and
                        /// RemainingDamage at their defaults.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.TriggerView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.TriggerView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        ____result.Trigger = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerKind>().Deserialize(ref reader, options);
                                        break;
                                    case 3:
                                        ____result.Context = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerContextKind>().Deserialize(ref reader, options);
                                        break;
                                    case 4:
                                        ____result.GrantsPower = reader.ReadBoolean();
                                        break;
                                    case 5:
                                        ____result.RemainingDamage = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth before handing back the trigger view.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the view of a called unit: player, slot and the printing id of
                    /// the card placed there.
                    /// </summary>
                    internal sealed class UnitCalledViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.UnitCalledView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.UnitCalledView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // The two integers come first and the string last, matching the case
                            // order in Deserialize.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            writer.Write(value.Slot);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        /// <summary>
                        /// Fills player, slot and printing id by position. A null printing id comes
                        /// back however the resolver's string formatter reads nil.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.UnitCalledView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.UnitCalledView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.Slot = reader.ReadInt32();
                                        break;
                                    case 2:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Balances DepthStep after the three positions.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the view of a moved unit, made of three integers: player,
                    /// source slot and destination slot. For example, Player 1 moving from slot 2
                    /// to slot 4 encodes as 0x93 0x01 0x02 0x04.
                    /// </summary>
                    internal sealed class UnitMovedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.UnitMovedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.UnitMovedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Only primitives are written, so no resolver lookup is needed.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            writer.Write(value.FromSlot);
                            writer.Write(value.ToSlot);
                        }

                        /// <summary>
                        /// Reads the player, source slot and destination slot by position. Each is
                        /// a 32-bit read that throws on values outside the int range.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.UnitMovedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.UnitMovedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.FromSlot = reader.ReadInt32();
                                        break;
                                    case 2:
                                        ____result.ToSlot = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth raised at the start.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the view of a retired unit, made of two integers: player and
                    /// slot.
                    /// </summary>
                    internal sealed class UnitRetiredViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.UnitRetiredView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.UnitRetiredView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Two items: Player at position 0 and Slot at position 1.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            writer.Write(value.Slot);
                        }

                        /// <summary>
                        /// Reads player and slot by position. A third or later item is skipped.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.UnitRetiredView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.UnitRetiredView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.Slot = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth before returning.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// Formatter for the view of a unit returned to the deck: the player and the
                    /// printing id of the card.
                    /// </summary>
                    internal sealed class UnitReturnedToDeckViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.UnitReturnedToDeckView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.UnitReturnedToDeckView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // The player integer comes first and the printing id string second, in
                            // the same order Deserialize expects.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        /// <summary>
                        /// Reads player and printing id by position. A one-item array leaves
                        /// PrintingId at its constructor default.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.UnitReturnedToDeckView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.UnitReturnedToDeckView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Balances the depth step before returning.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    internal sealed partial class UnitRodeViewFormatter {
                        /// <summary>
                        /// Writes the view of a unit that rode as a two-item array: the player
                        /// integer at position 0 and the printing id at position 1. A null view
                        /// becomes a single nil byte. The header count of 2 must stay equal to the
                        /// number of values written after it.
                        /// </summary>
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.UnitRodeView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }
                    }
                }
            }
        }
    }
}
