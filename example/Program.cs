// The phone's part: launches PictureScan, prints the screen, then passes it a user's gestures, one command a
// line (landscape, portrait, doubletap N, menu TEXT, back), printing the screen after each.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Xna.Framework.Media;
using PictureScan;
using PictureScan.Common;

// Launching is raised only through PhoneApplicationService.Current, which only a
// PhoneApplicationService constructor sets. Constructing App must therefore create one, or this
// call fails on null.
var app = new App();
PhoneApplicationService.Current.RaiseLaunching();
// The frame is still empty here, so Navigate pushes nothing onto the back stack; a later "back" on
// this first page closes the app instead of going back.
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
PrintScreen();
// Commands are read until the input ends. Running out of input closes the app the same way "back"
// on the first page does.
for (string line; (line = Console.ReadLine()) != null;)
{
    // The page is read again for every command, because "menu" or "back" may have replaced the
    // frame's content.
    var page = (PhoneApplicationPage)app.RootFrame.Content;
    // Only the first space splits, so "menu Sort by name" gives the argument "Sort by name" with
    // its spaces kept. An empty line leaves words[0] as "", which falls to the unknown-command
    // case.
    var words = line.Trim().Split(' ', 2);
    var argument = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "landscape":
            page.Orientation = PageOrientation.LandscapeLeft;
            break;
        case "portrait":
            page.Orientation = PageOrientation.PortraitUp;
            break;
        case "doubletap":
            // N counts from 1 in the order FindChildren returns the images: "doubletap 3" taps the
            // third. An N of 0, a non-number or an N past the last image all give null here.
            var image = int.TryParse(argument, out var n) && n > 0 ? UIHelper.FindChildren<Image>(page).ElementAtOrDefault(n - 1) : null;
            if (image == null)
            {
                Console.WriteLine($"no image {argument} on the screen");
                // Continue skips the PrintScreen at the end of the loop, so a failed command
                // prints only its message.
                continue;
            }
            image.RaiseDoubleTap();
            break;
        case "menu":
            // The text must match exactly, case included. A page with no application bar gives
            // null and reports no such item.
            var item = page.ApplicationBar?.MenuItems.OfType<ApplicationBarMenuItem>().FirstOrDefault(m => m.Text == argument);
            if (item == null)
            {
                Console.WriteLine($"no menu item \"{argument}\"");
                continue;
            }
            item.PerformClick();
            break;
        case "back":
            // Back on the first page raises Closing and ends the program without printing the
            // screen.
            if (!app.RootFrame.CanGoBack)
            {
                PhoneApplicationService.Current.RaiseClosing();
                return;
            }
            app.RootFrame.GoBack();
            break;
        default:
            Console.WriteLine($"unknown command: {line}");
            continue;
    }
    PrintScreen();
}
PhoneApplicationService.Current.RaiseClosing();

void PrintScreen()
{
    var page = (PhoneApplicationPage)app.RootFrame.Content;
    Console.WriteLine($"== {page.GetType().Name} ({page.Orientation})");
    Print(page, 0);
    // A page without an application bar loops over an empty array and prints no menu lines.
    foreach (ApplicationBarMenuItem item in page.ApplicationBar?.MenuItems ?? Array.Empty<object>())
        Console.WriteLine($"menu: {item.Text}");
}

// One element a line, indented by depth: its type, x:Name and what a person sees of it.
void Print(DependencyObject element, int depth)
{
    var line = new string(' ', 2 * depth) + element.GetType().Name;
    // Name stays null unless XAML gave the element an x:Name, so only named elements show a name.
    if (element is FrameworkElement { Name: not null } named)
        line += " " + named.Name;
    if (element is TextBlock text)
        line += $" \"{text.Text}\"";
    if (element is FrameworkElement { DataContext: Picture picture })
        line += $" [{picture.Name}]";
    // A 4 by 3 picture whose behavior moved it prints, for example, "Image 4 x 3 moved to (10,
    // 20)". An Image without a TranslateTransform prints only its size.
    if (element is Image { Source: BitmapImage bitmap } shown)
        line += $" {bitmap.PixelWidth} x {bitmap.PixelHeight}" + (shown.RenderTransform is TranslateTransform moved ? $" moved to ({moved.X}, {moved.Y})" : "");
    Console.WriteLine(line);
    // Each level down adds two spaces of indent, so a child of the page is indented 2 and its
    // child 4.
    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
        Print(VisualTreeHelper.GetChild(element, i), depth + 1);
}
