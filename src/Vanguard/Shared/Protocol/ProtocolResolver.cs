using MessagePack;
using MessagePack.Formatters;
using MessagePack.Resolvers;

namespace Vanguard.Shared.Protocol
{
    /// <summary>
    /// Use Options from ProtocolSerializer rather than this resolver alone; both ends must decode
    /// with the same settings.
    /// </summary>
    public static class ProtocolResolver
    {
        // Composite: сначала интернирование строк, затем сгенерированный резолвер, затем стандартный.
        public static readonly IFormatterResolver Instance = CompositeResolver.Create(
            new IMessagePackFormatter[]
            {
                new StringInterningFormatter() // интернирует повторяющиеся строки
            },
            new IFormatterResolver[]
            {
                GeneratedMessagePackResolver.Instance, // сгенерированные форматтеры
                StandardResolver.Instance      // Key-теги, union через UnionAttribute
            });
    }
}
