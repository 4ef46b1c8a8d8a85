/*
 * Returns the exception without throwing it, so callers must throw it themselves.
 */
using System;

namespace Perseus {
  public static class Error {
    public static ArgumentOutOfRangeException LessThan(String Name, String Value) {
      // Name fills ParamName and the message; ("Count", "0") gives "Count cannot be less than 0."
      return new ArgumentOutOfRangeException(Name, Name + " cannot be less than " + Value + ".");
    }
  }
}
