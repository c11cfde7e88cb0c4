/*
 * Fixed-size inline buffer structs of 2 to 25 elements, plus two helpers that read such a buffer
 * through its element type, either as a read-only span or as a reference to one element. The
 * helpers check neither length nor index against the buffer's size, so callers must keep them in
 * range.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal sealed class InlineArrayHelpers
{
    /// <summary>
    /// Treats the buffer's start as its first element and spans length elements from there; AsRef
    /// only lets Unsafe.As accept the in parameter.
    /// </summary>
    internal static ReadOnlySpan<TElement> InlineArrayAsReadOnlySpan<TBuffer, TElement>(in TBuffer buffer, int length)
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<TBuffer, TElement>(ref Unsafe.AsRef(in buffer)), length);

    /// <summary>
    /// Index must lie between 0 and the element count minus one, for example 0 to 16 for Buffer17.
    /// </summary>
    internal static ref TElement InlineArrayElementRef<TBuffer, TElement>(ref TBuffer buffer, int index)
        => ref Unsafe.Add(ref Unsafe.As<TBuffer, TElement>(ref buffer), index);
}

#pragma warning disable SA1402 // too lazy to rewrite intrusive helper classes
[StructLayout(LayoutKind.Auto)]
[InlineArray(17)]
internal struct Buffer17<T>
{
    /// <summary>
    /// InlineArray repeats this single field 17 times in a row.
    /// </summary>
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(25)]
internal struct Buffer25<T>
{
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(2)]
internal struct Buffer2<T>
{
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(3)]
internal struct Buffer3<T>
{
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(4)]
internal struct Buffer4<T>
{
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(5)]
internal struct Buffer5<T>
{
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(6)]
internal struct Buffer6<T>
{
    private T _element0;
}

[StructLayout(LayoutKind.Auto)]
[InlineArray(8)]
internal struct Buffer8<T>
{
    private T _element0;
}
#pragma warning restore SA1402
