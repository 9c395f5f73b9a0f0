using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace x_Android
{
    /// <summary>
    /// Registry of the views of one screen or cell, keyed by view id. It places views on the grid
    /// and applies fonts, text sizes, visibility, enabled state and animations by tag or by id.
    /// Tag operations act only on views registered before the call.
    /// </summary>
    public class ControlsManager
    {
        /// <summary>
        /// How a positioned Add reads its numbers. With four numbers (x, y, w, h) the box is
        /// anchored at its top-left corner for the options in _topLeftOptions, centred on (x, y)
        /// for the others, and centred only in x for horizontalLabel. With three numbers (x, y,
        /// span) the view gets a square centred on (x, y), sized by height for squareByHeight and
        /// SquareH and by width otherwise.
        /// </summary>
        public enum eLayoutOptions
        {
            Full,
            HFIt,
            fitIn,
            widthHeight,
            topLeft,
            HW,
            maximalSize,
            aspectRatioHeightFix,
            ignoreImageSize,
            Square,
            spaceWidthHeight,
            left2right,
            aspectRatioWidthFix,
            keepProportions,
            SquareAndBestFit,
            Left,
            vh,
            horizontalLabel,
            widthDependHeight,
            widthMatchHeight,
            squareByWidth,
            squareByHeight,
            keepAspectRatio,
            SquareH,
            WH,
            WW,
            horizontal,
            GoldenRatio,
            Horizontal
        }

        #region members
        private static readonly eLayoutOptions[] _topLeftOptions =
        {
            eLayoutOptions.Full, eLayoutOptions.HFIt, eLayoutOptions.fitIn, eLayoutOptions.widthHeight,
            eLayoutOptions.topLeft, eLayoutOptions.HW, eLayoutOptions.maximalSize, eLayoutOptions.aspectRatioHeightFix,
            eLayoutOptions.ignoreImageSize, eLayoutOptions.Square
        };

        private GridManager _grid;
        private Dictionary<int, View> _controls = new Dictionary<int, View>();
        private Dictionary<int, string> _tags = new Dictionary<int, string>();
        #endregion

        #region Constructors
        public ControlsManager(GridManager grid)
        {
            _grid = grid;
        }
        #endregion

        #region Registry
        /// <summary>
        /// The registered views by id, in the order they were first added.
        /// </summary>
        public Dictionary<int, View> Controls
        {
            get { return _controls; }
        }

        /// <summary>
        /// The registered view with that id, or null when none is registered.
        /// </summary>
        public View this[int id]
        {
            get
            {
                View view;
                _controls.TryGetValue(id, out view);
                return view;
            }
        }

        /// <summary>
        /// Registers the view and keeps the layout params it already has.
        /// </summary>
        public void Add(View view)
        {
            Add(view, (string)null);
        }

        public void Add(View view, string tag)
        {
            _controls[view.Id] = view;
            if (tag != null)
            {
                _tags[view.Id] = tag;
            }
        }

        /// <summary>
        /// Registers the view and gives it these layout params. The instance itself is set, not a
        /// copy, so views sharing a precomputed params object share later changes to it.
        /// </summary>
        public void Add(View view, RelativeLayout.LayoutParams layoutParams)
        {
            Add(view, layoutParams, null);
        }

        public void Add(View view, RelativeLayout.LayoutParams layoutParams, string tag)
        {
            view.LayoutParameters = layoutParams;
            Add(view, tag);
        }

        /// <summary>
        /// Places a w by h box at (x, y), anchored as the option says (see eLayoutOptions).
        /// </summary>
        public void Add(double x, double y, double w, double h, eLayoutOptions option, View view, string tag = null)
        {
            RelativeLayout.LayoutParams layoutParams;
            if (_topLeftOptions.Contains(option))
            {
                layoutParams = _grid.getLayoutParams(x, y, w, h);
            }
            else if (option == eLayoutOptions.horizontalLabel)
            {
                layoutParams = _grid.getLayoutParams(x - w / 2, y, w, h);
            }
            else
            {
                layoutParams = _grid.getLayoutParamsByCenter(x, y, w, h);
            }

            Add(view, layoutParams, tag);
        }

        /// <summary>
        /// Places a square of span centred on (x, y).
        /// </summary>
        public void Add(double x, double y, double span, eLayoutOptions option, View view, string tag = null)
        {
            Add(view, _grid.getLayoutParamsSquare(x, y, span, option), tag);
        }

        /// <summary>
        /// Places an image w columns wide centred on (x, y), keeping the imageW to imageH aspect
        /// ratio of its bitmap.
        /// </summary>
        public void Add(double x, double y, double w, double imageW, double imageH, View view, string tag = null)
        {
            Add(view, _grid.getLayoutParamsImage(x, y, w, imageW / imageH), tag);
        }
        #endregion

        #region Typed lookups
        public TextView TextView(int id)
        {
            return (TextView)this[id];
        }

        public ImageView ImageView(int id)
        {
            return (ImageView)this[id];
        }

        public Button Button(int id)
        {
            return (Button)this[id];
        }

        public EditText EditText(int id)
        {
            return (EditText)this[id];
        }

        public ImageButton ImageButton(int id)
        {
            return (ImageButton)this[id];
        }

        public ToggleButton ToggleButton(int id)
        {
            return (ToggleButton)this[id];
        }

        public AppBarLayout AppBarLayout(int id)
        {
            return (AppBarLayout)this[id];
        }

        /// <summary>
        /// The registered views whose type is exactly viewType (a Button is not returned for
        /// typeof(TextView)).
        /// </summary>
        public List<TextView> GetControls(Type viewType)
        {
            return _controls.Values.Where(view => view.GetType() == viewType).OfType<TextView>().ToList();
        }
        #endregion

        #region Fonts and sizes
        public void SetFont(string tag, Typeface typeface)
        {
            foreach (View view in byTag(tag))
            {
                SetFont(view, typeface);
            }
        }

        /// <summary>
        /// Sets the typeface of a TextView; other views are left as they are.
        /// </summary>
        public void SetFont(View view, Typeface typeface)
        {
            TextView textView = view as TextView;
            if (textView != null)
            {
                textView.SetTypeface(typeface, TypefaceStyle.Normal);
            }
        }

        public void SetFont(Typeface typeface, params int[] ids)
        {
            foreach (View view in byIds(ids))
            {
                SetFont(view, typeface);
            }
        }

        /// <summary>
        /// Sets the text size, in pixels, of the tagged TextViews.
        /// </summary>
        public void SetFontSizeByTag(string tag, float pixels)
        {
            foreach (TextView textView in byTag(tag).OfType<TextView>())
            {
                textView.SetTextSize(ComplexUnitType.Px, pixels);
            }
        }

        public int widthBySpan(double span)
        {
            return _grid.widthBySpan(span);
        }

        public int heightBySpan(double span)
        {
            return _grid.heightBySpan(span);
        }
        #endregion

        #region Visibility, enabling and animation
        /// <summary>
        /// Shows the tagged views, or hides them while keeping their place (Invisible).
        /// </summary>
        public void ShowHideControls(bool show, string tag)
        {
            foreach (View view in byTag(tag))
            {
                view.Visibility = show ? ViewStates.Visible : ViewStates.Invisible;
            }
        }

        public void EnableDisableControls(bool enable, string tag)
        {
            foreach (View view in byTag(tag))
            {
                view.Enabled = enable;
            }
        }

        public void EnableDisableControls(bool enable, params int[] ids)
        {
            foreach (View view in byIds(ids))
            {
                view.Enabled = enable;
            }
        }

        public void StartAnimation(Animation animation, string tag)
        {
            foreach (View view in byTag(tag))
            {
                view.StartAnimation(animation);
            }
        }

        public void StartAnimation(Animation animation, params int[] ids)
        {
            foreach (View view in byIds(ids))
            {
                view.StartAnimation(animation);
            }
        }
        #endregion

        #region private methods
        private List<View> byTag(string tag)
        {
            return _tags.Where(pair => pair.Value == tag).Select(pair => _controls[pair.Key]).ToList();
        }

        /// <summary>
        /// The registered views among ids; ids that are not registered are skipped.
        /// </summary>
        private List<View> byIds(int[] ids)
        {
            return ids.Where(id => _controls.ContainsKey(id)).Select(id => _controls[id]).ToList();
        }
        #endregion
    }
}
