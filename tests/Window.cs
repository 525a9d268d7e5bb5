using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DMSkin.Controls;
using MusicDownloaderLite;
using Xunit;

/// <summary>
/// FrmLite as a user has it: started in its output folder, its controls found by name, mouse and
/// keys raised on them, and the message loop running while a test waits for what the user would see.
/// </summary>
sealed class Window : IDisposable
{
    public readonly FrmLite Form;

    private TcpListener silent;

    public Window()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        Form = new FrmLite();
        Form.Show();
    }

    public T Get<T>(string name) where T : Control => (T) Form.Controls.Find(name, true).Single();

    public Control this[string name] => Get<Control>(name);

    public string Status => this["status"].Text;

    public static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    public void Until(Func<bool> done, int ms = 20000)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }

        Application.DoEvents();
    }

    /// <summary>
    /// Runs what the user does, then waits until the status line says the expected text, the busy
    /// sign is gone and the worker has ended (the next search or download would abort it).
    /// </summary>
    public void Do(Action action, string status)
    {
        this["status"].Text = "";
        action();
        Until(() => Status == status && !this["picLoading"].Visible && !new[] { "search", "down" }.Any(Working));
        Assert.Equal(status, Status);
    }

    private bool Working(string thread) => ((Thread) typeof(FrmLite).GetField(thread, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form))?.IsAlive == true;

    public void Search(string word)
    {
        this["txtWord"].Text = word;
        Do(Get<Button>("btnSearch").PerformClick, "搜索完毕");
    }

    public string[] Rows(string list, int group) => Get<MyListBox>(list).Items[group].SubItems.Cast<object>().Select(s => s.ToString()).ToArray();

    /// <summary>
    /// A left press on the song's row: rows are 30 px high, each group followed by its songs.
    /// </summary>
    public MyListBox Press(string list, string song)
    {
        MyListBox box = Get<MyListBox>(list);
        int row = 0;
        foreach (MyListBoxItem group in box.Items)
        {
            row++;
            foreach (object item in group.SubItems)
            {
                if (item.ToString() == song)
                {
                    Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, row * 30 + 15, 0));
                    return box;
                }

                row++;
            }
        }

        throw new ArgumentException(song);
    }

    public void DoubleClick(string list, string status)
    {
        Do(() => DoubleClick(list), status);
    }

    public void DoubleClick(string list)
    {
        Raise(Get<MyListBox>(list), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 15, 0));
    }

    /// <summary>
    /// Plays a song while requests go to a proxy that never answers, so its worker stays busy like
    /// a download still running until the window is closed; later requests go through as before.
    /// </summary>
    public void Busy()
    {
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint) silent.LocalEndpoint).Port);
        Press("lstSong", "周原 - 星光旅人");
        DoubleClick("lstSong");
        Until(silent.Pending);
        WebRequest.DefaultWebProxy = proxy;
    }

    /// <summary>
    /// Runs what the user does while each question it asks (caption 提示) gets the given answer.
    /// </summary>
    public static void Answering(DialogResult answer, Action action)
    {
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示");
                if (box != null)
                {
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            action();
        }
    }

    public void Play(string list, string song, string status)
    {
        Press(list, song);
        DoubleClick(list, status);
    }

    public void Menu(string text, string status)
    {
        Do(Get<MyListBox>("lstSong").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick, status);
    }

    public static string Folder()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public void Dispose()
    {
        if (silent != null)
        {
            silent.Stop();
            Until(() => !Working("down"));
        }

        if (!Form.IsDisposed)
        {
            Form.Close();
        }
    }
}
