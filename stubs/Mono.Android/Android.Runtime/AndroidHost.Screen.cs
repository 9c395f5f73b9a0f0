// Stand-in for the Android host: what the device reads from the screen and the touches and keys
// it sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Gms.Maps;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    public static partial class AndroidHost
    {
        #region reading the screen

        /// <summary>
        /// One visible view of the current activity, depth first.
        /// </summary>
        public sealed class ViewNode
        {
            internal ViewNode()
            {
            }

            public View View { get; internal set; }

            public int Depth { get; internal set; }

            public string TypeName { get; internal set; }

            /// <summary>
            /// The view's id name in the app's Resource.Id, or null.
            /// </summary>
            public string IdName { get; internal set; }

            /// <summary>
            /// The text of a TextView (Button, EditText, ...), else null.
            /// </summary>
            public string Text { get; internal set; }

            public string Hint { get; internal set; }

            /// <summary>
            /// The parts of the text marked with a background colour (a search match), else null.
            /// </summary>
            public IReadOnlyList<string> Highlights { get; internal set; }

            /// <summary>
            /// The checked state of a CompoundButton (ToggleButton, Switch), else null.
            /// </summary>
            public bool? Checked { get; internal set; }

            public bool Enabled { get; internal set; }

            /// <summary>
            /// The drawable name of an ImageView's bitmap ("WxH bitmap" for one made in code).
            /// </summary>
            public string ImageName { get; internal set; }

            /// <summary>
            /// The drawable name of a bitmap background.
            /// </summary>
            public string BackgroundName { get; internal set; }

            /// <summary>
            /// The adapter position when the view is a row of a RecyclerView, else -1.
            /// </summary>
            public int Row { get; internal set; } = -1;

            public MapState Map { get; internal set; }
        }

        public sealed class MapState
        {
            internal MapState()
            {
            }

            /// <summary>
            /// normal, satellite, terrain or hybrid.
            /// </summary>
            public string MapType { get; internal set; }

            /// <summary>
            /// "(lat, lng) zoom Z bearing B", "bounds of N points" or null.
            /// </summary>
            public string Camera { get; internal set; }

            /// <summary>
            /// One entry a marker: "(lat, lng) icon NAME".
            /// </summary>
            public IReadOnlyList<string> Markers { get; internal set; }

            public int Polygons { get; internal set; }

            public int Polylines { get; internal set; }
        }

        /// <summary>
        /// The name of a view id in the app's Resource.Id, or null.
        /// </summary>
        public static string IdName(int id)
        {
            return id == -1 ? null : Res.NameOf("Id", id);
        }

        /// <summary>
        /// The visible views of the current activity, depth first (empty when no activity is left).
        /// </summary>
        public static List<ViewNode> VisibleViews()
        {
            return Query(() =>
            {
                List<ViewNode> nodes = new List<ViewNode>();
                View content = CurrentActivity?.ContentView;
                if (content != null)
                {
                    Collect(content, 0, nodes);
                }

                return nodes;
            });
        }

        static void Collect(View view, int depth, List<ViewNode> nodes)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }

            ViewNode node = new ViewNode { View = view, Depth = depth, TypeName = view.GetType().Name, IdName = IdName(view.Id), Enabled = view.Enabled };
            if (view is TextView textView)
            {
                node.Text = textView.Text;
                node.Hint = textView._hint;
                node.Highlights = textView._spanned?._spans.Where(span => span.What is Android.Text.Style.BackgroundColorSpan && span.Start < span.End && span.End <= textView.Text.Length)
                    .Select(span => textView.Text.Substring(span.Start, span.End - span.Start)).ToList();
            }

            if (view is CompoundButton compound)
            {
                node.Checked = compound.Checked;
            }

            if (view is ImageView image && image._bitmap != null)
            {
                node.ImageName = image._bitmap.ResourceName ?? image._bitmap.Width + "x" + image._bitmap.Height + " bitmap";
            }

            if (view.Background is BitmapDrawable drawable && drawable.Bitmap != null)
            {
                node.BackgroundName = drawable.Bitmap.ResourceName;
            }

            if (view._parent is RecyclerView && view._holder != null && view._holder.ItemView == view)
            {
                node.Row = view._holder.AdapterPosition;
            }

            if (view is MapView mapView)
            {
                node.Map = Describe(mapView._map);
            }

            nodes.Add(node);
            if (view is ViewGroup group)
            {
                foreach (View child in group.Children.ToArray())
                {
                    Collect(child, depth + 1, nodes);
                }
            }
        }

        static MapState Describe(GoogleMap map)
        {
            string[] types = { "none", "normal", "satellite", "terrain", "hybrid" };
            string camera = null;
            if (map.Bounds != null)
            {
                camera = "bounds of " + map.Bounds.Points.Count + " points";
            }
            else if (map.Camera != null)
            {
                camera = string.Format(CultureInfo.InvariantCulture, "{0} zoom {1} bearing {2}", map.Camera.Target, map.Camera.Zoom, map.Camera.Bearing);
            }

            return new MapState
            {
                MapType = map.MapType >= 0 && map.MapType < types.Length ? types[map.MapType] : map.MapType.ToString(CultureInfo.InvariantCulture),
                Camera = camera,
                Markers = map._markers.Select(m => m.Position + " icon " + (m.Icon?.Name ?? "default")).ToList(),
                Polygons = map._polygons.Count,
                Polylines = map._polylines.Count
            };
        }

        /// <summary>
        /// The value of an id name in the app's Resource.Id, or null when there is no such id.
        /// </summary>
        public static int? IdValue(string idName)
        {
            return Res.ValueOf("Id", idName);
        }

        /// <summary>
        /// The index-th (from 0) visible view with that id name, or null.
        /// </summary>
        public static View FindView(string idName, int index = 0)
        {
            int? id = IdValue(idName);
            if (id == null)
            {
                return null;
            }

            return VisibleViews().Where(n => n.View.Id == id.Value).Select(n => n.View).Skip(index).FirstOrDefault();
        }

        /// <summary>
        /// True while the soft keyboard is up on the current activity: a tap on a text field or
        /// typing into it brings it up, InputMethodManager.HideSoftInputFromWindow takes it down.
        /// </summary>
        public static bool KeyboardShown
        {
            get { return _keyboardOwner != null && _keyboardOwner == CurrentActivity; }
        }

        internal static Android.App.Activity _keyboardOwner;

        #endregion

        #region touches and keys

        /// <summary>
        /// A tap: an EditText takes the focus; the view (or, when it has no click handler, the
        /// nearest ancestor that has one) is clicked. A disabled view ignores the tap.
        /// </summary>
        public static void Tap(View view)
        {
            RunOnUi(() =>
            {
                if (!view.Enabled)
                {
                    return;
                }

                if (view is EditText)
                {
                    view.RequestFocus();
                    _keyboardOwner = WindowOwner(view);
                }

                View target = view;
                while (!target.HasClickHandler && !(target is CompoundButton) && target._parent != null)
                {
                    target = target._parent;
                }

                (target.HasClickHandler || target is CompoundButton ? target : view).PerformClick();
            });
            WaitForIdle();
        }

        /// <summary>
        /// Focuses a text field and sets its text (raises TextChanged).
        /// </summary>
        public static void TypeText(View view, string text)
        {
            if (!(view is TextView textView))
            {
                throw new ArgumentException(view.GetType().Name + " takes no text");
            }

            RunOnUi(() =>
            {
                view.RequestFocus();
                _keyboardOwner = WindowOwner(view);
                textView.Text = text;
            });
            WaitForIdle();
        }

        /// <summary>
        /// Sends a key (down, then up) to the view's key listener.
        /// </summary>
        public static void PressKey(View view, Keycode keyCode)
        {
            RunOnUi(() =>
            {
                View.IOnKeyListener listener = view._keyListener;
                if (listener != null)
                {
                    listener.OnKey(view, keyCode, new KeyEvent(KeyEventActions.Down, keyCode));
                    listener.OnKey(view, keyCode, new KeyEvent(KeyEventActions.Up, keyCode));
                }
            });
            WaitForIdle();
        }

        /// <summary>
        /// Scrolls a view by dx: a list by dx rows, a horizontal scroll view by dx pixels (within
        /// its content), other views by dx pixels. Raises ScrollChange.
        /// </summary>
        public static void Scroll(View view, int dx)
        {
            RunOnUi(() =>
            {
                if (view is RecyclerView list)
                {
                    list.ScrollRows(dx);
                }
                else if (view is HorizontalScrollView scrollView)
                {
                    scrollView.ScrollTo(Math.Max(0, Math.Min(scrollView.MaxScrollX, view._scrollX + dx)), view._scrollY);
                }
                else
                {
                    view.ScrollTo(view._scrollX + dx, view._scrollY);
                }
            });
            WaitForIdle();
        }

        #endregion
    }
}
