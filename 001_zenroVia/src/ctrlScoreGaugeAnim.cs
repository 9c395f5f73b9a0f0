/*
 * Animation that moves a ctrlScoreGauge's filled arc from the angle it had when the animation was
 * built to the angle for a 0-100 level, interpolating linearly with the time value it receives on
 * each frame.
 */
using Android.Views.Animations;

namespace zenroVia
{
    public class ctrlScoreGaugeAnim : Animation
    {
        public ctrlScoreGaugeAnim(ctrlScoreGauge arcView, int level, bool isFull)
        {
            _isFull = isFull;
            _oldAngle = arcView.getArcAngle();
            _newAngle = getAngleFromLevel(level);
            _arcView = arcView;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            float angle = _oldAngle +
                (_newAngle - _oldAngle) * interpolatedTime;

            _arcView.setArcAngle(angle);
            _arcView.RequestLayout();
        }

        float _oldAngle;
        float _newAngle;
        ctrlScoreGauge _arcView;
        bool _isFull = true;


        /// <summary>
        /// Maps a level to degrees of the chosen range. For example, level 50 gives 0.5 × 233 =
        /// 116.5 on the full gauge and 75 on the short gauge. Levels are not clamped.
        /// </summary>
        float getAngleFromLevel(int level)
        {
            float fRange;

            if (_isFull)
            {
                fRange = (float)ctrlScoreGauge.LONG_RANGE;
            }
            else
            {
                fRange = (float)ctrlScoreGauge.SHORT_RANGE;
            }

            return (level / 100.0f) * fRange;
        }
    }
}
