/*
 * Options of PString.SplitString, valued as StringSplitOptions.
 */
using System;

namespace Perseus {
  [Flags]
  public enum PerseusStringSplitOptions {
    None = StringSplitOptions.None,
    RemoveEmptyLines = StringSplitOptions.RemoveEmptyEntries,
    TrimResults = StringSplitOptions.TrimEntries
  }
}
