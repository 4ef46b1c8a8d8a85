/*
 * Stands in for the host editor: reads, optionally sets, and writes the KM3 Script section.
 */
using System;
using System.IO;
using KM3;
using Perseus.Plugins;

if (args.Length == 0)
{
    Console.WriteLine("usage: dotnet run --project example -- SCRIPT.ass [LYRICS.txt]");
    return;
}
KM3SectionPlugin plugin = new KM3SectionPlugin();
PluginInfo info = plugin.Info;
Console.WriteLine(string.Join(Environment.NewLine, info.Name, info.Description, info.Author, info.Developer, info.Version, plugin.SectionName));

KM3Section section = (KM3Section)plugin.Section;
bool inSection = false;
foreach (string line in File.ReadLines(args[0]))
{
    // Every bracketed header resets inSection, and only the exact header built from SectionName
    // turns it back on. Lines before any header, or under other sections, never reach ReadSection.
    if (line.StartsWith("["))
        inSection = line == "[" + plugin.SectionName + "]";
    else if (inSection)
        section.ReadSection(line);
}
if (args.Length > 1)
    section.SetScript(File.ReadAllText(args[1]));

// Checked after the optional lyrics, so a lyrics file alone can fill the section.
if (section.IsEmpty())
{
    Console.WriteLine("The script has no KM3 Script lines.");
    return;
}
StreamWriter sw = new StreamWriter(Console.OpenStandardOutput());
section.WriteSection(sw);
// Needed because the writer is never disposed; text still in its buffer would otherwise be lost.
sw.Flush();
