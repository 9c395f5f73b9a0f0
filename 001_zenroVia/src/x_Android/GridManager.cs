using System;
using Android.Widget;

namespace x_Android
{
    /// <summary>
    /// Splits the screen into Columns by Rows equal cells and turns grid positions and spans into
    /// pixels and RelativeLayout.LayoutParams. Grid positions are 1-based: x = 1, y = 1 is the
    /// top-left corner of the screen. It is saved as JSON, so its only public state is the four
    /// settable properties.
    /// </summary>
    public class GridManager
    {
        #region Properties
        public int Columns { get; set; }
        public int Rows { get; set; }

        /// <summary>
        /// Screen size in pixels; 0 means not measured yet.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// An empty grid: every span gives 0 pixels until a measured grid replaces it.
        /// </summary>
        public GridManager()
        {
        }

        public GridManager(int columns, int rows, int width, int height)
        {
            Columns = columns;
            Rows = rows;
            Width = width;
            Height = height;
        }
        #endregion

        #region Spans
        /// <summary>
        /// Pixel width of span columns.
        /// </summary>
        public int widthBySpan(double span)
        {
            if (Columns == 0)
            {
                return 0;
            }

            return (int)Math.Round(span * Width / Columns);
        }

        /// <summary>
        /// Pixel height of span rows.
        /// </summary>
        public int heightBySpan(double span)
        {
            if (Rows == 0)
            {
                return 0;
            }

            return (int)Math.Round(span * Height / Rows);
        }

        /// <summary>
        /// Density-independent pixels to pixels, by the display density of the device.
        /// </summary>
        public static int dpToPixel(int dp)
        {
            float density = Android.App.Application.Context.Resources.DisplayMetrics.Density;

            return (int)Math.Round(dp * density);
        }
        #endregion

        #region Layout params
        /// <summary>
        /// Box of w by h spans whose top-left corner is at grid position (x, y).
        /// </summary>
        public RelativeLayout.LayoutParams getLayoutParams(double x, double y, double w, double h)
        {
            return createLayoutParams(widthBySpan(x - 1), heightBySpan(y - 1), widthBySpan(w), heightBySpan(h));
        }

        /// <summary>
        /// Box of w by h spans centred on grid position (x, y).
        /// </summary>
        public RelativeLayout.LayoutParams getLayoutParamsByCenter(double x, double y, double w, double h)
        {
            return getLayoutParams(x - w / 2, y - h / 2, w, h);
        }

        /// <summary>
        /// Square centred on (x, y). Its side is span columns wide, or span rows high for the
        /// options that size a square by height.
        /// </summary>
        public RelativeLayout.LayoutParams getLayoutParamsSquare(double x, double y, double span, ControlsManager.eLayoutOptions option)
        {
            int side;
            if (option == ControlsManager.eLayoutOptions.squareByHeight || option == ControlsManager.eLayoutOptions.SquareH)
            {
                side = heightBySpan(span);
            }
            else
            {
                side = widthBySpan(span);
            }

            return createCentred(x, y, side, side);
        }

        /// <summary>
        /// Image box centred on (x, y): spanW columns wide, and as high as the width divided by
        /// widthToHeightRatio, so the image keeps its aspect ratio.
        /// </summary>
        public RelativeLayout.LayoutParams getLayoutParamsImage(double x, double y, double spanW, double widthToHeightRatio)
        {
            int width = widthBySpan(spanW);
            int height = 0;
            if (widthToHeightRatio > 0)
            {
                height = (int)Math.Round(width / widthToHeightRatio);
            }

            return createCentred(x, y, width, height);
        }
        #endregion

        #region private methods
        private RelativeLayout.LayoutParams createCentred(double x, double y, int width, int height)
        {
            return createLayoutParams(widthBySpan(x - 1) - width / 2, heightBySpan(y - 1) - height / 2, width, height);
        }

        private static RelativeLayout.LayoutParams createLayoutParams(int left, int top, int width, int height)
        {
            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(width, height);
            layoutParams.LeftMargin = left;
            layoutParams.TopMargin = top;

            return layoutParams;
        }
        #endregion
    }
}
