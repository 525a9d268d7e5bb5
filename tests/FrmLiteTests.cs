/*
 * Drives FrmLite through the Window helper. Each test opens a fresh window, acts as a user would
 * with presses, keys, buttons and menu items, and waits until the status line shows the expected
 * text. It then checks the lists, labels, player and written files. Search results land in lstSong
 * with one group per platform, and Rows reads one group's songs. Downloads go to a new temp folder
 * from Window.Folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using CCWin.SkinControl;
using DMSkin.Controls;
using Xunit;

/// <summary>
/// The window's jobs against the stand-in server (run under stubs/run and Xvfb).
/// </summary>
public class FrmLiteTests
{
    /// <summary>
    /// Serves three purposes: it finds the row, it is the expected status once the song plays, and
    /// it is the base of the saved file names.
    /// </summary>
    private const string Song = "林晓 - 星光小路";

    [Fact]
    public void StartsWithItsTabsTheWorkingFolderAndTheSavedBackground()
    {
        using (Window w = new Window())
        {
            Assert.Equal(new[] { "音乐", "正在播放", "歌单", "选项" }, w.Get<TabControl>("tabMenu").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(FormBorderStyle.None, w.Form.FormBorderStyle);
            // Window's constructor sets the current directory to the base directory, so the path
            // box starts there.
            Assert.Equal(Directory.GetCurrentDirectory(), w["txtPath"].Text);
            Assert.Equal(Color.FromArgb(90, Color.Black), w["panPlayer"].BackColor);
            // Only the size is compared, not the pixels.
            Assert.Equal(Image.FromFile("res\\Background.png").Size, w.Form.BackgroundImage.Size);
        }
    }

    [Fact]
    public void StatusLineShowsTheEpidemicFigures()
    {
        using (Window w = new Window())
        {
            // There is no Until here, so the figures must already be in the status line when the
            // window has been shown.
            Assert.Equal("截止2020.05.06 10:20,全国现有确诊病例307,昨日28", w.Status);
        }
    }

    [Fact]
    public void FeaturedPlaylistsFillThePlaylistTab()
    {
        using (Window w = new Window())
        {
            MyListBox lists = w.Get<MyListBox>("lstGedan");
            // The featured lists load in the background. This waits until all five are in, with
            // the last one named.
            w.Until(() => lists.Items.Count == 5 && lists.Items[4].Text == "午后慢听");
            Assert.Equal(new[] { "夜航精选", "新歌速递", "原创小站", "热歌合集", "午后慢听" }, lists.Items.Cast<MyListBoxItem>().Select(i => i.Text));
            Assert.Equal(new[] { "林晓 - 星光小路", "林晓 - 雨巷", "何川/林晓 - 纸飞机", "许安 - 远行" }, w.Rows("lstGedan", 1));
        }
    }

    [Fact]
    public void SearchFillsEveryPlatformAndAnEmptyWordAsksForOne()
    {
        using (Window w = new Window())
        {
            w.Search("星光");
            Assert.Equal(new[] { "周原 - 星光旅人", Song, "陈默/苏青 - 星光之下", "周原 - 星光旅人续章" }, w.Rows("lstSong", 0));
            // The second platform's group holds the same rows as the first.
            Assert.Equal(w.Rows("lstSong", 0), w.Rows("lstSong", 1));
            Assert.Equal(4, w.Rows("lstSong", 2).Length);
            Assert.Equal(3, w.Rows("lstSong", 3).Length);
            Assert.Equal(4, w.Rows("lstSong", 4).Length);

            w["txtWord"].Text = "  ";
            // Return is raised through OnKeyDown on a word made only of spaces. The next line
            // shows the earlier results stay in place.
            w.Do(() => Window.Raise(w["txtWord"], "OnKeyDown", new KeyEventArgs(Keys.Return)), "请输入关键字");
            Assert.Equal(4, w.Rows("lstSong", 0).Length);
        }
    }

    [Fact]
    public void ANumberLoadsThatPlaylistIntoTheFirstGroup()
    {
        using (Window w = new Window())
        {
            // A number in the word box is taken as a playlist id, and its songs fill group 0.
            w["txtWord"].Text = "3779629";
            w.Do(w.Get<Button>("btnSearch").PerformClick, "歌单解析完毕,共有4首歌");
            Assert.Equal(new[] { "林晓 - 星光小路", "林晓 - 雨巷", "何川/林晓 - 纸飞机", "许安 - 远行" }, w.Rows("lstSong", 0));
        }
    }

    [Fact]
    public void LoadMoreAppendsTheNextPage()
    {
        using (Window w = new Window())
        {
            w.Search("星光");
            // The menu item leaves group 0 at four rows while group 1 grows from four to eight.
            w.Menu("加载更多", "搜索完毕");
            Assert.Equal(new[] { "周原 - 星光旅人", Song, "陈默/苏青 - 星光之下", "周原 - 星光旅人续章" }, w.Rows("lstSong", 0));
            Assert.Equal(8, w.Rows("lstSong", 1).Length);
        }
    }

    [Fact]
    public void DoubleClickPlaysWithCoverAndLyricsOrSaysNothingIsSelected()
    {
        using (Window w = new Window())
        {
            // With no row pressed, a double-click only reports that nothing is selected.
            w.DoubleClick("lstGedan", "您未选择任何歌曲");

            w.Search("星光");
            w.Play("lstSong", Song, Song);
            Assert.EndsWith("/netease/5201002.mp3", w.Get<AxWindowsMediaPlayer>("player").URL);
            Assert.Equal(Song + "\n小路", w["lblInfo"].Text);
            Assert.Equal(new[] { "星光小路 - 林晓", "小路弯弯通向山岗", "我数着星星慢慢走" }, w.Get<ListBox>("lrcView").Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(new Size(8, 8), w.Get<PictureBox>("picAlbum").Image.Size);

            // The fifth featured list must have its three songs before one of them can be pressed.
            w.Until(() => w.Get<MyListBox>("lstGedan").Items.Count == 5 && w.Rows("lstGedan", 4).Length == 3);
            w.Play("lstGedan", "许安 - 夏夜", "许安 - 夏夜");
            Assert.Equal(Image.FromFile("res\\logo.jpg").Size, w.Get<PictureBox>("picSong").Image.Size);

            // Busy leaves a worker stuck on a proxy that never answers. The new double-click asks
            // a question, which gets Cancel. The status is then given two seconds to reach the
            // song name; it must not, and stays on its in-progress text.
            w.Busy();
            w.Press("lstSong", Song);
            Window.Answering(DialogResult.Cancel, () => w.DoubleClick("lstSong"));
            w.Until(() => w.Status == Song, 2000);
            Assert.Equal("正在获取音乐地址", w.Status);
        }
    }

    [Fact]
    public void ASongThatCannotBeHadIsFoundOnAnotherPlatform()
    {
        using (Window w = new Window())
        {
            w.Search("星光");
            // This row's own platform cannot supply the song, so the player ends up with another
            // platform's address.
            w.Play("lstSong", "周原 - 星光旅人", "周原 - 星光旅人");
            Assert.EndsWith("/xiami/1776001.mp3", w.Get<AxWindowsMediaPlayer>("player").URL);
        }
    }

    [Fact]
    public void DownloadSavesAudioCoverAndLyrics()
    {
        using (Window w = new Window())
        {
            string dir = Window.Folder();
            w["txtPath"].Text = dir;
            w.Search("星光");
            w.Press("lstSong", Song);
            w.Menu("下载", "下载完成:" + Song + ".mp3");
            // The cover and lyric files are saved next to the audio under the same name.
            Assert.Equal(90 * 4000, new FileInfo($@"{dir}\{Song}.mp3").Length);
            Assert.Equal(new Size(8, 8), Image.FromFile($@"{dir}\{Song}.jpg").Size);
            Assert.StartsWith("[00:00.00]星光小路 - 林晓", File.ReadAllText($@"{dir}\{Song}.lrc"));

            // The audio is deleted and a worker is made busy again. The second download asks a
            // question, gets OK, and writes the file once more.
            File.Delete($@"{dir}\{Song}.mp3");
            w.Busy();
            w.Press("lstSong", Song);
            Window.Answering(DialogResult.OK, () => w.Menu("下载", "下载完成:" + Song + ".mp3"));
            Assert.Equal(90 * 4000, new FileInfo($@"{dir}\{Song}.mp3").Length);
        }
    }

    [Fact]
    public void TheStandaloneDownloaderGetsTargetAddressAndName()
    {
        using (Window w = new Window())
        {
            string dir = Window.Folder();
            w["txtPath"].Text = dir;
            // With this box checked, the download goes to the separate downloader. The file is
            // written by that process, so the test polls for it.
            w.Get<CheckBox>("chkStand").Checked = true;
            w.Search("星光");
            w.Press("lstSong", Song);
            w.Menu("下载", "已启动独立下载器下载下载:" + Song + ".mp3");
            FileInfo audio = new FileInfo($@"{dir}\{Song}.mp3");
            w.Until(() =>
            {
                // FileInfo caches Exists and Length, so it must be refreshed on each poll.
                audio.Refresh();
                return audio.Exists && audio.Length == 90 * 4000;
            });
            Assert.Equal(90 * 4000, audio.Length);
            Assert.True(File.Exists($@"{dir}\{Song}.lrc"));
        }
    }

    [Fact]
    public void PlayAndSaveDownloadsWhatPlays()
    {
        using (Window w = new Window())
        {
            string dir = Window.Folder();
            w["txtPath"].Text = dir;
            // With this box checked, playing also downloads, so the final status is the download's
            // completion text.
            w.Get<CheckBox>("chkPlayDown").Checked = true;
            w.Search("星光");
            w.Play("lstSong", Song, "下载完成:" + Song + ".mp3");
            Assert.EndsWith("/netease/5201002.mp3", w.Get<AxWindowsMediaPlayer>("player").URL);
            Assert.Equal(90 * 4000, new FileInfo($@"{dir}\{Song}.mp3").Length);
        }
    }

    [Fact]
    public void PlayerPausesResumesSetsVolumeSeeksAndFollowsTheLyricsWithTheOffset()
    {
        using (Window w = new Window())
        {
            AxWindowsMediaPlayer player = w.Get<AxWindowsMediaPlayer>("player");
            Button pause = w.Get<Button>("btnPause");
            // Tells which image the button shows by comparing its top-left pixel with that of the
            // file.
            Func<string, bool> shows = file => ((Bitmap) pause.BackgroundImage).GetPixel(0, 0) == ((Bitmap) Image.FromFile(file)).GetPixel(0, 0);
            w.Search("星光");
            w.Play("lstSong", Song, Song);
            w.Until(() => player.Ctlcontrols.currentPosition > 0.2);
            Assert.True(shows("res\\pause.png"));

            pause.PerformClick();
            Assert.True(shows("res\\play.png"));
            double at = player.Ctlcontrols.currentPosition;
            // Only pumps messages for 300 ms. The paused position must not move in that time.
            w.Until(() => false, 300);
            Assert.Equal(at, player.Ctlcontrols.currentPosition);
            pause.PerformClick();
            Assert.True(shows("res\\pause.png"));
            w.Until(() => player.Ctlcontrols.currentPosition > at + 0.2);

            SkinTrackBar volume = w.Get<SkinTrackBar>("trcVol"), seek = w.Get<SkinTrackBar>("trackBar"), offset = w.Get<SkinTrackBar>("trcOffset");
            volume.Value = 80;
            // Setting Value does not run the window's handler, so OnScroll is raised through
            // reflection.
            Window.Raise(volume, "OnScroll", EventArgs.Empty);
            Assert.Equal(80, player.settings.volume);

            seek.Value = 3;
            Window.Raise(seek, "OnScroll", EventArgs.Empty);
            ListBox lyrics = w.Get<ListBox>("lrcView");
            w.Until(() => w["lblDuration"].Text == "00:03/01:30" && lyrics.SelectedIndex == 1);
            Assert.Equal("00:03/01:30", w["lblDuration"].Text);
            Assert.Equal(1, lyrics.SelectedIndex);
            offset.Value = 90;
            w.Until(() => lyrics.SelectedIndex == 2, 1000);
            Assert.Equal(2, lyrics.SelectedIndex);
        }
    }

    [Fact]
    public void WindowDragsAndCloses()
    {
        using (Window w = new Window())
        {
            // Presses on the top panel and on the tab strip start a drag and must not throw.
            Window.Raise(w["panTop"], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Window.Raise(w["tabMenu"], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            w.Get<Button>("btnClose").PerformClick();
            Assert.True(w.Form.IsDisposed);
        }
    }
}
