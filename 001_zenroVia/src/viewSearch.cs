/*
 * Runs the search screen: a RecyclerView shows a tree of fleets, groups and units that
 * zonTreeManager filters by the typed query and three unit-state flags. Query edits, filter taps
 * and row taps change the static query and filter state, ask zonTreeManager to rebuild
 * DynamicList, and then tell the adapter exactly which rows changed or to rebind everything. The
 * query, filters, first-open flag and scroll position are static, so they carry over to the next
 * instance of this activity. While the screen is visible, scrolling and the live timer send the
 * ids of the rows on screen to webAPIManager.UpdateSearch. Tapping a unit stores it as the
 * selection, loads its live data and opens the main frame.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Support.V7.App;

using jalleLio;
using System.Collections.Generic;
using x_Android;
using Android.Views.Animations;
using x_commonFENNORIO;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Support.V7.Widget.Helper;
using static x_Android.ControlsManager;
using Android.Views.InputMethods;

namespace zenroVia
{
    [Activity(Label = "viewSearch", Theme = "@style/Hamburger", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class viewSearch : AppCompatActivity, View.IOnKeyListener
    {
        #region Vars

        #region Public
        /// <summary>
        /// Lowercased text of the search box, set by FilterList and passed to every
        /// RefreshDynamicTreeList call.
        /// </summary>
        public static string CurrentQuery { get; set; } = string.Empty;
        /// <summary>
        /// Static guard so that only one row tap is handled at a time, including across the awaits
        /// in _adapter_ViewHolderSelected.
        /// </summary>
        public static bool ProcessingItemClick { get; set; } = false;

        /// <summary>
        /// True until the first instance in the process runs initRecyclerview, which then expands
        /// the whole tree once; later instances keep the tree's existing collapse state.
        /// </summary>
        public static bool _IsFirstTime = true;
        /// <summary>
        /// First visible row, saved in OnPause and restored at the end of OnCreate, so a reopened
        /// screen scrolls back to the same place.
        /// </summary>
        public static int _scrollPosition = 0;

        // Is the activity currently visible
        public static BoolWrapper isVisible = new BoolWrapper();

        // Time stamp of the last visible items update
        public static string LastVisibleTimeStamp = string.Empty;
        #endregion

        #region Private
        /// <summary>
        /// Time of the last scroll event that was let through to updateVisibleItems, used to
        /// throttle scroll-driven updates to one per 150 ms.
        /// </summary>
        private DateTime _lastTimeStamp = DateTime.Now;

        // Managers
        private ControlsManager _controlManager;

        // Controls
        private RecyclerView _recView;

        // Adapter
        private viewSearchAdapter _adapter;
        /// <summary>
        /// Kept as a field because OnCreate, OnPause and updateVisibleItems read the visible row
        /// range from it.
        /// </summary>
        private LinearLayoutManager _layoutManager;

        // Flags
        private static bool _includeActiveUnits = true;
        /// <summary>
        /// The three include flags are static, so the filter choice survives until ResetFilters is
        /// called; filterIfNeeded keeps at least one of them true.
        /// </summary>
        private static bool _includeOffUnits = true;
        private static bool _includeDisconnectedUnits = true;

        /// <summary>
        /// Set on any focus change of the search box and cleared only by showKeyboard(false).
        /// </summary>
        private bool _isSearchQueryEditTextFocused;
        /// <summary>
        /// Re-entrancy guard: while an UpdateSearch request is awaited, further calls to
        /// updateVisibleItems return at once.
        /// </summary>
        private bool _currentlyUpdatingVisibleItems;

        // Data source
        private bool _isTreeCollapsed;
        #endregion

        #endregion

        #region Start Activity

        /// <summary>
        /// Turns all three unit states back on, so the next RefreshListData shows every unit that
        /// matches the query.
        /// </summary>
        public static void ResetFilters()
        {
            _includeActiveUnits = true;
            _includeOffUnits = true;
            _includeDisconnectedUnits = true;
        }

        /// <summary>
        /// Order matters: the status bar is colored before base.OnCreate, controls must be
        /// registered before fonts, colors and events use _controlManager, and initRecyclerview
        /// must attach the adapter before FilterList calls GetAdapter on it.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            setStatusBarColor();
            base.OnCreate(savedInstanceState);

            // setup the ctivity
            SetContentView(Resource.Layout.viewSearch);
            addControls();
            setFonts();
            setColors();

            // recyclerView
            initRecyclerview();
            registerControlsToEvents();
            showKeyboard(false);
            FilterList();
            setFilterImages();

            // Restores the row saved by the previous instance's OnPause; on the first opening the
            // static value is 0, so the list starts at the top.
            _layoutManager.ScrollToPosition(_scrollPosition);
        }

        /// <summary>
        /// The live timer is subscribed only while the screen is in front and removed again in
        /// OnPause, so timer ticks never refresh a hidden list.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            clsSystem.LiveTimerElapsed += ClsSystem_LiveTimerElapsed;
            isVisible.Val = true;
            clsSystem.CustomerSuccess.AddScreenEvent(CustomerSuccess.eScreenEvent._screenEnter, "Search");
        }

        protected override void OnPause()
        {
            base.OnPause();
            clsSystem.LiveTimerElapsed -= ClsSystem_LiveTimerElapsed;
            isVisible.Val = false;
            clsSystem.CustomerSuccess.AddScreenEvent(CustomerSuccess.eScreenEvent._screenLeave, "Search");
            // Saved here rather than in OnDestroy because the activity has NoHistory and is
            // finished once it leaves the screen.
            _scrollPosition = _layoutManager.FindFirstVisibleItemPosition();
        }

        /// <summary>
        /// SetStatusBarColor exists only from Lollipop (API 21), so older devices keep the theme's
        /// status bar.
        /// </summary>
        private void setStatusBarColor()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                this.Window.SetStatusBarColor(sColor.talnotec_darkGreen);
            }
        }

        #endregion ;

        #region This screen functions (In order of appearense)

        /// <summary>
        /// Places twelve thin lines along the rows and twelve along the columns of the layout grid,
        /// using the same Add call as the real controls.
        /// </summary>
        private void showGrid()
        {
            // Temp Grid code for ui design
            _controlManager.Add(1, 1, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp1));
            _controlManager.Add(1, 2, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp2));
            _controlManager.Add(1, 3, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp3));
            _controlManager.Add(1, 4, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp4));
            _controlManager.Add(1, 5, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp5));
            _controlManager.Add(1, 6, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp6));
            _controlManager.Add(1, 7, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp7));
            _controlManager.Add(1, 8, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp8));
            _controlManager.Add(1, 9, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp9));
            _controlManager.Add(1, 10, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp10));
            _controlManager.Add(1, 11, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp11));
            _controlManager.Add(1, 12, 12, 0.01, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp12));

            _controlManager.Add(1, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp101));
            _controlManager.Add(2, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp102));
            _controlManager.Add(3, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp103));
            _controlManager.Add(4, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp104));
            _controlManager.Add(5, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp105));
            _controlManager.Add(6, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp106));
            _controlManager.Add(7, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp107));
            _controlManager.Add(8, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp108));
            _controlManager.Add(9, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp109));
            _controlManager.Add(10, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp110));
            _controlManager.Add(11, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp111));
            _controlManager.Add(12, 1, 0.01, 12, eLayoutOptions.HW, this.FindViewById(Resource.Id.gridTmp112));
        }


        /// <summary>
        /// Registers each view with ControlsManager, which sizes and places it on
        /// clsSystem.LayoutGrid; views tagged "filters" form the overlay that is shown and hidden
        /// as one group.
        /// </summary>
        private void addControls()
        {
            // Root
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _controlManager.Add(FindViewById(Resource.Id.rootSearch));
            // Enabling the Changing transition type, available from JellyBean, lets the root
            // animate when ViewSearch_FocusChange resizes the search box.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
            {
                ((Android.Widget.RelativeLayout)_controlManager[Resource.Id.rootSearch]).LayoutTransition.EnableTransitionType(Android.Animation.LayoutTransitionType.Changing);
            }
            _controlManager[Resource.Id.rootSearch].LayoutParameters.Height = _controlManager.heightBySpan(1);

            // Filter icon
            _controlManager.Add(2.00, 1.5, 0.8, eLayoutOptions.WH, FindViewById(Resource.Id.imgViewShadow));

            // Filter button
            _controlManager.Add(1, 1, 1.5, 1, eLayoutOptions.HW, FindViewById(Resource.Id.btnAddFilter));

            // Expand Collapse
            _controlManager.Add(3.5, 1.5, 0.83, eLayoutOptions.WH, FindViewById(Resource.Id.imgViewExipandCollapse));

            // Expand Collapse button
            _controlManager.Add(2.50, 1, 2, 1, eLayoutOptions.HW, FindViewById(Resource.Id.btnFilter));

            // Search
            _controlManager.Add(4.5, 1.2, 7, 0.6, eLayoutOptions.HW, FindViewById(Resource.Id.SearchTextBG));
            // These two positions match the unfocused values in ViewSearch_FocusChange, which
            // switches between them and the wider focused layout.
            _controlManager.Add(4.75, 1.2, 6.25, 0.6, eLayoutOptions.HW, FindViewById(Resource.Id.etSearchQuery));

            // Clear text
            _controlManager.Add(12.3, 1.5, 0.4, eLayoutOptions.WH, FindViewById(Resource.Id.imgbtnGoTextClear));

            // Right Button
            _controlManager.Add(12, 1, 1, 1, eLayoutOptions.HW, FindViewById(Resource.Id.btnGo));

            // Update Expand Collapse
            _controlManager.ImageView(Resource.Id.imgViewExipandCollapse).SetImageBitmap(sBitmap.img_expand);

            // Tree
            _recView = FindViewById(Resource.Id.recyclerView) as RecyclerView;
            // The list takes rows 2 to 12, below the one-row bar with the filter, expand-collapse,
            // search and clear controls.
            _controlManager.Add(1, 2, 12, 11, eLayoutOptions.HW, _recView);

            // Filters
            _controlManager.Add(1, 1, 12, 12, eLayoutOptions.HW, FindViewById(Resource.Id.filterOverlay), "filters");
            _controlManager.Add(2, 2, 10, 1, eLayoutOptions.HW, FindViewById(Resource.Id.filterOptions), "filters");

            // Checkboxes
            _controlManager.Add(10.6, 4.25, 0.5, eLayoutOptions.WW, FindViewById(Resource.Id.imgViewActivePickBox), "filters");
            _controlManager.Add(10.6, 6.25, 0.5, eLayoutOptions.WW, FindViewById(Resource.Id.imgViewOffPickBox), "filters");
            _controlManager.Add(10.6, 8.25, 0.5, eLayoutOptions.WW, FindViewById(Resource.Id.imgViewDisconnectedPickBox), "filters");

            // Buttons
            _controlManager.Add(2.50, 3.5, 9, 1.5, eLayoutOptions.HW, FindViewById(Resource.Id.btnFilterShowActiveUnits), "filters");
            _controlManager.Add(2.50, 5.5, 9, 1.5, eLayoutOptions.HW, FindViewById(Resource.Id.btnFilterShowOffUnits), "filters");
            _controlManager.Add(2.50, 7.5, 9, 1.5, eLayoutOptions.HW, FindViewById(Resource.Id.btnFilterShowDisconnectedUnits), "filters");

            // Bordres
            _controlManager.Add(4.00, 4.25, 1.25, 80, 84, FindViewById(Resource.Id.sepLine11), "filters");
            _controlManager.Add(4.00, 6.25, 1.25, 80, 84, FindViewById(Resource.Id.sepLine22), "filters");
            _controlManager.Add(4.00, 8.25, 1.25, 80, 84, FindViewById(Resource.Id.sepLine33), "filters");
            _controlManager.Add(2.50, 5.25, 9, 0.02, eLayoutOptions.HW, FindViewById(Resource.Id.sepLine1), "filters");
            _controlManager.Add(2.50, 7.25, 9, 0.02, eLayoutOptions.HW, FindViewById(Resource.Id.sepLine2), "filters");
            _controlManager.Add(2.50, 9.25, 9, 0.02, eLayoutOptions.HW, FindViewById(Resource.Id.sepLine3), "filters");

            // Apply button
            _controlManager.Add(7.00, 11.25, 5.5, 1, eLayoutOptions.vh, FindViewById(Resource.Id.btnApply), "filters");
            // The filter overlay starts hidden; Click_Filters shows it and Click_btnApplyFilter or
            // the back key hides it.
            _controlManager.ShowHideControls(false, "filters");
        }

        /// <summary>
        /// Every registered control gets the light typeface first; then the overlay title and the
        /// Apply button get a larger pixel size.
        /// </summary>
        private void setFonts()
        {
            foreach (var item in _controlManager.Controls)
            {
                _controlManager.SetFont(item.Value, sTypeface.Light);
            }
            _controlManager.TextView(Resource.Id.filterOptions).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight040);
            _controlManager.TextView(Resource.Id.btnApply).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight040);
        }

        /// <summary>
        /// A white rounded rectangle behind the search field, with a corner radius of 0.2
        /// grid-column widths so it scales with the screen.
        /// </summary>
        private void setColors()
        {
            GradientDrawable gd = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            gd.SetCornerRadius(_controlManager.widthBySpan(0.2));
            ((TextView)_controlManager[Resource.Id.SearchTextBG]).Background = gd;
        }

        /// <summary>
        /// The tree is built into zonTreeManager.DynamicList by RefreshListData before the adapter
        /// is created and attached.
        /// </summary>
        private void initRecyclerview()
        {
            // Setup the asap
            _layoutManager = new LinearLayoutManager(this);
            _layoutManager.Orientation = LinearLayoutManager.Vertical;
            _layoutManager.AutoMeasureEnabled = true;
            _recView.SetLayoutManager(_layoutManager);

            // ForceCollapse(false) expands every node, but only once per process; _isTreeCollapsed
            // starts false in each instance to match the expand icon set in addControls.
            if (_IsFirstTime)
            {
                zonTreeManager.ForceCollapse(false);
                _IsFirstTime = false;
            }

            RefreshListData();
            _adapter = new viewSearchAdapter();
            _recView.SetAdapter(_adapter);
        }

        /// <summary>
        /// Two handlers are attached to FocusChange: one tracks the focus flag, the other resizes
        /// the search box.
        /// </summary>
        private void registerControlsToEvents()
        {
            // key up
            _controlManager.EditText(Resource.Id.etSearchQuery).SetOnKeyListener(this);

            // Main UI
            _controlManager.EditText(Resource.Id.etSearchQuery).TextChanged += searchQuery_changed;
            _controlManager.ImageButton(Resource.Id.imgbtnGoTextClear).Click += Cancel_Click;
            _controlManager.Button(Resource.Id.btnFilter).Click += clickedCollapseExpand;
            _controlManager.Button(Resource.Id.btnGo).Click += Cancel_Click;

            // Focuse change for the text edit search box
            _controlManager.EditText(Resource.Id.etSearchQuery).FocusChange += SearchQueryEditText_Click;

            //changes the text boxe's' border colour when focused and unfocused
            _controlManager.EditText(Resource.Id.etSearchQuery).FocusChange += ViewSearch_FocusChange;

            // Overlay
            _controlManager.Button(Resource.Id.btnAddFilter).Click += Click_Filters;
            _controlManager.Button(Resource.Id.btnFilterShowOffUnits).Click += Click_showOffUnits;
            _controlManager.Button(Resource.Id.btnFilterShowActiveUnits).Click += Click_ShowActiveUnits;
            _controlManager.Button(Resource.Id.btnFilterShowDisconnectedUnits).Click += Click_ShowDisconnectedUnits;
            _controlManager.Button(Resource.Id.btnApply).Click += Click_btnApplyFilter;

            // RecyclerView Events
            viewSearchAdapter.ViewHolderSelected += _adapter_ViewHolderSelected;
            _recView.ScrollChange += _recView_ScrollChange;
        }

        /// <summary>
        /// Rebuilds DynamicList from the current query and the three include flags; callers must
        /// then notify the adapter themselves.
        /// </summary>
        private void RefreshListData()
        {
            zonTreeManager.RefreshDynamicTreeList(CurrentQuery, _includeActiveUnits, _includeOffUnits, _includeDisconnectedUnits);
        }

        /// <summary>
        /// Reads the box, lowercases it into CurrentQuery, rebuilds the list, then rebinds every
        /// row because the new rows can differ anywhere.
        /// </summary>
        private void FilterList()
        {
            CurrentQuery = _controlManager.EditText(Resource.Id.etSearchQuery).Text.ToLower();
            RefreshListData();
            _recView.GetAdapter().NotifyDataSetChanged();
        }

        /// <summary>
        /// Toggles one fleet or group row and, where the new list length matches what the code
        /// expects, sends a range notification so only the affected rows animate; otherwise it
        /// rebinds the whole list.
        /// </summary>
        private void collapseExpandList(int rowIndex)
        {
            // Check for sanety
            if (!(zonTreeManager.DynamicList[rowIndex] is collapsableNode))
            {
                return;
            }

            // Handle collapse | expend
            ((collapsableNode)zonTreeManager.DynamicList[rowIndex]).IsCollapsed = !((collapsableNode)zonTreeManager.DynamicList[rowIndex]).IsCollapsed;
            int cnt = zonTreeManager.DynamicList.Count;
            bool runNotifyDataSetChanged = true;
            // Counts the rows that will disappear before the list is rebuilt. A fleet owns the
            // unit rows right after it; a group owns every row until the next group.
            if (((collapsableNode)zonTreeManager.DynamicList[rowIndex]).IsCollapsed) // remove items
            {
                int removeCount = 0;
                if (zonTreeManager.DynamicList[rowIndex].CellType == eCellSearchType.fleet)
                {
                    // under childs assets
                    for (int i = rowIndex + 1; i < zonTreeManager.DynamicList.Count; i++)
                    {
                        if (zonTreeManager.DynamicList[i].CellType != eCellSearchType.generator)
                        {
                            break;
                        }
                        removeCount += 1;
                    }
                }
                else if (zonTreeManager.DynamicList[rowIndex].CellType == eCellSearchType.group)
                {
                    // first collapse the clild if needed
                    for (int i = rowIndex + 1; i < zonTreeManager.DynamicList.Count; i++)
                    {
                        if (zonTreeManager.DynamicList[i].CellType == eCellSearchType.group)
                        {
                            break;
                        }
                        removeCount += 1;
                    }
                }
                // If the rebuilt list shrank by exactly the counted rows, e.g. 20 rows, a group at
                // index 4 owning 6 rows, new count 14, then rows 5 to 10 are reported removed.
                RefreshListData();
                if (zonTreeManager.DynamicList.Count == cnt - removeCount)
                {
                    _recView.GetAdapter().NotifyItemRangeRemoved(rowIndex + 1, removeCount);
                }
                else
                {
                    // Fallback
                    runNotifyDataSetChanged = false;
                }
            }
            else
            {
                // Add items
                int itemsAdded = 0;
                RefreshListData();
                // first collapse the clild if needed
                for (int i = rowIndex + 1; i < zonTreeManager.DynamicList.Count - cnt + rowIndex + 1; i++)
                {
                    itemsAdded += 1;
                }
                // When the rebuilt list did not grow, itemsAdded stays 0 and this check fails, so
                // the full rebind runs.
                if (zonTreeManager.DynamicList.Count == cnt + itemsAdded)
                {
                    _recView.GetAdapter().NotifyItemRangeInserted(rowIndex + 1, zonTreeManager.DynamicList.Count - cnt);
                }
                else
                {
                    // Fallback
                    runNotifyDataSetChanged = false;
                }
            }
            if (!runNotifyDataSetChanged)
            {
                _recView.GetAdapter().NotifyDataSetChanged();
            }
            // Rows that became visible after the change get fresh data from the server.
            updateVisibleItems();
        }
        /// <summary>
        /// Sends the ids of the rows currently on screen to webAPIManager.UpdateSearch as one
        /// comma-joined string; for example visible rows 3 to 5 send three ids.
        /// </summary>
        private async void updateVisibleItems()
        {
            if (_currentlyUpdatingVisibleItems) return;
            _currentlyUpdatingVisibleItems = true;
            int fromPos = 0;
            int toPos = 0;
            // If the layout manager reports no visible rows (-1) or positions past the current
            // list, nothing is sent and the guard is released.
            if (_layoutManager != null)
            {
                fromPos = _layoutManager.FindFirstVisibleItemPosition();
                toPos = _layoutManager.FindLastVisibleItemPosition();
                if (fromPos < 0 || toPos < 0 || fromPos >= zonTreeManager.DynamicList.Count || toPos >= zonTreeManager.DynamicList.Count)
                {
                    _currentlyUpdatingVisibleItems = false;
                    return;
                }
            }
            List<string> idsToUpdate = new List<string>();
            for (int i = fromPos; i <= toPos; i++)
            {
                idsToUpdate.Add(zonTreeManager.DynamicList[i].GetID());
            }

            // The guard is cleared only after the request completes, so scroll and timer calls
            // made meanwhile are dropped, not queued.
            await webAPIManager.UpdateSearch(string.Join(",", idsToUpdate.ToArray()));
            _currentlyUpdatingVisibleItems = false;
        }

        /// <summary>
        /// Collapses or expands the entire tree in one step, flipping the icon, rebuilding the
        /// list, and replacing the adapter so all rows replay a 300 ms slide-in from the left.
        /// </summary>
        private void collapseExpandAll()
        {
            // Change the icon's appearence
            _isTreeCollapsed = !_isTreeCollapsed;

            if (_isTreeCollapsed)
            {
                _controlManager.ImageView(Resource.Id.imgViewExipandCollapse).SetImageBitmap(sBitmap.img_collapse);
            }
            else
            {
                _controlManager.ImageView(Resource.Id.imgViewExipandCollapse).SetImageBitmap(sBitmap.img_expand);
            }

            // Call the function and recreate the data
            zonTreeManager.ForceCollapse(_isTreeCollapsed);
            RefreshListData();

            // Use animation to rebind the listview
            _recView.LayoutAnimation = AnimationManager.Slide_From_Left_Layout(_recView.Context, 300);
            _adapter = new viewSearchAdapter();
            // The fresh adapter reads the rebuilt DynamicList; ScheduleLayoutAnimation then plays
            // the layout animation set just above on the next layout pass.
            _recView.SwapAdapter(_adapter, false);
            _recView.GetAdapter().NotifyDataSetChanged();
            _recView.ScheduleLayoutAnimation();
        }

        /// <summary>
        /// Showing makes the "filters" views visible before the buttons scale in; hiding animates
        /// first and removes the views only when the fade-out ends, so it stays visible while it
        /// plays.
        /// </summary>
        private void hideShowScreenFilterOverlay(bool shouldShow)
        {
            Animation anim;
            if (shouldShow)
            {
                // Show
                anim = AnimationManager.Scale_And_Fade_In(this, 100);
                _controlManager.ShowHideControls(true, "filters");
                _controlManager.StartAnimation(anim, Resource.Id.btnFilterShowOffUnits, Resource.Id.btnFilterShowActiveUnits, Resource.Id.btnFilterShowDisconnectedUnits);
                // The keyboard is dismissed so it does not cover the overlay.
                showKeyboard(false);
            }
            else
            {
                // Hide
                anim = AnimationManager.Scale_And_Fade_Out(this, 100);
                _controlManager.StartAnimation(anim, Resource.Id.btnFilterShowOffUnits, Resource.Id.btnFilterShowActiveUnits, Resource.Id.btnFilterShowDisconnectedUnits);
                anim.AnimationEnd += delegate (object ev, Animation.AnimationEndEventArgs ee)
                {
                    _controlManager.ShowHideControls(false, "filters");
                };
            }
        }

        /// <summary>
        /// Posted to the UI thread because it changes ImageViews. Each state's pick box shows
        /// selected or unselected by its flag, and the filter icon shows its activated form
        /// whenever at least one state is excluded.
        /// </summary>
        private void setFilterImages()
        {
            RunOnUiThread(() =>
            {
                // Set images according to the flags
                if (_includeActiveUnits)
                {
                    _controlManager.ImageView(Resource.Id.imgViewActivePickBox).SetImageBitmap(sBitmap.img_search_filters_active_selected);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.imgViewActivePickBox).SetImageBitmap(sBitmap.img_search_filters_active_unselected);
                }

                if (_includeDisconnectedUnits)
                {
                    _controlManager.ImageView(Resource.Id.imgViewDisconnectedPickBox).SetImageBitmap(sBitmap.img_search_filters_active_selected);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.imgViewDisconnectedPickBox).SetImageBitmap(sBitmap.img_search_filters_active_unselected);
                }

                if (_includeOffUnits)
                {
                    _controlManager.ImageView(Resource.Id.imgViewOffPickBox).SetImageBitmap(sBitmap.img_search_filters_active_selected);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.imgViewOffPickBox).SetImageBitmap(sBitmap.img_search_filters_active_unselected);
                }

                if (_includeActiveUnits && _includeDisconnectedUnits && _includeOffUnits)
                {
                    // There is no filtering
                    _controlManager.ImageView(Resource.Id.imgViewShadow).SetImageBitmap(sBitmap.img_filter_icon);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.imgViewShadow).SetImageBitmap(sBitmap.img_filter_icon_activated);
                }
            });
        }


        #region Events

        /// <summary>
        /// Toggles the flag passed by ref, which is one of the three static include fields. If that
        /// leaves all three off, the same flag is turned back on: with only Active on, tapping
        /// Active sets it false, all are off, so it becomes true again.
        /// </summary>
        private void filterIfNeeded(ref bool filterFlag)
        {
            // allways
            filterFlag = !filterFlag;

            if (!_includeActiveUnits && !_includeOffUnits && !_includeDisconnectedUnits)
            {
                // all flgs were removed, need to swith the to include all
                filterFlag = true;
            }

            // Set the appropriate image for the filter flags
            setFilterImages();

            // Update the list accorting to current filters
            FilterList();
            clsSystem.CustomerSuccess.AddBtnClick("Search", "Filtered List");
        }

        /// <summary>
        /// Every keystroke refilters the whole list.
        /// </summary>
        private void searchQuery_changed(object sender, Android.Text.TextChangedEventArgs e)
        {
            FilterList();
        }

        /// <summary>
        /// When focused, the search box grows leftward over the filter and expand buttons: the
        /// background goes from column 4.5 width 7 to column 1.5 width 10, so its right edge stays
        /// at 11.5.
        /// </summary>
        private void ViewSearch_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                _controlManager.TextView(Resource.Id.SearchTextBG).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(1.5, 1.2, 10, 0.6);
                _controlManager.EditText(Resource.Id.etSearchQuery).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(1.75, 1.2, 9.25, 0.6);
            }
            else
            {
                _controlManager.TextView(Resource.Id.SearchTextBG).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(4.5, 1.2, 7, 0.6);
                _controlManager.EditText(Resource.Id.etSearchQuery).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(4.75, 1.2, 6.25, 0.6);
            }
        }

        private void Click_Filters(object sender, EventArgs e)
        {
            hideShowScreenFilterOverlay(true);
        }

        private void clickedCollapseExpand(object sender, EventArgs e)
        {
            collapseExpandAll();
        }

        private void clicked_editTextSearch(object sender, EventArgs e)
        {
            System.Console.WriteLine("Touched up inside");
        }

        /// <summary>
        /// Shared by the clear button and the right button: with an empty box it acts as back,
        /// otherwise it empties the box, hides the keyboard and refilters.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_controlManager.EditText(Resource.Id.etSearchQuery).Text))
            {
                OnBackPressed();
            }
            else
            {
                // Setting Text also raises TextChanged, so searchQuery_changed refilters too.
                _controlManager.EditText(Resource.Id.etSearchQuery).Text = string.Empty;
                showKeyboard(false);
                FilterList();
            }
        }

        /// <summary>
        /// Throttles scroll events: with the last accepted event at 0 ms, one at 100 ms is ignored
        /// and one at 160 ms is let through and becomes the new reference time.
        /// </summary>
        private void _recView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            DateTime now = DateTime.Now;
            if (now.Subtract(_lastTimeStamp).TotalMilliseconds < 150)
            {
                return;
            }

            _lastTimeStamp = now;
            updateVisibleItems();
        }

        /// <summary>
        /// Tapping a fleet or group toggles it. Tapping a unit selects it and opens the main frame
        /// with live data. ProcessingItemClick is static and set for the whole handler, including
        /// the awaits, so extra taps during the network calls are ignored.
        /// </summary>
        private async void _adapter_ViewHolderSelected(object sender, viewSearchAdapterEventArgs e)
        {
            if (ProcessingItemClick)
            {
                return;
            }

            ProcessingItemClick = true;
            // Fleet and group rows toggle in place; AdapterPosition is the row's current index in
            // DynamicList.
            if (e.CellType != eCellSearchType.generator)
            {
                collapseExpandList(e.ViewHolder.AdapterPosition);
            }
            else
            {
                // Unit
                clsSystem.SelectedObjectType = "u";
                // The object id is the tree node id without its first two characters, while
                // SelectedFleet below gets the full node id.
                clsSystem.SelectedObjectId = e.TreeNodeId.Remove(0, 2);
                clsSystem.SelectedUnitId = null;
                // Failures while reading or storing the state are swallowed so that the live data
                // request still runs.
                try
                {
                    clsSystem.GetState().SelectedFleet = e.TreeNodeId;
                }
                catch
                {
                    // Nothing
                }
                try
                {
                    // Only if the state exists upload to DB
                    await clsSystem.DBManager.updateState(clsSystem.GetState());
                }
                catch
                {
                    // Nothing
                }
                // Only a full live update opens the main frame; any other result leaves the user
                // on the search screen.
                var updateLiveResult = await webAPIManager.GetLive();
                if (updateLiveResult == clsEnums.eGetLiveResult.fullUpdate)
                {
                    clsSystem.SelectedItemName = clsSystem.TransferLive.Live.Name;
                    var intent = new Intent(this, typeof(viewMainFrame));
                    intent.PutExtra("update", true);
                    StartActivity(intent);
                }
            }
            // Released only after the awaited calls finish, so taps made during the network calls
            // are ignored.
            ProcessingItemClick = false;
        }

        private void Click_ShowActiveUnits(object sender, EventArgs e)
        {
            filterIfNeeded(ref _includeActiveUnits);
        }

        private void Click_ShowDisconnectedUnits(object sender, EventArgs e)
        {
            filterIfNeeded(ref _includeDisconnectedUnits);
        }

        private void Click_showOffUnits(object sender, EventArgs e)
        {
            filterIfNeeded(ref _includeOffUnits);
        }

        private void Click_btnApplyFilter(object sender, EventArgs e)
        {
            hideShowScreenFilterOverlay(false);
        }

        #endregion

        #region UI Manipulations

        /// <summary>
        /// Passing true only moves focus to the search box; passing false hides the soft keyboard,
        /// clears focus and resets the focus flag.
        /// </summary>
        private void showKeyboard(bool showKeyboard)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            if (showKeyboard)
            {
                _controlManager.EditText(Resource.Id.etSearchQuery).RequestFocus();
            }
            else
            {
                imm.HideSoftInputFromWindow(_controlManager.EditText(Resource.Id.etSearchQuery).WindowToken, 0);
                _controlManager.EditText(Resource.Id.etSearchQuery).ClearFocus();
                _isSearchQueryEditTextFocused = false;
            }
        }

        /// <summary>
        /// Attached to FocusChange, so it sets the flag whether focus was gained or lost.
        /// </summary>
        private void SearchQueryEditText_Click(object sender, EventArgs e)
        {
            if (!_isSearchQueryEditTextFocused)
            {
                _isSearchQueryEditTextFocused = true;
            }
        }

        // search edit text, will clear the focus and force keyboard to go down when back button is pressed
        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Enter or D-pad center on key down closes the keyboard and consumes the key, so no
            // newline reaches the search box.
            if (e.Action == KeyEventActions.Down)
            {
                switch (keyCode)
                {
                    case Keycode.Enter: // When the enter key is pressed
                    case Keycode.DpadCenter:
                        v.ClearFocus();
                        showKeyboard(false);
                        return true;

                    default:
                        break;
                }
            }
            // Back is consumed on both its down and up events while the box has the key listener's
            // focus, so that press only closes the keyboard and OnBackPressed does not run.
            if (keyCode == Keycode.Back)
            {
                v.ClearFocus();
                showKeyboard(false);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Acts only on timer tick 9; the visible-row refresh is posted to the UI thread, where the
        /// layout manager is read.
        /// </summary>
        private void ClsSystem_LiveTimerElapsed(object sender, UpdateLiveEventsArgs e)
        {
            if (e.Tick == 9)
            {
                RunOnUiThread(() =>
                {
                    updateVisibleItems();
                });
                // Stored at once, before the posted refresh has run.
                LastVisibleTimeStamp = CustomerSuccess.getStringTimeStamp();
            }
        }

        #region Indirect UI Events

        /// <summary>
        /// With the filter overlay open, back only closes it; otherwise it opens the main frame and
        /// FinishAffinity closes this activity and those below it in its task.
        /// </summary>
        public override void OnBackPressed()
        {
            // When ovarlay is up
            if (_controlManager[Resource.Id.filterOverlay].Visibility == ViewStates.Visible)
            {
                hideShowScreenFilterOverlay(false);
                return;
            }
            // Back to main frame
            var intent = new Intent(this, typeof(viewMainFrame));
            StartActivity(intent);
            this.OverridePendingTransition(Resource.Animator.slide_out_down, Resource.Animator.slide_in_up);
            FinishAffinity();
        }

        /// <summary>
        /// Removing the handler from the static event stops it from keeping this destroyed activity
        /// alive and from handling taps for it.
        /// </summary>
        protected override void OnDestroy()
        {
            viewSearchAdapter.ViewHolderSelected -= _adapter_ViewHolderSelected;
            base.OnDestroy();
        }

        #endregion

        #endregion

    }
}
