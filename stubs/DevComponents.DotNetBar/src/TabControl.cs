// Stand-in for the third-party control library DevComponents.DotNetBar: a tab control that paints
// its own row (or column) of tab headers and shows the TabControlPanel of the selected TabItem.
// It is not the WinForms TabControl: its Controls take any panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Container of the delegate type that SelectedTabChanged uses.</summary>
    public static class TabStrip
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
    }

    public class BackgroundColorBlend
    {
        public BackgroundColorBlend(Color color, float position)
        {
            Color = color;
            Position = position;
        }

        internal Color Color { get; }
        internal float Position { get; }
    }

    public class BackgroundColorBlendCollection
    {
        private readonly List<BackgroundColorBlend> mList = new List<BackgroundColorBlend>();

        public void AddRange(BackgroundColorBlend[] blends)
        {
            mList.AddRange(blends);
        }

        /// <summary>Fills r with the blend, top to bottom; false when the blend has fewer than two colours.</summary>
        internal bool Fill(Graphics g, Rectangle r, bool vertical)
        {
            if (mList.Count < 2 || r.Width <= 0 || r.Height <= 0)
            {
                return false;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(r, mList[0].Color, mList[mList.Count - 1].Color, vertical ? 0f : 90f))
            {
                float previous = 0f;
                bool valid = mList[0].Position == 0f && mList[mList.Count - 1].Position == 1f;
                foreach (BackgroundColorBlend blend in mList)
                {
                    valid = valid && blend.Position >= previous;
                    previous = blend.Position;
                }
                if (valid)
                {
                    ColorBlend colorBlend = new ColorBlend(mList.Count);
                    for (int i = 0; i < mList.Count; i++)
                    {
                        colorBlend.Colors[i] = mList[i].Color;
                        colorBlend.Positions[i] = mList[i].Position;
                    }
                    brush.InterpolationColors = colorBlend;
                }
                g.FillRectangle(brush, r);
            }
            return true;
        }
    }

    public class TabColorScheme
    {
        public Color TabBackground { get; set; } = Color.Empty;
        public Color TabBackground2 { get; set; } = Color.Empty;
        public Color TabBorder { get; set; } = Color.Empty;
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
    }

    public class TabsCollection
    {
        private readonly TabControl mOwner;
        private readonly List<TabItem> mList = new List<TabItem>();

        internal TabsCollection(TabControl owner)
        {
            mOwner = owner;
        }

        internal List<TabItem> List
        {
            get { return mList; }
        }

        public void Add(TabItem tab)
        {
            mList.Add(tab);
            tab.mOwner = mOwner;
            mOwner.OnTabsChanged();
        }
    }

    /// <summary>A tab header; its AttachedControl is the panel shown while the tab is selected.</summary>
    public class TabItem : BaseItem
    {
        private Control mAttachedControl;
        internal TabControl mOwner;

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Raised when the user clicks the tab's header.</summary>
        public event EventHandler Click;

        public Control AttachedControl
        {
            get { return mAttachedControl; }
            set
            {
                mAttachedControl = value;
                OnItemChanged();
            }
        }

        protected override void OnItemChanged()
        {
            if (mOwner != null)
            {
                mOwner.OnTabsChanged();
            }
        }

        internal void RaiseClick()
        {
            EventHandler handler = Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class TabControlPanel : Panel
    {
        public TabControlPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();
        public TabItem TabItem { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            if (Style.BackColor1.Color.IsEmpty)
            {
                base.OnPaintBackground(e);
            }
            Style.Paint(e.Graphics, r);
        }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabsCollection mTabs;
        private readonly TabColorScheme mColorScheme = new TabColorScheme();
        private readonly List<Rectangle> mHeaderRects = new List<Rectangle>();
        private Size mHeaderSize;
        private int mSelectedIndex = -1;
        private int mPendingIndex = -1;
        private int mHotIndex = -1;
        private bool mInitializing;
        private Font mSelectedTabFont;
        private eTabStripAlignment mTabAlignment;
        private bool mTabsLeft;

        public TabControl()
        {
            mTabs = new TabsCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs
        {
            get { return mTabs; }
        }

        public TabColorScheme ColorScheme
        {
            get { return mColorScheme; }
        }

        /// <summary>
        /// These five are stored but never read in this stub, so tabs cannot be dragged into a new
        /// order and always keep one look, unlike DotNetBar, where these settings change the
        /// strip's layout, reordering and style.
        /// </summary>
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CanReorderTabs { get; set; }
        public eTabStripStyle Style { get; set; }
        public bool Animate { get; set; }
        public bool ShowFocusRectangle { get; set; }

        public Font SelectedTabFont
        {
            get { return mSelectedTabFont; }
            set
            {
                mSelectedTabFont = value;
                OnTabsChanged();
            }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return mTabAlignment; }
            set
            {
                mTabAlignment = value;
                mTabsLeft = value == eTabStripAlignment.Left;
                OnTabsChanged();
            }
        }

        /// <summary>
        /// Index in Tabs of the selected tab. A value set while the control initialises, or before
        /// that many tabs exist, is kept and applied once the tabs are there.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return mSelectedIndex; }
            set
            {
                if (mInitializing || value < 0 || value >= mTabs.List.Count)
                {
                    mPendingIndex = value;
                    return;
                }
                mPendingIndex = -1;
                Select(value, true);
            }
        }

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            OnTabsChanged();
        }

        /// <summary>The area below (or right of) the tab headers: the panels fill it.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (mTabsLeft)
                {
                    return new Rectangle(r.X + mHeaderSize.Width, r.Y, Math.Max(0, r.Width - mHeaderSize.Width), r.Height);
                }
                return new Rectangle(r.X, r.Y + mHeaderSize.Height, r.Width, Math.Max(0, r.Height - mHeaderSize.Height));
            }
        }

        internal void OnTabsChanged()
        {
            if (mInitializing)
            {
                return;
            }
            if (mPendingIndex >= 0 && mPendingIndex < mTabs.List.Count)
            {
                int index = mPendingIndex;
                mPendingIndex = -1;
                Select(index, false);
            }
            else if (mSelectedIndex < 0 || mSelectedIndex >= mTabs.List.Count || !mTabs.List[mSelectedIndex].Visible)
            {
                Select(mSelectedIndex, false);
            }
            else
            {
                UpdatePanels();
            }
            MeasureHeaders();
            PerformLayout();
            Invalidate();
        }

        /// <summary>Selects the tab (or, if it is hidden or missing, the nearest visible one) and shows its panel.</summary>
        private void Select(int index, bool raise)
        {
            List<TabItem> tabs = mTabs.List;
            int chosen = -1;
            if (index >= 0 && index < tabs.Count && tabs[index].Visible)
            {
                chosen = index;
            }
            else
            {
                for (int i = 0; i < tabs.Count && chosen < 0; i++)
                {
                    if (tabs[i].Visible && (i >= index || index >= tabs.Count))
                    {
                        chosen = i;
                    }
                }
                for (int i = 0; i < tabs.Count && chosen < 0; i++)
                {
                    if (tabs[i].Visible)
                    {
                        chosen = i;
                    }
                }
            }
            bool changed = chosen != mSelectedIndex;
            mSelectedIndex = chosen;
            UpdatePanels();
            Invalidate();
            if (changed && !mInitializing && (raise || IsHandleCreated))
            {
                TabStrip.SelectedTabChangedEventHandler handler = SelectedTabChanged;
                if (handler != null)
                {
                    handler(this, new TabStripTabChangedEventArgs());
                }
            }
        }

        private void UpdatePanels()
        {
            List<TabItem> tabs = mTabs.List;
            for (int i = 0; i < tabs.Count; i++)
            {
                Control panel = tabs[i].AttachedControl;
                if (panel != null && i != mSelectedIndex)
                {
                    panel.Visible = false;
                }
            }
            if (mSelectedIndex >= 0)
            {
                Control selected = tabs[mSelectedIndex].AttachedControl;
                if (selected != null)
                {
                    selected.Visible = true;
                    selected.BringToFront();
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabControlPanel)
            {
                e.Control.Dock = DockStyle.Fill;
            }
            if (!mInitializing)
            {
                UpdatePanels();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnTabsChanged();
        }

        private Font TabFont(int index)
        {
            return index == mSelectedIndex && mSelectedTabFont != null ? mSelectedTabFont : Font;
        }

        private void MeasureHeaders()
        {
            mHeaderRects.Clear();
            List<TabItem> tabs = mTabs.List;
            int height = Font.Height;
            if (mSelectedTabFont != null)
            {
                height = Math.Max(height, mSelectedTabFont.Height);
            }
            height += 8;
            int maxWidth = 0;
            Size[] sizes = new Size[tabs.Count];
            for (int i = 0; i < tabs.Count; i++)
            {
                Size text = TextRenderer.MeasureText(tabs[i].Text, TabFont(i));
                if (mSelectedTabFont != null)
                {
                    Size bold = TextRenderer.MeasureText(tabs[i].Text, mSelectedTabFont);
                    text.Width = Math.Max(text.Width, bold.Width);
                }
                sizes[i] = new Size(text.Width + 16, height);
                maxWidth = Math.Max(maxWidth, sizes[i].Width);
            }
            int pos = 0;
            for (int i = 0; i < tabs.Count; i++)
            {
                if (!tabs[i].Visible)
                {
                    mHeaderRects.Add(Rectangle.Empty);
                }
                else if (mTabsLeft)
                {
                    mHeaderRects.Add(new Rectangle(0, pos, maxWidth, height));
                    pos += height;
                }
                else
                {
                    mHeaderRects.Add(new Rectangle(pos, 0, sizes[i].Width, height));
                    pos += sizes[i].Width;
                }
            }
            mHeaderSize = mTabsLeft ? new Size(maxWidth, pos) : new Size(pos, height);
        }

        private int HitTest(Point p)
        {
            for (int i = 0; i < mHeaderRects.Count; i++)
            {
                if (mHeaderRects[i].Contains(p))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index = e.Button == MouseButtons.Left ? HitTest(e.Location) : -1;
            if (index < 0)
            {
                return;
            }
            if (index != mSelectedIndex)
            {
                Select(index, true);
                MeasureHeaders();
                Invalidate();
            }
            mTabs.List[index].RaiseClick();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = HitTest(e.Location);
            if (index != mHotIndex)
            {
                mHotIndex = index;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mHotIndex = -1;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle client = ClientRectangle;
            Rectangle strip = mTabsLeft
                ? new Rectangle(0, 0, mHeaderSize.Width, client.Height)
                : new Rectangle(0, 0, client.Width, mHeaderSize.Height);
            if (strip.Width <= 0 || strip.Height <= 0)
            {
                return;
            }
            Color back1 = mColorScheme.TabBackground.IsEmpty ? SystemColors.Control : mColorScheme.TabBackground;
            Color back2 = mColorScheme.TabBackground2.IsEmpty ? back1 : mColorScheme.TabBackground2;
            using (LinearGradientBrush brush = new LinearGradientBrush(strip, back1, back2, mTabsLeft ? 0f : 90f))
            {
                g.FillRectangle(brush, strip);
            }
            Color borderColor = mColorScheme.TabBorder.IsEmpty ? SystemColors.ControlDark : mColorScheme.TabBorder;
            using (Pen border = new Pen(borderColor))
            {
                if (mTabsLeft)
                {
                    g.DrawLine(border, strip.Right - 1, 0, strip.Right - 1, client.Height);
                }
                else
                {
                    g.DrawLine(border, 0, strip.Bottom - 1, client.Width, strip.Bottom - 1);
                }
                for (int i = 0; i < mHeaderRects.Count; i++)
                {
                    Rectangle r = mHeaderRects[i];
                    if (r.IsEmpty)
                    {
                        continue;
                    }
                    PaintHeader(g, r, i);
                    TabItem tab = mTabs.List[i];
                    Color textColor = Enabled ? ForeColor : SystemColors.GrayText;
                    TextRenderer.DrawText(g, tab.Text, TabFont(i), r, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    int right = r.Right - 1;
                    int bottom = r.Bottom - 1;
                    g.DrawLine(border, r.Left, r.Top, right, r.Top);
                    g.DrawLine(border, r.Left, r.Top, r.Left, bottom);
                    if (i != mSelectedIndex || !mTabsLeft)
                    {
                        g.DrawLine(border, right, r.Top, right, bottom);
                    }
                    if (i != mSelectedIndex || mTabsLeft)
                    {
                        g.DrawLine(border, r.Left, bottom, right, bottom);
                    }
                }
            }
        }

        private void PaintHeader(Graphics g, Rectangle r, int index)
        {
            BackgroundColorBlendCollection blend;
            Color fallback;
            if (index == mSelectedIndex)
            {
                blend = mColorScheme.TabItemSelectedBackgroundColorBlend;
                fallback = SystemColors.Window;
            }
            else if (index == mHotIndex)
            {
                blend = mColorScheme.TabItemHotBackgroundColorBlend;
                fallback = SystemColors.ControlLightLight;
            }
            else
            {
                blend = mColorScheme.TabItemBackgroundColorBlend;
                fallback = SystemColors.ControlLight;
            }
            if (!blend.Fill(g, r, mTabsLeft))
            {
                using (SolidBrush brush = new SolidBrush(fallback))
                {
                    g.FillRectangle(brush, r);
                }
            }
        }
    }
}
