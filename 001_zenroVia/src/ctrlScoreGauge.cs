/*
 * Custom view that draws a score gauge as an arc: a row of tick marks, a grey track, a green arc
 * up to the current level angle, and a dot at the end of that arc. It has a full layout and a
 * short layout, which differ in start angle, sweep range and tick count. SetLevel hands a 0-100
 * level to ctrlScoreGaugeAnim, which moves _levelAngle through setArcAngle and requests layout on
 * every frame.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using Android.Views.Animations;

using Android.Content.Res;

using Android.Graphics.Drawables;


namespace zenroVia
{
	public class ctrlScoreGauge : View
	{
		/// <summary>
		/// Angles are in degrees, measured clockwise from the positive x-axis as Canvas.DrawArc
		/// uses them. The full gauge starts at 153 and sweeps 233, ending at 386, which is 26. The
		/// short gauge starts at 195 and sweeps 150, ending at 345.
		/// </summary>
		const int START_ANGLE = 153;
		const int SHORT_START_ANGLE = 195;
		public const int LONG_RANGE = 233;
		public const int SHORT_RANGE = 150;
		public const int SCALE_PADDING = 50;



		bool _isFullGauge = true;
		Paint _filledPaint;
		Paint _circlePaint;
		Paint _emptyPaint;
		Paint _scalePaint;
		/// <summary>
		/// Current sweep of the filled arc in degrees, from the start angle; the animation reads
		/// and writes it.
		/// </summary>
		float _levelAngle;
		int _startAngle;
		int _range;



		void init()
		{
			_isFullGauge = true;

			initAngles();
			_levelAngle = 0;

			Android.Graphics.Color color = x_Android.sColor.talnotec_darkGreen;

			_scalePaint = new Paint();
			_scalePaint.SetARGB(color.A, color.R, color.G, color.B);
			_scalePaint.SetStyle(Paint.Style.Stroke);
			_scalePaint.StrokeWidth = 20;

			color = x_Android.sColor.talnotec_lightGrey;

			_emptyPaint = new Paint();
			_emptyPaint.SetARGB(color.A, color.R, color.G, color.B);
			_emptyPaint.SetStyle(Paint.Style.Stroke);
			_emptyPaint.StrokeWidth = 10;

			color = x_Android.sColor.talnotec_lightGreen;

			_filledPaint = new Paint();
			_filledPaint.SetARGB(color.A, color.R, color.G, color.B);
			_filledPaint.SetStyle(Paint.Style.Stroke);
			_filledPaint.StrokeWidth = 10;

			_circlePaint = new Paint();
			_circlePaint.SetARGB(color.A, color.R, color.G, color.B);
			_circlePaint.SetStyle(Paint.Style.FillAndStroke);
		}

		void initAngles()
		{
			if (_isFullGauge)
			{
				_startAngle = START_ANGLE;
				_range = LONG_RANGE;
			}
			else
			{
				_startAngle = SHORT_START_ANGLE;
				_range = SHORT_RANGE;
			}
		}



		public ctrlScoreGauge(Context context) : base(context) => init();

		public ctrlScoreGauge(Context context, IAttributeSet attrs) : base(context, attrs) => init();

		public ctrlScoreGauge(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) => init();

		/// <summary>
		/// Switches the layout and recomputes the start and range without redrawing. The existing
		/// _levelAngle is kept in degrees and is not rescaled to the new range.
		/// </summary>
		public void SetToFull(bool isFull)
		{
			_isFullGauge = isFull;
			initAngles();
		}

		protected override void OnDraw(Canvas canvas)
		{
			float start_angle = _startAngle;
			int tickCount;

			// Ticks are 2 degrees wide and 11.5 degrees apart. The 21 full-gauge ticks span 20 ×
			// 11.5 + 2 = 232 degrees of the 233 range, and the 14 short-gauge ticks span 13 × 11.5
			// + 2 = 151.5 degrees against the 150 range.
			if (_isFullGauge)
			{
				tickCount = 21;
			}
			else
			{
				tickCount = 14;
			}


			for (int i = 0; i < tickCount; i++)
			{
				// Ticks use an oval inset by SCALE_PADDING (50), which lies inside the track arcs
				// inset by 15.
				canvas.DrawArc(SCALE_PADDING, SCALE_PADDING, canvas.Width - SCALE_PADDING, canvas.Height - SCALE_PADDING, start_angle, 2, false, _scalePaint);
				start_angle += 11.5f;
			}

			// paint full arc
			canvas.DrawArc(15, 15, canvas.Width - 15, canvas.Height - 15, _startAngle, _range, false, _emptyPaint);

			// paint level arc
			canvas.DrawArc(15, 15, canvas.Width - 15, canvas.Height - 15, _startAngle, _levelAngle, false, _filledPaint);

			// paint indicator
			float cx_indicator = canvas.Width / 2f;
			// Radius of the 15-inset arcs, taken from the width. cx_indicator also serves as the
			// vertical centre, so the dot lands on the arc when the view is square.
			float rad = (canvas.Width - 30) / 2f; // radius

			// trigonometric angle
			double tri_ang = ((360 - (_startAngle + _levelAngle)) * Math.PI) / 180;

			// DrawArc angles grow clockwise while Cos and Sin go counter-clockwise, so the angle
			// is mirrored as 360 minus it and y is subtracted from the centre. For example, start
			// 153 at level 0 gives 207 degrees, and both cosine and sine come out negative, which
			// places the dot left of and below the centre.
			float x_indicator = (float)(rad * Math.Cos(tri_ang));
			float y_indicator = (float)(rad * Math.Sin(tri_ang));

			canvas.DrawCircle(cx_indicator + x_indicator, cx_indicator - y_indicator, 15, _circlePaint);
		}

		public float getArcAngle()
		{
			return _levelAngle;
		}

		public void setArcAngle(float angle)
		{
			_levelAngle = angle;
		}

		// qui passo il valore da 0-> 100...
		// poi calcolo lui ... dinamicamente
		public void SetLevel(int level)
		{
			// Runs a one-second animation from the current angle to the angle for the new level.
			ctrlScoreGaugeAnim animation = new ctrlScoreGaugeAnim(this, level, _isFullGauge);
			animation.Duration = 1000;
			StartAnimation(animation);
		}

		public void SetLevel(int level, int durationMilliseconds)
		{
			ctrlScoreGaugeAnim animation = new ctrlScoreGaugeAnim(this, level, _isFullGauge);
			animation.Duration = durationMilliseconds;
			StartAnimation(animation);
		}


	}

}
