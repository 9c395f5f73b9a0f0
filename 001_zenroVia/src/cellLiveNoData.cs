/*
 * A one-line message row: cellLiveNoData keeps a label and, when bound, hands it to its private
 * holder, which places a text view and a divider line on the grid and styles them. The bind also
 * records the bound view as the cell's ItemView. liveCellAdapter compares that view against the
 * clicked view to find the row's index.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;
using x_AndroidViews;

namespace zenroVia
{
    public class cellLiveNoData : x_AndroidViews.AbstractCellData
    {
        private string _label;
        public cellLiveNoData(string label)
        {
            _label = label;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            // Set before the type check, so the view is recorded even when the holder is not a
            // cellLiveNoDataHolder. Without it, the adapter's click search finds no entry for this
            // row.
            ItemView = holder.ItemView;
            cellLiveNoDataHolder h = holder as cellLiveNoDataHolder;

            if (h == null)
                return;


            h.SetText(_label);
        }

        public override x_AndroidViews.AbstractCellHolder GetHolder(Android.Views.ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            Android.Views.View v = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellLiveNoData, parent, false);

            return new cellLiveNoDataHolder(v, OnClick, gridLayout);
        }

        public override void Dispose()
        {
            
        }

        private class cellLiveNoDataHolder : x_AndroidViews.AbstractCellHolder
        {
            private Android.Views.View _view;

            public cellLiveNoDataHolder(Android.Views.View itemView, Action<int> listener, GridManager gridLayout)
                : base(itemView, listener, gridLayout)
            {
                _controlManager = new ControlsManager(gridLayout);

                _view = itemView;

                addControls();
                setFontsAndColors();
            }

            private void addControls()
            {
                _controlManager.Add(1, 1, 12, 2, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.textContainer));
                // The text carries the "label" tag so SetFont can reach it by tag; its size and
                // colour are then set directly by id.
                _controlManager.Add(1, 1, 12, 1, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.text), "label");
                _controlManager.Add(1.5, 2, 11, 0.02, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.liveCellLine));
            }

            private void setFontsAndColors()
            {
                _controlManager.SetFont("label", sTypeface.FontRegular);
                // The size is given in raw pixels (ComplexUnitType.Px), so sTypeface.SizeHeight027
                // is applied without density scaling.
                _controlManager.TextView(Resource.Id.text).SetTextSize(Android.Util.ComplexUnitType.Px,  sTypeface.SizeHeight027);
                _controlManager.TextView(Resource.Id.text).SetTextColor(sColor.talnotec_darkGreen);
                _controlManager[Resource.Id.liveCellLine].SetBackgroundColor (sColor.talnotec_lightGrey);
            }

            public void SetText (string label)
            {
                this._controlManager.TextView(Resource.Id.text).Text = label;
            }

        }
    }
}
