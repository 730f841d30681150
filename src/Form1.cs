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

    public Form1()
    {
      InitializeComponent();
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
