/*
 * Tests WordGame directly: a board built from a word list either reports Ready, with every word
 * spelled in upper case from its recorded start cell along its step, or reports not Ready when the
 * words cannot be placed. Each test first calls App.Launch, which starts the device and resets the
 * shared GlobalItems settings.
 */
using System.Collections.Generic;
using System.Linq;
using WordSearch.Classes;
using Xunit;

namespace WordSearch.Tests
{
    public class BoardTests
    {
        /// <summary>
        /// Wraps each string in a new WordObject and leaves its placement fields at their defaults;
        /// the test later reads Row, Column and the steps as set by WordGame.
        /// </summary>
        static List<WordObject> Words(params string[] words) => words.Select(w => new WordObject() { Word = w }).ToList();

        [Fact]
        public void EveryWordOfAReadyBoardReadsAtItsPlace()
        {
            App.Launch();
            List<WordObject> words = Words("Elephant", "Kangaroo", "Dolphin", "Giraffe", "Monkey", "Owl", "Cat");

            var board = new WordGame(9, 11, words);

            Assert.True(board.Ready);
            Assert.Same(words, board.WordObjects);
            foreach (WordObject wo in words)
            {
                // Rebuilds each word by stepping i cells from its start; for Owl at row 2, column
                // 3 with RowStep 1 and ColumnStep 0, it reads Letters[2,3], [3,3] and [4,3].
                string read = new string(wo.Word.Select((_, i) => board.Letters[wo.Row + i * wo.RowStep, wo.Column + i * wo.ColumnStep]).ToArray());
                Assert.Equal(wo.Word.ToUpper(), read);
            }
            // Every cell must hold a letter from A to Z, including the cells no word covers.
            Assert.All(board.Letters.Cast<char>(), c => Assert.InRange(c, 'A', 'Z'));
        }

        [Fact]
        public void WordsThatCannotFitLeaveTheBoardNotReady()
        {
            App.Launch();

            // Elephant has eight letters, more than any straight line across a 5 by 5 board, so it
            // cannot be placed.
            Assert.False(new WordGame(5, 5, Words("Elephant")).Ready);
            // Eight five-letter words need 40 cells unless they share letters, and the board holds
            // 25; the test expects placement to fail.
            Assert.False(new WordGame(5, 5, Words("Horse", "Sheep", "Tiger", "Zebra", "Whale", "Shark", "Snail", "Camel")).Ready);
        }
    }
}
