// Stand-in for the third-party control library DevComponents.DotNetBar: the items that a Bar
// shows (menu and toolbar buttons, labels, a progress bar). Each item keeps its own state and
// mirrors it onto the WinForms ToolStripItem that its Bar builds for it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Container of the delegate type that PopupOpen uses.</summary>
    public static class DotNetBarManager
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
    }

    public class PopupOpenEventArgs : EventArgs
    {
    }

    /// <summary>The Items of a Bar or the SubItems of a ButtonItem.</summary>
    public class SubItemsCollection
    {
        private readonly List<BaseItem> mList = new List<BaseItem>();
        private readonly Action mChanged;

        internal SubItemsCollection(Action changed)
        {
            mChanged = changed;
        }

        internal int Count
        {
            get { return mList.Count; }
        }

        public void AddRange(BaseItem[] items)
        {
            mList.AddRange(items);
            mChanged();
        }

        internal List<BaseItem> List
        {
            get { return mList; }
        }

        /// <summary>Builds the strip items of every item (with a separator before each BeginGroup item but the first).</summary>
        internal void BuildInto(ToolStripItemCollection target, bool inMenu)
        {
            foreach (BaseItem item in mList)
            {
                ToolStripItem stripItem = item.BuildStripItem(inMenu);
                if (stripItem == null)
                {
                    continue;
                }
                item.mSeparator = null;
                if (item.BeginGroup && target.Count > 0)
                {
                    item.mSeparator = new ToolStripSeparator();
                    item.mSeparator.Available = item.Visible;
                    target.Add(item.mSeparator);
                }
                target.Add(stripItem);
            }
        }
    }

    public class BaseItem : Component
    {
        private string mText = "";
        private bool mEnabled = true;
        private bool mVisible = true;
        internal ToolStripItem mStripItem;
        internal ToolStripSeparator mSeparator;

        public string Name { get; set; }
        public bool BeginGroup { get; set; }

        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? "";
                OnItemChanged();
            }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set
            {
                mEnabled = value;
                OnItemChanged();
            }
        }

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                OnItemChanged();
            }
        }

        internal ToolStripItem BuildStripItem(bool inMenu)
        {
            mStripItem = CreateStripItem(inMenu);
            if (mStripItem != null)
            {
                SyncStripItem();
            }
            return mStripItem;
        }

        /// <summary>The WinForms item that shows this item; null for items that no Bar shows.</summary>
        internal virtual ToolStripItem CreateStripItem(bool inMenu)
        {
            return null;
        }

        protected virtual void OnItemChanged()
        {
            if (mStripItem != null)
            {
                SyncStripItem();
            }
        }

        /// <summary>Copies the item's state onto its strip item.</summary>
        internal virtual void SyncStripItem()
        {
            mStripItem.Name = Name;
            mStripItem.Text = mText;
            mStripItem.Enabled = mEnabled;
            mStripItem.Available = mVisible;
            if (mSeparator != null)
            {
                mSeparator.Available = mVisible;
            }
        }
    }

    public class PopupItem : BaseItem
    {
        private readonly SubItemsCollection mSubItems;

        public PopupItem()
        {
            mSubItems = new SubItemsCollection(OnSubItemsChanged);
        }

        public SubItemsCollection SubItems
        {
            get { return mSubItems; }
        }

        /// <summary>Raised just before the item's popup (its sub items) opens.</summary>
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        private void OnSubItemsChanged()
        {
            ToolStripDropDownItem dropDown = mStripItem as ToolStripDropDownItem;
            if (dropDown != null)
            {
                dropDown.DropDownItems.Clear();
                mSubItems.BuildInto(dropDown.DropDownItems, true);
            }
        }

        internal void HookPopup(ToolStripDropDownItem dropDown)
        {
            mSubItems.BuildInto(dropDown.DropDownItems, true);
            dropDown.DropDownOpening += delegate
            {
                DotNetBarManager.PopupOpenEventHandler handler = PopupOpen;
                if (handler != null)
                {
                    handler(this, new PopupOpenEventArgs());
                }
            };
        }
    }

    /// <summary>The shortcut keys of a ButtonItem.</summary>
    public class ShortcutsCollection
    {
        private readonly List<eShortcut> mList = new List<eShortcut>();
        private readonly Action mChanged;

        internal ShortcutsCollection(Action changed)
        {
            mChanged = changed;
        }

        public void Add(eShortcut shortcut)
        {
            mList.Add(shortcut);
            mChanged();
        }

        internal Keys ToKeys()
        {
            Keys keys = Keys.None;
            if (mList.Count > 0)
            {
                // Only the first shortcut reaches the menu item, and only when its name is also a
                // Keys name, since Enum.Parse throws otherwise; DotNetBar handles every shortcut
                // in the collection.
                keys = (Keys)Enum.Parse(typeof(Keys), mList[0].ToString());
            }
            return keys;
        }
    }

    public class ButtonItem : PopupItem
    {
        private bool mChecked;
        private Icon mIcon;
        private Image mIconImage;
        private string mTooltip = "";
        private readonly ShortcutsCollection mShortcuts;

        public ButtonItem()
        {
            mShortcuts = new ShortcutsCollection(OnItemChanged);
        }

        public event EventHandler Click;

        public ShortcutsCollection Shortcuts
        {
            get { return mShortcuts; }
        }

        /// <summary>The tool tip of a toolbar button (frmMain.resx applies it); without one the text is shown as tip.</summary>
        public string Tooltip
        {
            get { return mTooltip; }
            set
            {
                mTooltip = value ?? "";
                OnItemChanged();
            }
        }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                mChecked = value;
                OnItemChanged();
            }
        }

        public Icon Icon
        {
            get { return mIcon; }
            set
            {
                mIcon = value;
                mIconImage = value == null ? null : value.ToBitmap();
                OnItemChanged();
            }
        }

        /// <summary>
        /// In a menu (or with sub items) the item is a menu entry; on a toolbar a button that shows its
        /// icon or, without icon, its text.
        /// </summary>
        internal override ToolStripItem CreateStripItem(bool inMenu)
        {
            ToolStripItem stripItem;
            if (inMenu || SubItems.Count > 0)
            {
                ToolStripDropDownItem dropDown;
                if (inMenu)
                {
                    dropDown = new ToolStripMenuItem();
                }
                else
                {
                    dropDown = new ToolStripDropDownButton();
                }
                HookPopup(dropDown);
                stripItem = dropDown;
            }
            else
            {
                stripItem = new ToolStripButton();
            }
            stripItem.Click += delegate
            {
                EventHandler handler = Click;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            };
            return stripItem;
        }

        internal override void SyncStripItem()
        {
            base.SyncStripItem();
            mStripItem.Image = mIconImage;
            ToolStripMenuItem menuItem = mStripItem as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = mChecked;
                menuItem.ShortcutKeys = mShortcuts.ToKeys();
                return;
            }
            mStripItem.DisplayStyle = mIconImage != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            mStripItem.ToolTipText = mTooltip.Length > 0 ? mTooltip : Text;
            ToolStripButton button = mStripItem as ToolStripButton;
            if (button != null)
            {
                button.Checked = mChecked;
            }
        }
    }

    public class LabelItem : BaseItem
    {
        private Color mBackColor = Color.Empty;
        private Color mForeColor = Color.Empty;
        private Font mFont;
        private eBorderType mBorderType;
        private bool mHasBorder;
        private int mPaddingLeft;
        private int mPaddingRight;
        private int mPaddingTop;
        private int mPaddingBottom;
        private StringAlignment mTextAlignment = StringAlignment.Near;
        private StringAlignment mTextLineAlignment = StringAlignment.Center;

        /// <summary>
        /// DividerStyle and Stretch are stored but never read here, so no divider is drawn and a
        /// stretched label keeps its own width, whereas DotNetBar gives a stretched label the free
        /// width of its bar.
        /// </summary>
        public bool DividerStyle { get; set; }
        public Color SingleLineColor { get; set; } = SystemColors.ControlDark;

        /// <summary>A stretched label takes the width that the other items of its Bar leave.</summary>
        public bool Stretch { get; set; }

        public Color BackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; OnItemChanged(); }
        }

        public Color ForeColor
        {
            get { return mForeColor; }
            set { mForeColor = value; OnItemChanged(); }
        }

        public Font Font
        {
            get { return mFont; }
            set { mFont = value; OnItemChanged(); }
        }

        public eBorderType BorderType
        {
            get { return mBorderType; }
            set { mBorderType = value; mHasBorder = true; OnItemChanged(); }
        }

        public int PaddingLeft
        {
            get { return mPaddingLeft; }
            set { mPaddingLeft = value; OnItemChanged(); }
        }

        public int PaddingRight
        {
            get { return mPaddingRight; }
            set { mPaddingRight = value; OnItemChanged(); }
        }

        public int PaddingTop
        {
            get { return mPaddingTop; }
            set { mPaddingTop = value; OnItemChanged(); }
        }

        public int PaddingBottom
        {
            get { return mPaddingBottom; }
            set { mPaddingBottom = value; OnItemChanged(); }
        }

        public StringAlignment TextAlignment
        {
            get { return mTextAlignment; }
            set { mTextAlignment = value; OnItemChanged(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return mTextLineAlignment; }
            set { mTextLineAlignment = value; OnItemChanged(); }
        }

        internal override ToolStripItem CreateStripItem(bool inMenu)
        {
            return new BorderedLabel(this);
        }

        internal override void SyncStripItem()
        {
            base.SyncStripItem();
            mStripItem.BackColor = mBackColor;
            mStripItem.ForeColor = mForeColor.IsEmpty ? SystemColors.ControlText : mForeColor;
            if (mFont != null)
            {
                mStripItem.Font = mFont;
            }
            mStripItem.Padding = new Padding(mPaddingLeft + 2, mPaddingTop, mPaddingRight + 2, mPaddingBottom);
            mStripItem.TextAlign = ToContentAlignment(mTextAlignment, mTextLineAlignment);
            mStripItem.Invalidate();
        }

        private static ContentAlignment ToContentAlignment(StringAlignment horizontal, StringAlignment vertical)
        {
            int column = horizontal == StringAlignment.Near ? 0 : horizontal == StringAlignment.Center ? 1 : 2;
            int row = vertical == StringAlignment.Near ? 0 : vertical == StringAlignment.Center ? 1 : 2;
            return (ContentAlignment)(1 << (row * 4 + column));
        }

        /// <summary>A strip label that paints the item's background and border.</summary>
        private class BorderedLabel : ToolStripLabel
        {
            private readonly LabelItem mItem;

            public BorderedLabel(LabelItem item)
            {
                mItem = item;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle r = new Rectangle(Point.Empty, Size);
                if (!mItem.BackColor.IsEmpty)
                {
                    using (SolidBrush brush = new SolidBrush(mItem.BackColor))
                    {
                        e.Graphics.FillRectangle(brush, r);
                    }
                }
                base.OnPaint(e);
                if (!mItem.mHasBorder)
                {
                    return;
                }
                switch (mItem.mBorderType)
                {
                    case eBorderType.Etched:
                        ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched);
                        break;
                    case eBorderType.SingleLineRaised:
                        ControlPaint.DrawBorder(e.Graphics, r, mItem.SingleLineColor, ButtonBorderStyle.Outset);
                        break;
                    default:
                        ControlPaint.DrawBorder(e.Graphics, r, mItem.SingleLineColor, ButtonBorderStyle.Solid);
                        break;
                }
            }
        }
    }

    public class ProgressBarItem : BaseItem
    {
        private int mMinimum;
        private int mMaximum = 100;
        private int mValue;

        /// <summary>
        /// BackgroundStyle, ChunkColor2, ChunkGradientAngle, MenuVisibility and RecentlyUsed are
        /// stored but never read in this stub; DotNetBar paints the chunks as a gradient from
        /// ChunkColor to ChunkColor2 at that angle.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Color ChunkColor { get; set; }
        public Color ChunkColor2 { get; set; }
        public float ChunkGradientAngle { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }

        /// <summary>Maximum may lie below Minimum (then the range is empty) and Value stays within the range.</summary>
        public int Minimum
        {
            get { return mMinimum; }
            set { mMinimum = value; mValue = Controls.ProgressBarX.Clamp(mValue, mMinimum, mMaximum); OnItemChanged(); }
        }

        public int Maximum
        {
            get { return mMaximum; }
            set { mMaximum = value; mValue = Controls.ProgressBarX.Clamp(mValue, mMinimum, mMaximum); OnItemChanged(); }
        }

        public int Value
        {
            get { return mValue; }
            set { mValue = Controls.ProgressBarX.Clamp(value, mMinimum, mMaximum); OnItemChanged(); }
        }

        internal override ToolStripItem CreateStripItem(bool inMenu)
        {
            ToolStripProgressBar bar = new ToolStripProgressBar();
            bar.AutoSize = false;
            bar.Width = 120;
            return bar;
        }

        internal override void SyncStripItem()
        {
            mStripItem.Name = Name;
            mStripItem.Enabled = Enabled;
            mStripItem.Available = Visible;
            ProgressBar bar = ((ToolStripProgressBar)mStripItem).ProgressBar;
            int max = Math.Max(mMinimum, mMaximum);
            // Widen first so that no intermediate state has Value outside [Minimum, Maximum].
            bar.Minimum = Math.Min(bar.Minimum, mMinimum);
            bar.Maximum = Math.Max(bar.Maximum, max);
            bar.Value = mValue;
            bar.Minimum = mMinimum;
            bar.Maximum = max;
            if (!ChunkColor.IsEmpty)
            {
                // ChunkColor only becomes the ForeColor of a WinForms ProgressBar, which a bar
                // drawn with visual styles does not use.
                bar.ForeColor = ChunkColor;
            }
        }
    }
}
