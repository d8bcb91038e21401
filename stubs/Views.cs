// Stand-in for Mono.Android's Android.Views, Android.Widget and Android.Util types that the app calls,
// under Xamarin's names. Every view is laid out at the full size of the stand-in screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using AndroidHost;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceURI, string name);
    }

    public enum ComplexUnitType { Sp = 2 }

    public static class Log
    {
        /// <summary>
        /// Returns 0 where Android's Log.d returns the number of bytes written, and the line goes
        /// to Device.LogLines for Screen to show instead of the system log.
        /// </summary>
        public static int Debug(string tag, string msg)
        {
            Device.Log(tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2 }

    public class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;
        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            this.x = x;
            this.y = y;
        }
        public MotionEventActions Action { get; }
        public float GetX() => x;
        public float GetY() => y;
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        IOnClickListener clickListener;

        public View(Context context, IAttributeSet attrs) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int Width => Device.ScreenWidth;
        public int Height => Device.ScreenHeight;
        public event EventHandler Click;

        public void SetOnClickListener(IOnClickListener l) => clickListener = l;

        /// <summary>
        /// Both the listener and the Click event run; in Xamarin.Android the Click event is carried
        /// by the click listener itself, so setting one replaces the other.
        /// </summary>
        public bool PerformClick()
        {
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return clickListener != null || Click != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        // The device draws every view each time it shows the screen.
        public void Invalidate() { }

        protected virtual void OnDraw(Canvas canvas) { }
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        internal void Draw(Canvas canvas) => OnDraw(canvas);
        internal virtual View Find(int id) => Id == id ? this : null;

        internal virtual string Describe(string indent)
        {
            MethodInfo draw = GetType().GetMethod("OnDraw", BindingFlags.Instance | BindingFlags.NonPublic);
            return draw.DeclaringType == typeof(View) ? GetType().Name : GetType().Name + " " + Device.Render(this);
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => Children[index];

        /// <summary>
        /// Each child added, inflated ones too, gets match-parent width and wrap-content height;
        /// layout_width and layout_height in the XML are not read, and Android's plain ViewGroup
        /// wraps both ways.
        /// </summary>
        internal virtual LayoutParams NewLayoutParams() => new LayoutParams(-1, -2);

        internal void AddView(View child)
        {
            child.LayoutParameters = NewLayoutParams();
            Children.Add(child);
        }

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        internal override string Describe(string indent) => GetType().Name;

        public class LayoutParams : Java.Lang.Object
        {
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>
        /// Returns the inflated view even when it is attached, where Android returns the root, and
        /// a root given without attaching supplies no layout parameters.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = Device.Inflate(context, Device.Xml("layout", resource));
            if (attachToRoot)
                root.AddView(view);
            return view;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu { }

    class MenuItem : IMenuItem
    {
        public MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }
        public int ItemId { get; }
        public string Title { get; }
    }

    class Menu : IMenu
    {
        public readonly List<MenuItem> Items = new List<MenuItem>();
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (XElement item in Device.Xml("menu", menuRes).Elements("item"))
            {
                // The title is taken as the raw attribute text; an @string reference is not looked
                // up as Android would.
                string id = (string)item.Attribute(XName.Get("id", Device.AndroidNs));
                ((Menu)menu).Items.Add(new MenuItem(Device.ResourceId("Id", id.Substring(id.IndexOf('/') + 1)), (string)item.Attribute(XName.Get("title", Device.AndroidNs))));
            }
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Text = attrs?.GetAttributeValue(Device.AndroidNs, "text") ?? "";
        }

        public string Text { get; set; }

        // Size, face and colour only change how the text looks, which the stand-in does not show.
        public void SetTextSize(ComplexUnitType unit, float size) { }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void SetTextColor(Color color) { }

        internal override string Describe(string indent) => GetType().Name + " \"" + Text + "\"";
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        string picture;

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            string src = attrs?.GetAttributeValue(Device.AndroidNs, "src");
            if (src != null)
                picture = Device.DrawableName(src.Substring(src.IndexOf('/') + 1));
        }

        public void SetImageResource(int resId) => picture = Device.DrawableName(Device.ResourceName(resId));
        public void SetMaxHeight(int maxHeight) { }

        internal override string Describe(string indent) => "picture " + (picture ?? "(none)");
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        // As on Android, the title is a TextView that the toolbar adds when a title is set.
        public string Title
        {
            get => Children.OfType<TextView>().FirstOrDefault()?.Text;
            set
            {
                if (!Children.OfType<TextView>().Any())
                    AddView(new TextView(Context, null));
                Children.OfType<TextView>().First().Text = value;
            }
        }

        internal override string Describe(string indent) => "Toolbar \"" + Title + "\"";
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Android's FrameLayout defaults to match parent both ways; here both are wrap content.
        /// </summary>
        internal override ViewGroup.LayoutParams NewLayoutParams() => new LayoutParams(-2, -2);

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public enum ToastLength { Short = 0 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Device.Toasts.Add(text);
    }
}
