/*
 * Plays puzzles by swiping over the hidden words with App.Swipe, which turns a word's start cell
 * and step into screen points. It checks the OnWordFound event count, the Found flag, the count
 * and prompt texts, the closing dialog, and a rotation in the middle of a game. The words are read
 * from GlobalItems.Board after a category is chosen, so each swipe follows the board that was
 * actually placed.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AndroidHost;
using WordSearch.Activities;
using WordSearch.Classes;
using Xunit;

namespace WordSearch.Tests
{
    public class PlayTests
    {
        [Fact]
        public void ASwipeFindsAWordOnceEitherWayAndNothingElse()
        {
            App.Launch();
            Device.Item("rv", 0);
            List<WordObject> words = GlobalItems.Board.WordObjects;
            int events = 0;
            // Counting events shows whether the view reported a word, apart from the text it
            // shows.
            App.Letters.OnWordFound += (s, e) => events++;

            App.Swipe(words[0], words[0].Word.Length);
            Assert.Equal(1, events);
            Assert.True(words[0].Found);
            Assert.Equal("You need to find 5 more", App.Text(Resource.Id.tvWordCount));
            // The prompt moves on to the next unfound word, shown in upper case.
            Assert.Equal("Can you find: " + words[1].Word.ToUpper(), App.Text(Resource.Id.tvCanYouFind));

            // Swiping a word that was already found, and a swipe that stops one letter short, must
            // both raise no event.
            App.Swipe(words[0], words[0].Word.Length);
            App.Swipe(words[1], words[1].Word.Length - 1);
            Assert.Equal(1, events);
            Assert.False(words[1].Found);

            // A swipe from the last letter back to the first still counts the word.
            App.Swipe(words[1], words[1].Word.Length, backwards: true);
            Assert.Equal(2, events);
            Assert.Equal("You need to find 4 more", App.Text(Resource.Id.tvWordCount));
        }

        [Fact]
        public void TheLastWordShowsTheDialogWithTheHintPenalty()
        {
            App.Launch();
            Device.Item("rv", 2);
            // The hint is taken before any word is found; the 20 to 25 range below expects the
            // reported time to include its penalty, since the swipes themselves take far less.
            Device.Menu("action_hint");
            var counts = new List<string>();

            foreach (WordObject wo in GlobalItems.Board.WordObjects)
            {
                App.Swipe(wo, wo.Word.Length);
                counts.Add(App.Text(Resource.Id.tvWordCount));
            }

            // The count text changes its wording as the remaining count falls from five to none.
            Assert.Equal(new[] { "You need to find 5 more", "You need to find 4 more", "Just three more to go", "Two ...", "Last one!", "All done!" }, counts);
            Assert.Equal("You found all the words!", App.Text(Resource.Id.tvCanYouFind));
            Assert.Equal("Great job!", Device.Dialog.Title);
            // Takes the number of seconds out of the dialog message.
            int seconds = int.Parse(Regex.Match(Device.Dialog.Message, @"in just (\d+) seconds").Groups[1].Value);
            Assert.InRange(seconds, 20, 25);
            // Once every word is found, ShowHint returns false.
            Assert.False(App.Letters.ShowHint());

            Device.PressDialog();
            Assert.IsType<PuzzleMenuActivity>(Device.Top);
        }

        [Fact]
        public void TurningTheDeviceMidGameKeepsTheWordsLeft()
        {
            App.Launch();
            Device.Item("rv", 1);
            List<WordObject> words = GlobalItems.Board.WordObjects;
            App.Swipe(words[0], words[0].Word.Length);

            // After Rotate, the count text reads five words hidden, so the word already found
            // stays found and the other five can still be swiped to finish.
            Device.Rotate();
            Assert.Equal("There are 5 words hidden", App.Text(Resource.Id.tvWordCount));
            foreach (WordObject wo in words.GetRange(1, words.Count - 1))
                App.Swipe(wo, wo.Word.Length);
            Assert.Equal("All done!", App.Text(Resource.Id.tvWordCount));
            Assert.Equal("Great job!", Device.Dialog.Title);
        }
    }
}
