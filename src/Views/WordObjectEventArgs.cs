using System;
using WordSearch.Classes;

namespace WordSearch.Views
{
    // Event arguments used when a word is found
    public class WordObjectEventArgs : EventArgs
    {
        public WordObject WO;
    }
}
