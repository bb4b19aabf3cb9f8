/*
 * Converts the Vanguard.Shared.Protocol message and view classes to and from MessagePack arrays,
 * where each element's position stands for one field. Each Serialize writes nil for a null object.
 * Otherwise it writes an array header with the field count, then the fields in a fixed order,
 * sending strings, lists, TriggerKind and the IntentPayload and EventView bases through formatters
 * taken from options.Resolver. Each Deserialize turns nil back into null, reads the array length,
 * and fills a new object by position, skipping elements beyond the known ones. Except for the four
 * field-less formatters, reads are wrapped in options.Security.DepthStep and reader.Depth-- so
 * that nesting depth is counted.
 */
#pragma warning disable 1591

#pragma warning disable 1591, 0168, 0219, 8981

namespace MessagePack {
    internal partial class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver {
        internal partial class Vanguard {
            internal partial class Shared {
                internal partial class Protocol {
                    internal sealed partial class AttackIntentFormatter {
                        /// <summary>
                        /// Rebuilds an AttackIntent from an array whose element 0 is AttackerSlot,
                        /// 1 is TargetSlot and 2 is BoosterSlot; the example intent with slots 0, 2
                        /// and 3 comes back with the same three numbers in those fields.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.AttackIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            // A nil token stands for a null object and is consumed here, so the
                            // caller gets null and the reader moves past it without touching the
                            // depth counter.
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Counts one more level of nesting against the security limit in
                            // options before any field is read. The matching reader.Depth-- below
                            // must run on every normal return, or later depth checks in the same
                            // read would be off by one.
                            options.Security.DepthStep(ref reader);
                            // ReadArrayHeader requires an array at this point; a map or a scalar
                            // makes it throw instead of returning a partly filled object.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.AttackIntent();

                            // The loop runs over the length read from the stream, not over the
                            // three known fields. A shorter array leaves the missing fields at
                            // their constructor defaults, and a longer one has its extra elements
                            // skipped.
                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.AttackerSlot = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.TargetSlot = reader.ReadInt32();
                                        break;
                                    case 2:
                                        ____result.BoosterSlot = reader.ReadInt32();
                                        break;
                                    default:
                                        // Skip consumes one whole value, including any nested
                                        // array or map, so the reader stays aligned on the next
                                        // element.
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Undoes the DepthStep above so that values read after this object are
                            // checked at the parent's depth; this line does not run when a field
                            // read throws.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// BattleResolvedView travels as a one-element array holding Hit at position 0.
                    /// </summary>
                    internal sealed class BattleResolvedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.BattleResolvedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.BattleResolvedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // The fixarray header 0x91 plus one boolean byte (0xc3 for true, 0xc2
                            // for false) means a non-null object always takes two bytes.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Hit);
                        }

                        public global::Vanguard.Shared.Protocol.BattleResolvedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // With an empty incoming array the loop never runs, and Hit keeps
                            // whatever value the BattleResolvedView constructor gave it.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.BattleResolvedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // ReadBoolean accepts only a MessagePack true or false; an
                                        // integer such as 1 in this position makes it throw.
                                        ____result.Hit = reader.ReadBoolean();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// BattleView is the widest object here: eight scalar fields followed by a list
                    /// of CardView objects under GuardCards.
                    /// </summary>
                    internal sealed class BattleViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.BattleView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.BattleView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // The resolver is only needed for GuardCards; the ints and the bool
                            // have direct writer overloads.
                            var formatterResolver = options.Resolver;
                            // Nine elements still fit the one-byte fixarray header 0x99. Positions
                            // 0 to 8 written below must match the case numbers in Deserialize, or
                            // fields would be swapped when read.
                            writer.WriteArrayHeader(9);
                            // Each Write of an int picks the shortest MessagePack integer form, so
                            // values 0 to 127 take one byte and negative values down to -32 also
                            // take one.
                            writer.Write(value.AttackerPlayer);
                            writer.Write(value.AttackerSlot);
                            writer.Write(value.TargetSlot);
                            writer.Write(value.GuardShield);
                            writer.Write(value.ChecksRemaining);
                            // Nullified is the only boolean among the first eight elements, at
                            // position 5; the case 5 read below expects a boolean there.
                            writer.Write(value.Nullified);
                            writer.Write(value.InterceptorSlot);
                            writer.Write(value.BoosterSlot);
                            // GetFormatterWithVerify throws if the resolver has no formatter for
                            // List<CardView>. The list formatter writes the element count and then
                            // each CardView, so the full BattleView array is nested one level
                            // deeper for each card.
                            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::Vanguard.Shared.Protocol.CardView>>().Serialize(ref writer, value.GuardCards, options);
                        }

