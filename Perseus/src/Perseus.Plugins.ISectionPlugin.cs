/*
 * A plug-in that keeps one named section of an ASS script.
 */
using System;
using Perseus.IO.Scripting.ASS;

namespace Perseus.Plugins {
  public interface ISectionPlugin : IPlugin {
    Section Section { get; }
    String SectionName { get; }
  }
}
