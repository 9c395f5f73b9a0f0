/*
 * Shows the live unit from clsSystem.TransferLive.Live as a marker on a Google map. Below the map
 * is a RecyclerView of cells: the unit name, a show-more or show-less toggle, up to three alarms,
 * a generator cell and, when expanded, five detail cells. OnCreateView wires the controls, stops
 * the app bar from being dragged, adds a map child fragment whose OnMapReady creates the marker
 * and camera, and builds the list. On each live-timer tick, UpdateUI moves and recolours the
 * marker, recentres the camera while locked and rebuilds the list into a new adapter. BuildList,
 * Cell_Click and expandMetaData share _listData and _isMetaDataExpanded, and all rely on the
 * toggle cell sitting at index 1.
 */
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using x_Android;
using x_commonFENNORIO;
using static Android.Support.Design.Widget.AppBarLayout;
using Android.Support.V7.Widget;
using System.Globalization;

namespace zenroVia
{
   public class frgLiveMap : Android.Support.V4.App.Fragment, IOnMapReadyCallback
   {
      #region Members 

      #region variables
      ControlsManager _controlManager;
      View _view;
      /// <summary>
      /// The map type shown. Its first value, normal, is the default of currentMap and matches the
      /// MapTypeNormal the map is created with.
      /// </summary>
      private enum toggleOptions { normal, hybrid };

      SupportMapFragment _mapFragment;
      GoogleMap _map;
      toggleOptions currentMap;
      Android.Gms.Maps.Model.MarkerOptions _markerOptions;
      /// <summary>
      /// Created in OnMapReady and moved and recoloured in UpdateUI; null until the map is ready.
      /// </summary>
      Marker _locationMarker;

      /// <summary>
      /// Built in OnMapReady at zoom 10. UpdateUI and lockOnUnit_Click change only its Target
      /// before animating to it.
      /// </summary>
      CameraPosition _cameraPosition;
      /// <summary>
      /// The cells shown by the adapter. BuildList replaces the list on every rebuild;
      /// expandMetaData edits it in place by index.
      /// </summary>
      List<x_AndroidViews.AbstractCellData> _listData;
      private liveCellAdapter _listAdapter;
      private RecyclerView _liveRecView;
      /// <summary>
      /// True while the five detail cells sit at indices 2 to 6. It survives rebuilds so that
      /// BuildList can restore that layout.
      /// </summary>
      private bool _isMetaDataExpanded;
      /// <summary>
      /// While true, each live update animates the camera onto the unit. A user gesture on the map
      /// clears it, and the lock button sets it again.
      /// </summary>
      private bool _isLockedOnUnit = true;

      private cellLiveGenerator _liveGenerator;
      /// <summary>
      /// Both toggle cells are recreated by each BuildList, and only one of them is in the list, at
      /// index 1.
      /// </summary>
      private cellViewAll _cellShowMore;
      private cellViewAll _cellShowLess;
      private cellViewAllCollapsed _panelName;
      private cellViewAllCollapsed _model;
      private cellViewAllCollapsed _plateNumber;
      private cellViewAllCollapsed _description;
      private cellViewAllCollapsed _remarks;
      

      #endregion

