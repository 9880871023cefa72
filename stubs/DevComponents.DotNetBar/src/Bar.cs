// Stand-in for the third-party control library DevComponents.DotNetBar: a menu, tool or status
// bar. It is a WinForms ToolStrip whose strip items are built from the Bar's own Items.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : ToolStrip, ISupportInitialize
    {
        private readonly SubItemsCollection mItems;
        private bool mMenuBar;
        private bool mInitializing;
        private bool mStretching;

        public Bar()
        {
            mItems = new SubItemsCollection(RebuildItems);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>The bar's items; they replace the ToolStrip's own item list.</summary>
        public new SubItemsCollection Items
        {
            get { return mItems; }
        }

        public eDotNetBarStyle Style { get; set; }
        public bool Stretch { get; set; }
        public byte BackgroundImageAlpha { get; set; } = 255;

        /// <summary>A menu bar shows its top-level items as menu headers.</summary>
        public bool MenuBar
        {
            get { return mMenuBar; }
            set
            {
                mMenuBar = value;
                RebuildItems();
            }
        }

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            RebuildItems();
        }

        private void RebuildItems()
        {
            if (mInitializing)
            {
                return;
            }
            SuspendLayout();
            base.Items.Clear();
            mItems.BuildInto(base.Items, mMenuBar);
            ResumeLayout(true);
        }

        /// <summary>Gives each stretched label the width that the other visible items leave.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!mStretching)
            {
                mStretching = true;
                StretchLabels();
                mStretching = false;
            }
            base.OnLayout(e);
        }

        private void StretchLabels()
        {
            List<ToolStripItem> stretched = new List<ToolStripItem>();
            int used = Padding.Horizontal + 2;
            foreach (BaseItem item in mItems.List)
            {
                LabelItem label = item as LabelItem;
                if (label != null && label.Stretch && label.Visible && label.mStripItem != null)
                {
                    stretched.Add(label.mStripItem);
                }
                else if (item.mStripItem != null && item.Visible)
                {
                    used += item.mStripItem.Width + item.mStripItem.Margin.Horizontal;
                }
                if (item.mSeparator != null && item.Visible)
                {
                    used += item.mSeparator.Width + item.mSeparator.Margin.Horizontal;
                }
            }
            foreach (ToolStripItem stripItem in stretched)
            {
                int width = (DisplayRectangle.Width - used) / stretched.Count - stripItem.Margin.Horizontal;
                stripItem.AutoSize = false;
                stripItem.Size = new Size(width < 20 ? 20 : width, stripItem.Height);
            }
        }
    }
}
