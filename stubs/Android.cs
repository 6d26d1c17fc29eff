// Stand-in for the Android framework (Android.App, Content, OS, Views, Widget, Text, Java.IO and
// the namespaces that the app only names), with just the members that the app calls, so that it runs
// on the stand-in host of Host.cs. On a device these come from the real Xamarin.Android bindings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Stubs;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        internal View content;
        public Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        /// <summary>
        /// This stub always passes a null bundle, while Android passes the saved state when it
        /// recreates an activity.
        /// </summary>
        internal void create() { OnCreate(null); }
        internal void resume() { OnResume(); }
        internal void pause() { OnPause(); }
        internal void destroy() { OnDestroy(); }

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.From(this).Inflate(layoutResID, null, false);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return content.FindViewById<T>(id);
        }

        public void Finish()
        {
            // The activity is removed at once within this call, while Android finishes it later,
            // after the current callback returns.
            Host.Current.finish(this);
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// This stub returns the same object, while Android gives the single application-wide
        /// context.
        /// </summary>
        public Context ApplicationContext { get { return this; } }
        public AssetManager Assets { get; } = new AssetManager();
        /// <summary>
        /// A new File is built on each call, pointing at the host's data directory rather than the
        /// app's private storage.
        /// </summary>
        public Java.IO.File FilesDir { get { return new Java.IO.File(Host.Current.DataDir); } }

        public string GetString(int resId)
        {
            return AppFiles.String(AppFiles.Name(typeof(lebendeutschbutton.Resource.String), resId));
        }

        public void StartActivity(Intent intent)
        {
            Host.Current.start(intent);
        }
    }

    public class Intent
    {
        internal readonly Type type;
        /// <summary>
        /// The context argument is ignored here; only the activity type is kept.
        /// </summary>
        public Intent(Context packageContext, Type type) { this.type = type; }
        public Bundle Extras { get; private set; }
        public void PutExtras(Bundle extras) { Extras = extras; }
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(AppFiles.Path("Assets", fileName));
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { }
}

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void PutInt(string key, int value) { values[key] = value; }
        public void PutString(string key, string value) { values[key] = value; }
        public int GetInt(string key) { return values.TryGetValue(key, out var v) ? (int)v : 0; }
        public string GetString(string key) { return values.TryGetValue(key, out var v) ? (string)v : null; }
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible, Invisible, Gone }

    public class View
    {
        internal readonly List<View> children = new List<View>();
        internal int background;
        public Context Context { get; internal set; }
        public int Id { get; internal set; }
        public ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public event EventHandler Click;
        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
        public void SetBackgroundResource(int resid) { background = resid; }

        public T FindViewById<T>(int id) where T : View
        {
            if (Id == id) return (T)this;
            foreach (var child in children)
                if (child.FindViewById<T>(id) is T found) return found;
            return null;
        }
    }

    public class ViewGroup : View
    {
        public class LayoutParams
        {
            public const int MatchParent = -1;
            public int Width, Height;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
        }
    }

    public class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        /// <summary>
        /// root and attachToRoot are ignored here, while Android attaches the view to root when
        /// both are given.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string name = AppFiles.Name(typeof(lebendeutschbutton.Resource.Layout), resource);
            return create(XElement.Load(AppFiles.Path("Resources", "layout", name + ".xml")));
        }

        View create(XElement e)
        {
            View v = e.Name.LocalName switch
            {
                "LinearLayout" => new LinearLayout(),
                "TextView" => new TextView(),
                "Button" => new Button(),
                "EditText" => new EditText(),
                "ImageView" => new ImageView(),
                "androidx.recyclerview.widget.RecyclerView" => new AndroidX.RecyclerView.Widget.RecyclerView(),
                "com.google.android.gms.ads.AdView" => new Android.Gms.Ads.AdView(),
                _ => throw new InvalidOperationException("no stand-in for the view " + e.Name),
            };
            v.Context = context;
            string id = (string)e.Attribute(android + "id");
            if (id != null) v.Id = AppFiles.Value(typeof(lebendeutschbutton.Resource.Id), id.Substring("@+id/".Length)).Value;
            if (v is TextView t)
            {
                t.Text = AppFiles.Text((string)e.Attribute(android + "text")) ?? "";
                t.Hint = AppFiles.Text((string)e.Attribute(android + "hint"));
            }
            string visibility = (string)e.Attribute(android + "visibility");
            v.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            foreach (var child in e.Elements()) v.children.Add(create(child));
            return v;
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        public string Hint { get; set; }
        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? "";
                if (text == value) return;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }
    }

    public class Button : TextView { }
    public class EditText : TextView { }
    public class ImageView : View { }
    public class ListView : ViewGroup { }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public float Weight;
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height, source.Weight) { }
        }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs { }
}

namespace Android.Graphics
{
    public class Bitmap { }
}

namespace Android.Graphics.Drawables
{
    public class Drawable { }
}

namespace Android.Preferences
{
    public class PreferenceManager { }
}

namespace Android.Speech
{
    public interface IRecognitionListener { }
}

namespace Android.Speech.Tts
{
    public class TextToSpeech { }
    public enum OperationResult { }
}

namespace Java.IO
{
    public class File
    {
        public File(string path) { AbsolutePath = path; }
        public string AbsolutePath { get; }
    }
}

namespace Java.Lang
{
    public class JavaSystem { }
}

namespace Java.Util
{
    public class Locale { }
}
