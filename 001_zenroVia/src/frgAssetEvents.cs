/*
 * Fragment that shows the alerts log as a vertical list: a header cell, then one alert cell per
 * log entry, each with an icon chosen by severity. OnCreateView inflates the layout, sizes its
 * views on the shared grid, builds the list and subscribes to clsSystem.LiveTimerElapsed, and
 * OnDestroyView removes that handler. On each timer event, UpdateUI decides whether the list needs
 * rebuilding and, if so, rebuilds it on the UI thread.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using x_Android;
using x_AndroidViews;

namespace zenroVia
{
    public class frgAssetEvents : Fragment
    {
        ControlsManager _controlManager;

        View _view;
        List<AbstractCellData> _listData;
        CellAdapter _listAdapter;

        public frgAssetEvents()
        {

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
          base.OnCreate(savedInstanceState);          
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.frgAssetEvents, container, false);                       

            addControls();
            initAlertsList();           
            // Paired with the removal in OnDestroyView. Without that removal, this static event
            // would keep calling the fragment after its view is gone.
            clsSystem.LiveTimerElapsed += new EventHandler<UpdateLiveEventsArgs>(UpdateUI);

            return _view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            clsSystem.LiveTimerElapsed -= UpdateUI;
        }

        void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgAssetEvents_divider));
            _controlManager.Add(0, 0, 0, 0, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.frgAssetEvents_WrapContent));
            _controlManager.Add(1, 5, 12, 4, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.frgAssetEvents_ListParentLayout));

            _controlManager[Resource.Id.frgAssetEvents_divider].LayoutParameters.Height = _controlManager.heightBySpan(10);
            _controlManager[Resource.Id.frgAssetEvents_divider].LayoutParameters.Width = _controlManager.widthBySpan(12);
        }
       
        void initAlertsList()
        {
            RecyclerView recyclerView = _view.FindViewById<RecyclerView>(Resource.Id.frgAssetEvents_AlertsList);
           
            LinearLayoutManager layoutManager = new LinearLayoutManager(_view.Context);
            layoutManager.AutoMeasureEnabled = false;
            recyclerView.SetLayoutManager(layoutManager);

            // A new data list and adapter replace the old ones on every call, including each
            // rebuild triggered by UpdateUI.
            _listAdapter = new liveCellAdapter( BuildList(), clsSystem.LayoutGrid, false, this );
            recyclerView.SetAdapter(_listAdapter);            
        }

        List<AbstractCellData> BuildList()
        {
            _listData = new List<AbstractCellData>();

            // The header cell is always first, so the adapter holds one more item than the number
            // of alert cells added.
            _listData.Add(new cellListHeaderData(this,sBitmap.img_alert, GetString(Resource.String.frgAssetEvents_00)));

            if(clsSystem.AlertsLog != null)
            {
                foreach (zenroVia.Data.alertsLogEntry item in clsSystem.AlertsLog)
                {
                    // Each severity maps to a blue, yellow or red icon; an entry with any other
                    // severity adds no cell.
                    switch (item.Severity )
                    {
                        case zenroVia.Data.alertsLogEntry.eAlertSeverity.advisory:
                            _listData.Add(new cellAlertData(this,sBitmap.img_alert_blue, item.TimeStamp, item.Name, item.AlertInfo));
                            break;
                        case zenroVia.Data.alertsLogEntry.eAlertSeverity.caution:
                            _listData.Add(new cellAlertData(this,sBitmap.img_alert_yellow, item.TimeStamp, item.Name, item.AlertInfo));
                            break;
                        case zenroVia.Data.alertsLogEntry.eAlertSeverity.warning:
                            _listData.Add(new cellAlertData(this,sBitmap.img_alert_red, item.TimeStamp, item.Name, item.AlertInfo));
                            break;

                    }
                     
                }
              
            }
            
           
            return _listData;
        }

        void UpdateUI(object sender, UpdateLiveEventsArgs e)
        {
            // A full update always rebuilds. A partial update rebuilds only when the log's entry
            // count differs from the adapter count minus the header. Example: 5 entries and 6
            // items (header plus 5) gives no rebuild; a sixth entry triggers one.
            if (e.ShouldUpdateUI == clsEnums.eGetLiveResult.fullUpdate || (e.ShouldUpdateUI == clsEnums.eGetLiveResult.partialUpdate && clsSystem.AlertsLog != null && clsSystem.AlertsLog.Count != (_listAdapter.DataSet.Count - 1)))
            {                
                // Activity is null while the fragment is detached, and then nothing is done.
                // Otherwise the rebuild is posted to the UI thread, since views must be changed
                // there.
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        initAlertsList();
                    });

                }
               
            }
        }
    }
}
