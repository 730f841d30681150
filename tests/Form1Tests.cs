using System.Windows.Forms;
using Xunit;

namespace Raw2Picture.Tests
{
  public class Form1Tests
  {
    /// <summary>
    /// Types into the window's text boxes by name, presses Draw and returns the message box.
    /// </summary>
    static string draw(Form1 form, string colorFormat, string preFilter)
    {
      form.Controls.Find("textBoxColorFormat", true)[0].Text = colorFormat;
      form.Controls.Find("textBoxPreFilter", true)[0].Text = preFilter;
      ((Button)form.Controls.Find("buttonDraw", true)[0]).PerformClick();
      return form.Controls.Find("textBoxMessages", true)[0].Text;
    }

    [Fact]
    public void drawShowsLayoutOrParserMessage()
    {
      using (Form1 form = new Form1())
      {
        form.Show();

        string messages = draw(form, "r5g6b5", "");
        Assert.Contains("red     BitMask:F8000000", messages);
        Assert.Contains("green   BitMask:07E00000", messages);
        Assert.Contains("blue    BitMask:001F0000", messages);
        Assert.DoesNotContain("don't care", messages);

        messages = draw(form, "r5g6b5", "x4s2z2");
        Assert.Contains("don't care:  F0000000", messages);
        Assert.Contains("set to one:  0C000000", messages);
        Assert.Contains("set to zero: 03000000", messages);

        Assert.StartsWith("PreFilterString: unexpected end of string", draw(form, "r5g6b5", "x4s"));
        Assert.Equal("ColorFormatString: string length is zero", draw(form, "", ""));
      }
    }
  }
}
