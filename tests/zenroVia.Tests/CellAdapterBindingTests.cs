/*
 * Builds an alert log for a frgAssetEvents: a header row and one cellAlertData per title. The rows
 * are bound through CellAdapter or liveCellAdapter into a RecyclerView that is created on the UI
 * thread through AndroidHost. The tests then read back on that thread which views the list holds
 * and what text they show. The first test checks that every child is its row's own ItemView with
 * that row's values. The second checks that refresh swaps in a new list of rows.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Widget;
using x_Android;
using x_AndroidViews;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// Lists are rows of cell data bound through CellAdapter: every row gets the holder its own
    /// cell builds and shows that cell's values, as the alert log (frgAssetEvents) shows them.
    /// </summary>
    [Collection("App process")]
    public class CellAdapterBindingTests
    {
        /// <summary>
        /// One 12 by 12 grid over 1080 by 1920, shared by both tests.
        /// </summary>
        private static readonly GridManager _grid = new GridManager(12, 12, 1080, 1920);

        private static List<AbstractCellData> alertLog(frgAssetEvents parent, params string[] titles)
        {
            List<AbstractCellData> rows = new List<AbstractCellData> { new cellListHeaderData(parent, null, "Latest alerts") };
            // The date comes from the title's length. For example, "Low fuel" has 8 characters and
            // gives "12/05 10:8", as asserted below.
            rows.AddRange(titles.Select(title => new cellAlertData(parent, null, "12/05 10:" + title.Length, title, "Unit " + title)));
            return rows;
        }

        private static RecyclerView showInList(RecyclerView.Adapter adapter)
        {
            // The list has to be built on the UI thread. WaitForIdle then lets layout and binding
            // finish before any child is read.
            RecyclerView list = AndroidHost.Query(() =>
            {
                RecyclerView recyclerView = new RecyclerView(Application.Context);
                recyclerView.SetLayoutManager(new LinearLayoutManager(Application.Context));
                recyclerView.SetAdapter(adapter);
                return recyclerView;
            });
            AndroidHost.WaitForIdle();
            return list;
        }

        private static string text(AbstractCellData row, int id)
        {
            return row.ItemView.FindViewById<TextView>(id).Text;
        }

        [Fact]
        public void EveryRowIsBoundThroughItsOwnCell()
        {
            frgAssetEvents parent = new frgAssetEvents();
            List<AbstractCellData> rows = alertLog(parent, "Low fuel", "Overheat");
            // The adapter here is given false and null. The liveCellAdapter below is given the
            // fragment instead.
            CellAdapter adapter = new CellAdapter(rows, _grid, false, null);

            RecyclerView list = showInList(adapter);

            // Read on the UI thread, checked here, so a failing check does not stop the UI loop.
            bool rowsAreTheCellsViews = AndroidHost.Query(() => list.ChildCount == 3 && Enumerable.Range(0, 3).All(i => list.GetChildAt(i) == rows[i].ItemView));
            string[] shown = AndroidHost.Query(() => new[]
            {
                text(rows[0], Resource.Id.cellListHeader_Header),
                text(rows[1], Resource.Id.cellAlert_Title), text(rows[1], Resource.Id.cellAlert_Info), text(rows[1], Resource.Id.cellAlert_Date),
                text(rows[2], Resource.Id.cellAlert_Title)
            });

            Assert.True(rowsAreTheCellsViews);
            // The values are read in the order the shown array builds them: the header, then row
            // 1's title, info and date, then row 2's title.
            Assert.Equal(new[] { "Latest alerts", "Low fuel", "Unit Low fuel", "12/05 10:8", "Overheat" }, shown);
            // The adapter's data set holds exactly the three rows it was given.
            Assert.Equal(3, adapter.DataSet.Count);
        }

        [Fact]
        public void ARefreshedAlertListShowsTheNewRows()
        {
            frgAssetEvents parent = new frgAssetEvents();
            liveCellAdapter adapter = new liveCellAdapter(alertLog(parent, "Low fuel", "Overheat"), _grid, false, parent);
            RecyclerView list = showInList(adapter);
            List<AbstractCellData> newRows = alertLog(parent, "Battery low");

            // refresh runs on the UI thread, and the wait lets the list rebind before the check.
            AndroidHost.RunOnUi(() => adapter.refresh(newRows));
            AndroidHost.WaitForIdle();

            // Two children now: the new header and the single "Battery low" row. Child 1 must be
            // the new row's own view.
            bool rowsAreTheNewCellsViews = AndroidHost.Query(() => list.ChildCount == 2 && list.GetChildAt(1) == newRows[1].ItemView);
            string title = AndroidHost.Query(() => text(newRows[1], Resource.Id.cellAlert_Title));

            Assert.True(rowsAreTheNewCellsViews);
            Assert.Equal("Battery low", title);
            Assert.Equal(2, adapter.DataSet.Count);
        }
    }
}
