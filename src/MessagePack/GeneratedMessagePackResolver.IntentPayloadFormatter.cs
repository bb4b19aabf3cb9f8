/*
 * Reads and writes IntentPayload values as MessagePack union arrays of the form [key, body]. The
 * body goes to whatever formatter options.Resolver supplies for the concrete intent type. The
 * constructor fills two lookup tables that the other methods only read afterward: one maps a
 * runtime type to its wire key and switch case, the other maps a wire key back to a switch case.
 * Serialize goes from type to key to body, and Deserialize goes from key to type to body. Null is
 * written as nil and nil is read back as null, and eighteen subtypes are mapped with keys 0 to 17.
 */
#pragma warning disable 1591

#pragma warning disable 1591, 0168, 0219, 8981

namespace MessagePack
{
    using System;
    using System.Buffers;
    using MessagePack;

    internal partial class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver
    {
        internal partial class Vanguard
        {
            internal partial class Shared
            {
                internal partial class Protocol
                {
                    /// <summary>
                    /// Union Resolver
                    /// Union(0:typeof(global::Vanguard.Shared.Protocol.MulliganIntent), 1:typeof(global::Vanguard.Shared.Protocol.FinishMulliganIntent), 2:typeof(global::Vanguard.Shared.Protocol.RideIntent), 3:typeof(global::Vanguard.Shared.Protocol.SkipRideIntent), 4:typeof(global::Vanguard.Shared.Protocol.CallIntent), 5:typeof(global::Vanguard.Shared.Protocol.MoveIntent), 6:typeof(global::Vanguard.Shared.Protocol.EnterBattleIntent), 7:typeof(global::Vanguard.Shared.Protocol.AttackIntent), 8:typeof(global::Vanguard.Shared.Protocol.GuardIntent), 9:typeof(global::Vanguard.Shared.Protocol.InterceptIntent), 10:typeof(global::Vanguard.Shared.Protocol.PassGuardIntent), 11:typeof(global::Vanguard.Shared.Protocol.ResolveTriggerIntent), 12:typeof(global::Vanguard.Shared.Protocol.SelectTriggerIntent), 13:typeof(global::Vanguard.Shared.Protocol.ResolveAbilityIntent), 14:typeof(global::Vanguard.Shared.Protocol.ChooseIntent), 15:typeof(global::Vanguard.Shared.Protocol.ActivateAbilityIntent), 16:typeof(global::Vanguard.Shared.Protocol.EndTurnIntent), 17:typeof(global::Vanguard.Shared.Protocol.ConcedeIntent))
                    /// </summary>
                    internal sealed partial class IntentPayloadFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Vanguard.Shared.Protocol.IntentPayload>
                    {
                        /// <summary>
                        /// Both tables must agree with the switch statements below. A type's jump
                        /// value in the first table picks its Serialize case, and the same key's
                        /// value in the second table picks the matching Deserialize case. Adding a
                        /// subtype therefore takes an entry in each table and a case in each
                        /// switch, with the same key and case number on both sides.
                        /// </summary>
                        public IntentPayloadFormatter()
                        {
                            // Maps the exact runtime type handle of a payload to a pair: Key is
                            // the integer written on the wire and Value is the case number in
                            // Serialize's switch. For example, AttackIntent gives (7, 7), so 7 is
                            // written and case 7 runs. Capacity 18 matches the entry count, and
                            // RuntimeTypeHandleEqualityComparer compares the handles. Lookup is by
                            // exact type only, so a class derived from one of these types has no
                            // entry here.
                            this.typeToKeyAndJumpMap = new global::System.Collections.Generic.Dictionary<global::System.RuntimeTypeHandle, global::System.Collections.Generic.KeyValuePair<int, int>>(18, global::MessagePack.Internal.RuntimeTypeHandleEqualityComparer.Default)
                            {
                                { typeof(global::Vanguard.Shared.Protocol.MulliganIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(0, 0) },
                                { typeof(global::Vanguard.Shared.Protocol.FinishMulliganIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(1, 1) },
                                { typeof(global::Vanguard.Shared.Protocol.RideIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(2, 2) },
                                { typeof(global::Vanguard.Shared.Protocol.SkipRideIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(3, 3) },
                                { typeof(global::Vanguard.Shared.Protocol.CallIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(4, 4) },
                                { typeof(global::Vanguard.Shared.Protocol.MoveIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(5, 5) },
                                { typeof(global::Vanguard.Shared.Protocol.EnterBattleIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(6, 6) },
                                { typeof(global::Vanguard.Shared.Protocol.AttackIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(7, 7) },
                                { typeof(global::Vanguard.Shared.Protocol.GuardIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(8, 8) },
                                { typeof(global::Vanguard.Shared.Protocol.InterceptIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(9, 9) },
                                { typeof(global::Vanguard.Shared.Protocol.PassGuardIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(10, 10) },
                                { typeof(global::Vanguard.Shared.Protocol.ResolveTriggerIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(11, 11) },
                                { typeof(global::Vanguard.Shared.Protocol.SelectTriggerIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(12, 12) },
                                { typeof(global::Vanguard.Shared.Protocol.ResolveAbilityIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(13, 13) },
                                { typeof(global::Vanguard.Shared.Protocol.ChooseIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(14, 14) },
                                { typeof(global::Vanguard.Shared.Protocol.ActivateAbilityIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(15, 15) },
                                { typeof(global::Vanguard.Shared.Protocol.EndTurnIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(16, 16) },
                                { typeof(global::Vanguard.Shared.Protocol.ConcedeIntent).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(17, 17) },
                            };
                            // Maps a key read from the wire to a case number in Deserialize's
                            // switch. Keys and case numbers are equal here, so key 12 jumps to
                            // case 12 and yields a SelectTriggerIntent. A key with no entry, such
                            // as 18 or -3, is treated as unknown.
                            this.keyToJumpMap = new global::System.Collections.Generic.Dictionary<int, int>(18)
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
                            };
                        }

                        /// <summary>
                        /// Null and any unmapped type become a single nil. Every mapped type
                        /// becomes a two-element array: its wire key, then the body written by that
                        /// subtype's own formatter.
                        /// </summary>
                        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::Vanguard.Shared.Protocol.IntentPayload value, global::MessagePack.MessagePackSerializerOptions options)
                        {
                            // Null is written as nil rather than as an array, and Deserialize
                            // turns that nil back into null.
                            if (value == null)
                            {
                                writer.WriteNil();
                                return;
                            }

                            // Receives the (wire key, case number) pair for the value's exact type
                            // when the lookup succeeds.
                            global::System.Collections.Generic.KeyValuePair<int, int> keyValuePair;
                            // An unmapped runtime type also writes nil, so a reader cannot tell it
                            // from a null payload and gets null back.
                            if (!this.typeToKeyAndJumpMap.TryGetValue(value.GetType().TypeHandle, out keyValuePair))
                            {
                                writer.WriteNil();
                                return;
                            }

                            // The header promises exactly two elements, so the key and one body
                            // must both follow. Deserialize rejects any other element count.
                            writer.WriteArrayHeader(2);
                            // The key goes first so that Deserialize can choose a formatter before
                            // it reaches the body.
                            writer.Write(keyValuePair.Key);
                            // Switches on the case number from the table, not on the wire key, so
                            // the two values could differ without the cases changing.
                            switch (keyValuePair.Value)
                            {
                                case 0:
                                    // The downcast always holds, because case 0 is reached only
                                    // when the value's exact type is MulliganIntent.
                                    // GetFormatterWithVerify throws when options.Resolver has no
                                    // formatter for the subtype, so every mapped subtype must be
                                    // resolvable from the options passed in.
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MulliganIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.MulliganIntent)value, options);
                                    break;
                                case 1:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.FinishMulliganIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.FinishMulliganIntent)value, options);
                                    break;
                                case 2:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.RideIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.RideIntent)value, options);
                                    break;
                                case 3:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.SkipRideIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.SkipRideIntent)value, options);
                                    break;
                                case 4:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CallIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.CallIntent)value, options);
                                    break;
                                case 5:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MoveIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.MoveIntent)value, options);
                                    break;
                                case 6:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.EnterBattleIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.EnterBattleIntent)value, options);
                                    break;
                                case 7:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AttackIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.AttackIntent)value, options);
                                    break;
                                case 8:
                                    // Each remaining case repeats the same pattern. It resolves
                                    // the subtype's formatter from options.Resolver on every call
                                    // and writes the body right after the key.
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GuardIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.GuardIntent)value, options);
                                    break;
                                case 9:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.InterceptIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.InterceptIntent)value, options);
                                    break;
                                case 10:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.PassGuardIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.PassGuardIntent)value, options);
                                    break;
                                case 11:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ResolveTriggerIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.ResolveTriggerIntent)value, options);
                                    break;
                                case 12:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.SelectTriggerIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.SelectTriggerIntent)value, options);
                                    break;
                                case 13:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ResolveAbilityIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.ResolveAbilityIntent)value, options);
                                    break;
                                case 14:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ChooseIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.ChooseIntent)value, options);
                                    break;
                                case 15:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ActivateAbilityIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.ActivateAbilityIntent)value, options);
                                    break;
                                case 16:
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.EndTurnIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.EndTurnIntent)value, options);
                                    break;
                                case 17:
                                    // Key 17 is the highest mapped key and is the last case before
                                    // the default.
                                    global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ConcedeIntent>(options.Resolver).Serialize(ref writer, (global::Vanguard.Shared.Protocol.ConcedeIntent)value, options);
                                    break;
                                // Every case number in the current type table has its own case, so
                                // no mapped type reaches this branch.
                                default:
                                    break;
                            }
                        }

                        /// <summary>
                        /// Reverses Serialize. Nil yields null; otherwise it expects [key, body],
                        /// picks a subtype formatter by key and returns that formatter's result as
                        /// IntentPayload. An unknown key yields null after its body is skipped, and
                        /// a wrong element count throws.
                        /// </summary>
                        public global::Vanguard.Shared.Protocol.IntentPayload Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                        {
                            // TryReadNil consumes the nil only when one is present, so on the
                            // non-nil path the reader still sits at the array header.
                            if (reader.TryReadNil())
                            {
                                return null;
                            }

                            // Any length other than two throws InvalidOperationException. For
                            // example, [3] and [3, body, extra] are both rejected before the key
                            // is read.
                            if (reader.ReadArrayHeader() != 2)
                            {
                                throw new global::System.InvalidOperationException("Invalid Union data was detected. Type:global::Vanguard.Shared.Protocol.IntentPayload");
                            }

                            // Raises the reader's nesting depth before entering the union body,
                            // and throws once the maximum depth in options.Security is exceeded.
                            // The decrement just before returning balances it.
                            options.Security.DepthStep(ref reader);
                            // ReadInt32 throws if the first element is not an integer that fits in
                            // an Int32.
                            var key = reader.ReadInt32();
                            // The same variable serves as the out argument, so on a miss
                            // TryGetValue sets it to 0.
                            if (!this.keyToJumpMap.TryGetValue(key, out key))
                            {
                                // Without this reset, an unknown key would arrive at the switch as
                                // 0, and its body would be read as a MulliganIntent. The value -1
                                // matches no case and goes to the default branch.
                                key = -1;
                            }

                            // Stays null unless a case runs; the default branch leaves it null,
                            // which is what an unknown key returns.
                            global::Vanguard.Shared.Protocol.IntentPayload result = default;
                            switch (key)
                            {
                                case 0:
                                    // Each case reads the body with the subtype's formatter from
                                    // options.Resolver and upcasts the result to IntentPayload.
                                    // For example, [7, body] produces an AttackIntent.
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MulliganIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 1:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.FinishMulliganIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 2:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.RideIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 3:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.SkipRideIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 4:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.CallIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 5:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.MoveIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 6:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.EnterBattleIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 7:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.AttackIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 8:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.GuardIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 9:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.InterceptIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 10:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.PassGuardIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 11:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ResolveTriggerIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 12:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.SelectTriggerIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 13:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ResolveAbilityIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 14:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ChooseIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 15:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ActivateAbilityIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 16:
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.EndTurnIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                case 17:
                                    // Key 17 is the last case. A key outside 0 to 17 has already
                                    // been turned into -1 and never reaches a case.
                                    result = (global::Vanguard.Shared.Protocol.IntentPayload)global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Vanguard.Shared.Protocol.ConcedeIntent>(options.Resolver).Deserialize(ref reader, options);
                                    break;
                                default:
                                    // Skip consumes the whole body, however deeply nested. The
                                    // reader then ends after the union array just as on the
                                    // known-key path, so the caller can go on reading the next
                                    // value.
                                    reader.Skip();
                                    break;
                            }

                            // Undoes the DepthStep above once the body has been read, so depth
                            // counting stays correct for the values that follow.
                            reader.Depth--;
                            return result;
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
