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
                Assert.True(keyboard.Visible);

                foreach (string key in new[] { "a", "1", ".", "-", "7" })
                {
                    keyboard.Press(key);
                }
                keyboard.Press(SELDAVIK.TouchKey.TouchKey.KeyBack);
                Assert.Equal("a1.-", box.Text);

                keyboard.ActiveInput = null;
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
                box.SelectionStart = 1;
                box.SelectionLength = 3;
                keyboard.Press("x");
                Assert.Equal("1x5", box.Text);

                keyboard.Press(SELDAVIK.TouchKey.TouchKey.KeyEnter);
                Assert.Null(keyboard.ActiveInput);
                Assert.False(keyboard.Visible);
            }
        }
    }
}
