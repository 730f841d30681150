/*
 * Checks that ColorFormatString.parse turns a string of channel letters with bit counts into
 * channel masks, start positions and sizes, and that each error returns its message and leaves
 * every field zero or empty.
 */
using Xunit;

namespace Raw2Picture.Tests
{
  public class ColorFormatStringTests
  {
    [Fact]
    public void parseLaysOutChannelsInStringOrder()
    {
      ColorFormatString format = new ColorFormatString();

      // Bits are counted from the leftmost bit of a 32-bit word: red takes bits 0..4 (F8000000),
      // green 5..10 (07E00000) and blue 11..15 (001F0000). The 16 bits make 2 bytes, and the
      // absent alpha keeps mask 0.
      Assert.Equal("ok", format.parse("r5g6b5"));
      Assert.Equal(0xF8000000u, format.Red.BitMask);
      Assert.Equal(0, format.Red.BitStartPos);
      Assert.Equal(5, format.Red.BitCount);
      Assert.Equal(0x07E00000u, format.Green.BitMask);
      Assert.Equal(5, format.Green.BitStartPos);
      Assert.Equal(6, format.Green.BitCount);
      Assert.Equal(0x001F0000u, format.Blue.BitMask);
      Assert.Equal(11, format.Blue.BitStartPos);
      Assert.Equal(5, format.Blue.BitCount);
      Assert.Equal(0u, format.Alpha.BitMask);
      Assert.Equal(16, format.PerPixelBitCount);
      Assert.Equal(2, format.PerPixelByteCount);

      // Parsing again on the same object replaces the earlier layout. Alpha, written first here,
      // now takes the top byte, and red moves to the second.
      Assert.Equal("ok", format.parse("a8r8g8b8"));
      Assert.Equal(0xFF000000u, format.Alpha.BitMask);
      Assert.Equal(0x00FF0000u, format.Red.BitMask);
      Assert.Equal(0x000000FFu, format.Blue.BitMask);
      Assert.Equal(4, format.PerPixelByteCount);
    }

    /// <summary>
    /// "r5R3" shows that an upper-case letter counts as the same channel as its lower-case one.
    /// "r5g6b4" sums to 15 bits, which is not a whole number of bytes. "r16g16b8" sums to 40 bits,
    /// over 32.
    /// </summary>
    [Theory]
    [InlineData("", "ColorFormatString: string length is zero")]
    [InlineData("q5", "ColorFormatString: unknown char: q\r\nhint: following chars are OK: r g b a R G B A ")]
    [InlineData("r5g", "ColorFormatString: unexpected end of string\r\nhint: each char must follow a number\r\nhint: current char is: g")]
    [InlineData("r5gx", "ColorFormatString: each char must follow a number\r\nhint: current char is: g\r\nhint: this is not a number: x")]
    [InlineData("r100", "ColorFormatString: number too large, only 0..99 supported.")]
    [InlineData("r5R3", "ColorFormatString error: multiple occurrence of char: R")]
    [InlineData("r5g6b4", "ColorFormatString: BitCount not byte aligned. BitCount = 15")]
    [InlineData("r16g16b8", "ColorFormatString: BitCount too large, only 32 allowed. BitCount = 40")]
    public void parseErrorReturnsMessageAndClearsChannels(string input, string message)
    {
      ColorFormatString format = new ColorFormatString();

      Assert.Equal(message, format.parse(input));
      Assert.Equal("", format.TheString);
      Assert.Equal(0, format.PerPixelBitCount);
      Assert.Equal(0, format.PerPixelByteCount);
      foreach (ColorFormatString.ColorComponent channel in new[] { format.Red, format.Green, format.Blue, format.Alpha })
      {
        Assert.Equal(0u, channel.BitMask);
        Assert.Equal(0, channel.BitStartPos);
        Assert.Equal(0, channel.BitCount);
      }
    }
  }
}