                        public global::Vanguard.Shared.Protocol.BattleView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // This step counts the BattleView level itself. Reading GuardCards
                            // adds further steps for the list and for each CardView inside it.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // If a sender writes fewer than nine elements, only the leading fields
                            // are set; with a length of 8, GuardCards stays at its constructor
                            // default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.BattleView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.AttackerPlayer = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.AttackerSlot = reader.ReadInt32();
                                        break;
                                    case 2:
                                        ____result.TargetSlot = reader.ReadInt32();
                                        break;
                                    case 3:
                                        ____result.GuardShield = reader.ReadInt32();
                                        break;
                                    case 4:
                                        ____result.ChecksRemaining = reader.ReadInt32();
                                        break;
                                    case 5:
                                        // ReadBoolean here throws if a sender put an int at
                                        // position 5, which would happen if the writer and reader
                                        // field orders drifted apart.
                                        ____result.Nullified = reader.ReadBoolean();
                                        break;
                                    case 6:
                                        ____result.InterceptorSlot = reader.ReadInt32();
                                        break;
                                    case 7:
                                        ____result.BoosterSlot = reader.ReadInt32();
                                        break;
                                    case 8:
                                        // Deserializing GuardCards descends into the list and then
                                        // into each CardView, so a deeply nested payload can reach
                                        // the security depth limit at this call.
                                        ____result.GuardCards = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::Vanguard.Shared.Protocol.CardView>>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// BoostedView is sent as Player, BoosterSlot, AttackerSlot. BoosterSlot comes
                    /// before AttackerSlot here, the reverse of the order in the attack intent, so
                    /// the positions cannot be copied from one formatter to another.
                    /// </summary>
                    internal sealed class BoostedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.BoostedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.BoostedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // For Player 0, BoosterSlot 3 and AttackerSlot 0, the bytes are 0x93
                            // 0x00 0x03 0x00, four in all.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            writer.Write(value.BoosterSlot);
                            writer.Write(value.AttackerSlot);
                        }

                        public global::Vanguard.Shared.Protocol.BoostedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // The length is taken from the stream, so an old three-element message
                            // and a longer one both read, with extra elements skipped.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.BoostedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // Position 1 is read into BoosterSlot, matching the second
                                        // Write in Serialize.
                                        ____result.BoosterSlot = reader.ReadInt32();
                                        break;
                                    case 2:
                                        ____result.AttackerSlot = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth that DepthStep raised, leaving the reader at the
                            // parent's nesting level.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CallIntent is encoded as PrintingId (a string) followed by Slot (an int).
                    /// </summary>
                    internal sealed class CallIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CallIntent> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CallIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // The header is always 2 whether or not PrintingId is null, because a
                            // null string still takes its position as a nil element.
                            writer.WriteArrayHeader(2);
                            // The resolver's string formatter writes nil for a null PrintingId and
                            // returns null when it reads nil back, so null survives the round
                            // trip.
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            writer.Write(value.Slot);
                        }

