/*
 * A named section of an ASS script, read line by line and written back by the host.
 */
using System;
using System.IO;

namespace Perseus.IO.Scripting.ASS {
  public abstract class Section : ICloneable {
    public String Name { get; }

    protected Section(String Name) {
      this.Name = Name;
    }

    public abstract void ReadSection(String SectionLine);
    public abstract void WriteSection(StreamWriter Writer);
    public abstract void Clear();
    public abstract bool IsEmpty();

    public virtual object Clone() {
      return MemberwiseClone();
    }
  }
}
