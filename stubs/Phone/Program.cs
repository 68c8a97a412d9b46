// The console phone: stands in for the Windows Phone device. It launches Calceng as the phone does,
// shows each page as text, and takes a user's taps, typing and Back key from stdin, one a line:
// "tap NAME", "type NAME TEXT", "back". The end of input closes the app.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Phone
{
    public static class Program
    {
        public static void Main()
        {
            var app = new Calceng.App();
            var frame = app.RootFrame;
            PhoneApplicationService.Current.Launch();
            var manifest = XElement.Load(app.GetType().Assembly.GetManifestResourceStream("Properties/WMAppManifest.xml"));
            var startPage = manifest.Descendants().Single(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage").Value;
            frame.Navigate(new Uri("/" + startPage, UriKind.Relative));
            Show(frame);
            for (string line; (line = Console.ReadLine()) != null;)
            {
                var words = line.Split(new[] { ' ' }, 3);
                var element = words.Length > 1 ? ((FrameworkElement)frame.Content).FindName(words[1]) : null;
                try
                {
                    if (line == "back")
                    {
                        if (!frame.CanGoBack)
                            break;
                        frame.GoBack();
                    }
                    else if (words[0] == "tap" && element is UIElement target)
                        target.Tap();
                    else if (words[0] == "type" && element is TextBox box && words.Length == 3)
                        box.Type(words[2]);
                    else
                    {
                        Console.WriteLine("Unknown command or name: " + line);
                        continue;
                    }
                }
                catch (Exception exception) when (!app.OnUnhandledException(exception))
                {
                    Console.WriteLine("Unhandled exception, the app ends: " + exception.Message);
                    return;
                }
                Show(frame);
            }
            PhoneApplicationService.Current.Close();
        }

        /// <summary>Prints the page's address, then each element that shows text, with its name where it has one.</summary>
        static void Show(PhoneApplicationFrame frame)
        {
            Console.WriteLine(frame.CurrentSource);
            foreach (var element in Elements(frame.Content))
            {
                string text = element is TextBlock block ? block.Text : element is TextBox box ? box.Text : (element as Button)?.Content as string;
                if (text != null)
                    Console.WriteLine("  " + (element.Name == null ? text : element.Name + ": " + text));
            }
        }

        static IEnumerable<FrameworkElement> Elements(object element)
        {
            if (element is StackPanel panel)
                return panel.Children.SelectMany(Elements);
            if (element is ContentControl control)
                return new[] { control }.Concat(Elements(control.Content));
            return element is FrameworkElement single ? new[] { single } : Enumerable.Empty<FrameworkElement>();
        }
    }
}
