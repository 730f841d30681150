/*
 * Drives the window through its text boxes and Draw button, then checks the message box text and
 * the pixels of the bitmap the picture box shows.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Raw2Picture.Tests
{
  public class Form1Tests
  {
    /// <summary>
    /// Types into the window's text boxes by name, presses Draw and returns the message box.
    /// </summary>
    static string draw(Form1 form, string colorFormat, string preFilter, string fileName = "", string width = "", string height = "")
    {
      // Find searches child controls too, which pictureBox needs because it sits inside
      // panelPicture. An empty box, as the defaults give, makes draw skip the pre-filter or stop
      // at the width and height check.
      form.Controls.Find("textBoxColorFormat", true)[0].Text = colorFormat;
      form.Controls.Find("textBoxPreFilter", true)[0].Text = preFilter;
      form.Controls.Find("textBoxFileName", true)[0].Text = fileName;
      form.Controls.Find("textBoxWidth", true)[0].Text = width;
      form.Controls.Find("textBoxHeight", true)[0].Text = height;
      ((Button)form.Controls.Find("buttonDraw", true)[0]).PerformClick();
      return form.Controls.Find("textBoxMessages", true)[0].Text;
    }

    static Bitmap picture(Form1 form)
    {
      return (Bitmap)((PictureBox)form.Controls.Find("pictureBox", true)[0]).Image;
    }

    static string rawFile(params byte[] bytes)
    {
      string fileName = Path.GetTempFileName();
      File.WriteAllBytes(fileName, bytes);
      return fileName;
    }

    [Fact]
    public void drawShowsLayoutOrParserMessage()
    {
      using (Form1 form = new Form1())
      {
        // The form is shown because PerformClick raises Click only on a button that can be
        // selected, and a button on a hidden form cannot be.
        form.Show();

        // With an empty file name and sizes, draw stops at the numeric check, so the message is
        // the layout alone, with no pre-filter masks.
        string messages = draw(form, "r5g6b5", "");
        Assert.Contains("red     BitMask:F8000000", messages);
        Assert.Contains("green   BitMask:07E00000", messages);
        Assert.Contains("blue    BitMask:001F0000", messages);
        Assert.DoesNotContain("don't care", messages);

        messages = draw(form, "r5g6b5", "x4s2z2");
        Assert.Contains("don't care:  F0000000", messages);
        Assert.Contains("set to one:  0C000000", messages);
        Assert.Contains("set to zero: 03000000", messages);

        // A parser error returns that message alone, with no layout before it.
        Assert.StartsWith("PreFilterString: unexpected end of string", draw(form, "r5g6b5", "x4s"));
        Assert.Equal("ColorFormatString: string length is zero", draw(form, "", ""));
      }
    }

    [Fact]
    public void drawPaintsFileBytesAsPixels()
    {
      // Four 2-byte r5g6b5 pixels, filled row by row: pure red, green, blue, then all bits set.
      // With no alpha bits, each pixel is opaque.
      string file = rawFile(0xF8, 0x00, 0x07, 0xE0, 0x00, 0x1F, 0xFF, 0xFF);
      using (Form1 form = new Form1())
      {
        form.Show();

        draw(form, "r5g6b5", "", file, "2", "2");
        Bitmap bitmap = picture(form);
        Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), bitmap.GetPixel(1, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bitmap.GetPixel(0, 1).ToArgb());
        Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), bitmap.GetPixel(1, 1).ToArgb());

        // z5 clears the top 5 bits, which are red's, before decoding, so red becomes black and
        // white becomes cyan. Reading the bitmap fetched before this draw requires AllocateBitmap
        // to keep the same Bitmap when the size is unchanged.
        draw(form, "r5g6b5", "z5x11", file, "2", "2");
        Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), bitmap.GetPixel(1, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bitmap.GetPixel(0, 1).ToArgb());
        Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), bitmap.GetPixel(1, 1).ToArgb());

        // Past the end of the file, pixels are 0, even where the last picture had one.
        draw(form, "a8r8g8b8", "", rawFile(0x80, 0xFF, 0x00, 0x00), "2", "2");
        bitmap = picture(form);
        // The 4 bytes give only one pixel. Its alpha 0x80 is 128, and red 255 is stored
        // premultiplied as 255 * 128 / 255 = 128. LockBits in PArgb reads that raw as 0x80800000,
        // while GetPixel shows 255.
        Assert.Equal(Color.FromArgb(128, 255, 0, 0).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
        Assert.Equal(0, bitmap.GetPixel(1, 1).ToArgb());
        BitmapData data = bitmap.LockBits(new Rectangle(0, 0, 1, 1), ImageLockMode.ReadOnly, PixelFormat.Format32bppPArgb);
        Assert.Equal(unchecked((int)0x80800000), Marshal.ReadInt32(data.Scan0));
        bitmap.UnlockBits(data);

        // A size that is not all digits returns before the picture box is cleared, so the previous
        // picture stays.
        Assert.EndsWith("width and height must be numbers", draw(form, "r5g6b5", "", file, "2a", "2"));
        Assert.Equal(Color.FromArgb(128, 255, 0, 0).ToArgb(), picture(form).GetPixel(0, 0).ToArgb());

        string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // ReadAllBytes fails for the absent file, and its exception message, which names the path,
        // follows the layout.
        Assert.Contains(missing, draw(form, "r5g6b5", "", missing, "2", "2"));
      }
    }
  }
}
