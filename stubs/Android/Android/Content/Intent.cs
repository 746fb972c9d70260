// Stand-in for android.content.Intent: an action with data, type, categories and extras.
using System.Collections.Generic;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionOpenDocumentTree = "android.intent.action.OPEN_DOCUMENT_TREE";
        public const string ActionCreateDocument = "android.intent.action.CREATE_DOCUMENT";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public List<string> Categories { get; } = new List<string>();
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            // Data stays set here, while Android's setType clears it.
            Type = type;
            return this;
        }

        public Intent AddCategory(string category)
        {
            // Duplicate categories are kept here; Android holds them in a set.
            Categories.Add(category);
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;

        public Java.Lang.Object GetParcelableExtra(string name) => Extras.TryGetValue(name, out var v) ? v as Java.Lang.Object : null;

        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;

        public ComponentName Component { get; private set; }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }
    }
}
