using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Android.Widget;
using WordSearch.Activities;
using WordSearch.Classes;
using WordSearch.Views;
using Xunit;

// The device and GlobalItems are static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordSearch.Tests
{
    /// <summary>Starts the app on the stand-in device and plays it as a person would.</summary>
    static class App
    {
        public static void Launch()
        {
            Device.Start(typeof(PuzzleMenuActivity).Assembly, Directory.CreateTempSubdirectory("wordsearch").FullName);
            GlobalItems.ProMode = false;
            GlobalItems.S.NumRows = 10;
            GlobalItems.S.NumColumns = 10;
            GlobalItems.S.NumWords = 6;
        }

        public static string Text(int id) => Device.Top.FindViewById<TextView>(id).Text;

        public static LettersView Letters => Device.Top.FindViewById<LettersView>(Resource.Id.lv);

        public static string[] Pdfs => Directory.GetFiles(Device.DataDir, "*.pdf");

        public static bool Logged(string text) => Device.LogLines.Any(l => l.Contains(text));

        /// <summary>A finger across the first letters of a word, from its first or its last one.</summary>
        public static void Swipe(WordObject wo, int letters, bool backwards = false)
        {
            WordGame board = GlobalItems.Board;
            float cell = Math.Min((float)Device.ScreenWidth / board.Columns, (float)Device.ScreenHeight / board.Rows);
            float x1 = (wo.Column + 0.5f) * cell, y1 = (wo.Row + 0.5f) * cell;
            float x2 = x1 + (letters - 1) * wo.ColumnStep * cell, y2 = y1 + (letters - 1) * wo.RowStep * cell;
            if (backwards)
                Device.Swipe("lv", x2, y2, x1, y1);
            else
                Device.Swipe("lv", x1, y1, x2, y2);
        }
    }
}
