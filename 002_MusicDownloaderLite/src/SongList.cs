using System.Collections;
using System.Collections.Generic;

namespace MusicDownloaderLite
{
    /// <summary>
    /// A playlist shown as one group of a MyListBox: Text is its name, SubItems its songs.
    /// </summary>
    public class SongList : DMSkin.Controls.MyListBoxItem
    {
        public static SongList FromNetease(string id)///解析网易云歌单
        {
            IDictionary<string, object> list = Song.Answer(Song.Tingge, $"types=playlist&source=netease&id={id}");
            SongList songs = new SongList { Text = (string) list["name"] };
            foreach (IDictionary<string, object> track in (IEnumerable) list["tracks"])
            {
                songs.SubItems.Add(new Netease(track));
            }

            return songs;
        }
    }
}
