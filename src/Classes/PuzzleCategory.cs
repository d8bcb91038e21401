using System;
using System.Collections.Generic;

namespace WordSearch.Classes
{
    public class PuzzleCategory
    {
        public string PuzzleName;
        public int PuzzleLogoId;
        // Nothing unlocks a category, so none is locked.
        public bool Locked;
        public List<WordItem> Words;

        public PuzzleCategory(string puzzleName, int puzzleLogoId, List<WordItem> words)
        {
            PuzzleName = puzzleName;
            PuzzleLogoId = puzzleLogoId;
            Words = words;
        }

        /// <summary>
        /// Fills GlobalItems.WordObjects with numWords different words of this category, chosen at
        /// random among those short enough to go across or down the grid; fewer when the category
        /// has fewer.
        /// </summary>
        public void PrepPuzzleWords(int columns, int rows, int numWords)
        {
            int longest = Math.Max(columns, rows);
            List<WordItem> candidates = new List<WordItem>();
            foreach (var item in Words)
            {
                if (item.Word.Length <= longest && !candidates.Exists(c => c.Word == item.Word))
                    candidates.Add(item);
            }

            GlobalItems.WordObjects = new List<WordObject>();
            while (GlobalItems.WordObjects.Count < numWords && candidates.Count > 0)
            {
                int i = GlobalItems.Rnd.Next(candidates.Count);
                GlobalItems.WordObjects.Add(new WordObject() { Word = candidates[i].Word, Image = candidates[i].Image });
                candidates.RemoveAt(i);
            }
        }
    }
}
