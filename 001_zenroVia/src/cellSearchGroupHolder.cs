/*
 * Builds and binds a group row for the search list, with group view IDs and colours. The
 * constructor passes one ControlsManager through five setup steps in a fixed order. Controls are
 * registered first, because the colour, event, text and image steps look views up in the manager
 * by resource ID. SetData stores the node ID and fills in the header, counts and collapse arrow;
 * the UpdatedSearch handler and the row tap both compare against that ID. Clicked has a custom add
 * accessor that skips a handler already in the list.
 */
using System;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using x_Android;
using x_commonFENNORIO;

namespace zenroVia
{
  /// <summary>
  /// A reused holder keeps the styling set in its constructor. Only the text, counts and arrow
  /// change on each SetData call.
  /// </summary>
  public class cellSearchGroupHolder : RecyclerView.ViewHolder
  {
    #region Startup

    #region vars
    /// <summary>
    /// Backing delegate for Clicked. It is null until the first handler is added and becomes null
    /// again when the last one is removed.
    /// </summary>
    private event EventHandler<viewSearchAdapterEventArgs> _clicked;
    public event EventHandler<viewSearchAdapterEventArgs> Clicked
    {
      add
      {
        // Delegates compare equal when they have the same target and method. So re-adding the same
        // handler from the same object is skipped, and one tap calls it once.
        if(_clicked == null || !_clicked.GetInvocationList().Contains(value)) {
          _clicked += value;
        }
      }

      remove
      {
        // Removing a handler that is not subscribed leaves the list unchanged.
        _clicked -= value;
      }
    }

    /// <summary>
    /// Bound node ID. It stays empty until the first SetData call, and the tap handler treats an
    /// empty ID as an unbound row.
    /// </summary>
    private string _id               = string.Empty;

    #endregion

    #region constructor
    /// <summary>
    /// Every step receives the same view and manager by ref. None of them reassigns either one, so
    /// they all work on the same objects.
    /// </summary>
    public cellSearchGroupHolder(View         itemView):base(itemView) {
      var controlManager = new ControlsManager(clsSystem.LayoutGrid);
      var view = itemView;

      // This step must stay first, because the later steps index controlsManager by resource ID
      // and need these views already registered.
      registerControls(ref view,ref controlManager);
      registerColors(ref view,ref controlManager);
      registerEvents(ref view,ref controlManager);
      registerUI(ref view,ref controlManager);
      registerImages(ref view,ref controlManager);


      // Row taps and live updates are wired only after the views are styled. The UpdatedSearch
      // subscription lasts until Dispose.
      ItemView.Click += ItemView_Click;
      webAPIManager.UpdatedSearch += webAPIManager_UpdatedSearch;
    }

    /// <summary>
    /// Removes the live-update handler so a disposed holder stops reacting to UpdatedSearch.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      webAPIManager.UpdatedSearch -= webAPIManager_UpdatedSearch;
    }

    /// <summary>
    /// Only events whose ID equals _id refresh this row. A matching ID whose node is missing from
    /// zonTreeManager.TreeDict leaves the old counts on screen.
    /// </summary>
    void webAPIManager_UpdatedSearch(object sender, UpdateSearchEventArgs e)
    {
      if (_id == e.ID) {
        treeNode node;
        if(zonTreeManager.TreeDict.TryGetValue(_id,out node)) {
          setLiveData(node as collapsableNode);
        }
      }
    }
    void ItemView_Click(object sender, EventArgs e)
    {
      // Taps made before SetData has run are ignored, so _clicked is not invoked.
      if(!string.IsNullOrEmpty(_id)) {
        treeNode node;
        if(zonTreeManager.TreeDict.TryGetValue(_id,out node)) {
          // Passing the negated IsCollapsed shows the arrow for the state after the toggle. For
          // example, a collapsed node gets img_collapse_cell here and img_expand_cell from
          // SetData.
          setCollapseImage(!((collapsableNode)node).IsCollapsed);
        }
        // The sender is null. The args carry the ID, the group cell type and this holder.
        _clicked(null,new viewSearchAdapterEventArgs(_id,eCellSearchType.group,this));
      }
    }

    #endregion

    #endregion
    #region view events

    #endregion
    #region Private mathods

    #endregion
    #region Public methods

