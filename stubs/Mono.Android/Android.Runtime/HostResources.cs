// Stand-in for the Android host: the resource table of the app (its Resource class, and the
// Resources/ and Assets/ folders next to its assembly).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Android.Runtime
{
    /// <summary>
    /// Names and values come from the constants of the app's Resource nested classes (Id, Layout,
    /// String, Drawable, Animation, ...), found by reflection; files from the folder of the app
    /// assembly: Resources/layout/NAME.xml, Resources/values/strings.xml,
    /// Resources/drawable/NAME.png, Resources/anim|drawable|animator/NAME.xml, Assets/NAME.
    /// </summary>
    internal sealed class HostResources
    {
        readonly string _folder;
        readonly Dictionary<string, Dictionary<string, int>> _values = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, Dictionary<int, string>> _names = new Dictionary<string, Dictionary<int, string>>();
        Dictionary<string, string> _strings;

        internal HostResources(Assembly app, Type applicationType)
        {
            _folder = Path.GetDirectoryName(app.Location);
            Type resource = null;
            foreach (Type type in app.GetTypes())
            {
                if (type.Name == "Resource" && !type.IsNested && (resource == null || type.Namespace == applicationType?.Namespace))
                {
                    resource = type;
                }
            }

            if (resource == null)
            {
                return;
            }

            foreach (Type kind in resource.GetNestedTypes())
            {
                Dictionary<string, int> values = new Dictionary<string, int>();
                Dictionary<int, string> names = new Dictionary<int, string>();
                foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType == typeof(int))
                    {
                        int value = (int)field.GetValue(null);
                        values[field.Name] = value;
                        if (!names.ContainsKey(value))
                        {
                            names[value] = field.Name;
                        }
                    }
                }

                _values[kind.Name] = values;
                _names[kind.Name] = names;
            }
        }

        internal string Folder
        {
            get { return _folder; }
        }

        /// <summary>
        /// The constant's name for a value of Resource.KIND, or null.
        /// </summary>
        internal string NameOf(string kind, int value)
        {
            return _names.TryGetValue(kind, out Dictionary<int, string> names) && names.TryGetValue(value, out string name) ? name : null;
        }

        internal int? ValueOf(string kind, string name)
        {
            return _values.TryGetValue(kind, out Dictionary<string, int> values) && values.TryGetValue(name, out int value) ? value : (int?)null;
        }

        internal string LayoutPath(string name)
        {
            string file = Path.Combine(_folder, "Resources", "layout", name + ".xml");
            if (!File.Exists(file))
            {
                // A missing layout file throws FileNotFoundException here, where Android throws
                // Resources.NotFoundException.
                throw new FileNotFoundException("Layout resource missing: Resources/layout/" + name + ".xml", file);
            }

            return file;
        }

        internal string AssetPath(string name)
        {
            return Path.Combine(_folder, "Assets", name);
        }

        /// <summary>
        /// The file of an animation id: Resource.Animation in anim/, Resource.Drawable in
        /// drawable/, Resource.Animator in animator/.
        /// </summary>
        internal string AnimationPath(int id)
        {
            string[][] places = { new[] { "Animation", "anim" }, new[] { "Drawable", "drawable" }, new[] { "Animator", "animator" } };
            foreach (string[] place in places)
            {
                string name = NameOf(place[0], id);
                string file = name == null ? null : Path.Combine(_folder, "Resources", place[1], name + ".xml");
                if (file != null && File.Exists(file))
                {
                    return file;
                }
            }

            return null;
        }

        internal string GetString(int resId)
        {
            string name = NameOf("String", resId);
            string text = name == null ? null : StringByName(name);
            if (text == null)
            {
                // A missing string gives KeyNotFoundException here, where Android throws
                // Resources.NotFoundException.
                throw new KeyNotFoundException(string.Format("String resource ID #0x{0:x} ({1}) not found in Resources/values/strings.xml", resId, name ?? "not in Resource.String"));
            }

            return text;
        }

        internal string StringByName(string name)
        {
            if (_strings == null)
            {
                Dictionary<string, string> strings = new Dictionary<string, string>();
                string file = Path.Combine(_folder, "Resources", "values", "strings.xml");
                if (File.Exists(file))
                {
                    foreach (XElement element in XDocument.Load(file).Root.Elements("string"))
                    {
                        strings[(string)element.Attribute("name")] = Unescape(element.Value);
                    }
                }

                _strings = strings;
            }

            return _strings.TryGetValue(name, out string text) ? text : null;
        }

        /// <summary>
        /// Android's string resource escapes: surrounding quotes, \n, \t, \', \" and \\.
        /// </summary>
        static string Unescape(string value)
        {
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
            {
                value = value.Substring(1, value.Length - 2);
            }

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    i++;
                    builder.Append(value[i] == 'n' ? '\n' : value[i] == 't' ? '\t' : value[i]);
                }
                else
                {
                    builder.Append(value[i]);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Resources/drawable/NAME.png with the size from its IHDR header; null when the file is
        /// missing or not a PNG.
        /// </summary>
        internal Android.Graphics.Bitmap DecodeDrawable(string name)
        {
            // Unlike BitmapFactory on Android, no pixels are decoded and the size is not scaled
            // for screen density. Only .png is looked for, so a JPEG or WebP drawable gives null.
            string file = Path.Combine(_folder, "Resources", "drawable", name + ".png");
            if (!File.Exists(file))
            {
                return null;
            }

            byte[] header = new byte[24];
            using (FileStream stream = File.OpenRead(file))
            {
                if (stream.Read(header, 0, header.Length) < header.Length)
                {
                    return null;
                }
            }

            if (header[1] != 'P' || header[2] != 'N' || header[3] != 'G' || Encoding.ASCII.GetString(header, 12, 4) != "IHDR")
            {
                return null;
            }

            int width = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19];
            int height = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23];
            return new Android.Graphics.Bitmap(width, height, name);
        }
    }
}
