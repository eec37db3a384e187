// Stand-in of the phone: starts the app at the start page its manifest names, shows each page as text,
// and takes one tap a line from standard input (a button's name, or "back" for the Back key).
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

public static class Phone
{
    /// <summary>Makes the app and opens the DefaultTask's NavigationPage from its WMAppManifest.xml.</summary>
    public static TicTacToe.App Start()
    {
        var app = new TicTacToe.App();
        var manifest = XDocument.Load(app.GetType().Assembly.GetManifestResourceStream("WMAppManifest.xml"));
        var start = manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
        app.RootFrame.Navigate(new Uri("/" + start, UriKind.Relative));
        return app;
    }

    public static void Main()
    {
        var app = Start();
        Show(app.RootFrame.Content);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "back")
            {
                if (!app.RootFrame.CanGoBack)
                    return;
                app.RootFrame.GoBack();
            }
            else if (((FrameworkElement)app.RootFrame.Content).FindName(line) is Button button)
                button.Tap();
            else
            {
                Console.WriteLine("There is no button \"" + line + "\" on this page.");
                continue;
            }
            Show(app.RootFrame.Content);
        }
    }

    static void Show(object element)
    {
        if (element is Page page)
            Console.WriteLine("[" + page.GetType().Name + "]");
        if (element is TextBlock text)
            Console.WriteLine("  " + text.Text);
        else if (element is Button button)
            Console.WriteLine("  " + button.Name + " \"" + button.Content + "\"" + (button.IsEnabled ? "" : " disabled"));
        else if (element is ContentControl control)
            Show(control.Content);
        else if (element is Panel panel)
            panel.Children.ForEach(Show);
    }
}
