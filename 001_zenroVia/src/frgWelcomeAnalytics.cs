/*
 * Welcome screen fragment that greets the user and shows a score from the thirty-day analytics
 * summary. OnCreateView inflates the layout, registers views with a ControlsManager using sLayout
 * positions, and sets fonts, sizes and colors before filling in the texts. Depending on the
 * averaged score, it registers and starts one of two looping animations: clapping hands for a high
 * score, or a hand poking a phone otherwise. The adjective shown comes from
 * clsSystem.CurrentWelcomeScore, not from the average computed here.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using x_Android;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;

namespace zenroVia
{
    public class frgWelcomeAnalytics : Fragment
    {        
        public static bool IsAnimateOn = true;
        /// <summary>
        /// Milliseconds per animation cycle; adjustAnimAttributes makes each cycle reverse and
        /// repeat without end.
        /// </summary>
        const int CLAPPING_DURATION = 150;
        const int POKING_PHONE_DURATION = 300;

        ControlsManager _controlManager;
        View _view;

        public frgWelcomeAnalytics()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);            
        }


        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.frgWelcomeAnalytics, container, false);
              
            // Every later step looks views up in the _controlManager that addControls creates, so
            // it must run first.
            addControls();
            setFontsAndSizes();
            setColors();
            registerControls();
            setScoreSummary();

            return _view;
        }
      
        void registerControls()
        {              
        }
       
        void setScoreSummary()
        {          
            // The welcome label is cleared, and the greeting goes into the unitName view instead.
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_welcomeLabel).Text = "";
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_unitName).Text = "Good morning, " + clsSystem.State.Username + "!";

            // Integer average of the three gauge levels. Example: 80, 75 and 70 sum to 225 and
            // give 75, enough for clapping; 80, 74 and 70 sum to 224 and give 74, because integer
            // division drops the remainder, so the poking animation runs.
            int totalScore = (clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel + clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel + clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel) / 3;

            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreResult).Text = "Total score: " + totalScore + "%";

            if (totalScore >= 75)
            {
                startClapping();
            }
            else
            {
                startPokingPhone();
            }           

            // A value outside these four cases leaves the adjective text as inflated from the
            // layout.
            switch (clsSystem.CurrentWelcomeScore)
            {
                    case eWelcomeScore.awesome:                      
                        _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = "Awesome!";                     
                        break;

                    case eWelcomeScore.veryGood:
                        _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = "Very Good!";
                        break;

                    case eWelcomeScore.needImprovement:
                        _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = "Needs Improvement!";
                        break;

                    case eWelcomeScore.reallyPoor:
                        _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).Text = "Really Poor!";
                        break;
            }
        }

        void startPokingPhone()
        {
            // The phone and hand are registered only on this path, and the clapping views only in
            // startClapping, so the views of the path not taken stay unregistered.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_phone), sLayout.frgWelcomeAnalytics_phone, "clapping");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_pointing_hand), sLayout.frgWelcomeAnalytics_pointingHand, "clapping");  

            // Absolute pixel offsets: the hand moves left by half a grid width span and down by
            // 0.2 of a grid height span, then reverses, repeating forever.
            TranslateAnimation pokeMove = new TranslateAnimation(0, (float)-_controlManager.widthBySpan(0.5), 0, (float)_controlManager.heightBySpan(0.2));
            adjustAnimAttributes(pokeMove, POKING_PHONE_DURATION);

            _controlManager[Resource.Id.frgWelcomeAnalytics_pointing_hand].StartAnimation(pokeMove);
        }

        void startClapping()
        {
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_leftHand), sLayout.frgWelcomeAnalytics_leftHand, "clapping");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_rightHand), sLayout.frgWelcomeAnalytics_rightHand, "clapping");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_clapLines), sLayout.frgWelcomeAnalytics_clapLines, "clapping");


            // Pivots are fractions of each view's own size: 0.7 across and 0.7 down for
            // leftRotate, 0.3 across and 0.7 down for rightRotate. They turn 2 degrees clockwise
            // and counterclockwise respectively.
            RotateAnimation leftRotate = new RotateAnimation(0, 2, Dimension.RelativeToSelf, 0.7f, Dimension.RelativeToSelf, 0.7f);
            adjustAnimAttributes(leftRotate, CLAPPING_DURATION);

            RotateAnimation rightRotate = new RotateAnimation(0, -2, Dimension.RelativeToSelf, 0.3f, Dimension.RelativeToSelf, 0.7f);
            adjustAnimAttributes(rightRotate, CLAPPING_DURATION);

            // The four-value constructor takes absolute pixel offsets, so rightMove goes from 1 to
            // 1.2 px across and 1 to 1.05 px down, and leftMove from 1 to 0.98 px across while
            // staying at 1 px down.
            TranslateAnimation rightMove = new TranslateAnimation(1, 1.2f, 1, 1.05f);
            adjustAnimAttributes(rightMove, CLAPPING_DURATION);

            TranslateAnimation leftMove = new TranslateAnimation(1, 0.98f, 1, 1f);
            adjustAnimAttributes(leftMove, CLAPPING_DURATION);

            // scaleLeftDown shrinks to 92% and scaleRightUp grows to 110%, both about the view's
            // top-left corner since no pivot is given.
            ScaleAnimation scaleLeftDown = new ScaleAnimation(1, .92f, 1, .92f);
            adjustAnimAttributes(scaleLeftDown, CLAPPING_DURATION);

            ScaleAnimation scaleRightUp = new ScaleAnimation(1, 1.1f, 1, 1.1f);
            adjustAnimAttributes(scaleRightUp, CLAPPING_DURATION);

            // Passing 0 keeps adjustAnimAttributes from setting a duration. The fade then sets its
            // own 130 ms after a 20 ms start offset, which adds up to the hands' 150 ms.
            AlphaAnimation clapLinesFade = new AlphaAnimation(1, 0);
            adjustAnimAttributes(clapLinesFade, 0);
            clapLinesFade.Duration = 130;
            clapLinesFade.StartOffset = 20;

            // AnimationSet(true) makes the three animations in each set share the set's
            // interpolator.
            AnimationSet leftHandAnim = new AnimationSet(true);
            leftHandAnim.AddAnimation(rightRotate);
            leftHandAnim.AddAnimation(scaleLeftDown);
            leftHandAnim.AddAnimation(leftMove);

            AnimationSet rightHandAnim = new AnimationSet(true);
            rightHandAnim.AddAnimation(leftRotate);
            rightHandAnim.AddAnimation(scaleRightUp);
            rightHandAnim.AddAnimation(rightMove);

            // All three animations start at the same moment and keep looping, since each repeats
            // without end in reverse.
            _controlManager.ImageView(Resource.Id.frgWelcomeAnalytics_leftHand).StartAnimation(leftHandAnim);
            _controlManager.ImageView(Resource.Id.frgWelcomeAnalytics_rightHand).StartAnimation(rightHandAnim);
            _controlManager.ImageView(Resource.Id.frgWelcomeAnalytics_clapLines).StartAnimation(clapLinesFade);
        }

        void adjustAnimAttributes(Android.Views.Animations.Animation anim, int duration)
        {
            // A duration of 0 leaves the animation's duration to the caller, while the reverse
            // mode and infinite repeat are always applied.
            if (duration != 0)
            {
                anim.Duration = duration;
            }
            anim.RepeatMode = RepeatMode.Reverse;
            anim.RepeatCount = Animation.Infinite;
        }

        void addControls()
        {
            // Each view takes its position from a predefined sLayout entry; the optional third
            // argument is the font tag used in setFontsAndSizes.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_welcomeLabel), sLayout.frgWelcomeAnalytics_welcomeLabel, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_unitName), sLayout.frgWelcomeAnalytics_unitName,"bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_scoreResult), sLayout.frgWelcomeAnalytics_scoreResult, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_scoreAdjective), sLayout.frgWelcomeAnalytics_scoreAdjective, "regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_divider), sLayout.frgWelcomeAnalytics_divider);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_circleFrame), sLayout.frgWelcomeAnalytics_circleFrame);           
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow), sLayout.frgWelcomeAnalytics_rightNavigationArrow,"regular");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgWelcomeAnalytics_rightNavigationArrowBackground), sLayout.frgWelcomeAnalytics_rightNavigationArrowBackground);
        }
       
        void setFontsAndSizes()
        {
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            _controlManager.SetFont("bold", sTypeface.FontBold);

            // Sizes are sTypeface height presets in pixels, so text follows the grid and not the
            // system font setting.
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_welcomeLabel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight027);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_unitName).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreAdjective).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight070);
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_scoreResult).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight027);

            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight070);
                    
        }
        
        void setColors()
        {
            _controlManager[Resource.Id.frgWelcomeAnalytics_divider].SetBackgroundColor(sColor.talnotec_lightGreen);

            // The circle frame gets an oval drawable built from green and white, then an 8 px
            // green stroke is set on it.
            GradientDrawable circleFrameBackground = clsSystem.getOvalBackground(sColor.talnotec_lightGreen, sColor.my_white);
            circleFrameBackground.SetStroke(8, sColor.talnotec_lightGreen);
            _controlManager[Resource.Id.frgWelcomeAnalytics_circleFrame].Background = circleFrameBackground;

            GradientDrawable arrowBackground = clsSystem.getRectangleBackground(sColor.talnotec_lightGreen, sColor.talnotec_lightGreen);
            // Corners are rounded by 0.75 of a grid width span, read directly from
            // clsSystem.LayoutGrid.
            arrowBackground.SetCornerRadius(clsSystem.LayoutGrid.widthBySpan(0.75));
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow).Background = arrowBackground;
            _controlManager.TextView(Resource.Id.frgWelcomeAnalytics_rightNavigationArrow).SetTextColor(sColor.my_white);
           

            // The area behind the arrow gets its own plain green rectangle, separate from the
            // rounded one on the arrow itself.
            _controlManager[Resource.Id.frgWelcomeAnalytics_rightNavigationArrowBackground].Background = clsSystem.getRectangleBackground(sColor.talnotec_lightGreen, sColor.talnotec_lightGreen);
           
        }
    }
}
