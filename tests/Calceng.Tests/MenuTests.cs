/*
 * Checks the main menu printed at start, and that each of its four buttons opens its page and back
 * returns to the menu.
 */
using System;
using Xunit;

namespace Calceng.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StartShowsTheMainMenu()
        {
            // Lines without a name, such as the title, are elements with no Name.
            Assert.Equal(new[] { "/MainPage.xaml", "  Calceng", "  button1: Calculator", "  button2: Angles", "  button3: About", "  button4: Temperature", "" },
                Phone.Run());
        }

        [Fact]
        public void EachMenuButtonOpensItsPageAndBackReturnsToTheMenu()
        {
            // Only the address lines, which start with "/", are kept, so each button gives menu,
            // page, menu; the Contains checks show that each page's content was printed.
            var output = Phone.Run("tap button1", "back", "tap button2", "back", "tap button3", "back", "tap button4", "back");
            Assert.Equal(new[] { "/MainPage.xaml", "/Pages/Calc.xaml", "/MainPage.xaml", "/Pages/Angles.xaml", "/MainPage.xaml",
                "/Pages/About.xaml", "/MainPage.xaml", "/Pages/Temp.xaml", "/MainPage.xaml" }, Array.FindAll(output, line => line.StartsWith("/")));
            Assert.Contains("  textBlock8: ⌫", output);
            Assert.Contains("  Multiple of π", output);
            Assert.Contains("  Celsius", output);
        }

        [Fact]
        public void AboutShowsTheAppsNameAndWhatItDoes()
        {
            Assert.Equal(new[] { "/Pages/About.xaml", "  Calceng", "  A calculator, angle tools and a temperature converter.", "" },
                Phone.LastScreen(Phone.Run("tap button3")));
        }
    }
}
