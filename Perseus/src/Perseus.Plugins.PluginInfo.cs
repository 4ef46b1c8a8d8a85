/*
 * What a host shows about a plug-in.
 */
using System;

namespace Perseus.Plugins {
  /// <summary>
  /// Holds the display strings a host shows for a plug-in. Each is set once by the constructor and
  /// has no setter, so the info never changes afterward.
  /// </summary>
  public class PluginInfo {
    public String Name { get; }
    public String Description { get; }
    public String Author { get; }
    public String Developer { get; }
    public String Version { get; }

    public PluginInfo(String Name, String Description, String Author, String Developer, String Version) {
      this.Name = Name;
      this.Description = Description;
      this.Author = Author;
      this.Developer = Developer;
      this.Version = Version;
    }
  }
}
