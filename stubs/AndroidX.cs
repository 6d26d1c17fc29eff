// Stand-in for AndroidX (RecyclerView, AppCompat): a RecyclerView creates and binds a holder for every
// item of its adapter and holds their item views as its children. On a device this comes from the
// real Xamarin.AndroidX bindings.
using Android.Content;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>
    /// Binds a holder for every item at once, unlike RecyclerView, which binds only visible rows.
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        public void SetAdapter(Adapter adapter)
        {
            children.Clear();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, 0);
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                children.Add(holder.ItemView);
            }
        }

        public void SetLayoutManager(LayoutManager layout) { }

        public abstract class Adapter
        {
            public abstract int ItemCount { get; }
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
        }

        public abstract class ViewHolder
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            public int Position { get; internal set; }
        }

        public abstract class LayoutManager { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity { }
}
