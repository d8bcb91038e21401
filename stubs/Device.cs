// Stand-in for an Android device: the screen, the main-thread queue, the activity stack and its
// lifecycle, the app's resources and its data folder. Tests and the example drive the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using SkiaSharp;

namespace AndroidHost
{
    public static class Device
    {
        public const int ScreenWidth = 1080;
        public const int ScreenHeight = 1920;
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";

        public static string DataDir { get; private set; }
        public static string PackageName { get; private set; }
        static readonly List<Activity> Stack = new List<Activity>();
        public static Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;
        public static readonly List<string> LogLines = new List<string>();
        public static readonly List<string> Toasts = new List<string>();
        public static AlertDialog Dialog { get; internal set; }
        public static InterstitialAd Advert { get; internal set; }

        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        static Assembly app;
        static Type resource;
        static Dictionary<int, string> resourceNames;
        static List<Type> viewTypes;
        static string resourceDir;
        static int logShown;

        /// <summary>Starts the app's launcher activity; the data folder keeps its preferences between starts.</summary>
        public static void Start(Assembly appAssembly, string dataDir = null)
        {
            app = appAssembly;
            resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            resourceNames = resource.GetNestedTypes().SelectMany(kind => kind.GetFields()).ToDictionary(f => (int)f.GetValue(null), f => f.Name);
            viewTypes = typeof(View).Assembly.GetTypes().Concat(app.GetTypes()).Where(t => typeof(View).IsAssignableFrom(t)).ToList();
            string dir = Path.GetDirectoryName(app.Location);
            resourceDir = Path.Combine(dir, "Resources");
            PackageName = XDocument.Load(Path.Combine(dir, "AndroidManifest.xml")).Root.Attribute("package").Value;
            DataDir = dataDir ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), PackageName);
            Directory.CreateDirectory(DataDir);
            Stack.Clear();
            Toasts.Clear();
            queue.Clear();
            Dialog = null;
            Advert = null;
            LogLines.Clear();
            logShown = 0;
            Application.Context = new Context();
            Type launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Post(() => Open(launcher));
            Run();
        }

        /// <summary>
        /// Queued work runs only when Run is called, which Start, each input method and Wait do;
        /// unlike Android's main looper, nothing runs by itself between inputs.
        /// </summary>
        public static void Post(Action action) => queue.Enqueue(action);

        /// <summary>Runs the queued main-thread work.</summary>
        public static void Run()
        {
            while (queue.TryDequeue(out Action action))
                action();
        }

        internal static void Open(Type activityType)
        {
            Top?.Pause();
            var activity = (Activity)Activator.CreateInstance(activityType);
            Stack.Add(activity);
            activity.Create();
            activity.Resume();
        }

        /// <summary>
        /// An activity leaving the stack is only paused, with no stop or destroy step as on
        /// Android, and closing an activity that is not on the stack does nothing.
        /// </summary>
        internal static void Close(Activity activity)
        {
            if (!Stack.Contains(activity))
                return;
            bool top = activity == Top;
            activity.Pause();
            Stack.Remove(activity);
            if (top)
            {
                Dialog = null;
                Top?.Resume();
            }
            if (Top == null)
                Advert = null;
        }

        internal static void Log(string line)
        {
            lock (LogLines)
                LogLines.Add(line);
        }

        // Input, as a person gives it; each runs the work it queued.

        public static void Tap(string id)
        {
            FindView(id).PerformClick();
            Run();
        }

        public static void Item(string id, int position)
        {
            var list = FindView(id) as RecyclerView ?? throw new ArgumentException(id + " is not a list");
            if (position < 0 || position >= list.Holders.Count)
                throw new ArgumentException(id + " has no row " + position);
            list.Holders[position].ItemView.PerformClick();
            Run();
        }

        public static void Swipe(string id, float x1, float y1, float x2, float y2)
        {
            View view = FindView(id);
            view.OnTouchEvent(new MotionEvent(MotionEventActions.Down, x1, y1));
            view.OnTouchEvent(new MotionEvent(MotionEventActions.Move, x2, y2));
            view.OnTouchEvent(new MotionEvent(MotionEventActions.Up, x2, y2));
            Run();
        }

        public static void Menu(string id)
        {
            Uncovered();
            int itemId = ResourceId("Id", id);
            IMenuItem item = Top?.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == itemId) ?? throw new ArgumentException("no menu item " + id);
            Top.OnOptionsItemSelected(item);
            Run();
        }

        public static void Up()
        {
            Uncovered();
            if (Top?.ActionBar?.HomeAsUp != true)
                throw new ArgumentException("this screen has no up arrow");
            Top.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home, "Up"));
            Run();
        }

        public static void Back()
        {
            if (Advert != null)
                Advert.Close();
            else if (Dialog != null)
                Dialog = null;
            else
                Top?.Finish();
            Run();
        }

        public static void PressDialog()
        {
            AlertDialog dialog = Dialog ?? throw new ArgumentException("no dialog is showing");
            Dialog = null;
            dialog.Positive?.Invoke(dialog, new DialogClickEventArgs(-1));
            Run();
        }

        /// <summary>Turns the device: an activity not held in portrait is made again, as on a configuration change.</summary>
        public static void Rotate()
        {
            // Only a portrait screen orientation on the Activity attribute keeps the activity; any
            // other activity is paused, dropped and made again as a new instance, without
            // Android's stop and destroy steps.
            Activity old = Top ?? throw new ArgumentException("the app has closed");
            if (old.GetType().GetCustomAttribute<ActivityAttribute>()?.ScreenOrientation == Android.Content.PM.ScreenOrientation.Portrait)
                return;
            old.Pause();
            Stack.Remove(old);
            Dialog = null;
            Open(old.GetType());
            Run();
        }

        /// <summary>
        /// Sleeps the calling thread in real time and only then runs the queue, so work posted
        /// meanwhile from other threads runs now, in the order it was posted.
        /// </summary>
        public static void Wait(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            Run();
        }

        static void Uncovered()
        {
            if (Dialog != null || Advert != null)
                throw new ArgumentException("a dialog or advert covers the screen");
        }

        static View FindView(string id)
        {
            Uncovered();
            return Top?.Content?.FindViewById<View>(ResourceId("Id", id)) ?? throw new ArgumentException("no view " + id + " on this screen");
        }

        // Resources

        internal static int ResourceId(string kind, string name) =>
            (int?)resource.GetNestedType(kind)?.GetField(name)?.GetValue(null) ?? throw new ArgumentException("no resource " + kind + "." + name);

        internal static string ResourceName(int id) =>
            resourceNames.TryGetValue(id, out string name) ? name : throw new ArgumentException("no resource 0x" + id.ToString("x"));

        /// <summary>
        /// Only the one drawable folder is searched, for a file of any extension, and a missing
        /// picture throws FileNotFoundException rather than Android's Resources.NotFoundException.
        /// </summary>
        internal static string DrawableName(string name)
        {
            if (!Directory.EnumerateFiles(Path.Combine(resourceDir, "drawable"), name + ".*").Any())
                throw new FileNotFoundException("Resource not found: drawable/" + name);
            return name;
        }

        internal static XElement Xml(string folder, int id) =>
            XDocument.Load(Path.Combine(resourceDir, folder, ResourceName(id) + ".xml")).Root;

        /// <summary>
        /// Every values file is read again at each call and the first matching string element wins;
        /// with no match First throws InvalidOperationException, where Android throws
        /// Resources.NotFoundException.
        /// </summary>
        internal static string GetString(int id) =>
            Directory.GetFiles(Path.Combine(resourceDir, "values")).SelectMany(f => XDocument.Load(f).Root.Elements("string"))
                .First(e => (string)e.Attribute("name") == ResourceName(id)).Value;

        /// <summary>
        /// Unlike Android's inflater, a tag is matched against every view type by full name
        /// ignoring case, then by its last dotted part alone, with the framework's types tried
        /// before the app's.
        /// </summary>
        internal static View Inflate(Context context, XElement element)
        {
            string name = element.Name.LocalName;
            string last = name.Substring(name.LastIndexOf('.') + 1);
            Type type = viewTypes.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))
                ?? viewTypes.FirstOrDefault(t => t.Name == last) ?? throw new InvalidOperationException("Error inflating class " + name);
            var view = (View)Activator.CreateInstance(type, context, new AttributeSet(element));
            string id = (string)element.Attribute(XName.Get("id", AndroidNs));
            if (id != null)
                view.Id = ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is ViewGroup group)
                foreach (XElement child in element.Elements())
                    group.AddView(Inflate(context, child));
            return view;
        }

        class AttributeSet : IAttributeSet
        {
            readonly XElement element;
            public AttributeSet(XElement element) { this.element = element; }
            public string GetAttributeValue(string namespaceURI, string name) => (string)element.Attribute(XName.Get(name, namespaceURI));
        }

        // The screen

        /// <summary>What the screen shows now, and the toasts and log lines since the last look.</summary>
        public static string Screen()
        {
            var text = new StringBuilder();
            Activity activity = Top;
            if (activity == null)
                text.AppendLine("(the app has closed)");
            else
            {
                text.AppendLine("== " + activity.GetType().Name + " ==");
                if (activity.ActionBar != null)
                    text.AppendLine("action bar: " + (activity.ActionBar.HomeAsUp ? "<- " : "") + "\"" + activity.ActionBar.Title + "\"  menu: "
                        + string.Join(", ", activity.OptionsMenu.Items.Select(i => ResourceName(i.ItemId) + " (" + i.Title + ")")));
                Describe(activity.Content, text, "");
            }
            foreach (string toast in Toasts)
                text.AppendLine("toast: \"" + toast + "\"");
            Toasts.Clear();
            if (Dialog != null)
                text.AppendLine("dialog: \"" + Dialog.Title + "\" \"" + Dialog.Message + "\" icon " + Dialog.Icon?.Name + " [" + Dialog.PositiveText + "]");
            if (Advert != null)
                text.AppendLine("advert: a full-screen advert is showing (back closes it)");
            lock (LogLines)
            {
                foreach (string line in LogLines.Skip(logShown))
                    text.AppendLine("log: " + line);
                LogLines.Clear();
            logShown = 0;
            }
            return text.ToString();
        }

        static void Describe(View view, StringBuilder text, string indent)
        {
            if (view.Id != 0)
            {
                string state = view.Visibility == ViewStates.Visible ? "" : " (" + view.Visibility.ToString().ToLower() + ")";
                text.AppendLine(indent + ResourceName(view.Id) + ": " + view.Describe(indent + "  ") + state);
            }
            if (view is ViewGroup group && !(view is RecyclerView))
                foreach (View child in group.Children)
                    Describe(child, text, indent);
        }

        internal static string DescribeRow(View row)
        {
            var text = new StringBuilder();
            Describe(row, text, "");
            return text.ToString().TrimEnd().Replace(Environment.NewLine, "; ");
        }

        /// <summary>Draws a custom view as the device would and saves it as a PNG in the data folder.</summary>
        internal static string Render(View view)
        {
            // A custom view is drawn at the full 1080 by 1920 screen size whatever its layout, on
            // white, and each look overwrites the PNG named after the view's id.
            using (var surface = SKSurface.Create(new SKImageInfo(view.Width, view.Height)))
            {
                surface.Canvas.Clear(SKColors.White);
                view.Draw(new Canvas(surface.Canvas));
                string path = Path.Combine(DataDir, ResourceName(view.Id) + ".png");
                using (SKData png = surface.Snapshot().Encode(SKEncodedImageFormat.Png, 100))
                using (FileStream file = File.Create(path))
                    png.SaveTo(file);
                return "drawn " + view.Width + "x" + view.Height + ", saved as " + path;
            }
        }
    }
}
