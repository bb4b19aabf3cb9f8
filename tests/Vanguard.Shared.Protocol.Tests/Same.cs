/*
 * Recursively compares two object graphs: runtime types first, then values for primitives, enums
 * and strings, then collections element by element in order, and otherwise each public property. A
 * path string names where the two graphs first differ.
 */
using System.Collections;
using System.Linq;
using Xunit;

namespace Vanguard.Shared.Protocol.Tests;

/// <summary>Deep, ordered comparison of decoded frames by runtime type and public properties.</summary>
internal static class Same
{
    public static void Assert(object? expected, object? actual, string path = "frame")
    {
        if (expected is null || actual is null)
        {
            Xunit.Assert.True(expected is null && actual is null, $"{path}: expected {expected ?? "null"}, got {actual ?? "null"}");
            return;
        }
        var type = expected.GetType();
        Xunit.Assert.True(type == actual.GetType(), $"{path}: expected {type.Name}, got {actual.GetType().Name}");
        // Strings are caught here, before the IEnumerable branch, which would otherwise compare
        // them char by char.
        if (type.IsPrimitive || type.IsEnum || expected is string)
        {
            Xunit.Assert.True(expected.Equals(actual), $"{path}: expected {expected}, got {actual}");
            return;
        }
        if (expected is IEnumerable items)
        {
            var e = items.Cast<object?>().ToList();
            var a = ((IEnumerable)actual).Cast<object?>().ToList();
            Xunit.Assert.True(e.Count == a.Count, $"{path}: expected {e.Count} items, got {a.Count}");
            // Each element's path gets its index appended, e.g.
            // frame.View.Players[1].RearGuards[1].
            for (var i = 0; i < e.Count; i++) Assert(e[i], a[i], $"{path}[{i}]");
            return;
        }
        foreach (var property in type.GetProperties())
        {
            Assert(property.GetValue(expected), property.GetValue(actual), $"{path}.{property.Name}");
        }
    }
}
