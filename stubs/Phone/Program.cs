// The phone's part, an example for trying the app by hand: reads one command a line from standard input, the
// user's taps and the system's events (README.md lists them), and after each prints the screen in front.
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.Views;
using Android.Widget;
using WifiSwitcher;

Phone.Start(typeof(MainActivity).Assembly);

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = [.. line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries), "", ""];
    if (words[0] == "")
    {
        continue;
    }

    string error = null;
    Phone.Run(() => error = Do(words[0], words[1], words[2]));

    if (error != null)
    {
        Console.WriteLine(error);
    }

    PrintScreen();
}

// Does one command; what went wrong, or null.
static string Do(string command, string first, string rest)
{
    var list = Views(Phone.Screen).OfType<ListView>().FirstOrDefault();
    var row = int.TryParse(first, out var position) && position >= 0 && position < list?.ChildCount ? list.GetChildAt(position) : null;

    switch (command)
    {
        case "launch":
            Phone.Launch();
            return null;
        case "tap":
            return Tap(Phone.Screen, first);
        case "type":
            if (Find(Phone.Screen, first) is not EditText editText)
            {
                return "no text field " + first;
            }

            editText.Text = rest;
            return null;
        case "time":
            return TimeSpan.TryParse(first, out var time) && Phone.SetTime(time.Hours, time.Minutes) ? null : "no time picker for " + first;
        case "item":
            if (row == null)
            {
                return "no row " + first;
            }

            list.PerformItemClick(row, position, list.Adapter.GetItemId(position));
            return null;
        case "row":
            return row == null ? "no row " + first : Tap(row, rest);
        case "home":
            Phone.Home();
            return null;
        case "alarm":
            return Phone.GoOff() ? null : "no alarm is set";
        case "restart":
            Phone.Restart();
            return null;
        default:
            return "unknown command " + command;
    }
}

static string Tap(View root, string name)
{
    var view = Find(root, name);
    view?.PerformClick();
    return view == null ? "no view " + name : null;
}

static View Find(View root, string name)
{
    var id = Phone.Resource("Id", name);
    return id == 0 ? null : root?.FindViewById<View>(id);
}

static void PrintScreen()
{
    Console.WriteLine("== " + (Phone.Front?.GetType().Name ?? "Home"));

    foreach (var view in Views(Phone.Screen).Where(view => view.Id != 0))
    {
        Console.WriteLine(Show(view));

        if (view is ListView list)
        {
            for (var i = 0; i < list.ChildCount; i++)
            {
                var cells = Views(list.GetChildAt(i)).Where(cell => cell.Id != 0).Select(Show);
                Console.WriteLine($"{Show(list)}[{i}]: {string.Join(" | ", cells)}");
            }
        }
    }
}

// A view and the views inside it, in layout order; a list's rows are left to the list.
static IEnumerable<View> Views(View view)
{
    if (view == null)
    {
        yield break;
    }

    yield return view;

    if (view is ViewGroup group && view is not ListView)
    {
        for (var i = 0; i < group.ChildCount; i++)
        {
            foreach (var inner in Views(group.GetChildAt(i)))
            {
                yield return inner;
            }
        }
    }
}

static string Show(View view)
{
    var name = Phone.ResourceName("Id", view.Id);

    return view switch
    {
        CompoundButton button => $"{name}: {(button.Checked ? "on" : "off")}",
        TextView text => $"{name}: {text.Text}",
        _ => name
    };
}
