/*
 * Runs a borderless Windows Forms music player and downloader. It searches several music
 * platforms, shows ranking playlists, plays songs through an embedded Windows Media Player
 * control, and saves audio, cover art and lyrics to a chosen folder. Network work runs on three
 * background threads: one fills the playlist tab at load, one searches, and one resolves a
 * selected song and then plays or downloads it. PrepareSearch and PrepareDown must run before each
 * Start, because a Thread can only be started once. Worker threads write to controls directly,
 * sharing status, the list boxes and the Loading spinner with the UI thread, and a timer keeps the
 * progress bar, time label and highlighted lyric line in step with the player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using AxWMPLib;

namespace MusicDownloaderLite
{
    /// <summary>
    /// Main window. The designer fills lstSong with five platform groups, which Search fills by
    /// index: 0 netease, 1 kuwo, 2 kugou, 3 QQ and 4 xiami. It also fills lstGedan with five
    /// placeholders, which LoadChoicest replaces.
    /// </summary>
    public class FrmLite : Form
    {
        /// <summary>
        /// Carries the keyword, page number and clear flag through the single object parameter that
        /// Thread.Start passes to Search.
        /// </summary>
        private class SearchArgs///搜索参数
        {
            private string word;

            private int page;

            /// <summary>
            /// When true, Search empties every platform group before adding results. When false,
            /// results are appended, which is how 'load more' keeps the earlier pages.
            /// </summary>
            private bool cls;

            public string Word
            {
                get => word;
                set => word = value;
            }

            public int Page
            {
                get => page;
                set => page = value;
            }

            public bool Cls
            {
                get => cls;
                set => cls = value;
            }

            public SearchArgs(string word, int page, bool cls)///构造函数
            {
                Word = word;
                Page = page;
                Cls = cls;
            }
        }

        /// <summary>
        /// Win32 values used by FrmLite_MouseDown. SC_MOVE + HTCAPTION gives 0xF012, which makes
        /// the system move the window as if its caption were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;

        public const int SC_MOVE = 0xF010;

        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Current search page. Each new search resets it to 1 and each 'load more' adds one, so
        /// the second 'load more' after a search asks for page 3.
        /// </summary>
        private int pn = 1;

        /// <summary>
        /// Replaced by PrepareSearch before every search, because a started Thread cannot be
        /// started again.
        /// </summary>
        private Thread search;///搜索线程

        /// <summary>
        /// Replaced by PrepareDown before each play or download. While it is alive, the click
        /// handlers treat a download as still running.
        /// </summary>
        private Thread down;///下载线程

        /// <summary>
        /// Set only by the context-menu download before its thread starts. DownloadSong reads it to
        /// choose download over playback.
        /// </summary>
        private bool isDown;

        private Thread loadChoicest;///加载推荐歌曲

        private IContainer components = null;

        private CCWin.SkinControl.SkinTabControl tabMenu;
        private CCWin.SkinControl.SkinTabPage skinTabPage1;
        private CCWin.SkinControl.SkinTabPage skinTabPage2;
        private System.Windows.Forms.Panel panTop;
        private DMSkin.Controls.MetroButtonMin btnMini;
        private DMSkin.Controls.MetroButtonClose btnClose;
        private DMSkin.Controls.TransparentTextBox txtWord;
        private DMSkin.Controls.MetroButtonSearch btnSearch;
        private CCWin.SkinControl.SkinTabPage skinTabPage4;
        private System.Windows.Forms.Panel panPlayer;
        private CCWin.SkinControl.SkinButton btnPause;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox3;
        private CCWin.SkinControl.SkinTrackBar trcVol;
        private CCWin.SkinControl.SkinLabel lblDuration;
        private CCWin.SkinControl.SkinLabel status;
        private CCWin.SkinControl.SkinTrackBar trackBar;
        private CCWin.SkinControl.SkinPictureBox picSong;
        private CCWin.SkinControl.SkinListBox lrcView;
        private CCWin.SkinControl.SkinTrackBar trcOffset;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panSearch;
        private CCWin.SkinControl.SkinCheckBox chkPlayDown;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private DMSkin.Controls.TransparentTextBox txtPath;
        private CCWin.SkinControl.SkinButton btnExplore;
        private CCWin.SkinControl.SkinCheckBox chkNotice;
        private CCWin.SkinControl.SkinCheckBox chkAutoResearch;
        private CCWin.SkinControl.SkinCheckBox chkDownPic;
        private CCWin.SkinControl.SkinCheckBox chkDownLrc;
        private CCWin.SkinControl.SkinCheckBox chkStand;
        private DMSkin.Controls.MyListBox lstSong;
        private CCWin.SkinControl.SkinTabPage skinTabPage5;
        private DMSkin.Controls.MyListBox lstGedan;
        private DMSkin.Controls.MyLoading picLoading;
        private AxWMPLib.AxWindowsMediaPlayer player;
        private System.Windows.Forms.Timer tmrPlayer;
        private System.Windows.Forms.FolderBrowserDialog folder;
        private System.Windows.Forms.OpenFileDialog open;
        private System.Windows.Forms.SaveFileDialog save;
        private System.Windows.Forms.NotifyIcon notify;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem 加载更多ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下载ToolStripMenuItem;
        private System.Windows.Forms.Label lblNCP;
        private System.Windows.Forms.Label lblInfo;
        private CCWin.SkinControl.SkinPictureBox picAlbum;
        private CCWin.SkinControl.SkinButton btnSkin;

        /// <summary>
        /// Shows the spinner while work runs. Search and DownloadSong set it true on entry and
        /// false in their finally blocks, and FrmLite_Load hides it once startup work is done.
        /// </summary>
        private bool Loading
        {
            get => picLoading.Visible;
            set => picLoading.Visible = value;
        }

        public FrmLite()
        {
            InitializeComponent();
            // Lets the search, download and playlist threads assign control properties directly,
            // without WinForms raising a cross-thread exception.
            CheckForIllegalCrossThreadCalls = false;
            // Makes https requests made through the ServicePointManager-based .NET classes
            // negotiate TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            SetDesign();
        }

        /// <summary>
        /// Applies semi-transparent colours to the lists and the player bar, then loads the saved
        /// background. Any failure, such as a missing res\Background.png, keeps the designer image
        /// and shows the message in status.
        /// </summary>
        private void SetDesign()
        {
            try
            {
                panPlayer.BackColor = Color.FromArgb(90, Color.Black);
                lstSong.SubItemMouseOnColor = Color.FromArgb(70, Color.Black);
                lstSong.ItemMouseOnColor = Color.FromArgb(70, Color.Black);
                lstSong.SubItemSelectColor = Color.FromArgb(70, Color.Green);
                lstGedan.SubItemMouseOnColor = Color.FromArgb(70, Color.Black);
                lstGedan.ItemMouseOnColor = Color.FromArgb(70, Color.Black);
                lstGedan.SubItemSelectColor = Color.FromArgb(70, Color.Green);
                lrcView.SelectedColor = Color.FromArgb(70, Color.Black);
                // The file's bytes are read into a MemoryStream first, so the image does not hold
                // the file open and btnSkin_Click can later overwrite it.
                BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes("res\\Background.png")));
            }
            catch (Exception e)
            {
                status.Text = e.Message;
            }
        }

        /// <summary>
        /// Creates the search and download threads without starting them, and starts only the
        /// playlist loader. FrmLite_Load calls it once.
        /// </summary>
        private void Prepare()///准备线程
        {
            PrepareSearch();
            PrepareDown();
            loadChoicest = new Thread(LoadChoicest);
            loadChoicest.IsBackground = true;
            loadChoicest.Start();
        }

        /// <summary>
        /// Aborts any running search and waits up to one second for it, then creates a fresh,
        /// unstarted thread. Callers must Start it at once with a SearchArgs.
        /// </summary>
        private void PrepareSearch()
        {
            if (search == null)///如果为空
            {
                //do nothing,go on
            }
            else if (search.IsAlive)///如果控件活着
            {
                search.Abort();///中止
                search.Join(1000);///停了1000毫秒
            }

            search = new Thread(Search);///新建线程
            search.IsBackground = true;///设为后台线程
        }

        /// <summary>
        /// Replaces the download thread only when there is none, it has finished, or the user
        /// agrees to abort it. On Cancel it returns early and leaves down pointing at the
        /// still-running thread, which the click handlers then detect through IsAlive.
        /// </summary>
        private void PrepareDown()
        {
            if (down == null)///如果为空
            {
                //do nothing,go on
            }
            else if (down.IsAlive)///如果控件活着
            {
                if (MessageBox.Show("下载任务仍在进行中,是否终止?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) ==
                    DialogResult.OK)///如果点击确定(询问是否中止)
                {
                    down.Abort();
                    down.Join(1000);
                }
                else
                {
                    return;
                }
            }

            down = new Thread(DownloadSong);
            down.IsBackground = true;
        }

        /// <summary>
        /// Defaults the download folder to the working directory and prepares the threads. It then
        /// fetches the status message synchronously on the UI thread before hiding the spinner.
        /// </summary>
        private void FrmLite_Load(object sender, EventArgs e)///加载界面
        {
            txtPath.Text = Directory.GetCurrentDirectory();
            Prepare();
            LoadMessage();
            Loading = false;
        }

        /// <summary>
        /// Lets the borderless window be dragged from the form, the tab strip, the top panel and
        /// the title. Releasing mouse capture and then sending the system move command hands the
        /// drag over to Windows.
        /// </summary>
        private void FrmLite_MouseDown(object sender, MouseEventArgs e)///拖动界面
        {
            ReleaseCapture();///释放鼠标
            SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)///关闭按钮
        {
            Close();
        }
        private void btnMini_Click(object sender, EventArgs e)///最小化按钮
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Runs on its own thread and replaces the designer placeholders with five playlists
        /// fetched by id. The first failure ends the additions silently, leaving only the playlists
        /// added before it.
        /// </summary>
        private void LoadChoicest()
        {
            try {
                lstGedan.Items.Clear();
                lstGedan.Items.Add(SongList.FromNetease("19723756"));
                lstGedan.Items.Add(SongList.FromNetease("3779629"));
                lstGedan.Items.Add(SongList.FromNetease("2884035"));
                lstGedan.Items.Add(SongList.FromNetease("3778678"));
                lstGedan.Items.Add(SongList.FromNetease("2250011882"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the search thread. A numeric query longer than four characters is treated as a
        /// playlist id, and its songs go into group 0. Any other query is sent to five platforms in
        /// turn, and each group receives the songs parsed from that platform's response for the
        /// requested page.
        /// </summary>
        private void Search(object sender)///搜索歌曲
        {
            Loading = true;


            SearchArgs args = (SearchArgs) sender;
            // Escaping happens before the empty and numeric checks. Digits pass through unchanged,
            // so '19723756' still parses as a playlist id, while '2024' (four characters) is
            // searched as a keyword.
            string word = Uri.EscapeDataString(args.Word);
            int page = args.Page;
            bool cls = args.Cls;
            // Sent as the count or rn parameter in every platform request below.
            var pageCount = 30;///计算返回的条数
            try
            {
                status.Text = "正在搜索";
                if (word == "")///如果没有输入
                {
                    status.Text = "请输入关键字";
                    return;
                }

                // A new search clears all five groups. 'Load more' passes false, so page 2 onward
                // is appended below page 1.
                if (cls)
                {
                    foreach (DMSkin.Controls.MyListBoxItem item in lstSong.Items)
                        item.SubItems.Clear();
                }
                long num;
                if (word.Length > 4 && long.TryParse(word, out num))///如果输入纯数字
                {
                    SongList songList = SongList.FromNetease(word);///获取歌单
                    foreach (Song song in songList.SubItems)///输出
                        lstSong.Items[0].SubItems.Add(song);
                    status.Text = String.Format("歌单解析完毕,共有{0}首歌", songList.SubItems.Count);
                    return;
                }

                 // Each response is split by GetMiddleTextMultiple on the given start and end
                 // markers, and every piece goes to the matching Song subclass. An exception on
                 // any platform skips the remaining ones, and its message ends up in status.
                 string html = ToolBox.Tools.Get(
                    $@"http://www.91tingge.com/yinyue/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count={
                            pageCount
                        }&source=netease&pages={page}&name={word}");
                string[] ss = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
                foreach (string json in ss)
                {
                    lstSong.Items[0].SubItems.Add(new Netease(json));///通过Json格式来获取
                }

                html = ToolBox.Tools.Get(
                    $@"http://search.kuwo.cn/r.s?SONGNAME={word}&ft=music&rformat=json&encoding=utf8&rn={
                            pageCount
                        }&callback=song&vipver=MUSIC_8.0.3.1");
                ss = ToolBox.Tools.GetMiddleTextMultiple(html, "{'AA", "tpay");
                foreach (string json in ss)
                {
                    lstSong.Items[1].SubItems.Add(new Kuwo(json));
                }

                html = ToolBox.Tools.Get(
                    $@"http://www.91tingge.com/yinyue/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count={
                            pageCount
                        }&source=kugou&pages={page}&name={word}");
                ss = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
                foreach (string json in ss)
                {
                    lstSong.Items[2].SubItems.Add(new Kugou(json));
                }

                html = ToolBox.Tools.Get(
                    $@"http://www.91tingge.com/yinyue/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count={
                            pageCount
                        }&source=tencent&pages={page}&name={word}");
                ss = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
                foreach (string json in ss)
                {
                    lstSong.Items[3].SubItems.Add(new QQ(json));
                }

                html = ToolBox.Tools.Get(
                    $@"https://music.postgraduate.top/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count={
                            pageCount
                        }&source=xiami&pages={page}&name={word}");
                ss = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
                foreach (string json in ss)
                {
                    lstSong.Items[4].SubItems.Add(new Xiami(json));
                }

                status.Text = "搜索完毕";
            }
            catch (Exception e)
            {
                status.Text = e.Message;
            }
            finally
            {
                Loading = false;
                
            }
        }

        /// <summary>
        /// Removes double quotes so that a value cannot close the quoted arguments built for
        /// Download.exe. Null passes through.
        /// </summary>
        private static string NoQuote(string value)
        {
            return value?.Replace("\"", "");
        }

        /// <summary>
        /// Replaces each character that is not allowed in a Windows file name with '_', so artist
        /// 'AC/DC' becomes 'AC_DC'. Null returns null.
        /// </summary>
        internal static string FileNamePart(string value)
        {
            if (value == null) return null;
            foreach (char c in Path.GetInvalidFileNameChars())
                value = value.Replace(c, '_');
            return value;
        }

        /// <summary>
        /// Runs on the download thread, with the clicked list as its argument. It resolves the
        /// selected song, retrying or switching platform until it gets a non-empty URL. It then
        /// saves the song when isDown is true, and plays it otherwise.
        /// </summary>
        private void DownloadSong(object sender)///下载歌曲
        {
            Loading = true;
            try
            {
                DMSkin.Controls.MyListBox mlist = (DMSkin.Controls.MyListBox) sender;///获取多选列表
                status.Text = "正在获取音乐地址";
                Song s = (Song) mlist.SelectSubItem;
                if (s == null)
                {
                    status.Text = "您未选择任何歌曲";
                    return;
                }

                string url;
                Image img;
                string format;
                ToolBox.Lyric lrc;
                string artist, name, album;
                // Only a non-null, non-empty URL exits this loop, and null and empty are handled
                // alike. With automatic re-search enabled, ReSearch runs; otherwise Yes
                // re-searches other platforms, No calls GetData again on the same song, and Cancel
                // gives up. A ReSearch that finds nothing throws, which ends the method through
                // the catch.
                while (true)///获取歌曲信息
                {
                    // Every field is read again after GetData, because s may have been swapped for
                    // a song from another platform.
                    s.GetData();///解析歌曲信息
                    url = s.Url;
                    img = s.HeadImage;
                    format = s.Format;
                    lrc = s.Lrc;
                    artist = s.Artist;
                    name = s.Name;
                    album = s.Album;
                    if (url == null)
                    {
                        if (chkAutoResearch.Checked)
                        {
                            s = ReSearch(s);
                            continue;
                        }

                        switch (MessageBox.Show(this, s + "\n获取歌曲地址失败,请检查网络设置\n也可能是下架或单独付费\n是否重新查询?\n点击'是'将查询其它音乐平台,点击'否'将重新解析", "错误", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand))
                        {
                            case DialogResult.Yes:
                                s = ReSearch(s);
                                continue;
                            case DialogResult.No:
                                continue;
                            default:
                                status.Text = "获取音乐地址失败";
                                return;
                        }
                    }
                    if (url != "")///如果获取地址成功
                    {
                        break;
                    }

                    if (chkAutoResearch.Checked)
                    {
                        s = ReSearch(s);
                        continue;
                    }

                    switch (MessageBox.Show(this, s + "\n获取歌曲地址失败,请检查网络设置\n也可能是下架或单独付费\n是否重新查询?\n点击'是'将查询其它音乐平台,点击'否'将重新解析", "错误", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand))
                    {
                        case DialogResult.Yes:
                            s = ReSearch(s);
                            continue;
                        case DialogResult.No:
                            continue;
                        default:
                            status.Text = "获取音乐地址失败";
                            return;
                    }
                }

                if (isDown)///如果是下载
                {
                    // Hands the transfer to the separate Download.exe with three quoted arguments:
                    // destination path, audio URL and display name. This thread does not wait for
                    // the process to finish.
                    if (chkStand.Checked)///如果使用独立下载器下载
                    {
                        status.Text = $"已启动独立下载器下载下载:{artist} - {name}.{format}";
                        string exe = "Download.exe";
                        string args = "\"{0}\" \"{1}\" \"{2} - {3}.{4}\"";
                        // For artist 'A', name 'B', format 'mp3' and folder C:\Music, this is
                        // C:\Music\A - B.mp3.
                        string dlp = $@"{txtPath.Text}\{FileNamePart(artist)} - {FileNamePart(name)}.{FileNamePart(format)}";
                        Process.Start(exe,  string.Format(args, NoQuote(dlp), NoQuote(url), NoQuote(FileNamePart(artist)), NoQuote(FileNamePart(name)), NoQuote(FileNamePart(format))));///启动下载器
                    }
                    else
                    {
                        status.Text = $"正在下载:{artist} - {name}.{format}";
                        // Song.Download saves into the chosen folder on this thread, so the
                        // spinner stays visible until it returns.
                        s.Download(txtPath.Text);///通过Song类下载事件进行下载歌曲
                        status.Text = $"下载完成:{artist} - {name}.{format}";
                        if (chkNotice.Checked)
                        {
                            Msg("下载完成", $"{artist} - {name}.{format}");
                        }
                    }

                    // Cover and lyrics are saved beside the audio under the same 'artist - name'
                    // base name, with .jpg and .lrc extensions.
                    if (chkDownPic.Checked && img != null)///下载封面
                    {
                        img.Save($@"{txtPath.Text}\{FileNamePart(artist)} - {FileNamePart(name)}.jpg");
                    }

                    if (chkDownLrc.Checked && lrc != null)///下载歌词
                    {
                        // Encoding.Default is the system ANSI code page under .NET Framework, so
                        // non-ASCII lyrics depend on that setting.
                        lrc.Save($@"{txtPath.Text}\{FileNamePart(artist)} - {FileNamePart(name)}.lrc", System.Text.Encoding.Default);
                    }
                }
                else///准备播放
                {
                    status.Text = $"准备播放:{artist} - {name}";
                    // Assigning the URL loads the media into the player control, which raises
                    // MediaChange and so resets the progress bar and starts the timer.
                    player.URL = url;
                    status.Text = $"{artist} - {name}";
                    lblInfo.Text = $"{artist} - {name}\n{album}";
                    player.Tag = s;
                    // Replaces the lyric list. A song without lyrics clears it, so lines from the
                    // previous song are not highlighted.
                    LoadLrc(lrc);
                    if (img == null)
                    {
                        picSong.Image = Image.FromFile("res\\logo.jpg");
                        picAlbum.Image = Image.FromFile("res\\logo.jpg");
                    }
                    else
                    {
                        picSong.Image = img;
                        picAlbum.Image = img;
                    }

                    if (chkPlayDown.Checked)///下载边听功能
                    {
                        // Play-and-save runs Download on this same thread after playback is set
                        // up. The spinner therefore stays on until the save finishes.
                        Download(s);
                    }
                }
            }
            catch (Exception e)
            {
                status.Text = e.Message;
            }
            finally
            {
                Loading = false;
                GC.Collect();///垃圾回收(立即释放内存)
                // Cleared on every exit, including errors, so the next double-click plays rather
                // than downloads.
                isDown = false;
            }
        }

        /// <summary>
        /// Shows a tray balloon for 3000 ms through the notify icon.
        /// </summary>
        private void Msg(string title, string msg)///提示弹窗
        {
            notify.ShowBalloonTip(3000, title, msg, ToolTipIcon.Info);
        }

        /// <summary>
        /// Used by play-and-save. It repeats DownloadSong's resolve loop and save branch for the
        /// given song without touching playback. Every failure, including ReSearch throwing, ends
        /// up as a message in status.
        /// </summary>
        private void Download(Song s)///边听边存时下载歌曲
        {
            try
            {
                if (s == null)
                {
                    return;
                }

                string url;
                Image img;
                string format;
                ToolBox.Lyric lrc;
                string artist, name;
                while (true)
                {
                    s.GetData();///解析歌曲信息
                    url = s.Url;
                    img = s.HeadImage;
                    format = s.Format;
                    lrc = s.Lrc;
                    artist = s.Artist;
                    name = s.Name;
                    if (url == null)
                    {
                        if (chkAutoResearch.Checked)
                        {
                            s = ReSearch(s);
                            continue;
                        }

                        switch (MessageBox.Show(this, s + "\n获取歌曲地址失败,请检查网络设置\n也可能是下架或单独付费\n是否重新查询?\n点击'是'将查询其它音乐平台,点击'否'将重新解析", "错误", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand))
                        {
                            case DialogResult.Yes:
                                s = ReSearch(s);
                                continue;
                            case DialogResult.No:
                                continue;
                            default:
                                status.Text = "获取音乐地址失败";
                                return;
                        }
                    }
                    if (url != "")
                    {
                        break;
                    }

                    if (chkAutoResearch.Checked)
                    {
                        s = ReSearch(s);
                        continue;
                    }

                    switch (MessageBox.Show(this, s + "\n获取歌曲地址失败,请检查网络设置\n也可能是下架或单独付费\n是否重新查询?\n点击'是'将查询其它音乐平台,点击'否'将重新解析", "错误", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand))
                    {
                        case DialogResult.Yes:
                            s = ReSearch(s);
                            continue;
                        case DialogResult.No:
                            continue;
                        default:
                            status.Text = "获取音乐地址失败";
                            return;
                    }
                }

                if (chkStand.Checked)
                {
                    status.Text = $"已启动独立下载器下载下载:{artist} - {name}.{format}";
                    string exe = "Download.exe";
                    string args = "\"{0}\" \"{1}\" \"{2} - {3}.{4}\"";
                    string dlp = $@"{txtPath.Text}\{FileNamePart(artist)} - {FileNamePart(name)}.{FileNamePart(format)}";
                    Process.Start(exe,  string.Format(args, NoQuote(dlp), NoQuote(url), NoQuote(FileNamePart(artist)), NoQuote(FileNamePart(name)), NoQuote(FileNamePart(format))));
                }
                else
                {
                    status.Text = $"正在下载:{artist} - {name}.{format}";
                    s.Download(txtPath.Text);
                    status.Text = $"下载完成:{artist} - {name}.{format}";
                    if (chkNotice.Checked)
                    {
                        Msg("下载完成", $"{artist} - {name}.{format}");
                    }
                }

                if (chkDownPic.Checked && img != null)
                {
                    img.Save($@"{txtPath.Text}\{FileNamePart(artist)} - {FileNamePart(name)}.jpg");
                }

                if (chkDownLrc.Checked && lrc != null)
                {
                    lrc.Save($@"{txtPath.Text}\{FileNamePart(artist)} - {FileNamePart(name)}.lrc", System.Text.Encoding.Default);
                }
            }
            catch (Exception e)
            {
                status.Text = e.Message;
            }
        }


        /// <summary>
        /// Looks for the same song on the platforms in a fixed order: netease, xiami, baidu, kuwo,
        /// QQ, kugou. For each platform it fetches the first 30 results for the escaped song name.
        /// It returns the first result that Song.Equals matches and whose GetData yields a
        /// non-empty URL. If none qualifies it throws, and the callers' catch blocks show the
        /// message.
        /// </summary>
        private Song ReSearch(Song s)///重新查询歌曲
        {
            status.Text = "正在重新查询歌曲";
            List<Song> ss = new List<Song>();
            // Only the name is sent in the queries; any other comparison is left to Song.Equals.
            string name = Uri.EscapeDataString(s.Name);
            
            status.Text = "正在查询网易音乐";
            string html =
                ToolBox.Tools.Get(
                    $@"http://www.91tingge.com/yinyue/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count=30&source=netease&pages=1&name={name}");
            string[] jsons = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
            foreach (string json in jsons)
            {
                ss.Add(new Netease(json));
            }

            foreach (Song song in ss)
            {
                // GetData is called only on matching results, so non-matching songs cost no
                // further requests.
                if (song.Equals(s))
                {
                    song.GetData();
                    if (!string.IsNullOrEmpty(song.Url)) return song;
                }
            }

            ss.Clear();
            status.Text = "正在查询虾米音乐";
                html =
                    ToolBox.Tools.Get(
                        $@"https://music.postgraduate.top/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count=30&source=xiami&pages=1&name={name}");
                jsons = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
                foreach (string json in jsons)
                {
                    ss.Add(new Xiami(json));
                }

            foreach (Song song in ss)
            {
                if (song.Equals(s))
                {
                    song.GetData();
                    if (!string.IsNullOrEmpty(song.Url)) return song;
                }
            }

            ss.Clear();
            status.Text = "正在查询百度音乐";
            html =
                ToolBox.Tools.Get(
                    $@"https://music.postgraduate.top/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count=30&source=baidu&pages=1&name={name}");
            jsons = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
            foreach (string json in jsons)
            {
                ss.Add(new Baidu(json));
            }
            foreach (Song song in ss)
            {
                if (song.Equals(s))
                {
                    song.GetData();
                    if (!string.IsNullOrEmpty(song.Url)) return song;
                }
            }

            ss.Clear();
            status.Text = "正在查询酷我音乐";
            html =
                ToolBox.Tools.Get(
                    $@"http://search.kuwo.cn/r.s?SONGNAME={name}&ft=music&rformat=json&encoding=utf8&rn=30&callback=song&vipver=MUSIC_8.0.3.1");
            jsons = ToolBox.Tools.GetMiddleTextMultiple(html, "{'AA", "tpay");
            foreach (string json in jsons)
            {
                ss.Add(new Kuwo(json));
            }

            foreach (Song song in ss)
            {
                if (song.Equals(s))
                {
                    song.GetData();
                    if (!string.IsNullOrEmpty(song.Url)) return song;
                }
            }

            ss.Clear();
            status.Text = "正在查询QQ音乐";
            html =
                ToolBox.Tools.Get(
                    $@"http://www.91tingge.com/yinyue/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count=30&source=tencent&pages=1&name={name}");
            jsons = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
            foreach (string json in jsons)
            {
                ss.Add(new QQ(json));
            }

            foreach (Song song in ss)
            {
                if (song.Equals(s))
                {
                    song.GetData();
                    if (!string.IsNullOrEmpty(song.Url)) return song;
                }
            }

            ss.Clear();
            status.Text = "正在查询酷狗音乐";
            html =
                ToolBox.Tools.Get(
                    $@"http://www.91tingge.com/yinyue/api.php?callback=jQuery11130182920795747622_1585018563804&types=search&count=30&source=kugou&pages=1&name={name}");
            jsons = ToolBox.Tools.GetMiddleTextMultiple(html, "{\"", "}");
            foreach (string json in jsons)
            {
                ss.Add(new Kugou(json));
            }

            foreach (Song song in ss)
            {
                if (song.Equals(s))
                {
                    song.GetData();
                    if (!string.IsNullOrEmpty(song.Url)) return song;
                }
            }

            ss.Clear();
            throw new Exception("对不起,未能找到你想要的歌曲资源");
        }

        /// <summary>
        /// Disposes the previous icon before loading the next. The button shows pause while playing
        /// and play in every other state.
        /// </summary>
        private void player_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)///播放器播放状态
        {
            btnPause.BackgroundImage?.Dispose();
            if (player.playState == WMPLib.WMPPlayState.wmppsPlaying)
                btnPause.BackgroundImage = Image.FromFile("res\\pause.png");///播放则图标暂停
            else
            {
                btnPause.BackgroundImage = Image.FromFile("res\\play.png");///暂停显示播放图标
            }
        }
        private void trcVol_Scroll(object sender, EventArgs e)///音量控制条
        {
            // Passes the slider value straight to the player's volume setting.
            player.settings.volume = trcVol.Value;
        }

        private void trackBar_Scroll(object sender, EventArgs e)///进度条
        {
            // Seeks to the slider value, which MediaChange and the timer keep in whole seconds.
            player.Ctlcontrols.currentPosition = trackBar.Value;
        }

        private void player_MediaChange(object sender, _WMPOCXEvents_MediaChangeEvent e)///播放器时间计算
        {

            trackBar.Value = 0;///进度条从0开始
            // One second past the rounded-up duration: a 200.4 s track gives Ceiling 201, so
            // Maximum is 202.
            trackBar.Maximum = (int) Math.Ceiling(player.currentMedia.duration) + 1;
            tmrPlayer.Start();///开始触发timer事件
            btnPause.BackgroundImage = Image.FromFile("res\\pause.png");
            lblDuration.Text = $"{player.Ctlcontrols.currentPositionString}/{player.currentMedia.durationString}";
            if (player.playState == WMPLib.WMPPlayState.wmppsPlaying)///暂停的时候播放图标
                btnPause.BackgroundImage = Image.FromFile("res\\pause.png");
            else
            {
                btnPause.BackgroundImage = Image.FromFile("res\\play.png");
            }
        }

        /// <summary>
        /// The designer sets no Interval, so this fires every 100 ms, the WinForms Timer default,
        /// while playback runs.
        /// </summary>
        private void tmrPlayer_Tick(object sender, EventArgs e)
        {
            try
            {
            // Updates stop once the bar reaches Maximum - 1. With Maximum 202, the last update
            // happens while Value is at most 200, and it can set Value to 201.
            if (trackBar.Value + 1 < trackBar.Maximum)
            {
                double current = player.Ctlcontrols.currentPosition;
                if (lrcView.Tag != null)///歌词滚动
                {
                    ToolBox.Lyric lyr = (ToolBox.Lyric)lrcView.Tag;
                    // trcOffset rests at 50 for no shift, and each step is a tenth of a second. So
                    // 70 looks 2.0 s ahead and 30 looks 2.0 s behind.
                    double offset = (trcOffset.Value - 50) / 10.0;
                    var p = current + offset;
                    // Selects the first line whose time is at or after the shifted position. If
                    // every line is earlier, the previous selection stays.
                    for (int i = 0; i < lyr.Words.Count; i++)
                    {
                        if (lyr.Words[i].Time >= p)
                        {
                            lrcView.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Floor keeps the bar in whole seconds, matching the seek done in trackBar_Scroll.
                trackBar.Value = (int) Math.Floor(current);
                lblDuration.Text = $"{player.Ctlcontrols.currentPositionString}/{player.currentMedia.durationString}";
            }
            }
            catch (Exception exception)
            {
                status.Text = exception.Message;
            }
        }
        /// <summary>
        /// Toggles between pause and play. The timer stops while paused, so the bar and lyrics hold
        /// still.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)///暂停按钮
        {
            if (player.playState == WMPLib.WMPPlayState.wmppsPlaying)///暂停则图标恢复
            {
                player.Ctlcontrols.pause();
                btnPause.BackgroundImage = Image.FromFile("res\\play.png");
                tmrPlayer.Stop();
            }
            else
            {
                player.Ctlcontrols.play();///播放则图标暂停
                btnPause.BackgroundImage = Image.FromFile("res\\pause.png");
                tmrPlayer.Start();
            }
        }

        /// <summary>
        /// Stores the lyric on lrcView.Tag, which the timer reads to highlight lines, and lists
        /// each word. For null, the list stays empty and the Tag stays null, so the timer skips
        /// highlighting.
        /// </summary>
        private void LoadLrc(ToolBox.Lyric lrc)
        {
            lrcView.Tag = lrc;
            lrcView.Items.Clear();
            if (lrc == null)
            {
                lrcView.Tag = null;
            }
            else
            {
                foreach (ToolBox.LrcWord word in lrc.Words)
                {
                    lrcView.Items.Add(word);
                }
            }
        }

        /// <summary>
        /// Disabling and then re-enabling the lyric list drops the focus it would gain on entry,
        /// leaving the selection to the timer.
        /// </summary>
        private void lrcView_Enter(object sender, EventArgs e)
        {
            lrcView.Enabled = false;
            lrcView.Enabled = true;
        }
        private void lrcView_MouseDown(object sender, MouseEventArgs e)
        {
            lrcView.Enabled = false;
            lrcView.Enabled = true;///实现歌词滚动
        }

        /// <summary>
        /// Fetches a public statistics page, cuts the counts out between fixed text markers and
        /// shows them in status. Each count goes through TriParse with -1 as its second argument.
        /// Any exception is shown on lblNCP instead.
        /// </summary>
        private void LoadMessage()///读取标题消息
        {
            try
            {
                string html = ToolBox.Tools.Get("https://voice.baidu.com/act/newpneumonia/newpneumonia/?from=osari_pc_3#tab0");
                string str = ToolBox.Tools.GetMiddleText(html, "summaryDataIn", "summaryDataOut");
                int confirm = ToolBox.Tools.TriParse(ToolBox.Tools.GetMiddleText(str, "curConfirm\":\"", "\",\"curConfirmRelative"), -1);
                int confirmed = ToolBox.Tools.TriParse(ToolBox.Tools.GetMiddleText(str, "confirmed\":\"", "\",\"died"), -1);
                int confirmNew = ToolBox.Tools.TriParse(ToolBox.Tools.GetMiddleText(str, "curConfirmRelative\":\"", "\",\"icuDisable"), -1);
                string date = ToolBox.Tools.GetMiddleText(html, "foreignLastUpdatedTime\":\"", "\",\"trendChartSrc");
                status.Text = $"截止{date},全国现有确诊病例{confirm},昨日{confirmNew}";
            }
            catch (Exception e) { lblNCP.Text = e.Message; }
        }

        /// <summary>
        /// Starts a fresh search for the trimmed text from page 1 with clearing, aborting any
        /// search still running.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)///搜索按钮
        {
            pn = 1;
            PrepareSearch();
            search.Start(new SearchArgs(txtWord.Text.Trim(),pn,true));
        }

        private void 下载ToolStripMenuItem_Click(object sender, EventArgs e)///右击下载
        {
            while (true)
            {
                try
                {
                    PrepareDown();///开启下载线程
                    // If the user cancelled in PrepareDown, down is still the running thread. OK
                    // here calls PrepareDown again, which asks once more before aborting; Cancel
                    // leaves the running download alone.
                    if (down.IsAlive)
                    {
                        if (MessageBox.Show("下载任务仍在进行中,是否终止?", "提示", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            PrepareDown();
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Must be set before the thread starts so DownloadSong downloads instead of playing, and
                    // after PrepareDown, whose aborted thread clears it on its way out.
                    isDown = true;
                    // Downloads from lstSong when the music tab (index 0) is selected, and from
                    // lstGedan otherwise.
                    down.Start(tabMenu.SelectedIndex == 0 ? lstSong : lstGedan);
                }
                catch (Exception exception)
                {
                    // Abort closes the form and Retry repeats the whole attempt. Ignore falls
                    // through to the break below.
                    switch (MessageBox.Show(exception.Message,
                        "错误", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand))
                    {
                        case DialogResult.Abort:
                            Close();
                            break;
                        case DialogResult.Retry:
                            continue;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Shared double-click handler for lstSong and lstGedan. It passes the clicked list as
        /// sender and leaves isDown false, so DownloadSong plays the selection.
        /// </summary>
        private void lstSong_MouseDoubleClick(object sender, MouseEventArgs e)///双击下载
        {
            while (true)
            {
                try
                {
                    PrepareDown();
                    if (down.IsAlive)
                    {
                        if (MessageBox.Show("下载任务仍在进行中,是否终止?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) ==
                            DialogResult.OK)
                        {
                            PrepareDown();
                        }
                        else
                        {
                            return;
                        }
                    }

                    down.Start(sender);
                }
                catch (Exception exception)
                {
                    switch (MessageBox.Show(exception.Message,
                        "错误", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand))
                    {
                        case DialogResult.Abort:
                            Close();
                            break;
                        case DialogResult.Retry:
                            continue;
                    }
                }
                break;
            }
        }
        private void txtWord_KeyDown(object sender, KeyEventArgs e)///按回车开始搜索
        {
            // Enter starts the same fresh page-1 search as the search button.
            if (e.KeyCode == Keys.Return)
            {
                pn = 1;
                PrepareSearch();
                search.Start(new SearchArgs(txtWord.Text.Trim(),pn,true));
            }
        }

        private void btnExplore_Click(object sender, EventArgs e)///选择文件路径
        {
            // Keeps the old folder when the dialog is cancelled.
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folder.SelectedPath;
            }
        }

        /// <summary>
        /// Shows the picked image as the background and saves it as res\Background.png in PNG
        /// format, which SetDesign loads on the next start.
        /// </summary>
        private void btnSkin_Click(object sender, EventArgs e)///选择背景
        {
            try
            {
                if (open.ShowDialog() == DialogResult.OK)///给背景图片赋位置
                {
                    BackgroundImage = Image.FromFile(open.FileName);
                    BackgroundImage.Save(@"res\Background.png", ImageFormat.Png);
                }
            }
            catch (Exception exception)
            {
                status.Text = exception.Message;
            }
        }

        /// <summary>
        /// Fetches the next page for the current text and appends it, because SearchArgs carries
        /// cls false. Text edited since the last search is sent with the advanced page number.
        /// </summary>
        private void 加载更多ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pn++;
            PrepareSearch();
            search.Start(new SearchArgs(txtWord.Text.Trim(),pn,false));
        }

        /// <summary>
        /// user32 calls used only by FrmLite_MouseDown to start a window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);///API

        /// <summary>
        /// Disposes the designer container, which owns the context menu, the timer and the tray
        /// icon, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)///释放资源
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DMSkin.Controls.MyListBoxItem myListBoxItem1 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem2 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem3 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem4 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem5 = new DMSkin.Controls.MyListBoxItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLite));
            DMSkin.Controls.MyListBoxItem myListBoxItem6 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem7 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem8 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem9 = new DMSkin.Controls.MyListBoxItem();
            DMSkin.Controls.MyListBoxItem myListBoxItem10 = new DMSkin.Controls.MyListBoxItem();
            this.tabMenu = new CCWin.SkinControl.SkinTabControl();
            this.skinTabPage1 = new CCWin.SkinControl.SkinTabPage();
            this.lstSong = new DMSkin.Controls.MyListBox();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.加载更多ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skinTabPage4 = new CCWin.SkinControl.SkinTabPage();
            this.lblInfo = new System.Windows.Forms.Label();
            this.trcOffset = new CCWin.SkinControl.SkinTrackBar();
            this.lrcView = new CCWin.SkinControl.SkinListBox();
            this.picAlbum = new CCWin.SkinControl.SkinPictureBox();
            this.skinTabPage5 = new CCWin.SkinControl.SkinTabPage();
            this.lstGedan = new DMSkin.Controls.MyListBox();
            this.skinTabPage2 = new CCWin.SkinControl.SkinTabPage();
            this.lblNCP = new System.Windows.Forms.Label();
            this.chkNotice = new CCWin.SkinControl.SkinCheckBox();
            this.chkAutoResearch = new CCWin.SkinControl.SkinCheckBox();
            this.chkDownPic = new CCWin.SkinControl.SkinCheckBox();
            this.chkDownLrc = new CCWin.SkinControl.SkinCheckBox();
            this.chkStand = new CCWin.SkinControl.SkinCheckBox();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.txtPath = new DMSkin.Controls.TransparentTextBox();
            this.btnSkin = new CCWin.SkinControl.SkinButton();
            this.btnExplore = new CCWin.SkinControl.SkinButton();
            this.chkPlayDown = new CCWin.SkinControl.SkinCheckBox();
            this.panTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnMini = new DMSkin.Controls.MetroButtonMin();
            this.btnClose = new DMSkin.Controls.MetroButtonClose();
            this.btnSearch = new DMSkin.Controls.MetroButtonSearch();
            this.txtWord = new DMSkin.Controls.TransparentTextBox();
            this.panPlayer = new System.Windows.Forms.Panel();
            this.player = new AxWMPLib.AxWindowsMediaPlayer();
            this.btnPause = new CCWin.SkinControl.SkinButton();
            this.skinPictureBox3 = new CCWin.SkinControl.SkinPictureBox();
            this.trcVol = new CCWin.SkinControl.SkinTrackBar();
            this.lblDuration = new CCWin.SkinControl.SkinLabel();
            this.status = new CCWin.SkinControl.SkinLabel();
            this.trackBar = new CCWin.SkinControl.SkinTrackBar();
            this.picSong = new CCWin.SkinControl.SkinPictureBox();
            this.picLoading = new DMSkin.Controls.MyLoading();
            this.panSearch = new System.Windows.Forms.Panel();
            this.tmrPlayer = new System.Windows.Forms.Timer(this.components);
            this.folder = new System.Windows.Forms.FolderBrowserDialog();
            this.open = new System.Windows.Forms.OpenFileDialog();
            this.save = new System.Windows.Forms.SaveFileDialog();
            this.notify = new System.Windows.Forms.NotifyIcon(this.components);
            this.tabMenu.SuspendLayout();
            this.skinTabPage1.SuspendLayout();
            this.menu.SuspendLayout();
            this.skinTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trcOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlbum)).BeginInit();
            this.skinTabPage5.SuspendLayout();
            this.skinTabPage2.SuspendLayout();
            this.panTop.SuspendLayout();
            this.panPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.player)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSong)).BeginInit();
            this.panSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMenu
            // 
            this.tabMenu.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
            this.tabMenu.CloseRect = new System.Drawing.Rectangle(2, 2, 15, 15);
            this.tabMenu.Controls.Add(this.skinTabPage1);
            this.tabMenu.Controls.Add(this.skinTabPage4);
            this.tabMenu.Controls.Add(this.skinTabPage5);
            this.tabMenu.Controls.Add(this.skinTabPage2);
            this.tabMenu.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMenu.HeadBack = null;
            this.tabMenu.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.tabMenu.ItemSize = new System.Drawing.Size(70, 36);
            this.tabMenu.Location = new System.Drawing.Point(0, 35);
            this.tabMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("tabMenu.PageArrowDown")));
            this.tabMenu.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("tabMenu.PageArrowHover")));
            this.tabMenu.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("tabMenu.PageCloseHover")));
            this.tabMenu.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("tabMenu.PageCloseNormal")));
            this.tabMenu.PageDown = ((System.Drawing.Image)(resources.GetObject("tabMenu.PageDown")));
            this.tabMenu.PageHover = null;
            this.tabMenu.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
            this.tabMenu.PageNorml = null;
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(960, 455);
            this.tabMenu.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabMenu.TabIndex = 0;
            this.tabMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmLite_MouseDown);
            // 
            // skinTabPage1
            // 
            this.skinTabPage1.BackColor = System.Drawing.Color.Transparent;
            this.skinTabPage1.Controls.Add(this.lstSong);
            this.skinTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage1.Location = new System.Drawing.Point(0, 36);
            this.skinTabPage1.Name = "skinTabPage1";
            this.skinTabPage1.Size = new System.Drawing.Size(960, 419);
            this.skinTabPage1.TabIndex = 0;
            this.skinTabPage1.TabItemImage = null;
            this.skinTabPage1.Text = "音乐";
            // 
            // lstSong
            // 
            this.lstSong.BackColor = System.Drawing.Color.Transparent;
            this.lstSong.ContextMenuStrip = this.menu;
            this.lstSong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSong.ForeColor = System.Drawing.Color.Black;
            this.lstSong.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lstSong.ItemMouseOnColor = System.Drawing.Color.LightSkyBlue;
            myListBoxItem1.Text = "网易云音乐";
            myListBoxItem2.Text = "酷我音乐";
            myListBoxItem3.Text = "酷狗音乐";
            myListBoxItem4.Text = "QQ音乐";
            myListBoxItem5.Text = "虾米音乐";
            this.lstSong.Items.AddRange(new DMSkin.Controls.MyListBoxItem[] {
            myListBoxItem1,
            myListBoxItem2,
            myListBoxItem3,
            myListBoxItem4,
            myListBoxItem5});
            this.lstSong.Location = new System.Drawing.Point(0, 0);
            this.lstSong.Name = "lstSong";
            this.lstSong.ScrollArrowBackColor = System.Drawing.Color.Silver;
            this.lstSong.ScrollBackColor = System.Drawing.Color.Transparent;
            this.lstSong.ScrollSliderDefaultColor = System.Drawing.Color.LightGray;
            this.lstSong.ScrollSliderDownColor = System.Drawing.Color.Gainsboro;
            this.lstSong.Size = new System.Drawing.Size(960, 419);
            this.lstSong.SubItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lstSong.SubItemSelectColor = System.Drawing.Color.DeepSkyBlue;
            this.lstSong.TabIndex = 0;
            this.lstSong.Text = "myListBox2";
            this.lstSong.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSong_MouseDoubleClick);
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.加载更多ToolStripMenuItem,
            this.下载ToolStripMenuItem});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(125, 48);
            // 
            // 加载更多ToolStripMenuItem
            // 
            this.加载更多ToolStripMenuItem.Name = "加载更多ToolStripMenuItem";
            this.加载更多ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.加载更多ToolStripMenuItem.Text = "加载更多";
            this.加载更多ToolStripMenuItem.Click += new System.EventHandler(this.加载更多ToolStripMenuItem_Click);
            // 
            // 下载ToolStripMenuItem
            // 
            this.下载ToolStripMenuItem.Name = "下载ToolStripMenuItem";
            this.下载ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.下载ToolStripMenuItem.Text = "下载";
            this.下载ToolStripMenuItem.Click += new System.EventHandler(this.下载ToolStripMenuItem_Click);
            // 
            // skinTabPage4
            // 
            this.skinTabPage4.BackColor = System.Drawing.Color.Transparent;
            this.skinTabPage4.Controls.Add(this.lblInfo);
            this.skinTabPage4.Controls.Add(this.trcOffset);
            this.skinTabPage4.Controls.Add(this.lrcView);
            this.skinTabPage4.Controls.Add(this.picAlbum);
            this.skinTabPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage4.Location = new System.Drawing.Point(0, 36);
            this.skinTabPage4.Name = "skinTabPage4";
            this.skinTabPage4.Size = new System.Drawing.Size(960, 419);
            this.skinTabPage4.TabIndex = 3;
            this.skinTabPage4.TabItemImage = null;
            this.skinTabPage4.Text = "正在播放";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(55, 265);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(109, 42);
            this.lblInfo.TabIndex = 9;
            this.lblInfo.Text = "{0} - {1}\r\n{2}";
            // 
            // trcOffset
            // 
            this.trcOffset.AutoSize = false;
            this.trcOffset.BackColor = System.Drawing.Color.Transparent;
            this.trcOffset.Bar = ((System.Drawing.Image)(resources.GetObject("trcOffset.Bar")));
            this.trcOffset.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.White;
            this.trcOffset.BaseColor = System.Drawing.Color.White;
            this.trcOffset.Location = new System.Drawing.Point(0, 392);
            this.trcOffset.Margin = new System.Windows.Forms.Padding(0);
            this.trcOffset.Name = "trcOffset";
            this.trcOffset.Size = new System.Drawing.Size(960, 24);
            this.trcOffset.TabIndex = 4;
            this.trcOffset.Track = ((System.Drawing.Image)(resources.GetObject("trcOffset.Track")));
            this.trcOffset.Value = 50;
            // 
            // lrcView
            // 
            this.lrcView.Back = null;
            this.lrcView.BackColor = System.Drawing.Color.Transparent;
            this.lrcView.BorderColor = System.Drawing.Color.Transparent;
            this.lrcView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lrcView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lrcView.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lrcView.FormattingEnabled = true;
            this.lrcView.IntegralHeight = false;
            this.lrcView.ItemBorderVisble = false;
            this.lrcView.ItemGlassVisble = false;
            this.lrcView.ItemHeight = 30;
            this.lrcView.ItemRadius = 4;
            this.lrcView.Location = new System.Drawing.Point(320, 0);
            this.lrcView.Margin = new System.Windows.Forms.Padding(0);
            this.lrcView.MouseColor = System.Drawing.Color.Transparent;
            this.lrcView.Name = "lrcView";
            this.lrcView.Radius = 4;
            this.lrcView.RightSelect = false;
            this.lrcView.RowBackColor1 = System.Drawing.Color.Transparent;
            this.lrcView.RowBackColor2 = System.Drawing.Color.Transparent;
            this.lrcView.SelectedColor = System.Drawing.Color.White;
            this.lrcView.Size = new System.Drawing.Size(662, 392);
            this.lrcView.TabIndex = 3;
            this.lrcView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lrcView_MouseDown);
            this.lrcView.Enter += new System.EventHandler(this.lrcView_Enter);
            this.lrcView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lrcView_MouseDown);
            this.lrcView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lrcView_MouseDown);
            // 
            // picAlbum
            // 
            this.picAlbum.BackColor = System.Drawing.Color.Transparent;
            this.picAlbum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAlbum.Image = ((System.Drawing.Image)(resources.GetObject("picAlbum.Image")));
            this.picAlbum.Location = new System.Drawing.Point(56, 62);
            this.picAlbum.Name = "picAlbum";
            this.picAlbum.Size = new System.Drawing.Size(200, 200);
            this.picAlbum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAlbum.TabIndex = 8;
            this.picAlbum.TabStop = false;
            // 
            // skinTabPage5
            // 
            this.skinTabPage5.BackColor = System.Drawing.Color.Transparent;
            this.skinTabPage5.Controls.Add(this.lstGedan);
            this.skinTabPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage5.Location = new System.Drawing.Point(0, 36);
            this.skinTabPage5.Name = "skinTabPage5";
            this.skinTabPage5.Size = new System.Drawing.Size(960, 419);
            this.skinTabPage5.TabIndex = 4;
            this.skinTabPage5.TabItemImage = null;
            this.skinTabPage5.Text = "歌单";
            // 
            // lstGedan
            // 
            this.lstGedan.BackColor = System.Drawing.Color.Transparent;
            this.lstGedan.ContextMenuStrip = this.menu;
            this.lstGedan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstGedan.ForeColor = System.Drawing.Color.Black;
            this.lstGedan.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lstGedan.ItemMouseOnColor = System.Drawing.Color.LightSkyBlue;
            myListBoxItem6.Text = "云音乐飙升榜";
            myListBoxItem7.Text = "云音乐新歌榜";
            myListBoxItem8.Text = "网易原创歌曲榜";
            myListBoxItem9.Text = "云音乐热歌榜";
            myListBoxItem10.Text = "抖音排行榜";
            this.lstGedan.Items.AddRange(new DMSkin.Controls.MyListBoxItem[] {
            myListBoxItem6,
            myListBoxItem7,
            myListBoxItem8,
            myListBoxItem9,
            myListBoxItem10});
            this.lstGedan.Location = new System.Drawing.Point(0, 0);
            this.lstGedan.Name = "lstGedan";
            this.lstGedan.ScrollArrowBackColor = System.Drawing.Color.Silver;
            this.lstGedan.ScrollBackColor = System.Drawing.Color.Transparent;
            this.lstGedan.ScrollSliderDefaultColor = System.Drawing.Color.LightGray;
            this.lstGedan.ScrollSliderDownColor = System.Drawing.Color.Gainsboro;
            this.lstGedan.Size = new System.Drawing.Size(960, 419);
            this.lstGedan.SubItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lstGedan.SubItemSelectColor = System.Drawing.Color.DeepSkyBlue;
            this.lstGedan.TabIndex = 0;
            this.lstGedan.Text = "myListBox2";
            this.lstGedan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSong_MouseDoubleClick);
            // 
            // skinTabPage2
            // 
            this.skinTabPage2.BackColor = System.Drawing.Color.Transparent;
            this.skinTabPage2.Controls.Add(this.lblNCP);
            this.skinTabPage2.Controls.Add(this.chkNotice);
            this.skinTabPage2.Controls.Add(this.chkAutoResearch);
            this.skinTabPage2.Controls.Add(this.chkDownPic);
            this.skinTabPage2.Controls.Add(this.chkDownLrc);
            this.skinTabPage2.Controls.Add(this.chkStand);
            this.skinTabPage2.Controls.Add(this.skinLabel2);
            this.skinTabPage2.Controls.Add(this.txtPath);
            this.skinTabPage2.Controls.Add(this.btnSkin);
            this.skinTabPage2.Controls.Add(this.btnExplore);
            this.skinTabPage2.Controls.Add(this.chkPlayDown);
            this.skinTabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabPage2.Location = new System.Drawing.Point(0, 36);
            this.skinTabPage2.Name = "skinTabPage2";
            this.skinTabPage2.Size = new System.Drawing.Size(960, 419);
            this.skinTabPage2.TabIndex = 1;
            this.skinTabPage2.TabItemImage = null;
            this.skinTabPage2.Text = "选项";
            // 
            // lblNCP
            // 
            this.lblNCP.AutoSize = true;
            this.lblNCP.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNCP.Location = new System.Drawing.Point(3, 340);
            this.lblNCP.Name = "lblNCP";
            this.lblNCP.Size = new System.Drawing.Size(489, 76);
            this.lblNCP.TabIndex = 17;
            this.lblNCP.Text = "作者:zalbeza\r\nVersion 1.0 Build 2020-05-06\r\n软件所用的接口均来自互联网,仅作学习交流,禁止商用" +
    "\r\n更多软件请访问吾爱破解论坛www.52pojie.cn";
            // 
            // chkNotice
            // 
            this.chkNotice.AutoSize = true;
            this.chkNotice.BackColor = System.Drawing.Color.Transparent;
            this.chkNotice.Checked = true;
            this.chkNotice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotice.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkNotice.DownBack = null;
            this.chkNotice.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkNotice.LightEffect = false;
            this.chkNotice.Location = new System.Drawing.Point(7, 64);
            this.chkNotice.MouseBack = null;
            this.chkNotice.Name = "chkNotice";
            this.chkNotice.NormlBack = null;
            this.chkNotice.SelectedDownBack = null;
            this.chkNotice.SelectedMouseBack = null;
            this.chkNotice.SelectedNormlBack = null;
            this.chkNotice.Size = new System.Drawing.Size(368, 23);
            this.chkNotice.TabIndex = 12;
            this.chkNotice.Text = "下载完成后通知我(不支持独立下载器)";
            this.chkNotice.UseVisualStyleBackColor = false;
            // 
            // chkAutoResearch
            // 
            this.chkAutoResearch.AutoSize = true;
            this.chkAutoResearch.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoResearch.Checked = true;
            this.chkAutoResearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoResearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkAutoResearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoResearch.DownBack = null;
            this.chkAutoResearch.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAutoResearch.LightEffect = false;
            this.chkAutoResearch.Location = new System.Drawing.Point(314, 93);
            this.chkAutoResearch.MouseBack = null;
            this.chkAutoResearch.Name = "chkAutoResearch";
            this.chkAutoResearch.NormlBack = null;
            this.chkAutoResearch.SelectedDownBack = null;
            this.chkAutoResearch.SelectedMouseBack = null;
            this.chkAutoResearch.SelectedNormlBack = null;
            this.chkAutoResearch.Size = new System.Drawing.Size(188, 23);
            this.chkAutoResearch.TabIndex = 13;
            this.chkAutoResearch.Text = "自动拯救下架歌曲";
            this.chkAutoResearch.UseVisualStyleBackColor = false;
            // 
            // chkDownPic
            // 
            this.chkDownPic.AutoSize = true;
            this.chkDownPic.BackColor = System.Drawing.Color.Transparent;
            this.chkDownPic.Checked = true;
            this.chkDownPic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownPic.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkDownPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkDownPic.DownBack = null;
            this.chkDownPic.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDownPic.LightEffect = false;
            this.chkDownPic.Location = new System.Drawing.Point(161, 93);
            this.chkDownPic.MouseBack = null;
            this.chkDownPic.Name = "chkDownPic";
            this.chkDownPic.NormlBack = null;
            this.chkDownPic.SelectedDownBack = null;
            this.chkDownPic.SelectedMouseBack = null;
            this.chkDownPic.SelectedNormlBack = null;
            this.chkDownPic.Size = new System.Drawing.Size(148, 23);
            this.chkDownPic.TabIndex = 14;
            this.chkDownPic.Text = "同时下载封面";
            this.chkDownPic.UseVisualStyleBackColor = false;
            // 
            // chkDownLrc
            // 
            this.chkDownLrc.AutoSize = true;
            this.chkDownLrc.BackColor = System.Drawing.Color.Transparent;
            this.chkDownLrc.Checked = true;
            this.chkDownLrc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownLrc.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkDownLrc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkDownLrc.DownBack = null;
            this.chkDownLrc.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDownLrc.LightEffect = false;
            this.chkDownLrc.Location = new System.Drawing.Point(7, 93);
            this.chkDownLrc.MouseBack = null;
            this.chkDownLrc.Name = "chkDownLrc";
            this.chkDownLrc.NormlBack = null;
            this.chkDownLrc.SelectedDownBack = null;
            this.chkDownLrc.SelectedMouseBack = null;
            this.chkDownLrc.SelectedNormlBack = null;
            this.chkDownLrc.Size = new System.Drawing.Size(148, 23);
            this.chkDownLrc.TabIndex = 15;
            this.chkDownLrc.Text = "同时下载歌词";
            this.chkDownLrc.UseVisualStyleBackColor = false;
            // 
            // chkStand
            // 
            this.chkStand.AutoSize = true;
            this.chkStand.BackColor = System.Drawing.Color.Transparent;
            this.chkStand.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkStand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkStand.DownBack = null;
            this.chkStand.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkStand.LightEffect = false;
            this.chkStand.Location = new System.Drawing.Point(7, 35);
            this.chkStand.MouseBack = null;
            this.chkStand.Name = "chkStand";
            this.chkStand.NormlBack = null;
            this.chkStand.SelectedDownBack = null;
            this.chkStand.SelectedMouseBack = null;
            this.chkStand.SelectedNormlBack = null;
            this.chkStand.Size = new System.Drawing.Size(348, 23);
            this.chkStand.TabIndex = 16;
            this.chkStand.Text = "使用独立下载器(不干扰主程序运行)";
            this.chkStand.UseVisualStyleBackColor = false;
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.skinLabel2.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new System.Drawing.Point(12, 6);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(99, 19);
            this.skinLabel2.TabIndex = 9;
            this.skinLabel2.Text = "下载目录:";
            // 
            // txtPath
            // 
            this.txtPath.BackAlpha = 10;
            this.txtPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPath.Location = new System.Drawing.Point(122, 3);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(731, 26);
            this.txtPath.TabIndex = 6;
            // 
            // btnSkin
            // 
            this.btnSkin.BackColor = System.Drawing.Color.Transparent;
            this.btnSkin.BaseColor = System.Drawing.Color.Transparent;
            this.btnSkin.BorderColor = System.Drawing.Color.Transparent;
            this.btnSkin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSkin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSkin.DownBack = null;
            this.btnSkin.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnSkin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSkin.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSkin.ForeColor = System.Drawing.Color.Black;
            this.btnSkin.GlowColor = System.Drawing.Color.Transparent;
            this.btnSkin.InnerBorderColor = System.Drawing.Color.Black;
            this.btnSkin.IsDrawGlass = false;
            this.btnSkin.Location = new System.Drawing.Point(7, 122);
            this.btnSkin.MouseBack = null;
            this.btnSkin.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnSkin.Name = "btnSkin";
            this.btnSkin.NormlBack = null;
            this.btnSkin.Radius = 20;
            this.btnSkin.Size = new System.Drawing.Size(120, 54);
            this.btnSkin.TabIndex = 11;
            this.btnSkin.Text = "更换背景";
            this.btnSkin.UseVisualStyleBackColor = false;
            this.btnSkin.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // btnExplore
            // 
            this.btnExplore.BackColor = System.Drawing.Color.Transparent;
            this.btnExplore.BaseColor = System.Drawing.Color.Transparent;
            this.btnExplore.BorderColor = System.Drawing.Color.Transparent;
            this.btnExplore.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExplore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExplore.DownBack = null;
            this.btnExplore.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnExplore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExplore.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExplore.ForeColor = System.Drawing.Color.Black;
            this.btnExplore.GlowColor = System.Drawing.Color.Transparent;
            this.btnExplore.InnerBorderColor = System.Drawing.Color.Black;
            this.btnExplore.IsDrawGlass = false;
            this.btnExplore.Location = new System.Drawing.Point(859, 3);
            this.btnExplore.MouseBack = null;
            this.btnExplore.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnExplore.Name = "btnExplore";
            this.btnExplore.NormlBack = null;
            this.btnExplore.Radius = 20;
            this.btnExplore.Size = new System.Drawing.Size(89, 26);
            this.btnExplore.TabIndex = 11;
            this.btnExplore.Text = "更改路径";
            this.btnExplore.UseVisualStyleBackColor = false;
            this.btnExplore.Click += new System.EventHandler(this.btnExplore_Click);
            // 
            // chkPlayDown
            // 
            this.chkPlayDown.AutoSize = true;
            this.chkPlayDown.BackColor = System.Drawing.Color.Transparent;
            this.chkPlayDown.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkPlayDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkPlayDown.DownBack = null;
            this.chkPlayDown.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPlayDown.LightEffect = false;
            this.chkPlayDown.Location = new System.Drawing.Point(361, 35);
            this.chkPlayDown.MouseBack = null;
            this.chkPlayDown.Name = "chkPlayDown";
            this.chkPlayDown.NormlBack = null;
            this.chkPlayDown.SelectedDownBack = null;
            this.chkPlayDown.SelectedMouseBack = null;
            this.chkPlayDown.SelectedNormlBack = null;
            this.chkPlayDown.Size = new System.Drawing.Size(108, 23);
            this.chkPlayDown.TabIndex = 8;
            this.chkPlayDown.Text = "边听边存";
            this.chkPlayDown.UseVisualStyleBackColor = false;
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.Transparent;
            this.panTop.Controls.Add(this.lblTitle);
            this.panTop.Controls.Add(this.btnMini);
            this.panTop.Controls.Add(this.btnClose);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Margin = new System.Windows.Forms.Padding(0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(960, 35);
            this.panTop.TabIndex = 1;
            this.panTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmLite_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(361, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(209, 19);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "遗憾迟香音乐助手Beta";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmLite_MouseDown);
            // 
            // btnMini
            // 
            this.btnMini.BackColor = System.Drawing.Color.Transparent;
            this.btnMini.Location = new System.Drawing.Point(900, 0);
            this.btnMini.Margin = new System.Windows.Forms.Padding(0);
            this.btnMini.Name = "btnMini";
            this.btnMini.Size = new System.Drawing.Size(30, 27);
            this.btnMini.TabIndex = 1;
            this.btnMini.Click += new System.EventHandler(this.btnMini_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(930, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.MaximumSize = new System.Drawing.Size(30, 27);
            this.btnClose.MinimumSize = new System.Drawing.Size(30, 27);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 27);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Location = new System.Drawing.Point(692, 8);
            this.btnSearch.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnSearch.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 25);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtWord
            // 
            this.txtWord.BackAlpha = 10;
            this.txtWord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWord.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWord.Location = new System.Drawing.Point(3, 4);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new System.Drawing.Size(683, 26);
            this.txtWord.TabIndex = 6;
            this.txtWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWord_KeyDown);
            // 
            // panPlayer
            // 
            this.panPlayer.BackColor = System.Drawing.Color.Transparent;
            this.panPlayer.Controls.Add(this.player);
            this.panPlayer.Controls.Add(this.picLoading);
            this.panPlayer.Controls.Add(this.btnPause);
            this.panPlayer.Controls.Add(this.skinPictureBox3);
            this.panPlayer.Controls.Add(this.trcVol);
            this.panPlayer.Controls.Add(this.lblDuration);
            this.panPlayer.Controls.Add(this.status);
            this.panPlayer.Controls.Add(this.trackBar);
            this.panPlayer.Controls.Add(this.picSong);
            this.panPlayer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPlayer.Location = new System.Drawing.Point(0, 490);
            this.panPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.panPlayer.Name = "panPlayer";
            this.panPlayer.Size = new System.Drawing.Size(960, 50);
            this.panPlayer.TabIndex = 3;
            // 
            // player
            // 
            this.player.Enabled = true;
            this.player.Location = new System.Drawing.Point(518, 6);
            this.player.Name = "player";
            this.player.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("player.OcxState")));
            this.player.Size = new System.Drawing.Size(52, 8);
            this.player.TabIndex = 15;
            this.player.Visible = false;
            this.player.MediaChange += new AxWMPLib._WMPOCXEvents_MediaChangeEventHandler(this.player_MediaChange);
            this.player.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.player_PlayStateChange);
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPause.BackgroundImage")));
            this.btnPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPause.BaseColor = System.Drawing.Color.Transparent;
            this.btnPause.BorderColor = System.Drawing.Color.Transparent;
            this.btnPause.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPause.DownBack = null;
            this.btnPause.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnPause.DrawType = CCWin.SkinControl.DrawStyle.None;
            this.btnPause.IsDrawGlass = false;
            this.btnPause.Location = new System.Drawing.Point(801, 25);
            this.btnPause.MouseBack = null;
            this.btnPause.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnPause.Name = "btnPause";
            this.btnPause.NormlBack = null;
            this.btnPause.Size = new System.Drawing.Size(24, 25);
            this.btnPause.TabIndex = 14;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // skinPictureBox3
            // 
            this.skinPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("skinPictureBox3.Image")));
            this.skinPictureBox3.Location = new System.Drawing.Point(831, 25);
            this.skinPictureBox3.Name = "skinPictureBox3";
            this.skinPictureBox3.Size = new System.Drawing.Size(26, 25);
            this.skinPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.skinPictureBox3.TabIndex = 13;
            this.skinPictureBox3.TabStop = false;
            // 
            // trcVol
            // 
            this.trcVol.AutoSize = false;
            this.trcVol.BackColor = System.Drawing.Color.Transparent;
            this.trcVol.Bar = ((System.Drawing.Image)(resources.GetObject("trcVol.Bar")));
            this.trcVol.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.White;
            this.trcVol.BaseColor = System.Drawing.Color.White;
            this.trcVol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trcVol.Location = new System.Drawing.Point(863, 25);
            this.trcVol.Name = "trcVol";
            this.trcVol.Size = new System.Drawing.Size(97, 25);
            this.trcVol.TabIndex = 12;
            this.trcVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trcVol.Track = ((System.Drawing.Image)(resources.GetObject("trcVol.Track")));
            this.trcVol.Value = 50;
            this.trcVol.Scroll += new System.EventHandler(this.trcVol_Scroll);
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblDuration.BorderColor = System.Drawing.Color.Transparent;
            this.lblDuration.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDuration.ForeColor = System.Drawing.Color.White;
            this.lblDuration.Location = new System.Drawing.Point(801, 6);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDuration.Size = new System.Drawing.Size(84, 14);
            this.lblDuration.TabIndex = 10;
            this.lblDuration.Text = "00:00/00:00";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.BackColor = System.Drawing.Color.Transparent;
            this.status.BorderColor = System.Drawing.Color.Transparent;
            this.status.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.status.ForeColor = System.Drawing.Color.White;
            this.status.Location = new System.Drawing.Point(56, 9);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(252, 14);
            this.status.TabIndex = 11;
            this.status.Text = "截止{0},全国现有确诊病例{1},昨日{2}";
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.BackColor = System.Drawing.Color.Transparent;
            this.trackBar.Bar = ((System.Drawing.Image)(resources.GetObject("trackBar.Bar")));
            this.trackBar.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.White;
            this.trackBar.BaseColor = System.Drawing.Color.White;
            this.trackBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBar.Location = new System.Drawing.Point(56, 25);
            this.trackBar.Maximum = 900;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(739, 25);
            this.trackBar.TabIndex = 9;
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar.Track = ((System.Drawing.Image)(resources.GetObject("trackBar.Track")));
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // picSong
            // 
            this.picSong.BackColor = System.Drawing.Color.Transparent;
            this.picSong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSong.Image = ((System.Drawing.Image)(resources.GetObject("picSong.Image")));
            this.picSong.Location = new System.Drawing.Point(0, 0);
            this.picSong.Name = "picSong";
            this.picSong.Size = new System.Drawing.Size(50, 50);
            this.picSong.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSong.TabIndex = 8;
            this.picSong.TabStop = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.IsRun = true;
            this.picLoading.Location = new System.Drawing.Point(939, 6);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(21, 20);
            this.picLoading.TabIndex = 1;
            // 
            // panSearch
            // 
            this.panSearch.BackColor = System.Drawing.Color.Transparent;
            this.panSearch.Controls.Add(this.txtWord);
            this.panSearch.Controls.Add(this.btnSearch);
            this.panSearch.Location = new System.Drawing.Point(234, 35);
            this.panSearch.Name = "panSearch";
            this.panSearch.Size = new System.Drawing.Size(726, 33);
            this.panSearch.TabIndex = 4;
            // 
            // tmrPlayer
            // 
            this.tmrPlayer.Tick += new System.EventHandler(this.tmrPlayer_Tick);
            // 
            // open
            // 
            this.open.Filter = "图片文件|*.jpg;*.bmp;*.png;*.bmp;*.gif";
            // 
            // notify
            // 
            this.notify.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notify.Icon = ((System.Drawing.Icon)(resources.GetObject("notify.Icon")));
            this.notify.Text = "MusicDownloader";
            this.notify.Visible = true;
            // 
            // FrmLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(960, 540);
            this.Controls.Add(this.panSearch);
            this.Controls.Add(this.panPlayer);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.tabMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLite";
            this.Text = "遗憾迟香音乐助手Beta";
            this.Load += new System.EventHandler(this.FrmLite_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmLite_MouseDown);
            this.tabMenu.ResumeLayout(false);
            this.skinTabPage1.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.skinTabPage4.ResumeLayout(false);
            this.skinTabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trcOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlbum)).EndInit();
            this.skinTabPage5.ResumeLayout(false);
            this.skinTabPage2.ResumeLayout(false);
            this.skinTabPage2.PerformLayout();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panPlayer.ResumeLayout(false);
            this.panPlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.player)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSong)).EndInit();
            this.panSearch.ResumeLayout(false);
            this.panSearch.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
