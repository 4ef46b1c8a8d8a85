/*
 * Lets the host editor keep the lines of a "KM3 Script" section. The plugin hands out a
 * KM3Section, and the host passes each line of that section to ReadSection. ReadSection keeps the
 * text after a "Script: " prefix, keeps an empty entry for a bare "Script:", and ignores all other
 * lines. WriteSection writes the header and then one "Script: " line per stored entry, so read and
 * write round-trip. SetScript, Clear and IsEmpty work on the same array.
 */
using System;
using System.IO;
using Perseus.Plugins;
using Perseus.IO.Scripting.ASS;
using Perseus;

namespace KM3
{
    #region Plugin

    public class KM3SectionPlugin : ISectionPlugin
    {
        private PluginInfo vInfo = new PluginInfo
            ("Karaoke Maker 3 Section Plugin",
                "Stores data from a KM3 section of an ASS script.",
                "Lorrevio",
                "Renrono Jaltalia",
                "v1.0");

        #region ISectionPlugin Members

        /// <summary>
        /// Each get builds a new instance, so every read returns a separate, empty section.
        /// </summary>
        public Perseus.IO.Scripting.ASS.Section Section
        { get { return new KM3Section(); } }

        public string SectionName
        { get { return "KM3 Script"; } }

        #endregion

        #region IPlugin Members

        public PluginInfo Info
        { get { return vInfo; } }

        #endregion
    }

    #endregion

    #region Section

    public class KM3Section : Section
    {
        private string[] vLines;
        public string[] Lines
        {
            get { return vLines; }
            set { vLines = value; }
        }

        public KM3Section() : base("KM3 Script") {
            vLines = new string[]{};
        }

        public override void  ReadSection(string SectionLine)
        {
            // For example, "Script: la la" stores "la la", while "Script:la" matches neither
            // branch and is dropped.
            if (PString.SafeSubstring(SectionLine, 0, 8) == "Script: ")
            {
                PArray.IncrementArray(ref vLines);
                vLines[vLines.GetUpperBound(0)] = PString.SafeSubstring(SectionLine, 8);
            }
            else if (SectionLine == "Script:")
            {
                // A bare "Script:" still counts as an entry, stored as an empty string, so blank
                // lyric lines survive a round-trip.
                PArray.IncrementArray(ref vLines);
                vLines[vLines.GetUpperBound(0)] = string.Empty;
            }
        }

        public override void WriteSection(StreamWriter sw)
        {
            sw.WriteLine("[" + Name + "]");
            // An empty array has upper bound -1, so only the header is written.
            for (int a = 0; a <= vLines.GetUpperBound(0); a++) {
                sw.WriteLine("Script: " + vLines[a]);
            }
        }

        public override void Clear()
        {
            vLines = new string[]{};
        }

        public override bool IsEmpty()
        {
            return vLines.Length == 0;
        }

        public void SetScript(string Script) {
            // Blank lines are removed and each line is trimmed, so gaps in the text block are not
            // kept.
            vLines = PString.SplitString(Script.Trim(), Environment.NewLine,
                PerseusStringSplitOptions.RemoveEmptyLines |
                    PerseusStringSplitOptions.TrimResults);
        }

        public override object Clone()
        {
            return base.Clone();
        }

        public override string ToString() {
            string Result = string.Empty;
            // Every entry, the last included, ends with a newline, and an empty section gives an
            // empty string.
            for (int i = 0; i <= vLines.GetUpperBound(0); i++) {
                Result += vLines[i] + Environment.NewLine;
            }
            return Result;
        }

    }

    #endregion


}
