/*
 * xUnit tests check that InlineArrayHelpers writes elements by reference and returns a live
 * read-only span over a prefix, and that each buffer type is exactly its count of long or string
 * elements.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

public class InlineArrayUtilityTests
{
    [Fact]
    public void ElementRefWritesIntoTheBuffer()
    {
        var buffer = new Buffer4<int>();
        InlineArrayHelpers.InlineArrayElementRef<Buffer4<int>, int>(ref buffer, 3) = 7;
        Assert.Equal(7, buffer[3]);
    }

    [Fact]
    public void ReadOnlySpanViewsTheFirstElements()
    {
        var buffer = new Buffer4<int>();
        var span = InlineArrayHelpers.InlineArrayAsReadOnlySpan<Buffer4<int>, int>(in buffer, 2);
        // The span is taken before this write, yet the assertion expects it to show the 5.
        buffer[1] = 5;
        Assert.Equal(new[] { 0, 5 }, span.ToArray());
    }

    [Fact]
    public void EachBufferHoldsItsCount()
    {
        int[] counts = [2, 3, 4, 5, 6, 8, 17, 25];
        Assert.Equal(counts, Counts<long>());
        Assert.Equal(counts, Counts<string>());
    }

    /// <summary>
    /// Turns each type's byte size into an element count, e.g. a 32-byte Buffer4&lt;long&gt; gives
    /// 32 / 8 = 4.
    /// </summary>
    private static int[] Counts<T>()
        => new[]
        {
            Unsafe.SizeOf<Buffer2<T>>(), Unsafe.SizeOf<Buffer3<T>>(), Unsafe.SizeOf<Buffer4<T>>(), Unsafe.SizeOf<Buffer5<T>>(),
            Unsafe.SizeOf<Buffer6<T>>(), Unsafe.SizeOf<Buffer8<T>>(), Unsafe.SizeOf<Buffer17<T>>(), Unsafe.SizeOf<Buffer25<T>>(),
        }.Select(size => size / Unsafe.SizeOf<T>()).ToArray();
}
