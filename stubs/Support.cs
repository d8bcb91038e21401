// Stand-in for Xamarin.Android.Support.v7.RecyclerView: a list that makes and binds a row view for each
// item at once, and binds a row again when the adapter says it changed.
using System.Collections.Generic;
using System.Linq;
using AndroidHost;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        internal readonly List<ViewHolder> Holders = new List<ViewHolder>();

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetLayoutManager(LayoutManager layout) { }

        /// <summary>
        /// Every row is made and bound at once, where Android makes and binds only the rows it lays
        /// out; the layout manager and decorations have no effect.
        /// </summary>
        public void SetAdapter(Adapter adapter)
        {
            adapter.Recycler = this;
            Holders.Clear();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                ViewHolder holder = adapter.OnCreateViewHolder(this, 0);
                adapter.OnBindViewHolder(holder, i);
                Holders.Add(holder);
            }
        }

        public void AddItemDecoration(ItemDecoration decor) { }

        internal override string Describe(string indent) =>
            "list of " + Holders.Count + string.Concat(Holders.Select((h, i) => "\n" + indent + "[" + i + "] " + Device.DescribeRow(h.ItemView)));

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Recycler;
            public abstract int ItemCount { get; }
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            /// <summary>
            /// The row is bound again at once, where Android rebinds it at its next layout.
            /// </summary>
            public void NotifyItemChanged(int position)
            {
                if (Recycler != null)
                    OnBindViewHolder(Recycler.Holders[position], position);
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ItemDecoration : Java.Lang.Object { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
    }

    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Vertical = 1;
        public DividerItemDecoration(Context context, int orientation) { }
        public void SetDrawable(Drawable drawable) { }
    }
}
