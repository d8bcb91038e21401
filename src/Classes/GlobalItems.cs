using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Xamarin.Facebook.AppEvents;

namespace WordSearch.Classes
{
    public static class GlobalItems
    {
        // No font ships with the app, so these stay null and the screens keep the default face.
        public static Typeface tfGravityBold;
        public static Typeface tfGravityReg;

        public static Random Rnd;
        public static WSSettings S;
        public static AppEventsLogger ael;
        public static List<PuzzleCategory> PuzzleCategories;

        // Nothing here buys the pro version, so this stays false.
        public static bool ProMode;
        public static int ShowBigAdvertCount;
        public static int ImageSizPx;

        // The words of the puzzle being played and the board built from them.
        public static List<WordObject> WordObjects;
        public static WordGame Board;

        /// <summary>
        /// Runs once, on first use, after the app has a context to read its settings from.
        /// </summary>
        static GlobalItems()
        {
            Rnd = new Random();
            S = WSSettings.Import();
            ael = AppEventsLogger.NewLogger(Application.Context);
            // The same countdown the menu sets after each advert.
            ShowBigAdvertCount = Rnd.Next(3) + 2;
            ImageSizPx = 150;
            WordObjects = new List<WordObject>();
            PuzzleCategories = new List<PuzzleCategory>() {
                new PuzzleCategory("Animals", Resource.Drawable.lion, WordLibrary.WithTagAnimals()),
                new PuzzleCategory("Birds", Resource.Drawable.owl, WordLibrary.WithTagBirds()),
                new PuzzleCategory("Easy", Resource.Drawable.ball, WordLibrary.WithTagEasy()),
                new PuzzleCategory("Colours and numbers", Resource.Drawable.blue, WordLibrary.WithTagColNum()),
                new PuzzleCategory("Food", Resource.Drawable.apple, WordLibrary.WithTagFood()),
                new PuzzleCategory("House", Resource.Drawable.house, WordLibrary.WithTagHouse()),
                new PuzzleCategory("World", Resource.Drawable.earth, WordLibrary.WithTagWorld()),
                new PuzzleCategory("Story", Resource.Drawable.castle, WordLibrary.WithTagStory()),
            };
        }
    }
}
