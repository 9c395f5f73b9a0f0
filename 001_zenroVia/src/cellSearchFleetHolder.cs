/*
 * Builds one fleet row of the search list. The constructor looks up the row's child views and
 * registers them with a ControlsManager that sets layout, fonts and text sizes. It also sets the
 * fixed backgrounds and icons. SetData binds a collapsableNode: it stores the node's ID and fills
 * in the header and the four asset counts. Clicks and live updates are both keyed on that ID, so
 * they do nothing useful before SetData runs. Live updates arrive through
 * webAPIManager.UpdatedSearch and refresh the counts when the event ID matches this row. A tap
 * updates the collapse arrow and raises Clicked.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using x_Android;
using x_commonFENNORIO;

namespace zenroVia
{
  /// <summary>
  /// A reused holder keeps the styling set in its constructor. Each SetData call replaces _id, the
  /// header, the counts and the arrow, so nothing from an earlier node is left on the row.
  /// </summary>
  public class cellSearchFleetHolder : RecyclerView.ViewHolder
  {
    #region Startup

    #region vars

    /// <summary>
    /// ID of the bound node. It stays empty until the first SetData call, and ItemView_Click treats
    /// an empty ID as an unbound row and ignores the tap.
    /// </summary>
    private string _id               = string.Empty;
    #endregion

     /// <summary>
     /// Starting with an empty delegate lets ItemView_Click raise the event with no null check,
     /// even when nobody has subscribed. Each += adds another call, so subscribing the same handler
     /// twice makes it fire twice per tap.
     /// </summary>
     public event EventHandler<viewSearchAdapterEventArgs> Clicked = delegate {};

    /// <summary>
    /// Read-only access to _id, which only SetData changes.
    /// </summary>
    public string TreeNodeID
    {
      get { return _id; }
    }
    #region constructor

    /// <summary>
    /// All styling here runs once per holder. Later binds only change text and images, so anything
    /// set here carries over to every node the holder shows.
    /// </summary>
    public cellSearchFleetHolder(View         itemView):base(itemView) {

      // Each Add pairs a view with its sLayout entry. The optional string tag puts the view in a
      // group, and a later SetFont call styles the whole group at once. For example, every view
      // tagged "regular" gets FontRegular.
      var controlManager = new ControlsManager(clsSystem.LayoutGrid);
      var v = itemView;

      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_Layout),sLayout.cellFleet_Layout);
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_liveBackground),sLayout.cellFleet_liveBackground);
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_paddingRounded),sLayout.cellFleet_paddingRounded);
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_paddingBackground),sLayout.cellFleet_paddingBackground);

      // The second padding background is given the first padding background's sLayout entry, so
      // both get the same layout values.
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_paddingBackground2),sLayout.cellFleet_paddingBackground);

      controlManager.Add(v.FindViewById<Button>(Resource.Id.cellFleet_btnShowAnalytics),sLayout.cellFleet_btnShowAnalytics,"regular");

      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_Icon),sLayout.cellFleet_Icon);
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_Header),sLayout.cellFleet_Header,"bold");

      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_SubHeader),sLayout.cellFleet_SubHeader,"regular");
      // The icon labels get only a font tag and no sLayout entry. The idle, off and disconnected
      // labels and the alert label are added the same way.
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_onUnitsIconLabel),"regular");
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_onUnitsIcon),sLayout.cellFleet_onUnitsIcon);
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_txtOnUnitsCounts),sLayout.cellFleet_txtOnUnitsCounts,"regular");
      // With WrapContent the count text sizes to its digits and overrides the width from the
      // layout entry.
      controlManager[Resource.Id.cellFleet_txtOnUnitsCounts].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_idleUnitsIconLabel),"regular");
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_idleUnitsIcon),sLayout.cellFleet_idleUnitsIcon);
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_txtIdleUnitsCount),sLayout.cellFleet_txtIdleUnitsCount,"regular");
      controlManager[Resource.Id.cellFleet_txtIdleUnitsCount].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_offUnitsIconLabel),"regular");
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_offUnitsIcon),sLayout.cellFleet_offUnitsIcon);
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_txtOffUnitsCount),sLayout.cellFleet_txtOffUnitsCount,"regular");
      controlManager[Resource.Id.cellFleet_txtOffUnitsCount].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_disconnectedUnitsIconLabel),"regular");
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_disconnectedUnitsIcon),sLayout.cellFleet_disconnectedUnitsIcon);
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_txtDisconnectedUnitsCount),sLayout.cellFleet_txtDisconnectedUnitsCount,"regular");
      controlManager[Resource.Id.cellFleet_txtDisconnectedUnitsCount].LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;

      // The alert label and the alert badge share the "alerts" tag, which SetFont later maps to
      // FontRegular.
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_txtAlertLabel),"alerts");
      controlManager.Add(v.FindViewById<TextView>(Resource.Id.cellFleet_txtAlert),sLayout.cellFleet_alertsIcon,"alerts");

      // The label's params are read as RelativeLayout params and given a right margin of one span
      // from the manager's grid. Assigning them back to LayoutParameters makes the view apply the
      // new margin.
      var lp = controlManager[Resource.Id.cellFleet_txtAlertLabel].LayoutParameters as RelativeLayout.LayoutParams;
      lp.RightMargin = controlManager.widthBySpan(1);
      controlManager[Resource.Id.cellFleet_txtAlertLabel].LayoutParameters = lp;

      // - designer prop
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_Seperator),sLayout.cellFleet_Seperator);
      // The collapse arrow, the tree line and the collapse button carry the "tree" tag. No SetFont
      // call in this constructor uses that tag.
      controlManager.Add(v.FindViewById<ImageView>(Resource.Id.cellFleet_collapseCell),sLayout.cellFleet_collapseCell,"tree");
      controlManager.Add(v.FindViewById(Resource.Id.cellFleet_verticalTreeLine),sLayout.cellFleet_verticalTreeLine,"tree");
      controlManager.Add(v.FindViewById<Button>(Resource.Id.cellFleet_btnCollapse),sLayout.cellFleet_btnCollapse,"tree");

      // The row background is a flat grey. The live-data panel and the padding strip get rounded
      // rectangles with a corner radius of half a span.
      controlManager[Resource.Id.cellFleet_Layout].SetBackgroundColor(sColor.talnotec_backgroundGrey);

      // getRectangleBackground takes two colours. Here the live panel pairs background grey with
      // white, and the padding strip below uses dark green for both.
      var rL = clsSystem.getRectangleBackground(sColor.talnotec_backgroundGrey,sColor.my_white);
      rL.SetCornerRadius(controlManager.widthBySpan(0.5f));
      controlManager[Resource.Id.cellFleet_liveBackground].Background = rL;

      var rB = clsSystem.getRectangleBackground(sColor.talnotec_darkGreen,sColor.talnotec_darkGreen);
      rB.SetCornerRadius(controlManager.widthBySpan(0.5f));
      controlManager[Resource.Id.cellFleet_paddingRounded].Background = rB;

      // Both padding views get a solid white background.
      controlManager[Resource.Id.cellFleet_paddingBackground].SetBackgroundColor(sColor.my_white);
      controlManager[Resource.Id.cellFleet_paddingBackground2].SetBackgroundColor(sColor.my_white);

      controlManager.SetFont("bold",sTypeface.FontBold);
      controlManager.SetFont("regular",sTypeface.FontRegular);
      controlManager.SetFont("alerts",sTypeface.FontRegular);

      // Sizes use ComplexUnitType.Px, so the sTypeface SizeHeight values are raw pixels. The
      // header uses SizeHeight040 and every other text uses SizeHeight025.
      controlManager.TextView(Resource.Id.cellFleet_Header).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight040);
      controlManager.TextView(Resource.Id.cellFleet_SubHeader).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtOnUnitsCounts).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtOffUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtIdleUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtDisconnectedUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);

      controlManager.TextView(Resource.Id.cellFleet_onUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_idleUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_offUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_disconnectedUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtAlertLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);

      controlManager.SetFont("bold",sTypeface.FontBold);
      controlManager.SetFont("regular",sTypeface.FontRegular);
      controlManager.SetFont("alerts",sTypeface.FontRegular);

      controlManager.TextView(Resource.Id.cellFleet_Header).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight040);
      controlManager.TextView(Resource.Id.cellFleet_SubHeader).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtOnUnitsCounts).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtOffUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtIdleUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtDisconnectedUnitsCount).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);

      controlManager.TextView(Resource.Id.cellFleet_onUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_idleUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_offUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_disconnectedUnitsIconLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);
      controlManager.TextView(Resource.Id.cellFleet_txtAlertLabel).SetTextSize(Android.Util.ComplexUnitType.Px,sTypeface.SizeHeight025);



      // Icons are fixed for this row type. The idle slot shows the fleet alarm image, and
      // setLiveData writes AlarmsCount into the idle count next to it.
      controlManager.ImageView(Resource.Id.cellFleet_onUnitsIcon).SetImageBitmap(sBitmap.img_search_on_icon);
      controlManager.ImageView(Resource.Id.cellFleet_idleUnitsIcon).SetImageBitmap(sBitmap.img_search_fleet_alarm_icon);
      controlManager.ImageView(Resource.Id.cellFleet_offUnitsIcon).SetImageBitmap(sBitmap.img_search_off_icon);
      controlManager.ImageView(Resource.Id.cellFleet_disconnectedUnitsIcon).SetImageBitmap(sBitmap.img_search_disconnected_icon);
      // The alert icon is the badge TextView's background rather than an image, so any text set on
      // the badge draws on top of the icon.
      controlManager.TextView(Resource.Id.cellFleet_txtAlert).Background = new BitmapDrawable(sBitmap.img_search_alert_icon);


      // The handler is on the whole row view, so a tap anywhere on the row triggers it.
      ItemView.Click += ItemView_Click;
      // The holder stays subscribed to this event until Dispose removes the handler.
      webAPIManager.UpdatedSearch += webAPIManager_UpdatedSearch;

      // Only the local reference is dropped; the views keep their settings. Later methods find
      // views again through ItemView.FindViewById.
      controlManager = null;
    }

    /// <summary>
    /// Removes the live-update handler so a disposed holder no longer reacts to UpdatedSearch.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      webAPIManager.UpdatedSearch -= webAPIManager_UpdatedSearch;
    }

    /// <summary>
    /// The event reaches every subscribed row, and the ID check keeps only the bound node. For
    /// example, with _id "A", an event for "B" is ignored. An event for "A" looks the node up in
    /// zonTreeManager.TreeDict and rewrites the four counts. If the node is not in the dictionary,
    /// the old counts stay on screen.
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
      // Taps made before the first SetData call do nothing, and no Clicked event is raised.
      if(!string.IsNullOrEmpty(_id)) {
        treeNode node;
        if(zonTreeManager.TreeDict.TryGetValue(_id,out node)) {
          // The arrow is set from the negated IsCollapsed, which gives the image SetData would
          // show once the node's state flips. Trace: a collapsed node (IsCollapsed true) passes
          // false and shows img_collapse_cell, while SetData on that same node shows
          // img_expand_cell. The node itself is not changed here.
          setCollapseImage(!((collapsableNode)node).IsCollapsed);
        }

        // Raised even when the node was not found. The sender is null, so subscribers get the
        // holder, the ID and the fleet cell type from the event args.
        Clicked(null,new viewSearchAdapterEventArgs(_id,eCellSearchType.fleet,this));
      }
    }

    private void registerControls()
    {
    }

    private void setFonts()
    {
    }

    private void setImages()
    {
    }
    #endregion

    #endregion

    #region Public methods

    public void SetAlerts(int alertValue)
    {
    }

    private void ShowHideTreeLine(bool shouldShow)
    {
    }

    /// <summary>
    /// True selects img_expand_cell and false selects img_collapse_cell. SetData passes IsCollapsed
    /// directly, so a collapsed node shows the expand image.
    /// </summary>
    private void setCollapseImage(bool isExpanded)
    {
      if(isExpanded) {
        ItemView.FindViewById<ImageView>(Resource.Id.cellFleet_collapseCell).SetImageBitmap(sBitmap.img_expand_cell);
        return;
      }
      ItemView.FindViewById<ImageView>(Resource.Id.cellFleet_collapseCell).SetImageBitmap(sBitmap.img_collapse_cell);
    }

    /// <summary>
    /// Storing the ID here means that, from now on, UpdatedSearch events and taps refer to this
    /// node. Events for the previously bound node stop matching.
    /// </summary>
    public void SetData(collapsableNode node)
    {
      // The header shows the node name with the current search query highlighted.
      // BufferType.Spannable keeps the spans returned by getHighlightedSubString.
      ItemView.FindViewById<TextView>(Resource.Id.cellFleet_Header).SetText(sTypeface.getHighlightedSubString(node.Name,viewSearch.CurrentQuery),TextView.BufferType.Spannable);

      _id = node.GetID();
      setLiveData(node);
      setCollapseImage(node.IsCollapsed);
    }

    /// <summary>
    /// Both SetData and the update handler use this to write the four counts from node.AssetsCount
    /// as text. The idle TextView receives AlarmsCount.
    /// </summary>
    private void setLiveData(collapsableNode node)
    {
      ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtOnUnitsCounts).Text  =  node.AssetsCount.ActiveCount.ToString();
      ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtOffUnitsCount).Text  = node.AssetsCount.OffCount.ToString();
      ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtIdleUnitsCount).Text = node.AssetsCount.AlarmsCount.ToString();
      ItemView.FindViewById<TextView>(Resource.Id.cellFleet_txtDisconnectedUnitsCount).Text = node.AssetsCount.DisconnectedCount.ToString();
    }

    /// <summary>
    /// Writes a fixed marker line and the bound ID to the console.
    /// </summary>
    private void Click_ShowAnalytics(object sender,EventArgs e)
    {
      System.Console.WriteLine("SELECTED");
      System.Console.WriteLine(_id);
    }
    private void Click_Collapse(object sender,EventArgs e)
    {
    }

    #endregion

  }
}
