/*
 * Builds, copies and reads back a std::String through Module's native helpers, with both structs
 * on the managed stack.
 */
using System.Text;
using Xunit;

public class StringTests
{
    // What runs here: short std::strings, whose characters stay inline (up to 15 chars).
    [Fact]
    public unsafe void ShortStdStringIsBuiltCopiedAndReadBack()
    {
        // The inline area from +4 to +20 holds 16 bytes, 15 chars plus terminator, so the 13-char
        // text needs no heap.
        std.String source, copy;
        fixed (byte* text = Encoding.ASCII.GetBytes("MelmeTro disc\0"))
        {
            Module.StringCtor(&source, (sbyte*)text);
        }
        Module.StringCtor(&copy);
        Assert.True(Module.StringIsEmpty(&copy));

        Module.StringAssign(&copy, &source);

        Assert.False(Module.StringIsEmpty(&copy));
        Assert.Equal("MelmeTro disc", Module.StringToManaged(&copy));
        Assert.Equal("MelmeTro disc", Module.StringToManaged(&source));
    }
}
