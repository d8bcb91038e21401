/*
 * Keeps the user's settings as one JSON string under the key "WSSettings" in the app's private
 * shared preferences. Import reads and deserialises that string. On first start it instead builds
 * the defaults with a new GUID as user id and saves them at once. Save writes the whole object
 * back over the same key.
 */
using System;
using Android.App;
using Android.Content;
using Newtonsoft.Json;

namespace WordSearch.Classes
{
    public class WSSettings
    {
        const int _version = 0;
        #region Properties
        public int Version { get; set; }
        public int Printouts;
        public bool ShowWord;
        public string UserID;
        public long PDFCounter;
        public int NumColumns;
        public int NumRows;
        public int NumWords;
        #endregion

        public WSSettings()
        {
            // Json.NET also creates objects through this constructor, so any field missing from
            // the stored JSON keeps these defaults.
            Reset();
        }

        private void Reset()
        {
            Version = _version;

            Printouts = 3;
            ShowWord = true;
            UserID = string.Empty;
            PDFCounter = 0;
            NumColumns = 10;
            NumRows = 10;
            NumWords = 6;
        }

        public static WSSettings Import()
        {
            WSSettings rVal;

            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences(Application.Context.PackageName, FileCreationMode.Private);
            string jsonData = sharedPreferences.GetString("WSSettings", string.Empty);
            if (jsonData.Length > 0)
            {
                rVal = JsonConvert.DeserializeObject<WSSettings>(jsonData);
                // The stored version is overwritten, not compared, so every loaded object reports
                // the current _version.
                rVal.Version = _version;
            }
            else
            {
                // First start: the defaults with a new user id, kept from now on.
                rVal = new WSSettings();
                rVal.UserID = Guid.NewGuid().ToString();
                rVal.Save();
            }

            return rVal;
        }

        public void Save()
        {
            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences(Application.Context.PackageName, FileCreationMode.Private);
            ISharedPreferencesEditor jsonEditor = sharedPreferences.Edit();
            jsonEditor.PutString("WSSettings", JsonConvert.SerializeObject(this));
            // Commit writes synchronously, so the settings are stored before Save returns.
            jsonEditor.Commit();
        }
    }
}
