/*
 * Drives the puzzle menu as a user would, choosing a category by its list position, tapping back,
 * or leaving a puzzle with the up action. It then checks which activity is on top, the words
 * chosen, toasts, the log, saved settings and the big advert. Tests change GlobalItems fields such
 * as ShowBigAdvertCount and ProMode after App.Launch, and tests that turn ProMode on turn it off
 * again in a finally block, because that state is shared across tests.
 */
using System.Linq;
using AndroidHost;
using WordSearch.Activities;
using WordSearch.Classes;
using Xunit;

namespace WordSearch.Tests
{
    public class MenuTests
    {
        [Fact]
        public void ChoosingACategoryOpensAPuzzleOfItsWordsOnly()
        {
            App.Launch();

            // Item 1 of the list is expected to be the Birds category, as the log check below
            // confirms.
            Device.Item("rv", 1);

            Assert.IsType<PlayImagesActivity>(Device.Top);
            var birds = WordLibrary.WithTagBirds().Select(w => w.Word).ToList();
            // Six matches the NumWords value that App.Launch sets, and the Distinct count shows
            // that no bird was chosen twice.
            Assert.Equal(6, GlobalItems.Board.WordObjects.Count);
            Assert.All(GlobalItems.Board.WordObjects, wo => Assert.Contains(wo.Word, birds));
            Assert.Equal(6, GlobalItems.Board.WordObjects.Select(wo => wo.Word).Distinct().Count());
            Assert.Equal("There are 6 words hidden", App.Text(Resource.Id.tvWordCount));
            // Only the start of the logged bundle text is checked, so any later bundle entries do
            // not matter.
            Assert.True(App.Logged("PuzzleSelected Bundle[{Category=Birds"));
        }

        [Fact]
        public void TooManyWordsGiveTheToastAndNoPuzzle()
        {
            App.Launch();
            // Forty words cannot fit the 10 by 10 board that App.Launch sets up, so choosing a
            // category must leave the menu on top and show only the toast.
            GlobalItems.S.NumWords = 40;

            Device.Item("rv", 0);

            Assert.IsType<PuzzleMenuActivity>(Device.Top);
            Assert.Contains("Did not fit all the words!", Device.Toasts);
        }

        [Fact]
        public void TheBackButtonClosesTheApp()
        {
            App.Launch();

            Device.Tap("buttonBack");

            Assert.Null(Device.Top);
        }

        [Fact]
        public void SettingsAndStatsComeBackFromSaveThroughImport()
        {
            App.Launch();
            WSSettings first = WSSettings.Import();
            // A first Import gives a non-empty UserID, and a second Import returns the same one,
            // so the ID is kept between imports.
            Assert.NotEmpty(first.UserID);
            Assert.Equal(first.UserID, WSSettings.Import().UserID);

            first.Printouts = 1;
            first.NumWords = 9;
            first.ShowWord = false;
            first.Save();
            WSSettings settings = WSSettings.Import();
            Assert.Equal((1, 9, false), (settings.Printouts, settings.NumWords, settings.ShowWord));

            var stats = new WSStats() { PuzzleTime = 75, PuzzleStartCount = 3, FirstWordCount = 2 };
            stats.Save();
            WSStats read = WSStats.Import();
            Assert.Equal((75L, 3, 2), (read.PuzzleTime, read.PuzzleStartCount, read.FirstWordCount));
        }

        /// <summary>
        /// One call is one puzzle opened from the first category and left again; the advert tests
        /// count these round trips.
        /// </summary>
        static void PlayAndLeave()
        {
            Device.Item("rv", 0);
            Device.Up();
        }

        [Fact]
        public void TheBigAdvertShowsOnlyAfterTheCountdownAndAgainOnceClosed()
        {
            App.Launch();
            // With a count of 2, the first round trip shows no advert and the second one does.
            GlobalItems.ShowBigAdvertCount = 2;

            PlayAndLeave();
            Assert.Null(Device.Advert);

            PlayAndLeave();
            Assert.NotNull(Device.Advert);
            // Back closes the advert instead of leaving the menu.
            Device.Back();
            Assert.Null(Device.Advert);

            // Closing it loaded the next one.
            GlobalItems.ShowBigAdvertCount = 1;
            PlayAndLeave();
            Assert.NotNull(Device.Advert);
        }

        [Fact]
        public void ProModeShowsNoAdverts()
        {
            App.Launch();
            GlobalItems.ProMode = true;
            try
            {
                // Back closes the app, and Device.Start relaunches it on the same data directory,
                // so the new menu is created while ProMode is on.
                Device.Tap("buttonBack");
                Device.Start(typeof(PuzzleMenuActivity).Assembly, Device.DataDir);
                // The countdown is set to zero, so the null advert below depends only on ProMode.
                GlobalItems.ShowBigAdvertCount = 0;

                PlayAndLeave();

                Assert.Null(Device.Advert);
                // The banner view must be gone as well, not only the big advert.
                Assert.Equal(Android.Views.ViewStates.Gone, Device.Top.FindViewById<Android.Views.View>(Resource.Id.adView).Visibility);
            }
            finally
            {
                GlobalItems.ProMode = false;
            }
        }
    }
}
