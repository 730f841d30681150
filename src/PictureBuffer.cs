using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace Raw2Picture
{
  /// <summary>
  /// Holds a pinned pixel array that a Bitmap draws from directly, so writes to Integers appear in
  /// Bitmap without any copy.
  /// </summary>
  public class PictureBuffer
  {
    /// <summary>
    /// The pixels that Bitmap draws from, one premultiplied ARGB value each.
    /// </summary>
    private uint[] ints;
    GCHandle handle;
    private Bitmap bitmap;

    public PictureBuffer(int bufferWidth, int bufferHeight)
    {
      AllocateBitmap(bufferWidth, bufferHeight);
    }

    /// <summary>
    /// Does nothing if the size is unchanged. A zero width or height leaves Bitmap and Integers
    /// null, and Width and Height report 0.
    /// </summary>
    public void AllocateBitmap(int width, int height)
    {
      if (Width == width && Height == height)
        return;

      // first free the mem.
      DisposeBitmap();

      if (width == 0 || height == 0)
        return;
      
      ints = new uint[width * height];
      // The array must stay pinned for as long as the Bitmap lives, because the Bitmap keeps the
      // raw pointer rather than a copy.
      handle = GCHandle.Alloc(ints, GCHandleType.Pinned);
      IntPtr ptr = Marshal.UnsafeAddrOfPinnedArrayElement(ints, 0);
      // The stride is width * 4 because each pixel is one 32-bit uint in premultiplied ARGB.
      bitmap = new Bitmap(width, height, width * 4, PixelFormat.Format32bppPArgb, ptr);
    }
    

    /// <summary>
    /// release all the resources - you do not have to call this at a later point!
    /// </summary>
    public void Dispose()
    {
      DisposeBitmap();
    }
    
    /// <summary>
    /// free memory hold in picturebuffer.
    /// </summary>
    private void DisposeBitmap()
    {
      // The bitmap being non-null is used as the sign that the handle is allocated, so both are
      // released together.
      if (bitmap != null)
      {
        handle.Free();
        bitmap.Dispose();
        bitmap = null;
        ints = null;
      }
    }

    public Bitmap Bitmap
    { get { return bitmap; }     }
        
    public int Width
    { get { return (bitmap == null) ? 0 : bitmap.Width; }     }

    public int Height
    { get { return (bitmap == null) ? 0 : bitmap.Height; }     }

    public uint[] Integers
    { get { return ints; } }

  }
}
