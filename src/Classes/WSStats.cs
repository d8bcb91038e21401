/*
 * Keeps word-search play statistics and stores them as one JSON string under the "WSStats" key in
 * private shared preferences named after the app package. Import deserializes that string, or
 * returns zeroed stats when nothing is stored. Save serializes the whole object and writes it
 * back.
 */
using Android.App;
using Android.Content;
using Newtonsoft.Json;

namespace WordSearch.Classes
{
    public class WSStats
    {
        /// <summary>
        /// Schema number stamped on new and imported objects.
        /// </summary>
        const int _version = 0;
        #region Properties
        public int Version { get; set; }
        public long PuzzleTime;
        public int PuzzleStartCount;
        public int PuzzleCompleteCount;
        public long PuzzleWordCount;
        public long FirstWordTime;
        public int FirstWordCount;
        #endregion

        public WSStats()
        {
            Reset();
        }

        private void Reset()
        {
            Version = _version;

            PuzzleTime = 0;
            PuzzleStartCount = 0;
            PuzzleCompleteCount = 0;
            PuzzleWordCount = 0;
            FirstWordCount = 0;
            FirstWordTime = 0;
        }

        public static WSStats Import(
            )
        {
            WSStats rVal;

            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences(Application.Context.PackageName, FileCreationMode.Private);
            string jsonData = sharedPreferences.GetString("WSStats", string.Empty);
            // An empty string, the GetString default, means nothing has been saved yet, so fresh
            // zeroed stats are built instead.
            if (jsonData.Length > 0)
            {
                rVal = JsonConvert.DeserializeObject<WSStats>(jsonData);
                // Stored counters are kept on a version mismatch; only the number is overwritten.
                if (rVal.Version != _version)
                {
                    rVal.Version = _version;
                }
            }
            else
            {
                rVal = new WSStats();
            }

            return rVal;
        }

        public void Save()
        {
            string jsonData = JsonConvert.SerializeObject(this);
            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences(Application.Context.PackageName, FileCreationMode.Private);
            ISharedPreferencesEditor jsonEditor = sharedPreferences.Edit();
            jsonEditor.PutString("WSStats", jsonData);
            // Commit writes synchronously before returning.
            jsonEditor.Commit();
        }
    }
}
