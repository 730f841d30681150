/*
 * Checks that writes to Integers show in Bitmap, with index 3 of a 2-by-2 buffer being pixel (1,
 * 1). It also checks that AllocateBitmap resizes both, and that a zero width leaves both null.
 */
using Xunit;

namespace Raw2Picture.Tests
{
  public class PictureBufferTests
  {
    [Fact]
    public void integersShowInBitmapAndFollowItsSize()
    {
      PictureBuffer buffer = new PictureBuffer(2, 2);

      buffer.Integers[3] = 0xFF00FF00;
      Assert.Equal(unchecked((int)0xFF00FF00), buffer.Bitmap.GetPixel(1, 1).ToArgb());

      buffer.AllocateBitmap(3, 1);
      Assert.Equal(3, buffer.Width);
      Assert.Equal(1, buffer.Height);
      Assert.Equal(3, buffer.Integers.Length);

      buffer.AllocateBitmap(0, 1);
      Assert.Null(buffer.Bitmap);
      Assert.Null(buffer.Integers);
      buffer.Dispose();
    }
  }
}
