// Stand-in for the Android host: android.widget TextView and its subclasses (Button, EditText,
// CompoundButton, Switch, ToggleButton).
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Keeps its text and style; setting the text (also from code) raises TextChanged, as Android's
    /// text watchers do.
    /// </summary>
    public class TextView : View
    {
        string _text = string.Empty;
        internal Android.Text.SpannableString _spanned;
        internal string _hint;
        internal float _textSize = 14f;
        internal Android.Graphics.Typeface _typeface;
        internal Android.Graphics.Color? _textColor;
        internal Android.Content.Res.ColorStateList _textColors;
        internal bool _includeFontPadding = true;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? string.Empty;
                _spanned = null;
                TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs());
            }
        }

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        public GravityFlags Gravity { get; set; }

        /// <summary>
        /// In pixels (one sp is one pixel here).
        /// </summary>
        public float TextSize
        {
            get { return _textSize; }
            set { _textSize = value; }
        }

        /// <summary>
        /// Keeps the spans of spanned text until the text is set again.
        /// </summary>
        public void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            Text = text?.ToString();
            _spanned = text as Android.Text.SpannableString;
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            // The unit is ignored, so the size counts as pixels, whereas Android converts the size
            // by its unit.
            _textSize = size;
        }

        public void SetTextColor(Android.Graphics.Color color)
        {
            _textColor = color;
            _textColors = null;
        }

        public void SetTextColor(Android.Content.Res.ColorStateList colors)
        {
            _textColors = colors;
        }

        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style)
        {
            // The style is ignored, whereas Android applies bold or italic from it, faking them
            // when the typeface lacks them.
            _typeface = tf;
        }

        public void SetIncludeFontPadding(bool includepad)
        {
            _includeFontPadding = includepad;
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>
    /// A tap toggles Checked, then raises Click.
    /// </summary>
    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Checked { get; set; }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }

        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context)
        {
        }

        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
