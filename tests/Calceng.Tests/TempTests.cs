/*
 * Opens the Temp page with the menu's button4, types a temperature into each of its three boxes
 * and taps that box's button, then checks the converted lines of the last screen.
 */
using Xunit;

namespace Calceng.Tests
{
    public class TempTests
    {
        [Fact]
        public void ConvertsEachScaleToTheOtherTwo()
        {
            // textBox1 is Celsius (button3), textBox2 Fahrenheit (button1) and textBox3 Kelvin
            // (button2): 100 °C gives 212 °F and 373.15 K, and 0 K gives -273.15 °C and -459.67
            // °F.
            var screen = Phone.LastScreen(Phone.Run("tap button4", "type textBox1 100", "tap button3", "type textBox2 212", "tap button1", "type textBox3 0", "tap button2"));
            foreach (var line in new[] { "  textBlock2: To Fahrenheit: 212", "  textBlock11: To Kelvin: 373.15", "  textBlock5: To Celsius: 100",
                "  textBlock4: To Kelvin: 373.15", "  textBlock8: To Celsius: -273.15", "  textBlock7: To Fahrenheit: -459.67" })
                Assert.Contains(line, screen);
        }

        [Fact]
        public void AnEntryThatIsNotANumberLeavesItsResultsEmpty()
        {
            // A bad entry typed after a good one must blank that box's two results, not leave the
            // old values.
            var screen = Phone.LastScreen(Phone.Run("tap button4", "type textBox1 100", "tap button3", "type textBox1 x", "tap button3",
                "type textBox2 212", "tap button1", "type textBox2 x", "tap button1", "type textBox3 0", "tap button2", "type textBox3 x", "tap button2"));
            foreach (var result in new[] { "textBlock2", "textBlock11", "textBlock5", "textBlock4", "textBlock8", "textBlock7" })
                Assert.Contains("  " + result + ": ", screen);
        }
    }
}
