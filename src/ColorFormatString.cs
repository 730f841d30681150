/*
 * Parses a pixel layout string such as "r5g6b5" into one bit field per color channel, plus a pixel
 * size. parse resets every channel, then walks the string letter by letter. Each letter and its
 * one- or two-digit width become a mask, start position and count for that channel, where position
 * 0 is the top bit of a 32-bit value. The running bit total decides the byte count per pixel. On
 * any error parse resets all state and returns a message instead of "ok", so the properties hold a
 * complete layout only after a successful call.
 */
using System;

namespace Raw2Picture
{
  public class ColorFormatString
  {
    string theString;
    public string TheString { get { return theString; } }

    int perPixelByteCount;
    public int PerPixelByteCount { get { return perPixelByteCount; } }

    int perPixelBitCount;
    public int PerPixelBitCount { get { return perPixelBitCount; } }

    /// <summary>
    /// One channel's field: BitMask has BitCount bits set, starting BitStartPos bits below the top
    /// bit of a 32-bit value. All three fields at zero mean the channel has not been named yet.
    /// </summary>
    public class ColorComponent
    {
      public uint BitMask;
      public int BitStartPos;
      public int BitCount;

      public void reset(string myName)
      {
        BitMask = 0;
        BitStartPos = 0;
        BitCount = 0;
        Name = myName;
      }

      public override string ToString()
      {
        return Name
          + string.Format("   BitMask:{0:X8}", BitMask)
          + string.Format("   BitStartPos:{0:d2}", BitStartPos)
          + string.Format("   BitCount:{0:d2}", BitCount);
      }

      public string Name = "";
    }

    ColorComponent red;
    public ColorComponent Red { get { return red; } }

    ColorComponent green;
    public ColorComponent Green { get { return green; } }

    ColorComponent blue;
    public ColorComponent Blue { get { return blue; } }

    ColorComponent alpha;    
    public ColorComponent Alpha { get { return alpha; } }

    public readonly char[] ValidFormatChars = { 'r', 'g', 'b', 'a', 'R', 'G', 'B', 'A' };

    /// <summary>
    /// The four channels must exist before reset runs, because reset calls reset on each of them.
    /// </summary>
    public ColorFormatString()
    {
      red = new ColorComponent();
      green = new ColorComponent();
      blue = new ColorComponent();
      alpha = new ColorComponent();
      reset();
    }
    
    private void reset()
    {
      theString = "";
      perPixelBitCount = 0;
      perPixelByteCount = 0;
      // The names are padded to five characters so that the ToString lines of all four channels
      // line up.
      red.reset("red  ");
      green.reset("green");
      blue.reset("blue ");
      alpha.reset("alpha");
    }

