using System;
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

    public Form1()
    {
      InitializeComponent();
    }

    private void buttonDraw_Click(object sender, EventArgs e)
    {
      textBoxMessages.Text = draw();
    }

    /// <summary>
    /// Reads the colour format and, where one is given, the pre-filter. Returns the parser's
    /// message when one of them is not "ok", else the layout that they describe.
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
      return layout;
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
