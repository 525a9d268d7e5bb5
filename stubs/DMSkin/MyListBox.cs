// Stand-in for the DMSkin control library: only the members FrmLite.cs uses, as plain WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DMSkin.Controls
{
    /// <summary>
    /// Counts the changes made so far in any MyListBox collection; MyListBox repaints when it moves.
    /// </summary>
    internal static class ChangeCounter
    {
        private static int changes;

        public static int Value => Volatile.Read(ref changes);

        public static void Bump()
        {
            Interlocked.Increment(ref changes);
        }
    }

    /// <summary>
    /// A list that may be filled from a worker thread: every change is made under a lock and bumps
    /// a counter shared by all such lists, and enumeration walks a copy.
    /// </summary>
    public class MyListBoxCollection<T> : IEnumerable<T>
    {
        protected readonly List<T> list = new List<T>();

        public int Count
        {
            get
            {
                lock (list)
                {
                    return list.Count;
                }
            }
        }

        public void Add(T item)
        {
            lock (list)
            {
                list.Add(item);
            }

            Changed();
        }

        public void Clear()
        {
            lock (list)
            {
                list.Clear();
            }

            Changed();
        }

        protected static void Changed()
        {
            ChangeCounter.Bump();
        }

        internal T[] ToArray()
        {
            lock (list)
            {
                return list.ToArray();
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>) ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The groups of a MyListBox, in display order.
    /// </summary>
    public class MyListBoxItemCollection : MyListBoxCollection<MyListBoxItem>
    {
        public MyListBoxItem this[int index]
        {
            get
            {
                lock (list)
                {
                    return list[index];
                }
            }
        }

        public void AddRange(MyListBoxItem[] items)
        {
            lock (list)
            {
                list.AddRange(items);
            }

            Changed();
        }
    }

    /// <summary>
    /// The sub-items of a group are plain objects; a row shows the object's ToString().
    /// </summary>
    public class MyListBoxSubItemCollection : MyListBoxCollection<object>
    {
    }

    /// <summary>
    /// A group: a header row showing Text, followed by one row per sub-item.
    /// </summary>
    public class MyListBoxItem
    {
        public MyListBoxItem()
        {
            SubItems = new MyListBoxSubItemCollection();
        }

        public string Text { get; set; }

        public MyListBoxSubItemCollection SubItems { get; }
    }

    /// <summary>
    /// A scrollable list of groups, each followed by its sub-items. Every row is 30 pixels high and
    /// rows go top-down from y = 0 when not scrolled. A left or right mouse press on a sub-item row
    /// selects it. A timer on the UI thread repaints when any collection changed, so rows added by
    /// a worker thread show without touching the list.
    /// </summary>
    public class MyListBox : Control
    {
        private const int RowHeight = 30;

        private const int ScrollWidth = 12;

        private struct Row
        {
            public MyListBoxItem Group;

            public object SubItem;

            public bool IsSubItem;
        }

        private readonly System.Windows.Forms.Timer refresh;

        private int shownChanges = -1;

        private int scrollY;

        private int hoverRow = -1;

        private object selected;

        private bool dragging;

        private int dragStartY;

        private int dragStartScroll;

        public MyListBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Items = new MyListBoxItemCollection();
            refresh = new System.Windows.Forms.Timer();
            refresh.Interval = 150;
            refresh.Tick += Refresh_Tick;
        }

        public MyListBoxItemCollection Items { get; }

        public Color ItemColor { get; set; }

        public Color ItemMouseOnColor { get; set; }

        public Color SubItemColor { get; set; }

        public Color SubItemMouseOnColor { get; set; }

        public Color SubItemSelectColor { get; set; }

        public Color ScrollArrowBackColor { get; set; }

        public Color ScrollBackColor { get; set; }

        public Color ScrollSliderDefaultColor { get; set; }

        public Color ScrollSliderDownColor { get; set; }

        /// <summary>
        /// The sub-item last pressed, or null before any press and once it is no longer in any
        /// group.
        /// </summary>
        public object SelectSubItem
        {
            get
            {
                object item = selected;
                if (item == null)
                {
                    return null;
                }

                foreach (Row row in BuildRows())
                {
                    if (row.IsSubItem && ReferenceEquals(row.SubItem, item))
                    {
                        return item;
                    }
                }

                selected = null;
                return null;
            }
        }

        private Row[] BuildRows()
        {
            List<Row> rows = new List<Row>();
            foreach (MyListBoxItem group in Items)
            {
                rows.Add(new Row { Group = group });
                foreach (object subItem in group.SubItems)
                {
                    rows.Add(new Row { Group = group, SubItem = subItem, IsSubItem = true });
                }
            }

            return rows.ToArray();
        }

        private int MaxScroll(int rowCount)
        {
            return Math.Max(0, rowCount * RowHeight - ClientSize.Height);
        }

        private void ScrollTo(int y, int rowCount)
        {
            int clamped = Math.Max(0, Math.Min(y, MaxScroll(rowCount)));
            if (clamped != scrollY)
            {
                scrollY = clamped;
                hoverRow = -1;
                Invalidate();
            }
        }

        private void Refresh_Tick(object sender, EventArgs e)
        {
            int changes = ChangeCounter.Value;
            if (changes != shownChanges)
            {
                shownChanges = changes;
                ScrollTo(scrollY, BuildRows().Length);
                Invalidate();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            refresh.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            refresh.Stop();
            base.OnHandleDestroyed(e);
        }

        private bool ScrollBarShown(int rowCount)
        {
            return rowCount * RowHeight > ClientSize.Height;
        }

        /// <summary>
        /// The bar is an arrow box at each end and a slider between them.
        /// </summary>
        private Rectangle SliderBounds(int rowCount)
        {
            int track = ClientSize.Height - 2 * ScrollWidth;
            int height = Math.Max(20, track * ClientSize.Height / Math.Max(1, rowCount * RowHeight));
            height = Math.Min(height, track);
            int max = MaxScroll(rowCount);
            int top = ScrollWidth + (max == 0 ? 0 : (track - height) * scrollY / max);
            return new Rectangle(ClientSize.Width - ScrollWidth, top, ScrollWidth, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Row[] rows = BuildRows();
            scrollY = Math.Max(0, Math.Min(scrollY, MaxScroll(rows.Length)));
            bool bar = ScrollBarShown(rows.Length);
            int width = bar ? ClientSize.Width - ScrollWidth : ClientSize.Width;
            using (Brush fore = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                for (int i = scrollY / RowHeight; i < rows.Length; i++)
                {
                    Rectangle bounds = new Rectangle(0, i * RowHeight - scrollY, width, RowHeight);
                    if (bounds.Top >= ClientSize.Height)
                    {
                        break;
                    }

                    Row row = rows[i];
                    Color back;
                    if (!row.IsSubItem)
                    {
                        back = i == hoverRow ? ItemMouseOnColor : ItemColor;
                    }
                    else if (selected != null && ReferenceEquals(row.SubItem, selected))
                    {
                        back = SubItemSelectColor;
                    }
                    else
                    {
                        back = i == hoverRow ? SubItemMouseOnColor : SubItemColor;
                    }

                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, bounds);
                    }

                    int indent = row.IsSubItem ? 30 : 10;
                    Rectangle text = new Rectangle(indent, bounds.Top, Math.Max(0, width - indent - 5), RowHeight);
                    string caption = row.IsSubItem ? row.SubItem?.ToString() : row.Group.Text;
                    g.DrawString(caption ?? "", Font, fore, text, format);
                }
            }

            if (bar)
            {
                PaintScrollBar(g, rows.Length);
            }
        }

        private void PaintScrollBar(Graphics g, int rowCount)
        {
            int left = ClientSize.Width - ScrollWidth;
            Rectangle up = new Rectangle(left, 0, ScrollWidth, ScrollWidth);
            Rectangle down = new Rectangle(left, ClientSize.Height - ScrollWidth, ScrollWidth, ScrollWidth);
            using (Brush track = new SolidBrush(ScrollBackColor))
            {
                g.FillRectangle(track, left, ScrollWidth, ScrollWidth, ClientSize.Height - 2 * ScrollWidth);
            }

            using (Brush arrowBack = new SolidBrush(ScrollArrowBackColor))
            {
                g.FillRectangle(arrowBack, up);
                g.FillRectangle(arrowBack, down);
            }

            using (Brush arrow = new SolidBrush(ForeColor))
            {
                g.FillPolygon(arrow, new[]
                {
                    new Point(left + 3, 8), new Point(left + ScrollWidth - 3, 8), new Point(left + ScrollWidth / 2, 3)
                });
                int bottom = ClientSize.Height;
                g.FillPolygon(arrow, new[]
                {
                    new Point(left + 3, bottom - 8), new Point(left + ScrollWidth - 3, bottom - 8),
                    new Point(left + ScrollWidth / 2, bottom - 3)
                });
            }

            using (Brush slider = new SolidBrush(dragging ? ScrollSliderDownColor : ScrollSliderDefaultColor))
            {
                g.FillRectangle(slider, SliderBounds(rowCount));
            }
        }

        private bool InScrollBar(Point location, int rowCount)
        {
            return ScrollBarShown(rowCount) && location.X >= ClientSize.Width - ScrollWidth;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Row[] rows = BuildRows();
            if (InScrollBar(e.Location, rows.Length))
            {
                Rectangle slider = SliderBounds(rows.Length);
                if (e.Y < ScrollWidth)
                {
                    ScrollTo(scrollY - RowHeight, rows.Length);
                }
                else if (e.Y >= ClientSize.Height - ScrollWidth)
                {
                    ScrollTo(scrollY + RowHeight, rows.Length);
                }
                else if (e.Y < slider.Top)
                {
                    ScrollTo(scrollY - ClientSize.Height, rows.Length);
                }
                else if (e.Y >= slider.Bottom)
                {
                    ScrollTo(scrollY + ClientSize.Height, rows.Length);
                }
                else
                {
                    dragging = true;
                    dragStartY = e.Y;
                    dragStartScroll = scrollY;
                    Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                int index = (e.Y + scrollY) / RowHeight;
                if (e.Y >= 0 && index < rows.Length && rows[index].IsSubItem)
                {
                    selected = rows[index].SubItem;
                    Invalidate();
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Row[] rows = BuildRows();
            if (dragging)
            {
                int track = ClientSize.Height - 2 * ScrollWidth - SliderBounds(rows.Length).Height;
                if (track > 0)
                {
                    ScrollTo(dragStartScroll + (e.Y - dragStartY) * MaxScroll(rows.Length) / track, rows.Length);
                }
            }
            else
            {
                int index = InScrollBar(e.Location, rows.Length) || e.Y < 0 ? -1 : (e.Y + scrollY) / RowHeight;
                if (index >= rows.Length)
                {
                    index = -1;
                }

                if (index != hoverRow)
                {
                    hoverRow = index;
                    Invalidate();
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragging)
            {
                dragging = false;
                Invalidate();
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (hoverRow != -1)
            {
                hoverRow = -1;
                Invalidate();
            }

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // A double-click on the scroll bar only scrolls; elsewhere the event is raised.
            if (!InScrollBar(e.Location, BuildRows().Length))
            {
                base.OnMouseDoubleClick(e);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ScrollTo(scrollY - e.Delta * 3 * RowHeight / 120, BuildRows().Length);
            base.OnMouseWheel(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                refresh.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
