using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELDAVIK.TouchKey
{
    /// <summary>
    /// On-screen keyboard of the main form. Setting ActiveInput to a control shows the keyboard
    /// and routes its keys into that control; null detaches it. Hiding is done through Visible.
    /// </summary>
    public class TouchKey : UserControl
    {
        internal const string KeyBack = "Back";
        internal const string KeyEnter = "Enter";
        internal const string KeyShift = "Shift";

        // One string per row; each character is a key. The special keys follow in mRowEnds.
        private static readonly string[] mRows = { "1234567890", "qwertzuiop-", "asdfghjkl.", "yxcvbnm:" };
        private static readonly string[] mRowEnds = { KeyBack, null, KeyEnter, null };
        private static readonly string[] mRowStarts = { null, null, null, KeyShift };
        private const int mColumns = 11;

        private readonly List<KeyButton> mKeys = new List<KeyButton>();
        private Control mActiveInput;
        private bool mShift;

        public TouchKey()
        {
            SuspendLayout();
            for (int row = 0; row < mRows.Length; row++)
            {
                if (mRowStarts[row] != null)
                {
                    AddKey(mRowStarts[row], row);
                }
                foreach (char c in mRows[row])
                {
                    AddKey(c.ToString(), row);
                }
                if (mRowEnds[row] != null)
                {
                    AddKey(mRowEnds[row], row);
                }
            }
            BackColor = Color.DimGray;
            Size = new Size(mColumns * 56, mRows.Length * 56);
            ResumeLayout(false);
            LayoutKeys();

            // Hidden until a control asks for input.
            Visible = false;
        }

        /// <summary>
        /// The control that receives the keys. A non-null value shows the keyboard in front;
        /// null detaches it (the keyboard stays as it is shown or hidden).
        /// </summary>
        public Control ActiveInput
        {
            get { return mActiveInput; }
            set
            {
                mActiveInput = value;
                if (value != null)
                {
                    if (mHomeParent == null)
                    {
                        mHomeParent = Parent;
                    }
                    Form inputForm = value.FindForm();
                    if (mHomeParent != null && inputForm != null && inputForm != mHomeParent.FindForm())
                    {
                        ShowOver(inputForm);
                    }
                    if (mHost != null)
                    {
                        mHost.Visible = true;
                    }
                    Visible = true;
                    BringToFront();
                }
            }
        }

        // A modal dialog disables the main form and with it this keyboard. For an input on another
        // form the keyboard moves into a window of its own, owned by that form, at its place over
        // the bottom of the main form, and comes back when that form closes.
        private Control mHomeParent;
        private Form mHost;

        private void ShowOver(Form inputForm)
        {
            if (mHost != null && mHost.Owner == inputForm)
            {
                return;
            }
            ReturnHome();
            Form home = mHomeParent.FindForm();
            Rectangle area = home.RectangleToScreen(home.ClientRectangle);
            mHost = new HostForm();
            mHost.FormBorderStyle = FormBorderStyle.None;
            mHost.ShowInTaskbar = false;
            mHost.StartPosition = FormStartPosition.Manual;
            mHost.Bounds = new Rectangle(area.Left, area.Bottom - Height, area.Width, Height);
            inputForm.FormClosing += delegate { ReturnHome(); };
            // Shown first: added to a host without a window, a keyboard that has one already
            // (from an earlier use) would stay in a hidden window of its own (Mono), keys unseen.
            mHost.Show(inputForm);
            mHost.Controls.Add(this);
            // Mono focuses a form it shows, ShowWithoutActivation or not: keys typed would be lost.
            mActiveInput.Focus();
        }

        private void ReturnHome()
        {
            if (mHost == null)
            {
                return;
            }
            Form host = mHost;
            mHost = null;
            Visible = false;
            mHomeParent.Controls.Add(this);
            host.Dispose();
        }

        // Showing the keyboard must not take the focus from the input's form.
        private class HostForm : Form
        {
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (mHost != null && Parent == mHost && !Visible)
            {
                ReturnHome();
            }
        }

        /// <summary>
        /// Handles one key: a single character is inserted at the caret of ActiveInput (replacing
        /// its selection), Back removes the selection or the character before the caret, Enter
        /// ends the input (detaches and hides), Shift toggles upper-case letters.
        /// </summary>
        internal void Press(string key)
        {
            if (key == KeyShift)
            {
                mShift = !mShift;
                foreach (KeyButton k in mKeys)
                {
                    if (k.Key.Length == 1 && char.IsLetter(k.Key[0]))
                    {
                        k.Text = mShift ? k.Key.ToUpperInvariant() : k.Key;
                    }
                    else if (k.Key == KeyShift)
                    {
                        k.BackColor = mShift ? Color.LightSkyBlue : Color.WhiteSmoke;
                    }
                }
                return;
            }
            if (mActiveInput == null)
            {
                return;
            }
            if (key == KeyEnter)
            {
                mActiveInput = null;
                Visible = false;
                return;
            }

            TextBoxBase box = mActiveInput as TextBoxBase;
            string text = mActiveInput.Text ?? "";
            int start = box != null ? Math.Min(box.SelectionStart, text.Length) : text.Length;
            int length = box != null ? Math.Min(box.SelectionLength, text.Length - start) : 0;
            if (box != null && box.ReadOnly)
            {
                return;
            }

            if (key == KeyBack)
            {
                if (length == 0)
                {
                    if (start == 0)
                    {
                        return;
                    }
                    start--;
                    length = 1;
                }
                text = text.Remove(start, length);
            }
            else
            {
                string c = mShift ? key.ToUpperInvariant() : key;
                text = text.Remove(start, length);
                if (box != null && box.MaxLength > 0 && text.Length + c.Length > box.MaxLength)
                {
                    return;
                }
                text = text.Insert(start, c);
                start += c.Length;
            }

            mActiveInput.Text = text;
            if (box != null)
            {
                box.SelectionStart = start;
                box.SelectionLength = 0;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutKeys();
        }

        private void AddKey(string key, int row)
        {
            KeyButton button = new KeyButton(key, row);
            button.Click += (sender, e) => Press(((KeyButton)sender).Key);
            mKeys.Add(button);
            Controls.Add(button);
        }

        /// <summary>
        /// A grid of mColumns by the number of rows; in a row with fewer keys the special key
        /// (Shift) spans the spare columns, and the last key of a row reaches the right edge.
        /// </summary>
        private void LayoutKeys()
        {
            int width = Math.Max(1, ClientSize.Width / mColumns);
            int height = Math.Max(1, ClientSize.Height / mRows.Length);
            int index = 0;
            for (int row = 0; row < mRows.Length; row++)
            {
                int count = mKeys.FindAll(k => k.Row == row).Count;
                int column = 0;
                for (int n = 0; n < count; n++, index++)
                {
                    KeyButton k = mKeys[index];
                    int span = 1 + (k.Key.Length > 1 ? mColumns - count : 0);
                    int w = n == count - 1 ? ClientSize.Width - column * width : span * width;
                    k.SetBounds(column * width + 1, row * height + 1, Math.Max(1, w - 2), Math.Max(1, height - 2));
                    column += span;
                }
            }
        }

        /// <summary>
        /// A key that never takes the focus, so the input control keeps its caret and selection.
        /// </summary>
        private class KeyButton : Button
        {
            public readonly string Key;
            public readonly int Row;

            public KeyButton(string key, int row)
            {
                Key = key;
                Row = row;
                Text = key == KeyBack ? "\u2190" : key == KeyEnter ? "\u21B5" : key == KeyShift ? "\u21E7" : key;
                Font = new Font(FontFamily.GenericSansSerif, 14f);
                BackColor = Color.WhiteSmoke;
                TabStop = false;
                SetStyle(ControlStyles.Selectable, false);
            }
        }
    }
}
