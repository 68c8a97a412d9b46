/*
 * Opens the Angles page with the menu's button2, types entries and taps that page's buttons, then
 * checks lines of the last screen. A later tap of button2 hits the page's own button, because
 * names are looked up on the page shown, and each expected line must match a printed line as a
 * whole.
 */
using Xunit;

namespace Calceng.Tests
{
    public class AnglesTests
    {
        [Fact]
        public void GivesTheTrigOfTheRadians()
        {
            // The page's button1 reads textBox1 as radians; the six lines are the sin, cos, tan,
            // sinh, cosh and tanh of 1.5.
            var screen = Phone.LastScreen(Phone.Run("tap button2", "type textBox1 1.5", "tap button1"));
            foreach (var line in new[] { "  textBlock3: Sin: 0.997494986604054", "  textBlock4: Cos: 0.0707372016677029", "  textBlock5: Tan: 14.1014199471717",
                "  textBlock6: Sinh: 2.12927945509482", "  textBlock7: Cosh: 2.35240961524325", "  textBlock8: Tanh: 0.905148253644866" })
                Assert.Contains(line, screen);
        }

        [Fact]
        public void TurnsDegreesIntoAMultipleOfPiAndBack()
        {
            // 90 degrees is half of 180, so it shows as 0.5π, and 0.5 times 180 gives 90 degrees
            // back.
            var screen = Phone.LastScreen(Phone.Run("tap button2", "type textBox2 90", "tap button2", "type textBox3 0.5", "tap button3"));
            Assert.Contains("  textBlock11: Radians: 0.5π", screen);
            Assert.Contains("  textBlock14: Degrees: 90", screen);
        }

        [Fact]
        public void AnEntryThatIsNotANumberLeavesItsLinesEmpty()
        {
            // Each box first gets a number, which fills its lines, and then x; the bare "name: "
            // lines show that a bad entry blanks the earlier results rather than keeping them.
            var screen = Phone.LastScreen(Phone.Run("tap button2", "type textBox1 1.5", "tap button1", "type textBox1 x", "tap button1",
                "type textBox2 90", "tap button2", "type textBox2 x", "tap button2", "type textBox3 0.5", "tap button3", "type textBox3 x", "tap button3"));
            foreach (var result in new[] { "textBlock3", "textBlock4", "textBlock5", "textBlock6", "textBlock7", "textBlock8", "textBlock11", "textBlock14" })
                Assert.Contains("  " + result + ": ", screen);
        }
    }
}