    /// <summary>
    /// Returns "ok" on success; otherwise it resets the object and returns an error message.
    /// Callers test the returned text, because errors are not thrown.
    /// </summary>
    public string parse(string s)
    {
      int bitCount = 0;
      reset();

      if (s.Length == 0)
        return "ColorFormatString: string length is zero";

      theString = s;

      // Each step reads a letter at i and its width right after it. A two-digit width adds one
      // more to i, so in "r10g6" the loop moves from index 0 to index 3.
      for (int i = 0; i < s.Length; i = i + 2)
      {
        char c = s[i];
        if (!isValidFormatChar(c))
        {
          reset();
          string errorString = "ColorFormatString: unknown char: " + c + Form1.NEWLINE + "hint: following chars are OK: ";

          for (int j = 0; j < ValidFormatChars.Length; j++)
          {
            errorString = errorString + ValidFormatChars[j] + " ";
          }

          return errorString;
        }

        // next check if it is the last char
        if (s.Length <= i + 1)
        {
          reset();
          return "ColorFormatString: unexpected end of string" + Form1.NEWLINE + "hint: each char must follow a number" + Form1.NEWLINE + "hint: current char is: " + c;
        }

        // next char must be a number
        if (!Form1.isNumeric(s[i + 1].ToString()))
        {
          reset();
          return "ColorFormatString: each char must follow a number" + Form1.NEWLINE + "hint: current char is: " + c + Form1.NEWLINE + "hint: this is not a number: " + s[i + 1];
        }
        
        try
        {
          // now convert the second char into a number
          int number = Convert.ToInt32(s[i + 1].ToString());

          // next char might also be a number
          if (s.Length > i + 2)
          {
            if (Form1.isNumeric(s[i + 2].ToString()))
            {
              number = Convert.ToInt32(s.Substring(i + 1, 2));
              // Consumes the second digit so that the loop's step of two lands on the next letter.
              // A third digit is rejected just below, which caps widths at 99.
              i++;

              if (s.Length > i + 2)
              {
                if (Form1.isNumeric(s[i + 2].ToString()))
                {
                  reset();
                  return "ColorFormatString: number too large, only 0..99 supported.";
                }
              }
            }
          }

          // Sets the width's bits directly below the bits already used. For "r5g6b5", red gets
          // F8000000, green starts at bit 5 with 07E00000, and blue starts at bit 11 with
          // 001F0000.
          uint bitMask = 0;
          for (int j = 0; j < number; j++)
          {
            int bitPosition = bitCount + j;
            bitMask |= 0x80000000 >> bitPosition;
          }
          if (c == 'r' || c == 'R')
          {
            // A channel with any nonzero field was already named, so a second letter for the same
            // channel, in either case, is an error.
            if (red.BitCount != 0 || red.BitMask != 0 || red.BitStartPos != 0)
            {
              reset();
              return "ColorFormatString error: multiple occurrence of char: " + c;
            }
            red.BitMask = bitMask;
            red.BitStartPos = bitCount;
            red.BitCount = number;
          }
          else if (c == 'g' || c == 'G')
          {
            if (green.BitCount != 0 || green.BitMask != 0 || green.BitStartPos != 0)
            {
              reset();
              return "ColorFormatString error: multiple occurrence of char: " + c;
            }
            green.BitMask = bitMask;
            green.BitStartPos = bitCount;
            green.BitCount = number;
          }
          else if (c == 'b' || c == 'B')
          {
            if (blue.BitCount != 0 || blue.BitMask != 0 || blue.BitStartPos != 0)
            {
              reset();
              return "ColorFormatString error: multiple occurrence of char: " + c;
            }
            blue.BitMask = bitMask;
            blue.BitStartPos = bitCount;
            blue.BitCount = number;
          }
          else if (c == 'a' || c == 'A')
          {
            if (alpha.BitCount != 0 || alpha.BitMask != 0 || alpha.BitStartPos != 0)
            {
              reset();
              return "ColorFormatString error: multiple occurrence of char: " + c;
            }
            
            alpha.BitMask = bitMask;
            alpha.BitStartPos = bitCount;
            alpha.BitCount = number;
          }
          else
          {
            reset();
            return "ColorFormatString error: unknown char: " + c;
          }

          // The next letter starts where this one ends, so channels take bits in string order with
          // no gaps.
          bitCount += number;
        }    
        catch(Exception e)
        {
          reset();
          return "ColorFormatString error: " + e.Message;
        }
      }

      // if we are here everything is OK :-)
      perPixelBitCount = bitCount;
      // Only totals of 8, 16, 24 or 32 bits are accepted. "r5g6b5" totals 16 bits and gives 2
      // bytes; a total of 12 or 40 fails and resets everything.
      if (perPixelBitCount == 8)
        perPixelByteCount = 1;
      else if (perPixelBitCount == 16)
        perPixelByteCount = 2;
      else if (perPixelBitCount == 24)
        perPixelByteCount = 3;
      else if (perPixelBitCount == 32)
        perPixelByteCount = 4;
      else if (perPixelBitCount > 32)
      {
        reset();
        return "ColorFormatString: BitCount too large, only 32 allowed. BitCount = " + bitCount;
      }
      else
      {
        reset();
        return "ColorFormatString: BitCount not byte aligned. BitCount = " + bitCount;
      }
      
      return "ok";
    }

    /// <summary>
    /// Compares the exact character, so both upper and lower case pass, as listed in
    /// ValidFormatChars.
    /// </summary>
    public bool isValidFormatChar(char c)
    {
      for (int i = 0; i < ValidFormatChars.Length; i++)
        if (c == ValidFormatChars[i])
          return true;

      return false;
    }
  }
}
