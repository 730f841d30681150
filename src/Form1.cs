using System;
using System.IO;
using System.Windows.Forms;

namespace Raw2Picture
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// The line break between the lines of a message.
    /// </summary>
    public const string NEWLINE = "\r\n";

    ColorFormatString colorFormat = new ColorFormatString();
    PreFilterString preFilter = new PreFilterString();
    PictureBuffer pictureBuffer = new PictureBuffer(0, 0);

    public Form1()
    {
      InitializeComponent();
    }

    private void buttonOpen_Click(object sender, EventArgs e)
    {
      if (openFileDialog.ShowDialog() == DialogResult.OK)
        textBoxFileName.Text = openFileDialog.FileName;
    }

    private void buttonDraw_Click(object sender, EventArgs e)
    {
      textBoxMessages.Text = draw();
    }

    /// <summary>
    /// Reads the colour format and, where one is given, the pre-filter, then draws the file in
    /// that layout. Returns the parser's message when one of them is not "ok", else the layout
    /// that they describe and what kept the picture from being drawn.
    /// </summary>
    private string draw()
    {
      string result = colorFormat.parse(textBoxColorFormat.Text);
      if (result != "ok")
        return result;

      bool hasPreFilter = textBoxPreFilter.Text.Length != 0;
      if (hasPreFilter)
      {
        result = preFilter.parse(textBoxPreFilter.Text);
        if (result != "ok")
          return result;
      }

      string layout = colorFormat.Red + NEWLINE + colorFormat.Green + NEWLINE + colorFormat.Blue + NEWLINE + colorFormat.Alpha + NEWLINE
        + "bits per pixel: " + colorFormat.PerPixelBitCount + "   bytes per pixel: " + colorFormat.PerPixelByteCount;
      if (hasPreFilter)
      {
        layout += NEWLINE + string.Format("don't care:  {0:X8}", preFilter.DontCareBitMask)
          + NEWLINE + string.Format("set to one:  {0:X8}", preFilter.SetOneBitMask)
          + NEWLINE + string.Format("set to zero: {0:X8}", preFilter.SetZeroBitMask);
      }

      if (!isNumeric(textBoxWidth.Text) || !isNumeric(textBoxHeight.Text))
        return layout + NEWLINE + "width and height must be numbers";

      try
      {
        int width = Convert.ToInt32(textBoxWidth.Text);
        int height = Convert.ToInt32(textBoxHeight.Text);
        byte[] bytes = File.ReadAllBytes(textBoxFileName.Text);

        // The picture box lets go of the old bitmap before AllocateBitmap disposes it.
        pictureBox.Image = null;
        pictureBuffer.AllocateBitmap(width, height);
        // Without a pre-filter both masks are 0, which leaves every value as it is.
        uint setOneMask = hasPreFilter ? preFilter.SetOneBitMask : 0;
        uint setZeroMask = hasPreFilter ? preFilter.SetZeroBitMask : 0;
        int pixelCount = width * height;
        int filledCount = Math.Min(pixelCount, bytes.Length / colorFormat.PerPixelByteCount);
        for (int p = 0; p < pixelCount; p++)
          pictureBuffer.Integers[p] = (p < filledCount) ? pixel(bytes, p * colorFormat.PerPixelByteCount, setOneMask, setZeroMask) : 0;
      }
      catch (Exception e)
      {
        return layout + NEWLINE + e.Message;
      }

      pictureBox.Image = pictureBuffer.Bitmap;
      return layout;
    }

    /// <summary>
    /// The premultiplied ARGB value of the pixel whose bytes start at offset, after the
    /// pre-filter's masks. The first byte is the top 8 bits, as the parsers count bit 0 from the
    /// leftmost bit of the first byte.
    /// </summary>
    private uint pixel(byte[] bytes, int offset, uint setOneMask, uint setZeroMask)
    {
      uint value = 0;
      for (int i = 0; i < colorFormat.PerPixelByteCount; i++)
        value |= (uint)bytes[offset + i] << (24 - 8 * i);

      value = (value | setOneMask) & ~setZeroMask;

      uint alpha = channel(colorFormat.Alpha, value, 255);
      return (alpha << 24)
        | ((channel(colorFormat.Red, value, 0) * alpha / 255) << 16)
        | ((channel(colorFormat.Green, value, 0) * alpha / 255) << 8)
        | (channel(colorFormat.Blue, value, 0) * alpha / 255);
    }

    /// <summary>
    /// The channel's bits in value, scaled to 0..255. A channel of 0 bits gives empty.
    /// </summary>
    private static uint channel(ColorFormatString.ColorComponent component, uint value, uint empty)
    {
      if (component.BitCount == 0)
        return empty;

      ulong v = (value & component.BitMask) >> (32 - component.BitStartPos - component.BitCount);
      return (uint)(v * 255 / ((1UL << component.BitCount) - 1));
    }

    /// <summary>
    /// True when s is a whole number of decimal digits, false for an empty string.
    /// </summary>
    public static bool isNumeric(string s)
    {
      if (s.Length == 0)
        return false;

      foreach (char c in s)
        if (c < '0' || c > '9')
          return false;

      return true;
    }
  }
}
