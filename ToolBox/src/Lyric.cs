using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ToolBox
{
    /// <summary>
    /// LRC lyrics: every "[mm:ss.xx]" tag of a line gives one LrcWord, and Words holds them in time order.
    /// </summary>
    public class Lyric
    {
        /// <summary>
        /// Minutes and seconds must be digits, so tags such as "[ti:t]" never match and give no
        /// word.
        /// </summary>
        private static readonly Regex Tag = new Regex(@"\[(\d+):(\d+(?:\.\d+)?)\]");

        private readonly string text;

        public List<LrcWord> Words { get; }

        public Lyric(string lrc)
        {
            // Save writes this original text back unchanged, not the parsed words.
            text = lrc;
            List<LrcWord> words = new List<LrcWord>();
            // Split on '\n' only: a trailing '\r' is then removed by Trim.
            foreach (string line in lrc.Split('\n'))
            {
                // With every tag removed, a line with several tags gives several words with the
                // same text.
                string lineText = Tag.Replace(line, "").Trim();
                foreach (Match m in Tag.Matches(line))
                {
                    // Parsed with the invariant culture, so "02.25" is read with a dot whatever
                    // the locale; "[01:02.25]" gives 62.25.
                    words.Add(new LrcWord(int.Parse(m.Groups[1].Value) * 60 + double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture), lineText));
                }
            }

            // OrderBy is stable, so words with equal times keep their line order.
            Words = words.OrderBy(w => w.Time).ToList();///按时间排序
        }

        public void Save(string path, Encoding encoding)///保存歌词
        {
            File.WriteAllText(path, text, encoding);
        }
    }

    public class LrcWord
    {
        public double Time { get; }

        public string Text { get; }

        public LrcWord(double time, string text)
        {
            Time = time;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
