using System.Collections.Generic;

namespace WordSearch.Classes
{
    /// <summary>
    /// The letter board: each word in a straight line at a random place, the other cells random letters.
    /// </summary>
    public class WordGame
    {
        // Places tried for each word before the board gives up.
        const int MaxTries = 500;
        // Across, down, and the two diagonals, each read forwards.
        static readonly int[,] Directions = { { 0, 1 }, { 1, 0 }, { 1, 1 }, { -1, 1 } };

        public int Rows;
        public int Columns;
        public char[,] Letters;
        public List<WordObject> WordObjects;
        // False when some word could not be placed.
        public bool Ready;

        public WordGame(int rows, int columns, List<WordObject> words)
        {
            Rows = rows;
            Columns = columns;
            WordObjects = words;
            Letters = new char[rows, columns];

            Ready = true;
            foreach (WordObject wo in words)
            {
                if (!Place(wo))
                {
                    Ready = false;
                    break;
                }
            }

            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Columns; c++)
                    if (Letters[r, c] == '\0')
                        Letters[r, c] = (char)('A' + GlobalItems.Rnd.Next(26));
        }

        private bool Place(WordObject wo)
        {
            string word = wo.Word.ToUpper();
            for (int t = 0; t < MaxTries; t++)
            {
                int d = GlobalItems.Rnd.Next(Directions.GetLength(0));
                int row = GlobalItems.Rnd.Next(Rows);
                int column = GlobalItems.Rnd.Next(Columns);
                if (Fits(word, row, column, Directions[d, 0], Directions[d, 1]))
                {
                    for (int i = 0; i < word.Length; i++)
                        Letters[row + i * Directions[d, 0], column + i * Directions[d, 1]] = word[i];
                    wo.Row = row;
                    wo.Column = column;
                    wo.RowStep = Directions[d, 0];
                    wo.ColumnStep = Directions[d, 1];
                    return true;
                }
            }
            return false;
        }

        // Inside the grid, crossing other words only where the letters agree.
        private bool Fits(string word, int row, int column, int rowStep, int columnStep)
        {
            for (int i = 0; i < word.Length; i++)
            {
                int r = row + i * rowStep;
                int c = column + i * columnStep;
                if (r < 0 || r >= Rows || c < 0 || c >= Columns)
                    return false;
                if (Letters[r, c] != '\0' && Letters[r, c] != word[i])
                    return false;
            }
            return true;
        }
    }
}
