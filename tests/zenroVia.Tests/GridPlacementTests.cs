/*
 * Checks how GridManager turns grid spans and one-based grid positions into RelativeLayout boxes,
 * and that ControlsManager.Add places views the same way for each layout option. Every expected
 * number comes from a column of 100 px and a row of 200 px. Position p maps to (p − 1) cells.
 * Boxes are anchored either by their top-left corner or by their centre. A default GridManager
 * gives zero pixels without failing, and it survives a JSON round trip.
 */
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using x_Android;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// Placement on the 12 x 12 grid every screen is built on: spans to pixels, and where each
    /// layout form anchors its box. The grid is 1200 x 2400 px, so a column is 100 px and a row
    /// 200 px.
    /// </summary>
    public class GridPlacementTests
    {
        /// <summary>
        /// Each call builds a new GridManager, so no test shares or changes another test's
        /// instance.
        /// </summary>
        private static GridManager grid()
        {
            return new GridManager(12, 12, 1200, 2400);
        }

        /// <summary>
        /// Left, top, width, height of a box.
        /// </summary>
        private static int[] box(ViewGroup.LayoutParams layoutParams)
        {
            // The cast throws InvalidCastException for any other LayoutParams type, so each
            // assertion also requires RelativeLayout.LayoutParams from the code under test.
            RelativeLayout.LayoutParams p = (RelativeLayout.LayoutParams)layoutParams;
            return new[] { p.LeftMargin, p.TopMargin, p.Width, p.Height };
        }

        /// <summary>
        /// A span is multiplied by the column width and the row height, and nothing is clamped: 0.3
        /// gives 30 × 60, and 13.9, beyond the twelve columns, gives 1390 × 2780.
        /// </summary>
        [Theory]
        [InlineData(1, 100, 200)]
        [InlineData(0.3, 30, 60)]
        [InlineData(12, 1200, 2400)]
        [InlineData(13.9, 1390, 2780)]
        public void SpansArePixelsOfColumnsAndRows(double span, int width, int height)
        {
            Assert.Equal(width, grid().widthBySpan(span));
            Assert.Equal(height, grid().heightBySpan(span));
        }

        [Fact]
        public void AnEmptyGridGivesZeroPixelsAndStillABox()
        {
            // The parameterless constructor leaves columns, rows, width and height at zero, so
            // every cell size is zero.
            GridManager empty = new GridManager();

            Assert.Equal(0, empty.widthBySpan(3));
            Assert.Equal(0, empty.heightBySpan(0.3));
            // A zero grid still yields a RelativeLayout box of all zeros rather than throwing, for
            // both the corner form and the image form.
            Assert.Equal(new[] { 0, 0, 0, 0 }, box(empty.getLayoutParams(3, 2, 1, 1)));
            Assert.Equal(new[] { 0, 0, 0, 0 }, box(empty.getLayoutParamsImage(0, 0, 0, 0)));
        }

        [Fact]
        public void GetLayoutParamsAnchorsTheTopLeftCornerAtOneBasedGridPosition()
        {
            // The corner sits at (position − 1) cells: (3.3, 2.6) gives left (3.3 − 1) × 100 = 230
            // and top (2.6 − 1) × 200 = 320, and the size is 1 × 100 by 0.4 × 200 = 80.
            Assert.Equal(new[] { 0, 0, 1200, 500 }, box(grid().getLayoutParams(1, 1, 12, 2.5)));
            Assert.Equal(new[] { 230, 320, 100, 80 }, box(grid().getLayoutParams(3.3, 2.6, 1, 0.4)));
        }

        [Fact]
        public void ByCenterSquareAndImageAreCentredOnTheGridPosition()
        {
            // The centre is (2.5 × 100, 1.7 × 200) = (250, 340) for a 250 × 60 box, so left = 250
            // − 125 = 125 and top = 340 − 30 = 310.
            Assert.Equal(new[] { 125, 310, 250, 60 }, box(grid().getLayoutParamsByCenter(3.5, 2.7, 2.5, 0.3)));
            // A square is as wide as its span of columns, or as high as its span of rows when it
            // is sized by height.
            Assert.Equal(new[] { 180, 330, 40, 40 }, box(grid().getLayoutParamsSquare(3, 2.75, 0.4, ControlsManager.eLayoutOptions.GoldenRatio)));
            // The side is 0.4 × 200 = 80 and the centre is (1000, 100), giving left 960 and top
            // 60, while the GoldenRatio square above uses 0.4 × 100 = 40.
            Assert.Equal(new[] { 960, 60, 80, 80 }, box(grid().getLayoutParamsSquare(11, 1.5, 0.4, ControlsManager.eLayoutOptions.squareByHeight)));
            // The image keeps its width-to-height ratio: 30 px wide at 50:90 is 54 px high.
            Assert.Equal(new[] { 1045, 73, 30, 54 }, box(grid().getLayoutParamsImage(11.6, 1.5, 0.3, 50d / 90)));
        }

        /// <summary>
        /// With a box of 2 × 1 cells at (2, 2), corner options put its top-left at (100, 200) and
        /// centred options put its centre there: 100 − 100 = 0 and 200 − 100 = 100. horizontalLabel
        /// centres only across and keeps the top at 200.
        /// </summary>
        [Theory]
        [InlineData(ControlsManager.eLayoutOptions.Full, 100, 200)]
        [InlineData(ControlsManager.eLayoutOptions.fitIn, 100, 200)]
        [InlineData(ControlsManager.eLayoutOptions.aspectRatioHeightFix, 100, 200)]
        [InlineData(ControlsManager.eLayoutOptions.spaceWidthHeight, 0, 100)]
        [InlineData(ControlsManager.eLayoutOptions.left2right, 0, 100)]
        [InlineData(ControlsManager.eLayoutOptions.keepProportions, 0, 100)]
        [InlineData(ControlsManager.eLayoutOptions.horizontalLabel, 0, 200)]
        public void ControlsManagerAnchorsABoxByItsOption(ControlsManager.eLayoutOptions option, int left, int top)
        {
            ControlsManager controls = new ControlsManager(grid());
            View view = new View(null) { Id = 1 };

            controls.Add(2, 2, 2, 1, option, view);

            Assert.Equal(new[] { left, top, 200, 200 }, box(view.LayoutParameters));
        }

        [Fact]
        public void ControlsManagerPlacesSpansAsCentredSquaresAndImagesLikeTheGrid()
        {
            ControlsManager controls = new ControlsManager(grid());
            View icon = new View(null) { Id = 1 };
            View sandwatch = new View(null) { Id = 2 };

            // widthDependHeight must size a square the way GoldenRatio does. The 50 and 90
            // overload must match getLayoutParamsImage with ratio 50 / 90.
            controls.Add(3, 2.75, 0.4, ControlsManager.eLayoutOptions.widthDependHeight, icon);
            controls.Add(11.6, 1.5, 0.3, 50, 90, sandwatch);

            Assert.Equal(box(grid().getLayoutParamsSquare(3, 2.75, 0.4, ControlsManager.eLayoutOptions.GoldenRatio)), box(icon.LayoutParameters));
            Assert.Equal(box(grid().getLayoutParamsImage(11.6, 1.5, 0.3, 50d / 90)), box(sandwatch.LayoutParameters));
        }

        [Fact]
        public void TheSavedGridIsItsFourNumbersAndPlacesTheSameWhenLoaded()
        {
            // Only the four dimensions are serialised, in this order and under these names.
            Assert.Equal("{\"Columns\":0,\"Rows\":0,\"Width\":0,\"Height\":0}", JsonConvert.SerializeObject(new GridManager()));

            // Deserialising the saved grid must rebuild the same cell sizes, which is checked
            // through a full box.
            GridManager loaded = JsonConvert.DeserializeObject<GridManager>(JsonConvert.SerializeObject(grid()));

            Assert.Equal(box(grid().getLayoutParams(3.3, 2.6, 1, 0.4)), box(loaded.getLayoutParams(3.3, 2.6, 1, 0.4)));
        }
    }
}
