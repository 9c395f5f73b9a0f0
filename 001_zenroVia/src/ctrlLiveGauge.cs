/*
 * Draws a segmented arc gauge with a filled arc and a short needle, and animates the needle
 * between levels. SetLevel starts a ctrlLiveGaugeAnim, which maps the level to an angle and writes
 * an interpolated angle back through setArcAngle on each frame. OnDraw reads that angle to size
 * the filled arc and place the needle.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Util;
using Android.Views.Animations;
using static x_Android.sColor;

namespace zenroVia
{
    public class ctrlLiveGauge : View
    {
        private Paint _filledPaint;
        private Paint _needlePaint;
        private Paint _scalePaint;
        private float _levelAngle;

        /// <summary>
        /// Angles are degrees clockwise from 3 o'clock, as Canvas.DrawArc uses them; each scale
        /// segment covers 25 degrees of a 30-degree period, leaving 5-degree gaps.
        /// </summary>
        private const int START_ANGLE = 153;
        private const int FILLED_ANGLE = 25;
        private const int FILLED_AND_EMPTY_ANGLE = 30;


        public ctrlLiveGauge(Context context) : base(context)
        {
            init();
        }
        public ctrlLiveGauge(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }
        public ctrlLiveGauge(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init();
        }
        private void init()
        {
            _levelAngle = START_ANGLE;

            Color scaleColor = talnotec_veryLightGreen;
            _scalePaint = new Paint();
            _scalePaint.SetARGB(scaleColor.A, scaleColor.R, scaleColor.G, scaleColor.B);
            _scalePaint.SetStyle(Paint.Style.Stroke);
            _scalePaint.StrokeWidth = 20;

            Color needleColor = talnotec_red;
            _needlePaint = new Paint();
            _needlePaint.SetARGB(needleColor.A, needleColor.R, needleColor.G, needleColor.B);
            _needlePaint.SetStyle(Paint.Style.Stroke);
            _needlePaint.StrokeWidth = 20;

            Color filledColor = talnotec_lightGreen;
            _filledPaint = new Paint();
            _filledPaint.SetARGB(filledColor.A, filledColor.R, filledColor.G, filledColor.B);
            _filledPaint.SetStyle(Paint.Style.Stroke);
            _filledPaint.StrokeWidth = 20;
        }
        protected override void OnDraw(Canvas canvas)
        {
            int j = START_ANGLE;
            // Eight segments cover 153 to 153 + 7*30 + 25 = 388 degrees, 235 in all. The 10 px
            // inset equals half the 20 px stroke, so the strokes stay inside the canvas.
            for (int i = 0; i < 8; ++i)
            {
                canvas.DrawArc(10, 10, canvas.Width - 10, canvas.Height - 10, j, FILLED_ANGLE, false, _scalePaint);
                j += FILLED_AND_EMPTY_ANGLE;
            }

            // At the start angle this sweep is zero, so nothing is filled.
            canvas.DrawArc(10, 10, canvas.Width - 10, canvas.Height - 10, START_ANGLE, _levelAngle - START_ANGLE, false, _filledPaint);

            canvas.DrawArc(10, 10, canvas.Width - 10, canvas.Height - 10, _levelAngle, 5, false, _needlePaint);
        }

        public float getArcAngle()
        {
            return _levelAngle;
        }

        public void setArcAngle(float angle)
        {
            _levelAngle = angle;
        }
        public void SetLevel(int level)
        {
            ctrlLiveGaugeAnim anim = new ctrlLiveGaugeAnim(this, level);
            anim.Duration = 1000;
            base.StartAnimation(anim);
        }
        public void SetLevel(int level, int durationMilliseconds)
        {
            ctrlLiveGaugeAnim anim = new ctrlLiveGaugeAnim(this, level);
            anim.Duration = durationMilliseconds;
            base.StartAnimation(anim);
        }
    }

    public class ctrlLiveGaugeAnim : Animation
    {
        private ctrlLiveGauge _arcView;
        private float _oldAngle;
        private float _newAngle;

        /// <summary>
        /// The start angle is read when the animation is built, so a new SetLevel during a running
        /// animation starts from wherever the needle is at that moment.
        /// </summary>
        public ctrlLiveGaugeAnim(ctrlLiveGauge arcView, int level)
        {
            this._oldAngle = arcView.getArcAngle();
            this._newAngle = getAngleFromLevel(level);
            this._arcView = arcView;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {

            float nextAngle = _oldAngle + ((_newAngle - _oldAngle) * interpolatedTime);

            _arcView.setArcAngle(nextAngle);
            // setArcAngle only stores the angle, so this requests a new layout pass after every
            // step.
            _arcView.RequestLayout();
        }

        /// <summary>
        /// Maps level 0 to 100 onto 153 to 383 degrees: 50 gives 0.5 * 230 + 153 = 268. Levels are
        /// not clamped, so 120 gives 429.
        /// </summary>
        private float getAngleFromLevel(int level)
        {
            return (((level / 100f) * 230) + 153);
        }
    }
}
