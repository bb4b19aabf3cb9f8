/*
 * Turns client and server frames into MessagePack bytes and back with one shared options object.
 * Both directions enforce MaxFrameBytes. Decoding also rejects empty payloads and null results and
 * wraps MessagePack parse errors, so callers catch a single ProtocolFormatException, with any
 * parser error kept as the inner exception.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Resolvers;

namespace Vanguard.Shared.Protocol
{
    /// <summary>Ошибка декодирования кадра: битые байты, не тот тип или кадр превысил лимит.</summary>
    public sealed class ProtocolFormatException : Exception
    {
        public ProtocolFormatException(string message) : base(message) { }
        public ProtocolFormatException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// Сериализация кадров. LZ4 отключён.
    /// </summary>
    public static class ProtocolSerializer
    {
        /// <summary>
        /// Shared by every call. UntrustedData enables MessagePack's guards for hostile input, such
        /// as the object-graph depth limit.
        /// </summary>
        public static MessagePackSerializerOptions Options { get; } =
            MessagePackSerializerOptions.Standard
                .WithResolver(ProtocolResolver.Instance)
                .WithSecurity(MessagePackSecurity.UntrustedData);

        /// <summary>
        /// T becomes the ClientFrame or ServerFrame base, so serialization goes through the base
        /// type, not the concrete frame class.
        /// </summary>
        public static byte[] Encode(ClientFrame frame) => EncodeFrame(frame);
        public static byte[] Encode(ServerFrame frame) => EncodeFrame(frame);

        public static ClientFrame DecodeClient(ReadOnlyMemory<byte> payload) => DecodeFrame<ClientFrame>(payload);
        public static ServerFrame DecodeServer(ReadOnlyMemory<byte> payload) => DecodeFrame<ServerFrame>(payload);

        private static byte[] EncodeFrame<T>(T frame) where T : class
        {
            if (frame is null) throw new ArgumentNullException(nameof(frame));
            var bytes = MessagePackSerializer.Serialize(frame, Options);
            // MaxFrameBytes is 262,144. A frame of exactly that size passes, and one byte more
            // throws after it has already been encoded.
            if (bytes.Length > ProtocolConstants.MaxFrameBytes)
            {
                throw new ProtocolFormatException(
                    $"Кадр слишком велик: {bytes.Length} байт, лимит {ProtocolConstants.MaxFrameBytes}.");
            }
            return bytes;
        }

        private static T DecodeFrame<T>(ReadOnlyMemory<byte> payload) where T : class
        {
            if (payload.Length == 0) throw new ProtocolFormatException("Пустой кадр.");
            if (payload.Length > ProtocolConstants.MaxFrameBytes)
            {
                throw new ProtocolFormatException(
                    $"Кадр слишком велик: {payload.Length} байт, лимит {ProtocolConstants.MaxFrameBytes}.");
            }
            try
            {
                var obj = MessagePackSerializer.Deserialize<T>(payload, Options);
                // A top-level MessagePack nil deserializes to null for a reference type, and it
                // becomes a format error so callers never receive null.
                return obj ?? throw new ProtocolFormatException("Кадр разобран в null.");
            }
            catch (MessagePackSerializationException ex)
            {
                throw new ProtocolFormatException("Не удалось разобрать кадр.", ex);
            }
        }
    }
}
