// Stand-in for the Android host: android.view.LayoutInflater, building view trees from the app's
// Resources/layout/NAME.xml (the layouts under 001_zenroVia/Resources/layout/).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    /// <summary>
    /// Element name -> view class (Android short names, Java-qualified support/maps names, the app's
    /// own views by C# full name, created through their (Context, IAttributeSet) constructor);
    /// android:id -> the app's Resource.Id value; sizes -> layout params of the parent's type.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly string[][] JavaPackages =
        {
            new[] { "android.support.v7.widget.", "Android.Support.V7.Widget." },
            new[] { "android.support.design.widget.", "Android.Support.Design.Widget." },
            new[] { "com.google.android.gms.maps.", "Android.Gms.Maps." },
            new[] { "android.widget.", "Android.Widget." },
            new[] { "android.view.", "Android.Views." }
        };

        readonly Context _context;

        LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return From(context);
        }

        /// <summary>
        /// With a root, the new view gets layout params of the root's type and is added to it when
        /// attachToRoot (then the root is returned); without a root its XML size is dropped, as on
        /// Android.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string name = AndroidHost.Res.NameOf("Layout", resource);
            if (name == null)
            {
                throw new InvalidOperationException(string.Format("Resource ID #0x{0:x} is not a layout of the app", resource));
            }

            string file = AndroidHost.Res.LayoutPath(name);
            XElement element = XDocument.Load(file).Root;
            View view = CreateTree(element, file);
            if (root == null)
            {
                return view;
            }

            // Only width, height and the four margins reach the parent's GenerateLayoutParams
            // here, while Android hands it all the attributes, so layout_weight, layout_gravity
            // and the other layout_ attributes count there.
            ViewGroup.LayoutParams layoutParams = root.GenerateLayoutParams(ReadLayoutParams(element, file));
            if (attachToRoot)
            {
                root.AddView(view, layoutParams);
                return root;
            }

            view.LayoutParameters = layoutParams;
            return view;
        }

        View CreateTree(XElement element, string file)
        {
            View view = CreateView(element, file);
            ApplyAttributes(view, element, file);
            if (view is ViewGroup group)
            {
                foreach (XElement child in element.Elements())
                {
                    View childView = CreateTree(child, file);
                    group.AddView(childView, group.GenerateLayoutParams(ReadLayoutParams(child, file)));
                }
            }

            return view;
        }

        View CreateView(XElement element, string file)
        {
            string name = element.Name.LocalName;
            Type type = ResolveType(name);
            if (type == null)
            {
                // Tags such as merge, include or fragment find no class here and throw, while
                // Android's inflater handles them itself.
                throw new InvalidOperationException(file + ": unknown view element <" + name + ">");
            }

            ConstructorInfo withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) });
            try
            {
                if (withAttrs != null)
                {
                    return (View)withAttrs.Invoke(new object[] { _context, new XmlAttributeSet(element) });
                }

                // Android needs the (Context, AttributeSet) constructor and fails without it,
                // while here a view with only a (Context) constructor is still created.
                return (View)Activator.CreateInstance(type, _context);
            }
            catch (TargetInvocationException ex)
            {
                // Failures come out as InvalidOperationException here, where Android throws
                // InflateException.
                throw new InvalidOperationException(file + ": error inflating <" + name + ">: " + ex.InnerException.Message, ex.InnerException);
            }
        }

        static Type ResolveType(string name)
        {
            Assembly host = typeof(View).Assembly;
            if (name.Contains("."))
            {
                foreach (string[] package in JavaPackages)
                {
                    if (name.StartsWith(package[0], StringComparison.OrdinalIgnoreCase))
                    {
                        // Class names match ignoring case here, while Android's class lookup is
                        // case-sensitive.
                        return host.GetType(package[1] + name.Substring(package[0].Length), false, true);
                    }
                }

                Type own = AndroidHost.AppAssembly?.GetType(name, false, true);
                return own ?? host.GetType(name, false, true);
            }

            return host.GetType("Android.Widget." + name, false, true) ?? host.GetType("Android.Views." + name, false, true);
        }

        static string Attr(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(XName.Get(name, AndroidNs)) ?? element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
            return attribute?.Value;
        }

        static int Dimension(string value, string file)
        {
            switch (value)
            {
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
            }

            // One dp (and sp) is one pixel on this device.
            foreach (string unit in new[] { "dip", "dp", "px", "sp" })
            {
                if (value.EndsWith(unit, StringComparison.Ordinal) &&
                    float.TryParse(value.Substring(0, value.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
                {
                    return (int)Math.Round(number);
                }
            }

            // Units such as in, mm and pt, and references such as @dimen/, are rejected here,
            // while Android accepts them.
            throw new InvalidOperationException(file + ": bad dimension \"" + value + "\"");
        }

        static ViewGroup.LayoutParams ReadLayoutParams(XElement element, string file)
        {
            string width = Attr(element, "layout_width");
            string height = Attr(element, "layout_height");
            // A missing layout_width or layout_height means wrap_content here, while Android
            // throws for it.
            ViewGroup.MarginLayoutParams layoutParams = new ViewGroup.MarginLayoutParams(
                width == null ? ViewGroup.LayoutParams.WrapContent : Dimension(width, file),
                height == null ? ViewGroup.LayoutParams.WrapContent : Dimension(height, file));
            string margin = Attr(element, "layout_margin");
            int all = margin == null ? 0 : Dimension(margin, file);
            layoutParams.LeftMargin = Margin(element, "layout_marginLeft", all, file);
            layoutParams.TopMargin = Margin(element, "layout_marginTop", all, file);
            layoutParams.RightMargin = Margin(element, "layout_marginRight", all, file);
            layoutParams.BottomMargin = Margin(element, "layout_marginBottom", all, file);
            return layoutParams;
        }

        static int Margin(XElement element, string name, int fallback, string file)
        {
            string value = Attr(element, name);
            return value == null ? fallback : Dimension(value, file);
        }

        static string Text(string value, string file)
        {
            // References such as @android:string/ are not resolved here and stay as literal text,
            // unlike on Android.
            if (value.StartsWith("@string/", StringComparison.Ordinal))
            {
                string text = AndroidHost.Res.StringByName(value.Substring("@string/".Length));
                if (text == null)
                {
                    throw new InvalidOperationException(file + ": unknown string " + value);
                }

                return text;
            }

            return value;
        }

        static void ApplyAttributes(View view, XElement element, string file)
        {
            // Only id, visibility, enabled, text, hint, checked, src, orientation and
            // animateLayoutChanges are applied, and padding, background, textSize and the other
            // attributes Android reads are skipped.
            string id = Attr(element, "id");
            if (id != null)
            {
                string idName = id.Substring(id.IndexOf('/') + 1);
                int? value = AndroidHost.Res.ValueOf("Id", idName);
                if (value == null)
                {
                    throw new InvalidOperationException(file + ": unknown id " + idName + " (not in Resource.Id)");
                }

                view.Id = value.Value;
            }

            string visibility = Attr(element, "visibility");
            if (visibility != null)
            {
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }

            string enabled = Attr(element, "enabled");
            if (enabled != null)
            {
                view.Enabled = enabled != "false";
            }

            if (view is Android.Widget.TextView textView)
            {
                string text = Attr(element, "text");
                if (text != null)
                {
                    textView.Text = Text(text, file);
                }

                string hint = Attr(element, "hint");
                if (hint != null)
                {
                    textView._hint = Text(hint, file);
                }
            }

            if (view is Android.Widget.CompoundButton compound && Attr(element, "checked") != null)
            {
                compound.Checked = Attr(element, "checked") == "true";
            }

            if (view is Android.Widget.ImageView imageView && Attr(element, "src") != null)
            {
                string src = Attr(element, "src");
                imageView.SetImageBitmap(AndroidHost.Res.DecodeDrawable(src.Substring(src.IndexOf('/') + 1)));
            }

            if (view is Android.Widget.LinearLayout linear && Attr(element, "orientation") != null)
            {
                linear._vertical = Attr(element, "orientation") == "vertical";
            }

            if (view is ViewGroup group && Attr(element, "animateLayoutChanges") == "true")
            {
                group.LayoutTransition = new Android.Animation.LayoutTransition();
            }
        }

        /// <summary>
        /// The XML attributes an inflated view was created with.
        /// </summary>
        sealed class XmlAttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
        {
            internal XmlAttributeSet(XElement element)
            {
                Element = element;
            }

            internal XElement Element { get; }
        }
    }
}
