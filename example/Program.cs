// The start: launches WordSearch on the stand-in device and does the device's part, taking a
// person's input as commands from standard input and printing the screen after each.
using System;
using System.Globalization;
using AndroidHost;

// The words after each command are arguments: ID names a view, N is an item position, X1 Y1 X2 Y2
// are the swipe points, and S is how long to wait.
const string Commands = "commands: tap ID | item ID N | swipe ID X1 Y1 X2 Y2 | menu ID | up | back | dialog | rotate | wait S | screen";

Device.Start(typeof(WordSearch.Activities.PuzzleMenuActivity).Assembly, args.Length > 0 ? args[0] : null);
Console.WriteLine("data folder: " + Device.DataDir);
Console.WriteLine(Commands);
Console.Write(Device.Screen());

string line;
// Reading stops at the end of input, or as soon as Device.Top is null after a command.
while (Device.Top != null && (line = Console.ReadLine()) != null)
{
    // Runs of spaces are dropped, so "tap  ok" gives two words and a blank line gives none.
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0)
        continue;
    // The invariant culture makes "1.5" parse the same under any system locale; a missing argument
    // throws IndexOutOfRangeException and bad text throws FormatException, and both are caught
    // below.
    Func<int, float> number = i => float.Parse(w[i], CultureInfo.InvariantCulture);
    Console.WriteLine("> " + line);
    try
    {
        switch (w[0])
        {
            case "tap": Device.Tap(w[1]); break;
            case "item": Device.Item(w[1], (int)number(2)); break;
            case "swipe": Device.Swipe(w[1], number(2), number(3), number(4), number(5)); break;
            case "menu": Device.Menu(w[1]); break;
            case "up": Device.Up(); break;
            case "back": Device.Back(); break;
            case "dialog": Device.PressDialog(); break;
            case "rotate": Device.Rotate(); break;
            case "wait": Device.Wait(number(1)); break;
            case "screen": Device.Run(); break;
            // An unknown command reprints the help and skips the screen print.
            default: Console.WriteLine(Commands); continue;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
    {
        // Only these three exception types are reported here; any other one ends the program.
        Console.WriteLine("error: " + e.Message);
        continue;
    }
    Console.Write(Device.Screen());
}
