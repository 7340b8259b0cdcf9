/*
 * Tests controls from BriviNix.ElementsEx without showing a window. CalcEngine is driven by button
 * presses and checked through Value, Decimals and its tape event. The LED styles are checked for
 * the characters they support, the segments they light and the colours they draw. LedLabel is
 * checked for sizing and DisplayMode checks. OutlookBar is driven through ClickableBar, which
 * raises a mouse down and a click at a point, to show where a click lands and how the selection
 * moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriviNix.ElementsEx;
using Xunit;

namespace JaldeNo.Tests
{
    public class Part008Tests
    {
        /// <summary>
        /// Each call starts a new engine and presses the buttons in the order given.
        /// </summary>
        private static CalcEngine Press(params CalculatorButton[] buttons)
        {
            var engine = new CalcEngine();
            foreach (var button in buttons)
                engine.ButtonPress(button);
            return engine;
        }

        [Fact]
        public void CalcEngineChainsOperatorsLeftToRight()
        {
            // 2 + 3 * 4 = is (2 + 3) * 4.
            var engine = Press(CalculatorButton.Two, CalculatorButton.Add, CalculatorButton.Three,
                CalculatorButton.Multiply, CalculatorButton.Four, CalculatorButton.Equal);
            // Operators run as pressed, so 2 + 3 gives 5 when * is pressed and 5 * 4 gives 20;
            // precedence would give 14.
            Assert.Equal(20, engine.Value);
        }

        [Fact]
        public void CalcEngineEntersDecimalsAndBacksUp()
        {
            var engine = Press(CalculatorButton.One, CalculatorButton.Decimal, CalculatorButton.Two, CalculatorButton.Five);
            // The last argument is the number of decimal places compared, so rounding error in
            // building 1.25 doesn't fail the test.
            Assert.Equal(1.25, engine.Value, 10);
            engine.ButtonPress(CalculatorButton.Backspace);
            // Backspace drops the last digit entered, the 5, leaving 1.2.
            Assert.Equal(1.2, engine.Value, 10);
            engine.Decimals = 40;
            // 40 decimals is more than the engine keeps: the setter lowers it to 17.
            Assert.Equal(17, engine.Decimals);
        }

        [Fact]
        public void CalcEnginePercentTakesAShareOfTheLeftOperand()
        {
            var engine = Press(CalculatorButton.Two, CalculatorButton.Zero, CalculatorButton.Zero, CalculatorButton.Add,
                CalculatorButton.Five, CalculatorButton.Zero, CalculatorButton.Percent);
            // Percent gives 50% of the left operand 200, which is 100, and shows it as the right
            // operand.
            Assert.Equal(100, engine.Value);
            engine.ButtonPress(CalculatorButton.Equal);
            // Equal then finishes the pending addition: 200 + 100 = 300.
            Assert.Equal(300, engine.Value);
        }

        [Fact]
        public void CalcEngineDivisionByZeroGivesInfinityAndUnknownButtonsThrow()
        {
            var engine = Press(CalculatorButton.One, CalculatorButton.Divide, CalculatorButton.Zero, CalculatorButton.Equal);
            // 1 / 0 follows double arithmetic and gives positive infinity, not an exception.
            Assert.True(double.IsPositiveInfinity(engine.Value));
            // Assert.Throws needs the exact type, so the engine must throw Exception itself for a
            // button it doesn't handle.
            Assert.Throws<Exception>(() => engine.ButtonPress(CalculatorButton.ClearTape));
        }

        [Fact]
        public void CalcEngineWritesOperandsAndResultToTheTape()
        {
            var engine = new CalcEngine();
            var tape = new List<string>();
            // Each tape entry is recorded as the operation name and the value.
            engine.CalcTapeNotify += (s, e) => tape.Add(e.Operation + " " + e.Value);
            foreach (var b in new[] { CalculatorButton.Two, CalculatorButton.Add, CalculatorButton.Three, CalculatorButton.Equal })
                engine.ButtonPress(b);
            // Pressing + records "Add 2", Equal first records the right operand as "None 3", then
            // the result as "Equal 5".
            Assert.Equal(new[] { "Add 2", "None 3", "Equal 5" }, tape);
        }

        [Fact]
        public void LedStylesKnowWhichCharactersTheyCanShow()
        {
            var seven = new SevenSegmentStyle();
            var fourteen = new FourteenSegmentStyle();
            Assert.False(seven.IsCharacterSupported('/'));
            Assert.True(fourteen.IsCharacterSupported('/'));
            // A seven segment '1' lights the two right segments (b, c) and not the top one (a).
            var one = seven.GetSegments('1');
            // Index 0 is segment a, 1 is b and 2 is c, as the comment above says.
            Assert.True(one[1] && one[2]);
            Assert.False(one[0]);
            // The array has fewer than 20 entries, so index 19 is out of range.
            Assert.Throws<IndexOutOfRangeException>(() => one[19]);
            // An unsupported character makes RenderChar return false; these args carry no
            // Graphics.
            Assert.False(seven.RenderChar('/', '\0', new LedRenderingArgs(Color.Red, Color.Black, 1)));
        }

        [Fact]
        public void LedStyleDrawsLitSegmentsOnAndTheOthersOff()
        {
            // 17 by 30 is the cell size LedLabel uses for one character, as the sizing test shows.
            using (var bitmap = new Bitmap(17, 30))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // The lit colour is red and the unlit colour is blue, so each pixel shows which
                // kind of segment covers it.
                var args = new LedRenderingArgs(Color.Red, Color.Blue, 1) { Graphics = g };
                Assert.True(new SevenSegmentStyle().RenderChar('1', '\0', args));
                // Segment b runs down x = 12 from y = 3 to 15; segment a along y = 3 from x = 3 to 12.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(12, 9).ToArgb());
                // (7, 3) lies on segment a, which '1' leaves unlit, so it is blue and not left
                // white.
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(7, 3).ToArgb());
            }
        }

        [Fact]
        public void LedLabelSizesToItsCellsAndRejectsUnknownModes()
        {
            var led = new LedLabel();
            // A count below 1 is raised to 1.
            led.Columns = 0;
            Assert.Equal(1, led.Columns);
            // One column is a 17-pixel cell plus 3 pixels.
            Assert.Equal(17 + 3, led.Width);
            led.Rows = 2;
            // Two rows are two 30-pixel cells plus 2 pixels.
            Assert.Equal(2 * 30 + 2, led.Height);
            // An unknown mode throws ArgumentException, and the next line shows the old mode
            // stays.
            Assert.Throws<ArgumentException>(() => led.DisplayMode = "Calendar");
            Assert.Equal("Normal", led.DisplayMode);
        }

        private class ClickableBar : OutlookBar
        {
            public void ClickAt(int x, int y)
            {
                // The mouse down comes first, as in a real click, so the bar has picked what lies
                // under the point before Click runs.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnClick(EventArgs.Empty);
            }
        }

        [Fact]
        public void OutlookBarItemClickReachesItsHandler()
        {
            var bar = new ClickableBar { Size = new Size(100, 300) };
            var hire = new OutlookBarPanel { Text = "Hire", ItemStyle = OutlookItemStyle.Small };
            var reports = new OutlookBarPanel { Text = "Reports" };
            var item = new OutlookBarItem { Text = "Stock", ParentPanel = hire };
            bar.Panels.AddRange(new object[] { hire, reports });
            // An unnamed item comes first, so Stock is the Hire panel's second row.
            bar.Items.AddRange(new object[] { new OutlookBarItem { ParentPanel = hire }, item });
            var clicked = new List<string>();
            item.Click += (s, e) => clicked.Add("Stock");
            reports.Click += (s, e) => clicked.Add("Reports");
            // As in TfrmMain: the bar's click goes to the selected item.
            bar.Click += (s, e) => { if (bar.SelectedItemIndex > -1) bar.SelectedItem.ItemClicked(); };

            // x = 50 is inside the 100-pixel bar, and y = 52 falls on the second small item under
            // the Hire button.
            bar.ClickAt(50, 52); // the second row under the Hire button
            Assert.Equal(new[] { "Stock" }, clicked);
            Assert.Same(item, bar.SelectedItem);

            // Removing an item before the selected one keeps the selection on the same item.
            bar.Items.RemoveAt(0);
            Assert.Same(item, bar.SelectedItem);

            // y = 290 is near the bottom of the 300-pixel bar, where the Reports button is.
            bar.ClickAt(50, 290); // the Reports button at the bottom
            Assert.Equal(new[] { "Stock", "Reports" }, clicked);
            Assert.Equal(1, bar.SelectedPanelIndex);
            // Opening another panel raises that panel's Click and clears the item selection to -1.
            Assert.Equal(-1, bar.SelectedItemIndex);
        }
    }
}