      # region fragment lifecycle
      public override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);
      }

      public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
      {

         _view = inflater.Inflate(Resource.Layout.frgLiveMap, container, false);

         addControls();
         // Needs _controlManager from addControls to look up the app bar.
         disableScrollingOverMap();

         initGaugesList();
         registerControlsToEvents();
         initMap();
         initMainList();
         // Removed again in OnDestroyView.
         clsSystem.LiveTimerElapsed += UpdateUI;

         return _view;
      }


      public override void OnDestroyView()
      {
         base.OnDestroyView();
         clsSystem.LiveTimerElapsed -= UpdateUI;
      }
      #endregion


      #region UI death valley
      private void addControls()
      {
         _controlManager = new ControlsManager(clsSystem.LayoutGrid);
         // Views added with no grid values are still registered so later calls can find them by
         // id, as disableScrollingOverMap does for the app bar.
         _controlManager.Add(_view.FindViewById(Resource.Id.appbarLayout));
         _controlManager.Add(_view.FindViewById(Resource.Id.tlHeaderLinear));        
         _controlManager.Add(_view.FindViewById(Resource.Id.frgLiveMap));
         _controlManager.Add(12.00, 2.30, 1.00, ControlsManager.eLayoutOptions.keepAspectRatio, _view.FindViewById<TextView>(Resource.Id.btndashboard_map_button));
         _controlManager.Add(12, 1.5, 1, ControlsManager.eLayoutOptions.keepAspectRatio, _view.FindViewById(Resource.Id.lockOnUnit));
         _controlManager.Add(_view.FindViewById(Resource.Id.llMetaData));
         _controlManager.Add(_view.FindViewById(Resource.Id.listViewLayout));
      }

  

      #endregion

      #region scrolling listview 


      void disableScrollingOverMap()
      {
         // The cast assumes the app bar's parent is a CoordinatorLayout; other layout parameters
         // would make it throw. A new Behavior whose drag callback refuses every drag replaces the
         // default one, so dragging on the app bar no longer moves it.
         CoordinatorLayout.LayoutParams layoutParams = (CoordinatorLayout.LayoutParams)_controlManager.AppBarLayout(Resource.Id.appbarLayout).LayoutParameters;
         AppBarLayout.Behavior behavior = new AppBarLayout.Behavior();
         behavior.SetDragCallback(
             new MyDragCallBack());

         layoutParams.Behavior = behavior;
      }

      #endregion

      #region events
      private void registerControlsToEvents()
      {
     
         _controlManager.Button(Resource.Id.btndashboard_map_button).Click += Toggle_Click;
         _controlManager.Button(Resource.Id.lockOnUnit).Click += lockOnUnit_Click;
          
      }
      #endregion

      #region range gauge list
      private void initGaugesList()
      {
      }


      #endregion

      #region init listView

      void initMainList()
      {

         _liveRecView = _view.FindViewById<RecyclerView>(Resource.Id.listView);
         LinearLayoutManager llm = new LinearLayoutManager(_view.Context);
         llm.AutoMeasureEnabled = true;
         _liveRecView.SetLayoutManager(llm);
         // With nested scrolling off, the list's scrolls are not dispatched to the enclosing
         // coordinator layout.
         _liveRecView.NestedScrollingEnabled = false;

         _listAdapter = new liveCellAdapter(BuildList(), clsSystem.LayoutGrid, false,this);
         // The click handler is attached to each new adapter; updateAdapter repeats this because
         // it creates a fresh adapter.
         _listAdapter.OnCell_Click += Cell_Click;
         _liveRecView.SetAdapter(_listAdapter);

         
    
      }

       /// <summary>
       /// Cell order is 0 unit name, 1 toggle, then the alarms, then the generator cell. Example:
       /// with five alarms and collapsed details the list is name, show-more, alarms 0 to 2 and
       /// generator, six cells. Expanded, the five details push the alarms to indices 7 to 9 and
       /// the list has eleven cells. Detail and alarm values are read from the live unit on every
       /// call.
       /// </summary>
       List<x_AndroidViews.AbstractCellData> BuildList()
      {
         _listData = new List<x_AndroidViews.AbstractCellData>();
         _listData.Add(new cellUnitNameData());

         _cellShowMore = new cellViewAll(eCellViewAllAction.unitDetailsExpand);
         _cellShowLess = new cellViewAll(eCellViewAllAction.unitDetailsCollapse);

         // The toggle cell matches the stored state, so a rebuild while expanded shows show-less.
         _listData.Add(_isMetaDataExpanded ? _cellShowLess : _cellShowMore);

         _panelName = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.panelName, clsSystem.TransferLive.Live.PanelTypeName);
         _model = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.model, clsSystem.TransferLive.Live.ModelDesription);
         _plateNumber = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.plateNumber, clsSystem.TransferLive.Live.PlateNumerDesription);
         _description = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.description, clsSystem.TransferLive.Live.Description);
         _remarks = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.remarks, clsSystem.TransferLive.Live.RemarksDesription);

         if (clsSystem.TransferLive.Live.Alarms.Count == 0)
         {
            // With no alarms, a single cell with a null alarm takes their place, so the generator
            // cell is at index 3 when collapsed.
            _listData.Add(new cellGeneratorAlarm(null));
         }
         else
         {
            // At most the first three alarms are shown. With two alarms, i runs through 0 and 1
            // and the loop breaks at i = 2.
            for (var i = 0; i < 3; i++)
            {
               if (i >= clsSystem.TransferLive.Live.Alarms.Count)
                  break;

               _listData.Add(new cellGeneratorAlarm(clsSystem.TransferLive.Live.Alarms[i]));
            }
         }

         _liveGenerator = new cellLiveGenerator();
         _listData.Add(_liveGenerator);


         // On a rebuild while expanded, the five detail cells go at indices 2 to 6, after the
         // show-less cell at 1.
         if (_isMetaDataExpanded)
         {
            _listData.Insert(2, _panelName);
            _listData.Insert(3, _model);
            _listData.Insert(4, _plateNumber);
            _listData.Insert(5, _description);
            _listData.Insert(6, _remarks);
            _isMetaDataExpanded = true;
         }


         return _listData;
      }

      void AnimateSandwatchRotation()
      {
         Android.Views.Animations.Animation anim = x_Android.AnimationManager.Rotate(360, 500, true);
         _controlManager.StartAnimation(anim, "refresh");
      }

      /// <summary>
      /// Each call sets a new adapter over the same _listData and subscribes Cell_Click again; the
      /// view stops using the previous adapter. UpdateUI calls this from inside RunOnUiThread.
      /// </summary>
      void updateAdapter()
      {
         _listAdapter = new liveCellAdapter(_listData, clsSystem.LayoutGrid, false,this);
         _listAdapter.OnCell_Click += Cell_Click;
         _liveRecView.SetAdapter(_listAdapter);

         Activity?.RunOnUiThread(new System.Action(() =>
         {
            _listAdapter.NotifyDataSetChanged();

         }));

      }


      #endregion

      #region liveTimerUpdate

      void UpdateUI(object sender, UpdateLiveEventsArgs e)
      {
         // Ticks that report no change leave the map and the list alone.
         if (e.ShouldUpdateUI == clsEnums.eGetLiveResult.noUpdate)
         {
            return;
         }
         // A detached fragment has no activity to run UI work on.
         if (Activity is null)
         {
            return;
         }
         Activity.RunOnUiThread(new System.Action(() =>
         {
            try
            {
               // An unparsable location yields 0,0 from convertLatLng, so the marker then moves
               // there rather than the update failing.
               var markerlatlon = convertLatLng(clsSystem.TransferLive.Live.Location);
               // Requires OnMapReady to have run; before that _locationMarker and _cameraPosition
               // are null and the exception is swallowed below, and the list is still rebuilt.
               _locationMarker.Position = markerlatlon;
               clsSystem.TransferLive.Live.Location = clsSystem.TransferLive.Live.Location;
               // Same status-to-pin mapping as in OnMapReady: yellow for off, green for on and
               // stop, light blue for moving, and the plain pin for disconnected and any other
               // status. Both switches must be changed together.
               switch (clsSystem.TransferLive.Live.Status)
               {
                  case eUnitStatus.off:
                     _locationMarker.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_yellow));
                     break;

                  case eUnitStatus.on:
                     _locationMarker.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_green));
                     break;
                  case eUnitStatus.stop:
                     _locationMarker.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_green));
                     break;
                  case eUnitStatus.moving:
                     _locationMarker.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_lightBlue));
                     break;
                  case eUnitStatus.disconnected:
                     _locationMarker.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize));
                     break;

                  default:
                     _locationMarker.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize));
                     break;
               }

               
               // The target is kept current even when unlocked, though the camera is only animated
               // to it while locked.
               _cameraPosition.Target = markerlatlon;

               if (_isLockedOnUnit == true)
               {
                  CameraUpdate update = CameraUpdateFactory.NewCameraPosition(_cameraPosition);
                  _map.AnimateCamera(update);
               }
            }
            catch (Exception)
            {
            }
            // A separate try, so the list is rebuilt even when the map part failed.
            try
            {
               BuildList();

               // The adapter is replaced on every update that gets past the two early returns.
               var isListDiff = true;
               if (isListDiff == true)
                  updateAdapter();

            }
            catch (Exception)
            {
            }
         }));

      }
      #endregion
      private void Cell_Click(object sender , LiveCellAdapterEventsArgs e)
      {
         System.Console.WriteLine("Clicked cell : " + e.DataSetIndex.ToString());
         // Index 1 is always the show-more or show-less cell, in both BuildList and
         // expandMetaData, so this click toggles the details.
         if(e.DataSetIndex == 1)
         {
            expandMetaData();
         }
      }
    
      /// <summary>
      /// Despite its name, this toggles the details. Expanding swaps the show-more cell at 1 for
      /// show-less and inserts the five detail cells at 2 to 6. Collapsing removes those six cells
      /// at indices 1 to 6 and puts show-more back at 1. Example: six cells collapsed become
      /// eleven, then six again. The detail cells are those made by the latest BuildList, so their
      /// values date from the last rebuild.
      /// </summary>
      void  expandMetaData()
      {
         if(_isMetaDataExpanded == false)
            {
            _isMetaDataExpanded = true;
            _listData.RemoveAt(1);
                  _listData.Insert(1, _cellShowLess);
                 _listData.Insert(2, _panelName);
                 _listData.Insert(3, _model);
                 _listData.Insert(4, _plateNumber);
                 _listData.Insert(5, _description);
                 _listData.Insert(6, _remarks);
              
                

            }
           else
            {
            _listData.RemoveRange(1, 6);
            _listData.Insert(1, _cellShowMore);
            _isMetaDataExpanded = false;

         }

            updateAdapter();

      }

      void lockOnUnit_Click(object sender, EventArgs e)
      {
         // The lock is set before the null check, so it holds even if the camera cannot move yet.
         _isLockedOnUnit = true;
         // Before the map is ready there is no camera yet; OnMapReady centres on the unit.
         if (_cameraPosition == null)
            return;
         _cameraPosition.Target = convertLatLng(clsSystem.TransferLive.Live.Location);

         if (_isLockedOnUnit == true)
         {
            CameraUpdate update = CameraUpdateFactory.NewCameraPosition(_cameraPosition);
            _map.AnimateCamera(update);
         }

      }

      #region init MapView
      private void initMap()
      {

         Android.Support.V4.App.FragmentTransaction tx = ChildFragmentManager.BeginTransaction();

         // _mapFragment is created only when TransferLive and Live are set; otherwise it stays
         // null, no map is asked for and _map stays null.
         if (_mapFragment == null)
         {
            // Scroll gestures and the compass are off and zoom controls are on. The map starts as
            // the normal type, matching currentMap.
            GoogleMapOptions mapOptions = new GoogleMapOptions()
                .InvokeMapType(GoogleMap.MapTypeNormal)
                .InvokeZoomControlsEnabled(true)
                .InvokeScrollGesturesEnabled(false)
                .InvokeCompassEnabled(false);


            CameraPosition.Builder builder = CameraPosition.InvokeBuilder();

            // Map creation needs the live unit for its first camera target, so nothing is added
            // until both objects are set.
            if (clsSystem.TransferLive != null)
            {
               if (clsSystem.TransferLive.Live != null)
               {
                  var latlon = convertLatLng(clsSystem.TransferLive.Live.Location);
                  builder.Target(latlon);
                  // This first camera uses zoom 15 and bearing 155. OnMapReady then animates to
                  // zoom 10 with the builder's default bearing.
                  builder.Zoom(15);
                  builder.Bearing(155);
                  CameraPosition cameraPosition = builder.Build();

                  mapOptions.InvokeCamera(cameraPosition);
                  _mapFragment = SupportMapFragment.NewInstance(mapOptions);

                  // The map fragment goes, through the child fragment manager, into the frgLiveMap
                  // container inside this fragment's view.
                  tx.Add(Resource.Id.frgLiveMap, _mapFragment, "frgDashbordMap_map");
                  tx.Commit();
               }
            }
         }
         // OnMapReady is called back on the main thread once the map is ready. With no map
         // fragment, nothing is requested.
         _mapFragment?.GetMapAsync(this);
      }

      /// <summary>
      /// Sets up what the other map code needs: _map for Toggle_Click and camera animation, and
      /// _cameraPosition and _locationMarker for UpdateUI and lockOnUnit_Click.
      /// </summary>
      public void OnMapReady(GoogleMap googleMap)
      {



         _map = googleMap;
         var markerlatlon = convertLatLng(clsSystem.TransferLive.Live.Location);


         CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
         builder.Target(markerlatlon);
         builder.Zoom(10);
         _cameraPosition = builder.Build();


         CameraUpdate update = CameraUpdateFactory.NewCameraPosition(_cameraPosition);
         _map.AnimateCamera(update);

         // Clear removes anything already on the map, so afterwards exactly one unit marker and
         // one polygon are on it.
         _map.Clear();
         _markerOptions = new Android.Gms.Maps.Model.MarkerOptions();
         _markerOptions.SetPosition(markerlatlon);


         switch (clsSystem.TransferLive.Live.Status)
         {
            case eUnitStatus.off:
               _markerOptions.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_yellow));
               break;

            case eUnitStatus.on:
               _markerOptions.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_green));
               break;
            case eUnitStatus.stop:
               _markerOptions.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_green));
               break;
            case eUnitStatus.moving:
               _markerOptions.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize_lightBlue));
               break;
            case eUnitStatus.disconnected:
               _markerOptions.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize));
               break;

            default:
               _markerOptions.SetIcon(Android.Gms.Maps.Model.BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_minimize));
               break;
         }

         _locationMarker = _map.AddMarker(_markerOptions);


         // A fixed three-point polygon with default styling is drawn; it does not depend on the
         // unit.
         var polygonOptions = new PolygonOptions();
         polygonOptions.Add(new LatLng(50.897778, 3.013333));
         polygonOptions.Add(new LatLng(50.8979, 3.0132));
         polygonOptions.Add(new LatLng(50.8972, 3.01332));
         _map.AddPolygon(polygonOptions);
         // The my-location layer needs location permission granted at run time. Its built-in
         // button is hidden.
         _map.MyLocationEnabled = true;
         _map.UiSettings.MyLocationButtonEnabled = false;
         _map.CameraMoveStarted += _map_CameraMoveStarted;



      }

      private void _map_CameraMoveStarted(object sender, GoogleMap.CameraMoveStartedEventArgs e)
      {
         // Reason 1 is the map library's gesture reason, so only a user's touch on the map unlocks
         // the camera; animations started by this fragment do not.
         if(e.Reason == 1)
         {
            _isLockedOnUnit = false;
         }
      }

      void Toggle_Click(object sender, EventArgs e)
      {
         // No map yet to switch.
         if (_map == null)
            return;
         // After switching, the button background shows the other type: hybrid gets showOnMap and
         // normal gets showOnSat.
         switch (currentMap)
         {
            case toggleOptions.normal:
               currentMap = toggleOptions.hybrid;
               _map.MapType = GoogleMap.MapTypeHybrid;
               Activity.RunOnUiThread(new Action(() => _controlManager[Resource.Id.btndashboard_map_button].Background = sBitmapDrawables.frgLiveMap_showOnMap));

               break;

            case toggleOptions.hybrid:
               currentMap = toggleOptions.normal;
               _map.MapType = GoogleMap.MapTypeNormal;
               Activity.RunOnUiThread(new Action(() => _controlManager[Resource.Id.btndashboard_map_button].Background = sBitmapDrawables.frgLiveMap_showOnSat));

               break;
         }
      }

      /// <summary>
      /// Drops the first and last characters, splits the rest on commas and parses the first two
      /// parts with invariant culture, so the decimal separator is always a point. Example:
      /// "[12.5,3.25]" becomes "12.5,3.25" and then LatLng(12.5, 3.25). Any exception, such as from
      /// a null or too-short string, a missing comma or a non-number, gives LatLng(0, 0).
      /// </summary>
      private LatLng convertLatLng(string location)
      {
         try
         {
            location = location.Remove(0, 1);
            location = location.Remove(location.Length - 1, 1);
            string[] latlon = location.Split(new string[] { "," }, StringSplitOptions.None);
            return (new LatLng(Convert.ToDouble(latlon[0], CultureInfo.InvariantCulture), Convert.ToDouble(latlon[1], CultureInfo.InvariantCulture)));
         }
         catch (Exception)
         {
            return new LatLng(0, 0);

            #endregion
         }
      }
   }

   #endregion
}
