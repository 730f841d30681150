/*
 * Parses a per-pixel pre-filter string such as "x4s4z8", where each letter marks a run of bits as
 * don't care (x), set to one (s) or set to zero (z). Parsing uses the same letter-then-width steps
 * as the color format. Runs are laid out from the top bit of a 32-bit value downward in string
 * order, and the total must come to 8, 16, 24 or 32 bits. Unlike the color format, a letter may
 * appear any number of times: each run goes into that letter's list, and the three mask properties
 * OR the runs together on every read. Any error clears the lists and returns a message instead of
 * "ok".
 */
using System;
using System.Collections.Generic;

namespace Raw2Picture
{
  public class PreFilterString
  {
    string theString;
    public string TheString { get { return theString; } }

    int perPixelByteCount;
    public int PerPixelByteCount { get { return perPixelByteCount; } }

    int perPixelBitCount;
    public int PerPixelBitCount { get { return perPixelBitCount; } }

    public readonly char[] ValidFormatChars = { 'x', 'z', 's', 'X', 'Z', 'S' };

    List<FilterComponent> dontCares = new List<FilterComponent>(32);
    /// <summary>
    /// Rebuilt from the list on each get. For "x4s4z8x8" the two x runs give F0000000 | 0000FF00 =
    /// F000FF00. The mask is zero after reset or after a failed parse.
    /// </summary>
    public uint DontCareBitMask
    {
      get
      {
        uint workMask = 0;
        foreach (FilterComponent component in dontCares)
          workMask |= component.BitMask;
        return workMask;
      }
    }

    List<FilterComponent> setOnes = new List<FilterComponent>(32);
    public uint SetOneBitMask
    {
      get
      {
        uint workMask = 0;
        foreach (FilterComponent component in setOnes)
          workMask |= component.BitMask;
        return workMask;
      }
    }

    List<FilterComponent> setZeros = new List<FilterComponent>(32);
    public uint SetZeroBitMask
    {
      get
      {
        uint workMask = 0;
        foreach (FilterComponent component in setZeros)
          workMask |= component.BitMask;
        return workMask;
      }
    }

    public PreFilterString()
    {
      reset();
    }

    /// <summary>
    /// Clears all three lists so that runs from an earlier parse never merge into the masks of a
    /// new one.
    /// </summary>
    private void reset()
    {
      theString = "";
      perPixelBitCount = 0;
      perPixelByteCount = 0;
      dontCares.Clear();
      setOnes.Clear();
      setZeros.Clear();
    }

    /// <summary>
    /// Bit zero is ALWAYS the leftmost bit of the first byte. 
    /// We always count downwards. Byte 3 = bit 24 to 31, byte 2 = bit 16 to 23...
    /// </summary>
    public string parse(string s)
    {
      int bitCount = 0;
      reset();

      if (s.Length == 0)
        return "PreFilterString: string length is zero";

      theString = s;

      // Stepping works as in the color format: a two-digit width adds one to i, so the next letter
      // is read three characters on.
      for (int i = 0; i < s.Length; i = i + 2)
      {
        char c = s[i];
        if (!isValidFormatChar(c))
        {
          reset();
          string errorString = "PreFilterString: unknown char: " + c + Form1.NEWLINE + "hint: following chars are OK: ";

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
          return "PreFilterString: unexpected end of string" + Form1.NEWLINE + "hint: each char must follow a number" + Form1.NEWLINE + "hint: current char is: " + c;
        }

        // next char must be a number
        if (!Form1.isNumeric(s[i + 1].ToString()))
        {
          reset();
          return "PreFilterString: each char must follow a number" + Form1.NEWLINE + "hint: current char is: " + c + Form1.NEWLINE + "hint: this is not a number: " + s[i + 1];
        }
        
        try
        {
          // now convert the second char into a number
          int number = Convert.ToInt32(s[i + 1].ToString());

          // next char might also be a number
          if(s.Length > i+2)
          {
            if(Form1.isNumeric(s[i + 2].ToString()))
            {
              number = Convert.ToInt32(s.Substring(i + 1, 2));
              i++;

              if(s.Length > i+2)
              {
                if(Form1.isNumeric(s[i + 2].ToString()))
                {
                  reset();
                  return "PreFilterString: number too large, only 0..99 supported.";
                }
              }
            }
          }

          // The width's bits sit directly after those already used; for example, s4 after x4
          // covers bits 4 to 7 with mask 0F000000.
          uint bitMask = 0;
          for (int j = 0; j < number; j++)
          {
            int bitPosition = bitCount + j;
            bitMask |= 0x80000000 >> bitPosition;
          }
          // Repeated letters are allowed. Each run is appended, so one category can cover several
          // separate bit ranges.
          if (c == 'x' || c == 'X')
            dontCares.Add(new FilterComponent("don't care", bitMask, bitCount, number));
          else if (c == 's' || c == 'S')
            setOnes.Add(new FilterComponent("set to one", bitMask, bitCount, number));
          else if (c == 'z' || c == 'Z')
            setZeros.Add(new FilterComponent("set to zero", bitMask, bitCount, number));
          else
          {
            reset();
            return "PreFilterString error: unknown char: " + c;
          }

          // Runs are packed in the order written, with no gaps between them.
          bitCount += number;
        }    
        catch(Exception e)
        {
          reset();
          return "PreFilterString error: " + e.Message;
        }
      }

      // if we are here everything is OK :-)
      perPixelBitCount = bitCount;
      // The total must be a whole number of bytes from 1 to 4. "x4s4z8" totals 16 bits, which
      // gives 2 bytes.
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
        return "PreFilterString: BitCount too large, only 32 allowed. BitCount = " + bitCount;
      }
      else
      {
        reset();
        return "PreFilterString: BitCount not byte aligned. BitCount = " + bitCount;
      }
      
      return "ok";
    }

    public bool isValidFormatChar(char c)
    {
      for (int i = 0; i < ValidFormatChars.Length; i++)
        if (c == ValidFormatChars[i])
          return true;

      return false;
    }

    /// <summary>
    /// One run of bits: its category name, mask, first bit position and width, all set by the
    /// constructor.
    /// </summary>
    public class FilterComponent
    {
      public string Name = "";
      public uint BitMask;
      public int BitStartPos;
      public int BitCount;

      public FilterComponent(string name, uint bitMask, int bitStartPos, int bitCount)
      {
        Name = name;
        BitMask = bitMask;
        BitStartPos = bitStartPos;
        BitCount = bitCount;
      }

      public override string ToString()
      {
        return Name
          + string.Format("   BitMask:{0:X8}", BitMask)
          + string.Format("   BitStartPos:{0:d2}", BitStartPos)
          + string.Format("   BitCount:{0:d2}", BitCount);
      }
    }

  }
}