                        public global::Vanguard.Shared.Protocol.CallIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CallIntent();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Case 0 is the string position; sending a number here
                                        // makes the string formatter throw instead of coercing it.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        // Slot is read only when the array has at least two
                                        // elements; otherwise it keeps its default.
                                        ____result.Slot = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardDiscardedView, CardMovedToSoulView, CardReturnedToDeckView,
                    /// CardRevealedView, CardSearchedView and InterceptorRetiredView all use the
                    /// same two-element layout of Player then PrintingId. The bytes alone therefore
                    /// do not say which of these was written.
                    /// </summary>
                    internal sealed class CardDiscardedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardDiscardedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardDiscardedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Player goes first and PrintingId second; the reader below depends on
                            // exactly this order.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.CardDiscardedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // The depth step is taken before the string formatter is fetched and
                            // used, so this level is already counted while the string is read.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardDiscardedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // PrintingId can come back null when the sender wrote nil
                                        // for it.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restoring depth here keeps the counter correct for the next event in
                            // a surrounding list.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardDrawnView carries only Player; unlike the discarded, revealed and
                    /// searched views, its array has no PrintingId.
                    /// </summary>
                    internal sealed class CardDrawnViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardDrawnView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardDrawnView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // For Player 1 the encoding is 0x91 0x01, two bytes.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Player);
                        }

                        public global::Vanguard.Shared.Protocol.CardDrawnView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // A sender that adds fields later still reads here, because every
                            // element after position 0 falls to the default branch and is skipped.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardDrawnView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // ReadInt32 accepts any MessagePack integer form whose
                                        // value fits in an int, not only the shortest one.
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardMovedToSoulView has the same Player then PrintingId layout as the
                    /// discarded view and is read back by position in the same way.
                    /// </summary>
                    internal sealed class CardMovedToSoulViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardMovedToSoulView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardMovedToSoulView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Two elements: a one-byte header 0x92, then Player, then either a
                            // string or the nil byte 0xc0.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.CardMovedToSoulView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Counts this object's nesting level before reading its two fields.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardMovedToSoulView();

