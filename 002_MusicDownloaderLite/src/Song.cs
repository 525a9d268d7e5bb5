using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;

namespace MusicDownloaderLite
{
    /// <summary>
    /// One song of a platform. Its address, cover and lyrics come from api.php by the ids of its
    /// search item, so GetData is the same for every platform; a song that can't be had gets Url "".
    /// </summary>
    public abstract class Song
    {
        internal const string Tingge = "http://www.91tingge.com/yinyue/api.php";

        protected const string Postgraduate = "https://music.postgraduate.top/api.php";

        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        private readonly string api, source, urlId, picId, lyricId;

        public string Name { get; }

        public string Artist { get; }///多个歌手以"/"分隔

        public string Album { get; }

        public string Url { get; private set; }

        public string Format { get; private set; }

        public Image HeadImage { get; private set; }

        public ToolBox.Lyric Lrc { get; private set; }

        protected Song(string api, string source, string name, string artist, string album, string urlId, string picId, string lyricId)
        {
            this.api = api;
            this.source = source;
            Name = name;
            Artist = artist;
            Album = album;
            this.urlId = urlId;
            this.picId = picId;
            this.lyricId = lyricId;
        }

        /// <summary>
        /// From one api.php item: {"id","name","artist":[..],"album","pic_id","url_id","lyric_id","source"}.
        /// </summary>
        protected Song(IDictionary<string, object> item, string api)
            : this(api, (string) item["source"], (string) item["name"], string.Join("/", ((IEnumerable) item["artist"]).Cast<object>()),
                (string) item["album"], Convert.ToString(item["url_id"]), Convert.ToString(item["pic_id"]), Convert.ToString(item["lyric_id"]))
        {
        }

        /// <summary>
        /// A search item as FrmLite cuts it, without its leading {" and closing }.
        /// </summary>
        protected static IDictionary<string, object> Item(string json)
        {
            return Json.Deserialize<Dictionary<string, object>>("{\"" + json + "}");
        }

        /// <summary>
        /// Asks api.php and gives the JSON between the callback's brackets of its JSONP answer.
        /// </summary>
        internal static IDictionary<string, object> Answer(string api, string query)
        {
            string html = ToolBox.Tools.Get($"{api}?callback=jQuery11130182920795747622_1585018563804&{query}");
            int start = html.IndexOf('(') + 1;
            return Json.Deserialize<Dictionary<string, object>>(html.Substring(start, html.LastIndexOf(')') - start));
        }

        private IDictionary<string, object> Call(string types, string id)
        {
            return Answer(api, $"types={types}&source={source}&id={id}");
        }

        public void GetData()///解析歌曲信息
        {
            Url = (string) Call("url", urlId)["url"];
            Format = string.IsNullOrEmpty(Url) ? "" : Path.GetExtension(new Uri(Url).AbsolutePath).TrimStart('.');
            string pic = (string) Call("pic", picId)["url"];
            using (WebClient client = new WebClient())
            {
                HeadImage = string.IsNullOrEmpty(pic) ? null : new Bitmap(new MemoryStream(client.DownloadData(pic)));
            }

            string lyric = (string) Call("lyric", lyricId)["lyric"];
            Lrc = string.IsNullOrEmpty(lyric) ? null : new ToolBox.Lyric(lyric);
        }

        public void Download(string folder)///下载歌曲
        {
            ToolBox.Tools.Down(Url, $@"{folder}\{FrmLite.FileNamePart(Artist)} - {FrmLite.FileNamePart(Name)}.{FrmLite.FileNamePart(Format)}");
        }

        /// <summary>
        /// The same song on any platform: same name and artists.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Song song && song.Name == Name && song.Artist == Artist;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return $"{Artist} - {Name}";
        }
    }

    public class Netease : Song
    {
        public Netease(string json) : this(Item(json))
        {
        }

        public Netease(IDictionary<string, object> item) : base(item, Tingge)
        {
        }
    }

    public class Kugou : Song
    {
        public Kugou(string json) : base(Item(json), Tingge)
        {
        }
    }

    public class QQ : Song
    {
        public QQ(string json) : base(Item(json), Tingge)
        {
        }
    }

    public class Xiami : Song
    {
        public Xiami(string json) : base(Item(json), Postgraduate)
        {
        }
    }

    public class Baidu : Song
    {
        public Baidu(string json) : base(Item(json), Postgraduate)
        {
        }
    }

    /// <summary>
    /// From one kuwo search item as FrmLite cuts it ('ARTIST','ALBUM','MUSICRID','SONGNAME' ...);
    /// its data comes from api.php with source kuwo and the number after MUSIC_ as every id.
    /// </summary>
    public class Kuwo : Song
    {
        public Kuwo(string json) : this(json, ToolBox.Tools.GetMiddleText(json, "'MUSICRID':'MUSIC_", "'"))
        {
        }

        private Kuwo(string json, string id)
            : base(Tingge, "kuwo", ToolBox.Tools.GetMiddleText(json, "'SONGNAME':'", "'"), ToolBox.Tools.GetMiddleText(json, "'ARTIST':'", "'").Replace("&", "/"),
                ToolBox.Tools.GetMiddleText(json, "'ALBUM':'", "'"), id, id, id)
        {
        }
    }
}
