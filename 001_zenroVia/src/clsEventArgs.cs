/*
 * Event argument types that carry values from timers and views to their subscribers: the chosen
 * summary time span, the result of a live fetch together with its countdown tick, and the identity
 * and view holder of a tapped search cell.
 */
using System;

namespace zenroVia
{
    public class viewMainFrameTimeSpanChange : EventArgs
    {
        public viewMainFrame.eTimeSpan TimeSpan { get; set; }

        /// <summary>
        /// True selects the thirty-day span and false selects the seven-day span.
        /// </summary>
        public viewMainFrameTimeSpanChange(bool isThirtyDays)
        {
            TimeSpan = isThirtyDays ? viewMainFrame.eTimeSpan.thirty : viewMainFrame.eTimeSpan.seven;
        }
    }

    public class UpdateLiveEventsArgs : EventArgs
    {
        public clsEnums.eGetLiveResult ShouldUpdateUI { get; set; }

        /// <summary>
        /// Set by clsSystem to 1 through UPDATE_INTERVAL while the countdown runs, and to 0 on the
        /// event raised after a live fetch.
        /// </summary>
        public int Tick { get; set; }

        public UpdateLiveEventsArgs(clsEnums.eGetLiveResult shouldUpdateUI, int tick)
        {
            ShouldUpdateUI = shouldUpdateUI;
            Tick = tick;
        }
    }

    public class viewSearchAdapterEventArgs : EventArgs
    {
        public viewSearchAdapterEventArgs(string treeNodeId, x_commonFENNORIO.eCellSearchType cellType, Android.Support.V7.Widget.RecyclerView.ViewHolder viewHolder)
        {
            TreeNodeId = treeNodeId;
            CellType = cellType;
            ViewHolder = viewHolder;
        }

        public string TreeNodeId { get; set; }

        public x_commonFENNORIO.eCellSearchType CellType { get; set; }

        public Android.Support.V7.Widget.RecyclerView.ViewHolder ViewHolder { get; set; }
    }

    public class UpdateSearchEventArgs : EventArgs
    {
        public string ID { get; set; }

        public UpdateSearchEventArgs(string id)
        {
            ID = id;
        }
    }
}
