using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;

namespace x_AndroidViews
{
    /// <summary>
    /// RecyclerView adapter over a list of AbstractCellData. Every position is its own view type,
    /// so each row gets the holder its data builds.
    /// </summary>
    public class CellAdapter : RecyclerView.Adapter
    {
        #region members
        protected List<AbstractCellData> _dataSet;
        protected GridManager _gridManager;
        protected Action<int> _onClick;
        #endregion

        #region Constructors
        /// <summary>
        /// The rows keep the order of dataSet; sort is accepted from the callers and changes
        /// nothing. onClick is handed to every holder and may be null.
        /// </summary>
        public CellAdapter(List<AbstractCellData> dataSet, GridManager gridManager, bool sort, Action<int> onClick)
        {
            _dataSet = dataSet;
            _gridManager = gridManager;
            _onClick = onClick;
        }
        #endregion

        #region Adapter
        public List<AbstractCellData> DataSet
        {
            get { return _dataSet; }
        }

        public override int ItemCount
        {
            get { return _dataSet.Count; }
        }

        public override int GetItemViewType(int position)
        {
            return position;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return _dataSet[viewType].GetHolder(parent, _gridManager, _onClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            _dataSet[position].BindDataForHolder(holder);
        }
        #endregion
    }
}