    /// <summary>
    /// True shows img_expand_cell and false shows img_collapse_cell. SetData passes IsCollapsed as
    /// it is.
    /// </summary>
    private void setCollapseImage(bool isExpanded)
    {
      if(isExpanded) {
        ItemView.FindViewById<ImageView>(Resource.Id.cellGroup_collapseCell).SetImageBitmap(sBitmap.img_expand_cell);
        return;
      }
      ItemView.FindViewById<ImageView>(Resource.Id.cellGroup_collapseCell).SetImageBitmap(sBitmap.img_collapse_cell);
    }

    /// <summary>
    /// Replaces everything that depends on the node. Setting _id here redirects UpdatedSearch
    /// events and taps to the new node.
    /// </summary>
    public void SetData(collapsableNode node)
    {
      // The name is shown with the current query highlighted. Spannable keeps the highlight spans.
      ItemView.FindViewById<TextView>(Resource.Id.cellGroup_Header).SetText(sTypeface.getHighlightedSubString(node.Name,viewSearch.CurrentQuery),TextView.BufferType.Spannable);

      _id = node.GetID();
      setLiveData(node);
      setCollapseImage(node.IsCollapsed);
    }
    /// <summary>
    /// Shared by SetData and the update handler. The idle slot receives AlarmsCount, next to the
    /// alarm icon set in registerImages.
    /// </summary>
    private void setLiveData(collapsableNode node)
    {
      ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtOnUnitsCounts).Text = node.AssetsCount.ActiveCount.ToString();
      ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtOffUnitsCount).Text = node.AssetsCount.OffCount.ToString();
      ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtIdleUnitsCount).Text = node.AssetsCount.AlarmsCount.ToString();
      ItemView.FindViewById<TextView>(Resource.Id.cellGroup_txtDisconnectedUnitsCount).Text = node.AssetsCount.DisconnectedCount.ToString();
    }

    void clickedOnScreen(object sender,EventArgs e)
    {
    }
    void Click_Collapse(object sender,EventArgs e)
    {
    }
    #endregion
    /// <summary>
    /// Each Add pairs a view with its sLayout entry. The optional tag ("bold", "regular", "alerts",
    /// "tree") groups views for SetFont in registerUI.
    /// </summary>
    private void registerControls(ref View itemView,ref ControlsManager controlsManager)
    {
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_Layout),sLayout.cellGroup_Layout);
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_liveBackground),sLayout.cellGroup_liveBackground);
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_paddingRounded),sLayout.cellGroup_paddingRounded);
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_paddingBackground),sLayout.cellGroup_paddingBackground);

      controlsManager.Add(itemView.FindViewById<Button>(Resource.Id.cellGroup_btnShowAnalytics),sLayout.cellGroup_btnShowAnalytics,"regular");

      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_Icon),sLayout.cellGroup_Icon);
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_Header),sLayout.cellGroup_Header,"bold");

      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_SubHeader),sLayout.cellGroup_SubHeader,"regular");
      // The icon labels get a font tag but no sLayout entry. The other three labels and the alert
      // label follow the same pattern.
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_onUnitsIconLabel),"regular");
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_onUnitsIcon),sLayout.cellGroup_onUnitsIcon);
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_txtOnUnitsCounts),sLayout.cellGroup_txtOnUnitsCounts,"regular");
      // WrapContent, so the count fits its digits.
      controlsManager[Resource.Id.cellGroup_txtOnUnitsCounts].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_idleUnitsIconLabel),"regular");
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_idleUnitsIcon),sLayout.cellGroup_idleUnitsIcon);
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_txtIdleUnitsCount),sLayout.cellGroup_txtIdleUnitsCount,"regular");
      controlsManager[Resource.Id.cellGroup_txtIdleUnitsCount].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_offUnitsIconLabel),"regular");
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_offUnitsIcon),sLayout.cellGroup_offUnitsIcon);
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_txtOffUnitsCount),sLayout.cellGroup_txtOffUnitsCount,"regular");
      controlsManager[Resource.Id.cellGroup_txtOffUnitsCount].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_disconnectedUnitsIconLabel),"regular");
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_disconnectedUnitsIcon),sLayout.cellGroup_disconnectedUnitsIcon);
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_txtDisconnectedUnitsCount),sLayout.cellGroup_txtDisconnectedUnitsCount,"regular");
      controlsManager[Resource.Id.cellGroup_txtDisconnectedUnitsCount].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      // The alert label and the alert badge share the "alerts" tag, which registerUI maps to
      // FontRegular.
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_txtAlertLabel),"alerts");
      controlsManager.Add(itemView.FindViewById<TextView>(Resource.Id.cellGroup_txtAlert),sLayout.cellGroup_alertsIcon,"alerts");

      // The label's RelativeLayout params get a right margin of one span. Assigning them back
      // makes the view apply the change.
      var lp = controlsManager[Resource.Id.cellGroup_txtAlertLabel].LayoutParameters as RelativeLayout.LayoutParams;
      lp.RightMargin = controlsManager.widthBySpan(1);
      controlsManager[Resource.Id.cellGroup_txtAlertLabel].LayoutParameters = lp;

      // - designer prop
      controlsManager.Add(itemView.FindViewById<ImageView>(Resource.Id.cellGroup_collapseCell),sLayout.cellGroup_collapseCell,"tree");
      // The tree line and the collapse button share the "tree" tag with the collapse arrow above.
      controlsManager.Add(itemView.FindViewById(Resource.Id.cellGroup_verticalFleetTreeLine),sLayout.cellGroup_verticalFleetTreeLine,"tree");
      controlsManager.Add(itemView.FindViewById<Button>(Resource.Id.cellGroup_btnCollapse),sLayout.cellGroup_btnCollapse,"tree");
    }

    /// <summary>
    /// The row is flat grey. The live panel is white with corners of half a span, and the padding
    /// strip is group grey with the same radius.
    /// </summary>
    private void registerColors(ref View itemView,ref ControlsManager controlsManager)
    {
      controlsManager[Resource.Id.cellGroup_Layout].SetBackgroundColor(sColor.talnotec_backgroundGrey);

      var rL = clsSystem.getRectangleBackground(sColor.my_white,sColor.my_white);
      rL.SetCornerRadius(controlsManager.widthBySpan(0.5f));
      controlsManager[Resource.Id.cellGroup_liveBackground].Background = rL;

      var rB = clsSystem.getRectangleBackground(sColor.talnotec_cellGroupGrey,sColor.talnotec_cellGroupGrey);
      rB.SetCornerRadius(controlsManager.widthBySpan(0.5f));
      controlsManager[Resource.Id.cellGroup_paddingRounded].Background = rB;

      // The plain padding view gets a solid white background.
      controlsManager[Resource.Id.cellGroup_paddingBackground].SetBackgroundColor(sColor.my_white);
    }

    /// <summary>
    /// Wires the collapse button to Click_Collapse. Taps elsewhere on the row go to ItemView_Click,
    /// which is wired in the constructor.
    /// </summary>
    private void registerEvents(ref View itemView,ref ControlsManager controlsManager)
    {
      controlsManager.Button(Resource.Id.cellGroup_btnCollapse).Click += Click_Collapse;
    }

    /// <summary>
    /// Fonts are applied by tag, and sizes use ComplexUnitType.Px, so the values are raw pixels.
    /// The header uses SizeHeight040 and all other texts use SizeHeight025.
    /// </summary>
    private void registerUI(ref View itemView,ref ControlsManager controlsManager)
    {
      controlsManager.SetFont("bold",sTypeface.FontBold);
      controlsManager.SetFont("regular",sTypeface.FontRegular);
      controlsManager.SetFont("alerts",sTypeface.FontRegular);

      controlsManager.TextView(Resource.Id.cellGroup_Header).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight040);
      controlsManager.TextView(Resource.Id.cellGroup_SubHeader).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_txtOnUnitsCounts).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_txtOffUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_txtIdleUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_txtDisconnectedUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);

      controlsManager.TextView(Resource.Id.cellGroup_onUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_idleUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_offUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_disconnectedUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlsManager.TextView(Resource.Id.cellGroup_txtAlertLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
    }

    /// <summary>
    /// Icons are fixed for the row type. The idle slot uses the fleet alarm image.
    /// </summary>
    private void registerImages(ref View itemView,ref ControlsManager controlsManager)
    {
      controlsManager.ImageView(Resource.Id.cellGroup_onUnitsIcon).SetImageBitmap(sBitmap.img_search_on_icon);
      controlsManager.ImageView(Resource.Id.cellGroup_idleUnitsIcon).SetImageBitmap(sBitmap.img_search_fleet_alarm_icon);
      controlsManager.ImageView(Resource.Id.cellGroup_offUnitsIcon).SetImageBitmap(sBitmap.img_search_off_icon);
      controlsManager.ImageView(Resource.Id.cellGroup_disconnectedUnitsIcon).SetImageBitmap(sBitmap.img_search_disconnected_icon);
      // The alert icon is the badge TextView's background, so any text on the badge draws on top
      // of it.
      controlsManager.TextView(Resource.Id.cellGroup_txtAlert).Background = new BitmapDrawable(sBitmap.img_search_alert_icon);
    }

  }
}
