/*
 * Wraps one generator alarm, which may be null, as a list cell. GetHolder inflates the
 * cellGeneratorAlerm layout into a cellGeneratorAlarmHolder, and BindDataForHolder hands this cell
 * to that holder's SetData, which picks the icon and text.
 */
using System;
using x_Android;
using x_AndroidViews;
using Android.Views;
using Android.Support.V7.Widget;
using zenroVia;
using x_commonFENNORIO;

namespace zenroVia
{
    public class cellGeneratorAlarm : AbstractCellData
    {
        public generatorAlarm Alarm { get; set; }
                                  
        public cellGeneratorAlarm(generatorAlarm alarm)
        {
            Alarm = alarm;
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellGeneratorAlerm, parent, false);
            // Only the parent's context is used here; the grid and click arguments are not passed
            // on, and the holder uses clsSystem.LayoutGrid instead.
            return new cellGeneratorAlarmHolder(view);
        }       

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            cellGeneratorAlarmHolder cellHolder = holder as cellGeneratorAlarmHolder;

            if(cellHolder == null) { return; }
                  
            cellHolder.SetData(this);

        }

        public override void Dispose()
        {
                        
        }
    }
}
