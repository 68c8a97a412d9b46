/*
 * Opens the Calc page with the menu's button1, then taps its keys. On that page, button1 to
 * button5 enter those digits, button12 the point and button10 clears, while textBlock3 to
 * textBlock8 act as +, -, ×, ÷, = and ⌫. textBlock1 holds the sum and textBlock2 the entry.
 */
using System;
using Xunit;

namespace Calceng.Tests
{
    public class CalcTests
    {
        [Fact]
        public void AddsTwoNumbersGoesOnFromTheResultAndADigitNextStartsANewEntry()
        {
            // 1 2 + 3 = prints 12+3 = 15; × 2 = then works on 15, and the digit 4 that follows
            // starts a fresh entry while the sum stays.
            var output = Phone.Run("tap button1", "tap button1", "tap button2", "tap textBlock3", "tap button3", "tap textBlock7",
                "tap textBlock5", "tap button2", "tap textBlock7", "tap button4");
            Assert.Contains("  textBlock1: 12+3 = 15", output);
            var screen = Phone.LastScreen(output);
            Assert.Contains("  textBlock1: 15× 2 = 30", screen);
            Assert.Contains("  textBlock2: 4", screen);
        }

        [Theory]
        [InlineData("textBlock4", "12- 3 = 9")]
        [InlineData("textBlock5", "12× 3 = 36")]
        [InlineData("textBlock6", "12÷ 3 = 4")]
        public void SubtractsMultipliesAndDivides(string key, string sum)
        {
            // The same 12 and 3 are entered, with each operator key in turn before =.
            Assert.Contains("  textBlock1: " + sum, Phone.LastScreen(Phone.Run("tap button1", "tap button1", "tap button2", "tap " + key, "tap button3", "tap textBlock7")));
        }

        [Fact]
        public void PointGoesInOnceBackspaceRemovesTheLastCharacterAndCClearsBothLines()
        {
            var output = Phone.Run("tap button1", "tap button1", "tap button12", "tap button12", "tap button2", "tap textBlock8",
                "tap textBlock3", "tap button5", "tap button10");
            // Every entry line in order: the second point changes nothing, ⌫ drops the 2, +
            // empties the entry, and button10 empties it again along with textBlock1.
            Assert.Equal(new[] { "", "1", "1.", "1.", "1.2", "1.", "", "5", "" }, Array.ConvertAll(Array.FindAll(output, line => line.StartsWith("  textBlock2: ")), line => line.Substring(14)));
            Assert.Contains("  textBlock1: ", Phone.LastScreen(output));
        }

        [Fact]
        public void DividingByZeroShowsTheMessageAndNoResult()
        {
            // The divisor is keyed as point, then button11; = shows the message and leaves 1÷
            // without a result.
            var output = Phone.Run("tap button1", "tap button1", "tap textBlock6", "tap button12", "tap button11", "tap textBlock7");
            Assert.Contains("MessageBox:  devid by zero ?", output);
            Assert.Contains("  textBlock1: 1÷", Phone.LastScreen(output));
        }
    }
}
