// Stand-in for Mono.Android's Android.App, Android.Content, Android.OS and Java.* types that the app
// calls, under Xamarin's names; the device in Device.cs runs them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AndroidHost;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Print;
using Android.Views;
using Android.Widget;

namespace Java.Lang
{
    public class Object { }

    public class Class : Object
    {
        public static Class FromType(Type type) => new Class();
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public static Locale Default => new Locale();
        public string Country => RegionInfo.CurrentRegion.TwoLetterISORegionName;
        public string Language => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    }
}

namespace Android
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void PutString(string key, string value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public override string ToString() => "Bundle[{" + string.Join(", ", values.Select(v => v.Key + "=" + v.Value)) + "}]";
    }

    public static class Build
    {
        public static string Manufacturer => "Stand-in";
        public static string Model => "Device " + Device.ScreenWidth + "x" + Device.ScreenHeight;
    }

    public class CancellationSignal : Java.Lang.Object
    {
        // The stand-in's print system never cancels a job.
        public bool IsCanceled => false;
    }

    public class ParcelFileDescriptor : Java.Lang.Object
    {
        internal ParcelFileDescriptor(string path) { FileDescriptor = new Java.IO.FileDescriptor(path); }
        public Java.IO.FileDescriptor FileDescriptor { get; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    /// <summary>Preferences kept as Android keeps them, an XML file in the data folder, read anew each time.</summary>
    class SharedPreferences : ISharedPreferences
    {
        readonly string path;
        readonly Dictionary<string, string> values;

        public SharedPreferences(string path)
        {
            this.path = path;
            // Only string elements are read, unlike Android, whose preference files can also hold
            // int, boolean and other typed entries.
            values = File.Exists(path)
                ? XDocument.Load(path).Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value)
                : new Dictionary<string, string>();
        }

        public string GetString(string key, string defValue) => values.TryGetValue(key, out string value) ? value : defValue;
        public ISharedPreferencesEditor Edit() => new Editor(this);

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences preferences;
            readonly Dictionary<string, string> edits = new Dictionary<string, string>();
            public Editor(SharedPreferences preferences) { this.preferences = preferences; }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                edits[key] = value;
                return this;
            }

            public bool Commit()
            {
                foreach (var edit in edits)
                    preferences.values[edit.Key] = edit.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(preferences.path));
                // The whole map is rewritten as string elements, and failure throws instead of
                // returning false as Android's Commit does.
                new XElement("map", preferences.values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value))).Save(preferences.path);
                return true;
            }
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class Context : Java.Lang.Object
    {
        public const string PrintService = "print";

        public string PackageName => Device.PackageName;

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
            new SharedPreferences(Path.Combine(Device.DataDir, "shared_prefs", name + ".xml"));

        public string GetString(int resId) => Device.GetString(resId);

        public Drawable GetDrawable(int id) => new Drawable(Device.DrawableName(Device.ResourceName(id)));

        /// <summary>
        /// Every name other than print gives null here, unlike Android, which returns many system
        /// services; the cast also throws when this Context is not an Activity.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == PrintService ? new PrintManager((Android.App.Activity)this) : null;

        public void StartActivity(Type type) => Device.Post(() => Device.Open(type));
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public static class Application
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal View Content { get; private set; }
        internal Menu OptionsMenu { get; private set; }
        bool resumed;

        public ActionBar ActionBar { get; private set; }
        public MenuInflater MenuInflater => new MenuInflater();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void SetContentView(int layoutResID) => Content = LayoutInflater.From(this).Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);
        public void SetActionBar(Toolbar toolbar) => ActionBar = new ActionBar(toolbar);
        public void Finish() => Device.Post(() => Device.Close(this));
        public void RunOnUiThread(Action action) => Device.Post(action);

        internal void Create()
        {
            // OnCreate always gets null here, even when an activity is created again, unlike
            // Android, which passes saved state on recreation.
            OnCreate(null);
            OptionsMenu = new Menu();
            OnCreateOptionsMenu(OptionsMenu);
        }

        internal void Resume()
        {
            resumed = true;
            OnResume();
        }

        internal void Pause()
        {
            if (!resumed)
                return;
            resumed = false;
            OnPause();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Toolbar toolbar;
        internal ActionBar(Toolbar toolbar) { this.toolbar = toolbar; }
        internal bool HomeAsUp { get; private set; }
        public string Title { get => toolbar.Title; set => toolbar.Title = value; }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
    }

    public class AlertDialog : Java.Lang.Object
    {
        internal string Title, Message, PositiveText;
        internal Drawable Icon;
        internal EventHandler<DialogClickEventArgs> Positive;

        /// <summary>
        /// Showing a dialog replaces whichever one Device.Dialog held, unlike Android, where
        /// several dialogs can be open at once.
        /// </summary>
        public void Show() => Device.Dialog = this;

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();
            public Builder(Context context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetIcon(Drawable icon) { dialog.Icon = icon; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveText = text;
                dialog.Positive = handler;
                return this;
            }
            public AlertDialog Create() => dialog;
        }
    }
}
