/*
 * Writes i*i into the first five buffer slots by reference, then prints them: 0, 1, 4, 9, 16.
 */
#:project src/InlineArrayUtility.csproj
var buffer = new Buffer8<int>();
for (var i = 0; i < 5; i++)
{
    InlineArrayHelpers.InlineArrayElementRef<Buffer8<int>, int>(ref buffer, i) = i * i;
}

var filled = InlineArrayHelpers.InlineArrayAsReadOnlySpan<Buffer8<int>, int>(in buffer, 5);
Console.WriteLine(string.Join(", ", filled.ToArray()));
