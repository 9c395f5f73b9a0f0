/*
 * Checks ControlsManager without the UI thread. Each test makes a fresh manager over a 12 by 12
 * grid of 1200 by 2400, creates views with a null context, sets their ids with view(), and
 * registers them. The tests cover tag-wide visibility, enabling and font size; lookups by id and
 * by exact type; replacement on a repeated id; and whether layout params are kept or shared. The
 * class is not in the "App process" collection and touches no app statics.
 */
using System.Linq;
using Android.Views;
using Android.Widget;
using x_Android;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The registry every screen and cell is built through: views by id, groups by tag, and the
    /// typed lookups the screens cast through.
    /// </summary>
    public class ControlsManagerRulesTests
    {
        /// <summary>
        /// A new manager per test, so no registration carries over between tests.
        /// </summary>
        private static ControlsManager controls()
        {
            return new ControlsManager(new GridManager(12, 12, 1200, 2400));
        }

        /// <summary>
        /// The id is set before Add because the registry keys views by Id, as the replacement test
        /// below relies on.
        /// </summary>
        private static T view<T>(T v, int id) where T : View
        {
            v.Id = id;
            return v;
        }

        [Fact]
        public void TagOperationsActOnTheTaggedViewsOnly()
        {
            ControlsManager manager = controls();
            Button seven = view(new Button(null), 1);
            Button thirty = view(new Button(null), 2);
            TextView title = view(new TextView(null), 3);
            ImageView logo = view(new ImageView(null), 4);
            // Two buttons are placed by grid coordinates, while logo is added without any. All
            // three share the "time span" tag, but title is tagged "bold".
            manager.Add(7.1, 2.6, 1.95, ControlsManager.eLayoutOptions.squareByWidth, seven, "time span");
            manager.Add(9.3, 2.6, 1.95, ControlsManager.eLayoutOptions.squareByWidth, thirty, "time span");
            manager.Add(1, 1, 12, 1, ControlsManager.eLayoutOptions.Full, title, "bold");
            manager.Add(logo, "time span");

            // Each call acts only on the views tagged "time span", so title keeps its visibility,
            // size and enabled state.
            manager.ShowHideControls(false, "time span");
            manager.SetFontSizeByTag("time span", 48f);
            manager.EnableDisableControls(false, "time span");

            Assert.Equal(new[] { ViewStates.Invisible, ViewStates.Invisible, ViewStates.Visible, ViewStates.Invisible }, new[] { seven.Visibility, thirty.Visibility, title.Visibility, logo.Visibility });
            // Only the buttons are checked for size, since the ImageView has no text.
            Assert.Equal(new[] { 48f, 48f }, new[] { seven.TextSize, thirty.TextSize });
            Assert.NotEqual(48f, title.TextSize);
            Assert.False(seven.Enabled || thirty.Enabled || logo.Enabled);
            Assert.True(title.Enabled);

            // Showing the tag again makes its views visible once more.
            manager.ShowHideControls(true, "time span");

            Assert.Equal(ViewStates.Visible, seven.Visibility);
        }

        [Fact]
        public void TagOperationsSeeOnlyViewsRegisteredBeforeThem()
        {
            ControlsManager manager = controls();
            Button early = view(new Button(null), 1);
            Button late = view(new Button(null), 2);
            manager.Add(early, "filters");

            // late is tagged after the hide, so the hide never reaches it.
            manager.ShowHideControls(false, "filters");
            manager.Add(late, "filters");

            Assert.Equal(ViewStates.Invisible, early.Visibility);
            Assert.Equal(ViewStates.Visible, late.Visibility);
        }

        [Fact]
        public void IdListOperationsSkipIdsThatAreNotRegistered()
        {
            ControlsManager manager = controls();
            EditText user = view(new EditText(null), 1);
            EditText password = view(new EditText(null), 2);
            manager.Add(user);
            manager.Add(password);

            // Id 99 is not registered. The call skips it without failing and still disables 1 and
            // 2.
            manager.EnableDisableControls(false, 1, 2, 99);

            Assert.False(user.Enabled);
            Assert.False(password.Enabled);
        }

        [Fact]
        public void SetFontLeavesViewsThatAreNotTextViews()
        {
            ControlsManager manager = controls();
            manager.Add(view(new TextView(null), 1), "regular");
            manager.Add(view(new ImageView(null), 2), "regular");
            manager.Add(view(new LinearLayout(null), 3));

            // SetFont is called with a null font on every view, including the ImageView and the
            // LinearLayout, and must not throw.
            foreach (var pair in manager.Controls)
            {
                manager.SetFont(pair.Value, null);
            }
            manager.SetFont("regular", null);
            manager.SetFontSizeByTag("regular", 20f);

            // The TextView still takes the new size after those calls.
            Assert.Equal(20f, manager.TextView(1).TextSize);
        }

        [Fact]
        public void ViewsAreFoundByTheirIdAsTheTypeTheScreenAsksFor()
        {
            ControlsManager manager = controls();
            Button login = view(new Button(null), 1);
            ImageButton clear = view(new ImageButton(null), 2);
            ToggleButton home = view(new ToggleButton(null), 3);
            manager.Add(login);
            manager.Add(clear);
            manager.Add(home);

            Assert.Same(login, manager.Button(1));
            // Button derives from TextView and ImageButton from ImageView, so the base-type
            // lookups return the same objects.
            Assert.Same(login, manager.TextView(1));
            Assert.Same(clear, manager.ImageButton(2));
            Assert.Same(clear, manager.ImageView(2));
            Assert.Same(home, manager.ToggleButton(3));
            Assert.Same(home, manager[3]);
            // The indexer returns null for an id that was never added.
            Assert.Null(manager[99]);
            // Keys come back in the order the views were added.
            Assert.Equal(new[] { 1, 2, 3 }, manager.Controls.Keys.ToArray());
        }

        [Fact]
        public void AViewAddedAgainWithTheSameIdReplacesTheFirst()
        {
            ControlsManager manager = controls();
            TextView first = view(new TextView(null), 1);
            TextView second = view(new TextView(null), 1);
            manager.Add(first);
            manager.Add(second);

            // Adding a second view with id 1 leaves one entry, and it is the second view.
            Assert.Single(manager.Controls);
            Assert.Same(second, manager.TextView(1));
        }

        [Fact]
        public void GetControlsMatchesTheExactType()
        {
            ControlsManager manager = controls();
            manager.Add(view(new TextView(null), 1));
            manager.Add(view(new EditText(null), 2));
            manager.Add(view(new Button(null), 3));
            manager.Add(view(new TextView(null), 4));
            manager.Add(view(new ImageView(null), 5));

            // Only exact types match: EditText and Button derive from TextView but are not
            // returned for typeof(TextView).
            Assert.Equal(new[] { 1, 4 }, manager.GetControls(typeof(TextView)).Select(v => v.Id).ToArray());
            Assert.Equal(new[] { 2 }, manager.GetControls(typeof(EditText)).Select(v => v.Id).ToArray());
            Assert.Equal(new[] { 3 }, manager.GetControls(typeof(Button)).Select(v => v.Id).ToArray());
            Assert.Empty(manager.GetControls(typeof(Switch)));
        }

        [Fact]
        public void RegisteringKeepsOrSharesLayoutParamsAsGiven()
        {
            ControlsManager manager = controls();
            ViewGroup.LayoutParams fromXml = new ViewGroup.LayoutParams(10, 20);
            View bar = view(new View(null), 1);
            bar.LayoutParameters = fromXml;
            // These params come from a separate grid and are passed to two views.
            RelativeLayout.LayoutParams shared = new GridManager(12, 12, 1200, 2400).getLayoutParams(3, 2.75, 1, 0.4);
            TextView onCount = view(new TextView(null), 2);
            TextView offCount = view(new TextView(null), 3);

            manager.Add(bar);
            manager.Add(onCount, shared);
            manager.Add(offCount, shared, "regular");
            // Width set through view 2 shows up on view 3, because both hold the same object. -2
            // is Android's WRAP_CONTENT.
            manager[2].LayoutParameters.Width = -2;

            // Add without params leaves the view's own params in place.
            Assert.Same(fromXml, bar.LayoutParameters);
            Assert.Same(shared, offCount.LayoutParameters);
            Assert.Equal(-2, offCount.LayoutParameters.Width);
        }
    }
}
