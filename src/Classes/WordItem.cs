namespace WordSearch.Classes
{
    /// <summary>
    /// A word of the library with its picture and the categories it belongs to.
    /// </summary>
    public class WordItem
    {
        public string Word;
        public int Image;
        public bool TagAnimals;
        public bool TagBirds;
        public bool TagEasy;
        public bool TagColNum;
        public bool TagFood;
        public bool TagHouse;
        public bool TagWorld;
        public bool TagStory;
    }
}
