/*
 * Array helpers; IncrementArray grows an array by one element, keeping its contents.
 */
namespace Perseus {
  public static class PArray {
    public static void IncrementArray<T>(ref T[] Array) {
      System.Array.Resize(ref Array, Array.Length + 1);
    }
  }
}
