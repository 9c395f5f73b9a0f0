using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using zenroVia;

namespace x_Android
{
    /// <summary>
    /// Child fragment that shows a whole number next to a unit or currency symbol. Values set
    /// before the view exists are kept and shown when it is created. With animate on, a new value
    /// counts up or down to its target in a few steps.
    /// </summary>
    public class CounterControl : Fragment
    {
        #region members
        private const int ANIMATION_STEPS = 10;
        private const int ANIMATION_STEP_MS = 30;

        private int _value;
        private string _symbol;
        private GravityFlags _counterGravity;
        private GravityFlags _symbolGravity;
        private float _counterTextSize;
        private float _symbolTextSize;
        private Color _color;
        private bool _animate;
        private int _animationRun;

        private TextView _lblCounter;
        private TextView _lblCurrency;
        #endregion

        #region Constructors
        /// <summary>
        /// Counter with its own symbol text size. Text sizes are in sp. The second to last flag
        /// has no effect here (false at every call site).
        /// </summary>
        public CounterControl(int value, string symbol, GravityFlags counterGravity, GravityFlags symbolGravity,
            int counterTextSize, int symbolTextSize, Color color, bool flag, bool animate)
        {
            _value = value;
            _symbol = symbol;
            _counterGravity = counterGravity;
            _symbolGravity = symbolGravity;
            _counterTextSize = counterTextSize;
            _symbolTextSize = symbolTextSize;
            _color = color;
            _animate = animate;
        }

        /// <summary>
        /// Counter whose symbol has the same text size as the number; the colour is set later
        /// through Color. The two flags before animate have no effect here.
        /// </summary>
        public CounterControl(int value, string symbol, GravityFlags counterGravity, GravityFlags symbolGravity,
            bool flagSymbol, int textSize, bool flag, bool animate)
            : this(value, symbol, counterGravity, symbolGravity, textSize, textSize, sColor.talnotec_black, flag, animate)
        {
        }
        #endregion

        #region Fragment
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.CounterControl, container, false);
            _lblCounter = view.FindViewById<TextView>(Resource.Id.CounterControl_lblCounter);
            _lblCurrency = view.FindViewById<TextView>(Resource.Id.CounterControl_lblCurrency);

            _lblCounter.Gravity = _counterGravity;
            _lblCurrency.Gravity = _symbolGravity;
            _lblCurrency.Text = _symbol;
            _lblCounter.Text = _value.ToString();
            applyStyle();

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            _lblCounter = null;
            _lblCurrency = null;
        }
        #endregion

        #region public methods
        public Color Color
        {
            set { setColor(value); }
        }

        public void setColor(Color color)
        {
            _color = color;
            applyStyle();
        }

        /// <summary>
        /// Sets the number's text size in sp; the symbol keeps its size relative to the number.
        /// </summary>
        public void setTextSize(float size)
        {
            if (_counterTextSize != 0)
            {
                _symbolTextSize = _symbolTextSize * size / _counterTextSize;
            }

            _counterTextSize = size;
            applyStyle();
        }

        public void changeValue(int value)
        {
            int from = _value;
            _value = value;
            int run = ++_animationRun;

            if (_lblCounter == null)
            {
                return;
            }

            if (!_animate || from == value)
            {
                _lblCounter.Text = value.ToString();
                return;
            }

            // Each step checks the run number, so a newer value stops the steps of an older one.
            Handler handler = new Handler();
            for (int step = 1; step <= ANIMATION_STEPS; step++)
            {
                int shown = from + (value - from) * step / ANIMATION_STEPS;
                handler.PostDelayed(() =>
                {
                    if (run == _animationRun && _lblCounter != null)
                    {
                        _lblCounter.Text = shown.ToString();
                    }
                }, step * ANIMATION_STEP_MS);
            }
        }
        #endregion

        #region private methods
        private void applyStyle()
        {
            if (_lblCounter == null)
            {
                return;
            }

            _lblCounter.SetTextColor(_color);
            _lblCurrency.SetTextColor(_color);
            _lblCounter.TextSize = _counterTextSize;
            _lblCurrency.TextSize = _symbolTextSize;
        }
        #endregion
    }
}
