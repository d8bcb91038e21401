namespace WordSearch.Classes
{
    /// <summary>
    /// A word of the puzzle being played.
    /// </summary>
    public class WordObject
    {
        public string Word;
        public int Image;
        public bool Found;

        // Where WordGame placed it: the cell of the first letter and the step to the next one.
        public int Row;
        public int Column;
        public int RowStep;
        public int ColumnStep;
    }
}
