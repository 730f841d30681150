/*
 * Checks that PreFilterString.parse turns letters with bit counts into three 32-bit masks, counted
 * from the leftmost bit. It also checks that each error returns its message and clears every
 * field.
 */
using Xunit;

namespace Raw2Picture.Tests
{
  public class PreFilterStringTests
  {
    [Fact]
    public void parseBuildsMasksAndOrsRepeatedLetters()
    {
      PreFilterString filter = new PreFilterString();

      // x4 takes bits 0..3 (F0000000), s2 bits 4..5 (0C000000) and z2 bits 6..7 (03000000). The 8
      // bits make 1 byte.
      Assert.Equal("ok", filter.parse("x4s2z2"));
      Assert.Equal(0xF0000000u, filter.DontCareBitMask);
      Assert.Equal(0x0C000000u, filter.SetOneBitMask);
      Assert.Equal(0x03000000u, filter.SetZeroBitMask);
      Assert.Equal(1, filter.PerPixelByteCount);

      // Unlike colour channels, a letter may repeat, and its bits are ORed: s at bit 0 (80000000)
      // and at bit 7 (01000000) gives 81000000.
      Assert.Equal("ok", filter.parse("s1x6s1"));
      Assert.Equal(0x81000000u, filter.SetOneBitMask);
      Assert.Equal(0x7E000000u, filter.DontCareBitMask);
      Assert.Equal(0u, filter.SetZeroBitMask);
    }

    /// <summary>
    /// "x4s3" sums to 7 bits, which is not a whole byte. "x20s20" sums to 40 bits, over 32.
    /// </summary>
    [Theory]
    [InlineData("", "PreFilterString: string length is zero")]
    [InlineData("q4", "PreFilterString: unknown char: q\r\nhint: following chars are OK: x z s X Z S ")]
    [InlineData("x4s", "PreFilterString: unexpected end of string\r\nhint: each char must follow a number\r\nhint: current char is: s")]
    [InlineData("x4sz", "PreFilterString: each char must follow a number\r\nhint: current char is: s\r\nhint: this is not a number: z")]
    [InlineData("x100", "PreFilterString: number too large, only 0..99 supported.")]
    [InlineData("x4s3", "PreFilterString: BitCount not byte aligned. BitCount = 7")]
    [InlineData("x20s20", "PreFilterString: BitCount too large, only 32 allowed. BitCount = 40")]
    public void parseErrorReturnsMessageAndClearsMasks(string input, string message)
    {
      PreFilterString filter = new PreFilterString();

      Assert.Equal(message, filter.parse(input));
      Assert.Equal("", filter.TheString);
      Assert.Equal(0, filter.PerPixelBitCount);
      Assert.Equal(0, filter.PerPixelByteCount);
      Assert.Equal(0u, filter.DontCareBitMask);
      Assert.Equal(0u, filter.SetOneBitMask);
      Assert.Equal(0u, filter.SetZeroBitMask);
    }
  }
}
