/*
 * Drives the on-screen keyboard through Press calls against WinForms text boxes. Keys go to
 * whichever control is ActiveInput and replace a selection; Back deletes the last character, Enter
 * ends input and hides the keyboard, and null detaches it. The last test docks the keyboard in a
 * main form and types into a dialog owned by that form. It checks that the keys keep one screen
 * position across inputs.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Touch.Tests
{
    public class TouchKeyTests
    {
        [Fact]
        public void KeysLandInActiveInputUntilDetached()
        {
            using (var keyboard = new SELDAVIK.TouchKey.TouchKey())
            using (var box = new TextBox())
            {
                keyboard.ActiveInput = box;
                // Assigning an input is what shows the keyboard.
                Assert.True(keyboard.Visible);

                foreach (string key in new[] { "a", "1", ".", "-", "7" })
                {
                    keyboard.Press(key);
                }
                // Back removes the last typed "7".
                keyboard.Press(SELDAVIK.TouchKey.TouchKey.KeyBack);
                Assert.Equal("a1.-", box.Text);

                keyboard.ActiveInput = null;
                // With no active input, the key is dropped and the text stays.
                keyboard.Press("9");
                Assert.Equal("a1.-", box.Text);
            }
        }

        [Fact]
        public void KeyReplacesSelectionAndEnterEndsInput()
        {
            using (var keyboard = new SELDAVIK.TouchKey.TouchKey())
            using (var box = new TextBox { Text = "12345" })
            {
                keyboard.ActiveInput = box;
                // The selection covers "234", so "x" replaces it and "1x5" remains.
                box.SelectionStart = 1;
                box.SelectionLength = 3;
                keyboard.Press("x");
                Assert.Equal("1x5", box.Text);

                keyboard.Press(SELDAVIK.TouchKey.TouchKey.KeyEnter);
                Assert.Null(keyboard.ActiveInput);
                Assert.False(keyboard.Visible);
            }
        }

        [Fact]
        public void KeysShowOverSecondFormOnEveryUse()
        {
            using (var main = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 800, 600) })
            using (var dialog = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 300, 200) })
            {
                // Docked at the bottom, its top-left lies at the main client height minus its own
                // height, the point computed below.
                var keyboard = new SELDAVIK.TouchKey.TouchKey { Dock = DockStyle.Bottom };
                var box = new TextBox();
                var box2 = new TextBox { Top = 40 };
                main.Controls.Add(keyboard);
                dialog.Controls.Add(box);
                dialog.Controls.Add(box2);
                main.Show();
                dialog.Show(main);
                // The keys lie in the host window over the bottom of the main form.
                Point keys = main.PointToScreen(new Point(0, main.ClientSize.Height - keyboard.Height));

                keyboard.ActiveInput = box;
                Assert.Equal(keys, keyboard.PointToScreen(Point.Empty));
                keyboard.Press(SELDAVIK.TouchKey.TouchKey.KeyEnter);
                // After Enter, no form owned by the dialog may stay visible.
                Assert.DoesNotContain(dialog.OwnedForms, f => f.Visible);

                // On the second input the keys return to the same screen point and focus stays in
                // box2, so "7" lands there.
                box2.Focus();
                keyboard.ActiveInput = box2;
                Assert.Equal(keys, keyboard.PointToScreen(Point.Empty));
                Assert.True(box2.Focused);
                keyboard.Press("7");
                Assert.Equal("7", box2.Text);
            }
        }
    }
}
