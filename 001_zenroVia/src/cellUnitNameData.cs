/*
 * Supplies the list cell that shows the current unit. GetHolder inflates the layout and builds a
 * cellUnitNameHolder, and each bind fills that holder from shared live data.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using x_Android;
using x_AndroidViews;
using x_commonFENNORIO;

namespace zenroVia
{
    public class cellUnitNameData : AbstractCellData
    {
        public cellUnitNameData():base()
        {
            
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            ItemView = holder.ItemView;
            var cellHolder = holder as cellUnitNameHolder;
            if (cellHolder == null)
                return;
            cellHolder.setData();
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            // attachToRoot is false because RecyclerView attaches the row itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_unit_name_view, parent, false);
            return new cellUnitNameHolder(itemView, null, gridLayout);
        }

        public override void Dispose()
        {
            
        }
    }
}
