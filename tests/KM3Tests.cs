/*
 * Tests the KM3 section plug-in through two helpers: Read feeds raw lines into a fresh section,
 * and Write renders a section to text through a memory stream. The facts cover plug-in info, which
 * lines reading keeps, round trips, SetScript trimming, Clear, clone independence and argument
 * checks.
 */
using System;
using System.IO;
using KM3;
using Perseus;
using Xunit;

public class KM3Tests
{
    static readonly string NL = Environment.NewLine;
    static readonly KM3SectionPlugin Plugin = new KM3SectionPlugin();

    static KM3Section Read(params string[] lines)
    {
        // Each access to Section yields a new instance, as the first test asserts, so the shared
        // static plug-in carries no state between tests.
        KM3Section section = (KM3Section)Plugin.Section;
        foreach (string line in lines)
            section.ReadSection(line);
        return section;
    }

    static string Write(KM3Section section)
    {
        MemoryStream stream = new MemoryStream();
        StreamWriter sw = new StreamWriter(stream);
        section.WriteSection(sw);
        // Flush before ToArray, or text still in the writer's buffer is missing.
        sw.Flush();
        return System.Text.Encoding.UTF8.GetString(stream.ToArray());
    }

    [Fact]
    public void PluginHandsOutNewSections()
    {
        var info = Plugin.Info;
        Assert.Equal("Karaoke Maker 3 Section Plugin|Stores data from a KM3 section of an ASS script.|Lorrevio|Renrono Jaltalia|v1.0",
            string.Join("|", info.Name, info.Description, info.Author, info.Developer, info.Version));
        Assert.Equal("KM3 Script", Plugin.SectionName);
        Assert.NotSame(Plugin.Section, Plugin.Section);
        Assert.True(Read().IsEmpty());
        Assert.Equal("KM3 Script", Read().Name);
    }

    [Fact]
    public void ReadKeepsOnlyScriptLines()
    {
        // Only "Script: " with its space counts as a prefix; a bare "Script:" still yields an
        // empty line, while "Script:la" and the other lines are dropped.
        Assert.Equal(new[] { "la la", "" }, Read("Script: la la", "Script:la", "Comment: x", "Scr", "Script:").Lines);
    }

    [Fact]
    public void WriteRoundTrips()
    {
        Assert.Equal("[KM3 Script]" + NL, Write(Read()));
        string written = Write(Read("Script: a b", "Script:"));
        Assert.Equal("[KM3 Script]" + NL + "Script: a b" + NL + "Script: " + NL, written);
        // Splitting leaves the header and a trailing empty string, and reading drops both as
        // non-Script lines.
        Assert.Equal(new[] { "a b", "" }, Read(written.Split(NL)).Lines);
    }

    [Fact]
    public void SetScriptTrimsAndDropsBlankLines()
    {
        KM3Section section = Read();
        section.SetScript(NL + " one " + NL + NL + "  " + NL + "two" + NL);
        Assert.Equal(new[] { "one", "two" }, section.Lines);
        Assert.Equal("one" + NL + "two" + NL, section.ToString());
    }

    [Fact]
    public void ClearEmptiesTheSection()
    {
        KM3Section section = Read("Script: x");
        Assert.False(section.IsEmpty());
        section.Clear();
        Assert.True(section.IsEmpty());
    }

    [Fact]
    public void CloneIsIndependent()
    {
        KM3Section section = Read("Script: x");
        KM3Section clone = (KM3Section)section.Clone();
        section.ReadSection("Script: y");
        section.Clear();
        // The clone must keep "x" after the original gains a line and is cleared, so the two
        // cannot share one line list.
        Assert.Equal(new[] { "x" }, clone.Lines);
    }

    [Fact]
    public void NegativeStartIsRefused()
    {
        ArgumentOutOfRangeException error = Error.LessThan("Count", "0");
        Assert.Equal("Count", error.ParamName);
        Assert.StartsWith("Count cannot be less than 0.", error.Message);
        // The one-argument overload forwards to the checked one, which throws on Start before
        // reading Text.
        Assert.Throws<ArgumentOutOfRangeException>(() => PString.SafeSubstring("abc", -1));
    }
}
