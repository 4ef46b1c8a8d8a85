/*
 * String helpers; SafeSubstring never reads past the end, and with both options SplitString
 * trims the parts before dropping the empty ones.
 */
using System;

namespace Perseus {
  public static class PString {
    public static String SafeSubstring(String Text, int Start, int Length) {
      if (Start < 0) throw Error.LessThan("Start", "0");
      if (Length < 0) throw Error.LessThan("Length", "0");
      if (Start >= Text.Length) return String.Empty;
      return Text.Substring(Start, Math.Min(Length, Text.Length - Start));
    }

    public static String SafeSubstring(String Text, int Start) {
      return SafeSubstring(Text, Start, Text.Length);
    }

    public static String[] SplitString(String Text, String Separator, PerseusStringSplitOptions Options) {
      return Text.Split(Separator, (StringSplitOptions)Options);
    }
  }
}
