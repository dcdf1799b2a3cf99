/*
 * Checks that BindingCollection sorts through IBindingList. ApplySort must reorder the items by a
 * property in either direction, report the sort state and raise one Reset, and RemoveSort must
 * clear the sorted flag. A DataGridView bound to the collection must also reorder its rows when a
 * column is sorted. Items supplies three items out of order (b, c, a), and Names joins their names
 * so an order reads as one string.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CalneRia;
using Xunit;

public class BindingCollectionTests
{
    public class Item
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    static BindingCollection<Item> Items()
    {
        return new BindingCollection<Item> { new Item { Name = "b", Count = 2 }, new Item { Name = "c", Count = 3 }, new Item { Name = "a", Count = 1 } };
    }

    static string Names(BindingCollection<Item> items)
    {
        string names = "";
        foreach (Item item in items) names += item.Name;
        return names;
    }

    [Fact]
    public void ApplySortOrdersItemsAndReportsStateUntilRemoved()
    {
        BindingCollection<Item> items = Items();
        IBindingList list = items;
        // The Count values 1, 2 and 3 belong to a, b and c, so ascending gives abc and descending
        // gives cba.
        PropertyDescriptor count = TypeDescriptor.GetProperties(typeof(Item))["Count"];
        int resets = 0;
        items.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.Reset) resets++; };

        list.ApplySort(count, ListSortDirection.Ascending);
        Assert.Equal("abc", Names(items));
        Assert.True(list.IsSorted);
        Assert.Same(count, list.SortProperty);
        // Only Reset notifications are counted, and exactly one means the sort announces the
        // reordering as a single reset.
        Assert.Equal(1, resets);

        list.ApplySort(count, ListSortDirection.Descending);
        Assert.Equal("cba", Names(items));
        Assert.Equal(ListSortDirection.Descending, list.SortDirection);

        list.RemoveSort();
        Assert.False(list.IsSorted);
    }

    [Fact]
    public void GridColumnSortReordersBoundRows()
    {
        using (Form form = new Form())
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            grid.DataSource = Items();
            form.Show();
            // The form is shown and messages are pumped so the grid builds its columns and rows
            // from the bound list before Sort is called.
            Application.DoEvents();

            grid.Sort(grid.Columns["Name"], ListSortDirection.Ascending);
            Application.DoEvents();

            Assert.Equal("a", grid.Rows[0].Cells["Name"].Value);
            Assert.Equal("c", grid.Rows[2].Cells["Name"].Value);
        }
    }
}
