// Stand-in for the Android host: android.content.Intent.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    /// <summary>
    /// Either names an activity class (explicit intent) or an action with optional data, which
    /// the device records as leaving the app (browser, store, settings).
    /// </summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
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

        internal Type Component { get; }

        internal string Action { get; }

        internal Android.Net.Uri Data { get; private set; }

        internal ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            if (_extras.TryGetValue(name, out object value) && value is bool b)
            {
                return b;
            }

            return defaultValue;
        }

        public string GetStringExtra(string name)
        {
            _extras.TryGetValue(name, out object value);
            return value as string;
        }

        /// <summary>
        /// Unlike Android, whose Intent.toString gives a form like "Intent { act=... dat=...
        /// cmp=... }", this stub returns only the component's class name, or else the action
        /// followed by the data.
        /// </summary>
        public override string ToString()
        {
            if (Component != null)
            {
                return Component.Name;
            }

            return Data == null ? Action : Action + " " + Data;
        }
    }
}
