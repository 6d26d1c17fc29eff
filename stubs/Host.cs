// Stand-in for the Android device, and the program's start: launches the activity marked
// MainLauncher = true, keeps the activity stack, clicks and types for the user (commands on standard
// input, see README.md) and prints the top activity's screen after each command. Tests drive it too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using lebendeutschbutton;

namespace Stubs
{
    public class Host
    {
        public static Host Current;
        internal readonly TextWriter Out;
        internal readonly string DataDir;
        readonly List<Activity> stack = new List<Activity>();

        public Host(string dataDir, TextWriter output)
        {
            Directory.CreateDirectory(dataDir);
            DataDir = dataDir;
            Out = output;
            Current = this;
        }

        public static void Main(string[] args)
        {
            var host = new Host(args.Length > 0 ? args[0] : "appdata", Console.Out);
            host.Launch();
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit" && host.Command(line)) { }
        }

        Activity top { get { return stack.LastOrDefault(); } }

        public void Launch()
        {
            var main = typeof(Host).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            start(new Intent(null, main));
            print();
        }

        // runs one command of the user; false once no activity is left
        public bool Command(string line)
        {
            var words = line.Split(' ', 3);
            if (words[0] == "back")
                finish(top);
            else if (words[0] == "click" && words.Length > 1)
                find(words[1], words.Length > 2 && int.TryParse(words[2], out int n) ? n : 1)?.PerformClick();
            else if (words[0] == "type" && words.Length > 1)
            {
                if (find(words[1], 1) is EditText edit) edit.Text = words.Length > 2 ? words[2] : "";
            }
            else
                Out.WriteLine("unknown command: " + line);
            print();
            return stack.Count > 0;
        }

        View find(string id, int n)
        {
            int? value = AppFiles.Value(typeof(Resource.Id), id);
            var view = visible(top.content).Where(v => v.Id == value).Skip(n - 1).FirstOrDefault();
            if (view == null) Out.WriteLine($"no view {id} {n} on the screen");
            return view;
        }

        static IEnumerable<View> visible(View view)
        {
            return view.Visibility == ViewStates.Gone ? Enumerable.Empty<View>() : view.children.SelectMany(visible).Prepend(view);
        }

        void print()
        {
            if (top == null) return;
            Out.WriteLine("== " + top.GetType().Name);
            print(top.content, "");
        }

        void print(View view, string indent)
        {
            if (view.Visibility == ViewStates.Gone) return;
            if (view.Id != 0)
            {
                string id = AppFiles.Name(typeof(Resource.Id), view.Id);
                if (view is EditText edit && edit.Text == "") Out.WriteLine($"{indent}{id}: ({edit.Hint})");
                else if (view is TextView text) Out.WriteLine($"{indent}{id}: {text.Text}");
                else if (view.background != 0) Out.WriteLine($"{indent}{id} image {AppFiles.Name(typeof(Resource.Drawable), view.background)}");
                else Out.WriteLine(indent + id);
                indent += "  ";
            }
            foreach (var child in view.children) print(child, indent);
        }

        internal void start(Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(intent.type);
            activity.Intent = intent;
            // As on Android, the old top pauses before the new activity is created and resumed;
            // there is no onStart or onStop here.
            top?.pause();
            stack.Add(activity);
            activity.create();
            activity.resume();
        }

        internal void finish(Activity activity)
        {
            // Android resumes the activity below before it destroys the finished one, but here
            // destroy runs first and the activity below resumes afterwards. A finished activity
            // that was not on top is destroyed without a pause.
            bool wastop = activity == top;
            stack.Remove(activity);
            if (wastop) activity.pause();
            activity.destroy();
            if (wastop) top?.resume();
        }
    }

    // the app's files: Resources/ and Assets/ beside the program, and the names of Resource's fields
    static class AppFiles
    {
        static Dictionary<string, string> strings;

        internal static string Path(params string[] parts)
        {
            return System.IO.Path.Combine(AppContext.BaseDirectory, System.IO.Path.Combine(parts));
        }

        internal static string Name(Type kind, int value)
        {
            return kind.GetFields().First(f => (int)f.GetValue(null) == value).Name;
        }

        internal static int? Value(Type kind, string name)
        {
            return (int?)kind.GetField(name)?.GetValue(null);
        }

        internal static string String(string name)
        {
            strings ??= XElement.Load(Path("Resources", "values", "strings.xml")).Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            return strings[name];
        }

        internal static string Text(string value)
        {
            return value != null && value.StartsWith("@string/") ? String(value.Substring("@string/".Length)) : value;
        }
    }
}