                            // If the array carries only Player, PrintingId keeps its constructor
                            // default instead of being set to null.
                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // The string formatter is fetched from the resolver on
                                        // each read; GetFormatterWithVerify throws if none is
                                        // registered.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardReturnedToDeckView uses the same Player and PrintingId layout; only the
                    /// element positions carry meaning on the wire.
                    /// </summary>
                    internal sealed class CardReturnedToDeckViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardReturnedToDeckView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardReturnedToDeckView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Changing this count without changing the writes that follow would
                            // produce an array whose header disagrees with its contents.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.CardReturnedToDeckView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // DepthStep throws once the nesting exceeds the limit set in
                            // options.Security, before any element of this object is consumed.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardReturnedToDeckView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // A null PrintingId sent as nil is read back as null and
                                        // is not turned into an empty string.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Paired with the DepthStep above; both sit outside the loop, so a
                            // long array still counts as one level.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardRevealedView is another Player then PrintingId pair and is read through
                    /// the same length-driven loop.
                    /// </summary>
                    internal sealed class CardRevealedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardRevealedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardRevealedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // For Player 0 and a null PrintingId, the output is 0x92 0x00 0xc0,
                            // three bytes.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.CardRevealedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // A zero-length array gives a CardRevealedView with both fields at
                            // their defaults.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardRevealedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        // Elements beyond position 1 are consumed whole, so a
                                        // nested value in an extra slot does not misalign the next
                                        // field.
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardSearchedView also travels as Player followed by PrintingId.
                    /// </summary>
                    internal sealed class CardSearchedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardSearchedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardSearchedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // The fixarray header 0x92 takes one byte; arrays of up to 15 elements
                            // use this short form.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.CardSearchedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // ReadArrayHeader throws if the value is not an array, for example a
                            // bare integer where a CardSearchedView was expected.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardSearchedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // Position 1 is decoded with the resolver's string
                                        // formatter, the same one Serialize used.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// CardView describes one card as eight positional elements: InstanceId,
                    /// PrintingId, Rested, FaceUp, BasePower, Power, BaseCritical and Critical.
                    /// </summary>
                    internal sealed class CardViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.CardView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.CardView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Eight elements use the fixarray header 0x98. BattleView's GuardCards
                            // list repeats this layout once per card.
                            writer.WriteArrayHeader(8);
                            // InstanceId is written as an int and must fit the ReadInt32 in case
                            // 0, or the read throws.
                            writer.Write(value.InstanceId);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            writer.Write(value.Rested);
                            writer.Write(value.FaceUp);
                            // Base and current values are sent as separate elements, so the
                            // receiver does not derive Power from BasePower. A Power of 10000
                            // takes three bytes: 0xcd 0x27 0x10.
                            writer.Write(value.BasePower);
                            writer.Write(value.Power);
                            writer.Write(value.BaseCritical);
                            writer.Write(value.Critical);
                        }

                        public global::Vanguard.Shared.Protocol.CardView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // A shorter array from an older sender leaves the trailing power and
                            // critical fields at their defaults.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.CardView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.InstanceId = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        // Rested and FaceUp sit at positions 2 and 3 and must be
                                        // MessagePack booleans, not 0 or 1.
                                        ____result.Rested = reader.ReadBoolean();
                                        break;
                                    case 3:
                                        ____result.FaceUp = reader.ReadBoolean();
                                        break;
                                    case 4:
                                        ____result.BasePower = reader.ReadInt32();
                                        break;
                                    case 5:
                                        // Power at position 5 is independent of BasePower at
                                        // position 4; neither read checks the other.
                                        ____result.Power = reader.ReadInt32();
                                        break;
                                    case 6:
                                        ____result.BaseCritical = reader.ReadInt32();
                                        break;
                                    case 7:
                                        ____result.Critical = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores depth after all eight fields are consumed.
                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ChoiceOptionView pairs a Slot number with a Label string, in that order.
                    /// </summary>
                    internal sealed class ChoiceOptionViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ChoiceOptionView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ChoiceOptionView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            writer.WriteArrayHeader(2);
                            // Slot goes first here, while CallIntent puts its string first; each
                            // formatter's order is its own.
                            writer.Write(value.Slot);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Label, options);
                        }

                        public global::Vanguard.Shared.Protocol.ChoiceOptionView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // If the array holds only the Slot, Label stays at its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ChoiceOptionView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Slot = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // A nil Label comes back as null.
                                        ____result.Label = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ChoiceView holds a Player, a Prompt string and an Options list of
                    /// ChoiceOptionView objects.
                    /// </summary>
                    internal sealed class ChoiceViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ChoiceView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ChoiceView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Three elements, with the list as the last one; a null Options list
                            // is handed to the list formatter like any other value.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Prompt, options);
                            // Each option in the list is itself a two-element array, so a
                            // ChoiceView with two options nests three arrays deep below this one.
                            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::Vanguard.Shared.Protocol.ChoiceOptionView>>().Serialize(ref writer, value.Options, options);
                        }

                        public global::Vanguard.Shared.Protocol.ChoiceView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Counts the ChoiceView level; reading each ChoiceOptionView inside
                            // Options adds its own step.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ChoiceView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.Prompt = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        // The list formatter reads the element count from the
                                        // stream and deserializes each option in order, so option
                                        // order on the wire becomes list order.
                                        ____result.Options = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::Vanguard.Shared.Protocol.ChoiceOptionView>>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ChooseIntent sends a single Index number.
                    /// </summary>
                    internal sealed class ChooseIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ChooseIntent> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ChooseIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // For Index 2 the bytes are 0x91 0x02.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Index);
                        }

                        public global::Vanguard.Shared.Protocol.ChooseIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // No resolver is fetched here, because the only field is an int read
                            // directly from the reader.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ChooseIntent();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // ReadInt32 throws on a value outside the int range.
                                        ____result.Index = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClientHello carries ProtocolVersion, two strings and a ResumeFromSeq number,
                    /// in four positions.
                    /// </summary>
                    internal sealed class ClientHelloFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClientHello> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClientHello value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // ProtocolVersion is first, so a reader that understands only position
                            // 0 can still read it from a longer array.
                            writer.WriteArrayHeader(4);
                            writer.Write(value.ProtocolVersion);
                            // Positions 1 and 2 both go through the string formatter; a null in
                            // either is written as nil.
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Ticket, options);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ClientBuild, options);
                            // ResumeFromSeq is a long, but Write still chooses the shortest form,
                            // so 41 takes one byte.
                            writer.Write(value.ResumeFromSeq);
                        }

                        public global::Vanguard.Shared.Protocol.ClientHello Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClientHello();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.ProtocolVersion = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.Ticket = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        ____result.ClientBuild = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 3:
                                        // ReadInt64 accepts any integer form, including the short
                                        // one that Write picked.
                                        ____result.ResumeFromSeq = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClientIntent wraps one IntentPayload with an IntentId string and the
                    /// BasedOnSeq number it refers to.
                    /// </summary>
                    internal sealed class ClientIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClientIntent> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClientIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // For the example, IntentId "intent-1", BasedOnSeq 41 and the
                            // AttackIntent are written as the three elements.
                            writer.WriteArrayHeader(3);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.IntentId, options);
                            writer.Write(value.BasedOnSeq);
                            // The payload is written through the resolver's IntentPayload
                            // formatter. The example's cast back to AttackIntent works only
                            // because that formatter restores the concrete type.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.IntentPayload>().Serialize(ref writer, value.Intent, options);
                        }

                        public global::Vanguard.Shared.Protocol.ClientIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Counts the ClientIntent level; reading the payload at position 2
                            // nests further.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClientIntent();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.IntentId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        // BasedOnSeq is read as a 64-bit value, matching the long
                                        // written in Serialize.
                                        ____result.BasedOnSeq = reader.ReadInt64();
                                        break;
                                    case 2:
                                        // A nil payload comes back as null if the IntentPayload
                                        // formatter maps nil to null, as these formatters do for
                                        // their own types.
                                        ____result.Intent = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.IntentPayload>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClientLeave has one element, the Reason string.
                    /// </summary>
                    internal sealed class ClientLeaveFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClientLeave> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClientLeave value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // With a null Reason the output is 0x91 0xc0: a one-element array
                            // holding nil.
                            writer.WriteArrayHeader(1);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Reason, options);
                        }

                        public global::Vanguard.Shared.Protocol.ClientLeave Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // An empty array leaves Reason at its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClientLeave();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Reason is read by the resolver's string formatter.
                                        ____result.Reason = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClientPing sends Nonce and ClientTimeMs, both as 64-bit integers.
                    /// </summary>
                    internal sealed class ClientPingFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClientPing> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClientPing value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            writer.WriteArrayHeader(2);
                            // Small values take one byte. Any value above 4294967295 takes nine
                            // bytes: 0xcf plus eight.
                            writer.Write(value.Nonce);
                            writer.Write(value.ClientTimeMs);
                        }

                        public global::Vanguard.Shared.Protocol.ClientPing Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // The two fields are read by position; no other field is checked.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClientPing();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Nonce = reader.ReadInt64();
                                        break;
                                    case 1:
                                        // ClientTimeMs is read into a long, so large values
                                        // written in the nine-byte form are not truncated.
                                        ____result.ClientTimeMs = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClientPong carries only a Nonce, read back as a 64-bit integer.
                    /// </summary>
                    internal sealed class ClientPongFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClientPong> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClientPong value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // The Nonce is the only element, so the array header is 0x91.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Nonce);
                        }

                        public global::Vanguard.Shared.Protocol.ClientPong Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // Extra elements beyond the Nonce are skipped.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClientPong();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // The read fails if the element is not an integer.
                                        ____result.Nonce = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClientResync sends FromSeq as a 64-bit integer and FullSnapshot as a
                    /// boolean.
                    /// </summary>
                    internal sealed class ClientResyncFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClientResync> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClientResync value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Two elements, with the number first and the flag second.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.FromSeq);
                            writer.Write(value.FullSnapshot);
                        }

                        public global::Vanguard.Shared.Protocol.ClientResync Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // When only FromSeq is present, FullSnapshot keeps its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClientResync();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.FromSeq = reader.ReadInt64();
                                        break;
                                    case 1:
                                        // FullSnapshot must be a MessagePack boolean; ReadBoolean
                                        // throws on any other type.
                                        ____result.FullSnapshot = reader.ReadBoolean();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ClockView holds DecisionPlayer as an int and four millisecond-named values
                    /// as 64-bit integers, with an IsRunning flag at position 4.
                    /// </summary>
                    internal sealed class ClockViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ClockView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ClockView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Six elements, header 0x96; position 4 is the only boolean.
                            writer.WriteArrayHeader(6);
                            writer.Write(value.DecisionPlayer);
                            // The millisecond values are longs, so each one can take up to nine
                            // bytes on the wire.
                            writer.Write(value.TurnDeadlineMs);
                            writer.Write(value.Bank0Ms);
                            writer.Write(value.Bank1Ms);
                            writer.Write(value.IsRunning);
                            writer.Write(value.ServerTimeMs);
                        }

                        public global::Vanguard.Shared.Protocol.ClockView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            // No resolver is needed here; every field has a direct reader call.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.ClockView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.DecisionPlayer = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // Positions 1 to 3 and 5 are read as longs to match the
                                        // long values written above.
                                        ____result.TurnDeadlineMs = reader.ReadInt64();
                                        break;
                                    case 2:
                                        ____result.Bank0Ms = reader.ReadInt64();
                                        break;
                                    case 3:
                                        ____result.Bank1Ms = reader.ReadInt64();
                                        break;
                                    case 4:
                                        // IsRunning at position 4 must be a boolean.
                                        ____result.IsRunning = reader.ReadBoolean();
                                        break;
                                    case 5:
                                        ____result.ServerTimeMs = reader.ReadInt64();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// ConcedeIntent has no fields. It is written as an empty array and read by
                    /// skipping the value.
                    /// </summary>
                    internal sealed class ConcedeIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.ConcedeIntent> {

                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.ConcedeIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // An empty array is the single byte 0x90.
                            writer.WriteArrayHeader(0);
                        }

                        public global::Vanguard.Shared.Protocol.ConcedeIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Skip consumes whatever value is present, without reading a header or
                            // taking a depth step, so any value here yields a new empty
                            // ConcedeIntent.
                            reader.Skip();
                            var ____result = new global::Vanguard.Shared.Protocol.ConcedeIntent();

                            // The object returned is always new and has no data taken from the
                            // stream.
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// DamageTakenView is sent as Player, Amount and Total.
                    /// </summary>
                    internal sealed class DamageTakenViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.DamageTakenView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.DamageTakenView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // The example's Player 1, Amount 1 and Total 4 encode as 0x93 0x01
                            // 0x01 0x04, four bytes.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            writer.Write(value.Amount);
                            writer.Write(value.Total);
                        }

                        public global::Vanguard.Shared.Protocol.DamageTakenView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Counts this object's level; as an event inside an envelope, it sits
                            // below the envelope's own step.
                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.DamageTakenView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.Amount = reader.ReadInt32();
                                        break;
                                    case 2:
                                        // Total is read as sent; Serialize does not derive it from
                                        // Amount.
                                        ____result.Total = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// DriveCheckedView carries Player, a PrintingId string and a TriggerKind
                    /// value.
                    /// </summary>
                    internal sealed class DriveCheckedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.DriveCheckedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.DriveCheckedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Three elements; the TriggerKind at position 2 is encoded by whatever
                            // formatter options.Resolver supplies for that type.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            // GetFormatterWithVerify throws if the resolver has no TriggerKind
                            // formatter, so the resolver must provide one for this type to
                            // serialize.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerKind>().Serialize(ref writer, value.Trigger, options);
                        }

                        public global::Vanguard.Shared.Protocol.DriveCheckedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // A two-element array leaves Trigger at its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.DriveCheckedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        // Trigger is decoded by the same resolver-supplied
                                        // formatter used for writing, so both sides must use the
                                        // same resolver.
                                        ____result.Trigger = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.TriggerKind>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// EndTurnIntent has no fields. It is written as an empty array, and reading
                    /// skips one value.
                    /// </summary>
                    internal sealed class EndTurnIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.EndTurnIntent> {

                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.EndTurnIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Writes only the header byte 0x90.
                            writer.WriteArrayHeader(0);
                        }

                        public global::Vanguard.Shared.Protocol.EndTurnIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Skip consumes the whole value even if it has elements, and no depth
                            // step is taken.
                            reader.Skip();
                            var ____result = new global::Vanguard.Shared.Protocol.EndTurnIntent();

                            return ____result;
                        }
                    }

                    /// <summary>
                    /// EnterBattleIntent is a field-less intent with the same empty-array encoding.
                    /// </summary>
                    internal sealed class EnterBattleIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.EnterBattleIntent> {

                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.EnterBattleIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // One byte, 0x90.
                            writer.WriteArrayHeader(0);
                        }

                        public global::Vanguard.Shared.Protocol.EnterBattleIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Whatever value is present is skipped, and a fresh EnterBattleIntent
                            // is returned.
                            reader.Skip();
                            var ____result = new global::Vanguard.Shared.Protocol.EnterBattleIntent();

                            return ____result;
                        }
                    }

                    /// <summary>
                    /// EventEnvelope pairs a 64-bit Seq with one EventView.
                    /// </summary>
                    internal sealed class EventEnvelopeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.EventEnvelope> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.EventEnvelope value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // For the example, the first envelope is written as Seq 42 followed by
                            // the AttackDeclaredView.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Seq);
                            // The event goes through the resolver's EventView formatter; the
                            // example's switch on AttackDeclaredView and DamageTakenView relies on
                            // that formatter restoring the concrete type.
                            formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.EventView>().Serialize(ref writer, value.Event, options);
                        }

                        public global::Vanguard.Shared.Protocol.EventEnvelope Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // An envelope array with only Seq leaves Event at its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.EventEnvelope();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Seq is read as a long, matching the Int64 written in
                                        // Serialize.
                                        ____result.Seq = reader.ReadInt64();
                                        break;
                                    case 1:
                                        // Reading the event nests one level below this envelope,
                                        // with its own depth step inside its formatter.
                                        ____result.Event = formatterResolver.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.EventView>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// FinishMulliganIntent has no fields; like the other empty intents, it writes
                    /// 0x90 and skips on read.
                    /// </summary>
                    internal sealed class FinishMulliganIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.FinishMulliganIntent> {

                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.FinishMulliganIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Only the zero-length header is written.
                            writer.WriteArrayHeader(0);
                        }

                        public global::Vanguard.Shared.Protocol.FinishMulliganIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            // Skip consumes any value, with no check that it is an empty array.
                            reader.Skip();
                            var ____result = new global::Vanguard.Shared.Protocol.FinishMulliganIntent();

                            return ____result;
                        }
                    }

                    /// <summary>
                    /// GameFinishedView carries one Winner number.
                    /// </summary>
                    internal sealed class GameFinishedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.GameFinishedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.GameFinishedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // For Winner 0 the bytes are 0x91 0x00.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Winner);
                        }

                        public global::Vanguard.Shared.Protocol.GameFinishedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.GameFinishedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Winner keeps its default if the array is empty.
                                        ____result.Winner = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// GameStartedView carries one FirstPlayer number.
                    /// </summary>
                    internal sealed class GameStartedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.GameStartedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.GameStartedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // A one-element array holding FirstPlayer.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.FirstPlayer);
                        }

                        public global::Vanguard.Shared.Protocol.GameStartedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.GameStartedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // FirstPlayer is read from position 0 only.
                                        ____result.FirstPlayer = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// GuardAddedView carries Player, PrintingId and Shield, in that order.
                    /// </summary>
                    internal sealed class GuardAddedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.GuardAddedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.GuardAddedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Shield comes after the string, so PrintingId stays at position 1
                            // here, as in the two-element card views.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            writer.Write(value.Shield);
                        }

                        public global::Vanguard.Shared.Protocol.GuardAddedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // A two-element array from a sender without Shield leaves Shield at
                            // its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.GuardAddedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 2:
                                        // Shield is read as an int; a value above the int range
                                        // throws.
                                        ____result.Shield = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// GuardIntent sends two strings: PrintingId then DiscardPrintingId.
                    /// </summary>
                    internal sealed class GuardIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.GuardIntent> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.GuardIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            writer.WriteArrayHeader(2);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                            // DiscardPrintingId may be null; it is then written as nil and still
                            // takes position 1.
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.DiscardPrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.GuardIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // Only the length from the stream limits the reads, so an array with
                            // one string leaves DiscardPrintingId at its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.GuardIntent();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        // Both positions use the same string formatter, so
                                        // swapping them on one side would swap the two IDs without
                                        // any error.
                                        ____result.DiscardPrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// HealedView carries only Player.
                    /// </summary>
                    internal sealed class HealedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.HealedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.HealedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // Always two bytes for players 0 to 127: 0x91 then the number.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Player);
                        }

                        public global::Vanguard.Shared.Protocol.HealedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.HealedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Player is read from position 0, and anything after it is
                                        // skipped.
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// InterceptIntent sends a single Slot number.
                    /// </summary>
                    internal sealed class InterceptIntentFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.InterceptIntent> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.InterceptIntent value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            // For Slot 2 the bytes are 0x91 0x02.
                            writer.WriteArrayHeader(1);
                            writer.Write(value.Slot);
                        }

                        public global::Vanguard.Shared.Protocol.InterceptIntent Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.InterceptIntent();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        // Slot keeps its default if the array is empty.
                                        ____result.Slot = reader.ReadInt32();
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// InterceptedView is sent as Player, Slot and PrintingId. The string is last
                    /// here, unlike the card views, where it sits at position 1.
                    /// </summary>
                    internal sealed class InterceptedViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.InterceptedView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.InterceptedView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Three elements; a null PrintingId still fills position 2 as nil.
                            writer.WriteArrayHeader(3);
                            writer.Write(value.Player);
                            writer.Write(value.Slot);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.InterceptedView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // A two-element array leaves PrintingId at its default.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.InterceptedView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        ____result.Slot = reader.ReadInt32();
                                        break;
                                    case 2:
                                        // Position 2 is the string and is read with the resolver's
                                        // string formatter.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            reader.Depth--;
                            return ____result;
                        }
                    }

                    /// <summary>
                    /// InterceptorRetiredView repeats the Player then PrintingId layout of the card
                    /// views.
                    /// </summary>
                    internal sealed class InterceptorRetiredViewFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.InterceptorRetiredView> {
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.InterceptorRetiredView value, global::MessagePack.MessagePackSerializerOptions options) {
                            if (value == null) {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // Two elements: Player first, then the string or nil.
                            writer.WriteArrayHeader(2);
                            writer.Write(value.Player);
                            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PrintingId, options);
                        }

                        public global::Vanguard.Shared.Protocol.InterceptorRetiredView Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options) {
                            if (reader.TryReadNil()) {
                                return null;
                            }

                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // The length read here drives the loop, so extra elements from a newer
                            // sender are skipped.
                            var length = reader.ReadArrayHeader();
                            var ____result = new global::Vanguard.Shared.Protocol.InterceptorRetiredView();

                            for (int i = 0; i < length; i++) {
                                switch (i) {
                                    case 0:
                                        ____result.Player = reader.ReadInt32();
                                        break;
                                    case 1:
                                        // A nil PrintingId is read back as null.
                                        ____result.PrintingId = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }
                            }

                            // Restores the depth raised by the DepthStep above before returning
                            // the finished object.
                            reader.Depth--;
                            return ____result;
                        }
                    }
                }
            }
        }
    }
}
