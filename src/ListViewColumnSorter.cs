using System;
using System.Collections;
using System.Windows.Forms;

namespace EpNamer
{
    /// <summary>
    /// Generic listview column sorter: multiple types of view (e.g. subitems, just text, comparable objects...)
    /// can be sorted by supplying a custom item comparer.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public delegate int ListViewItemComparer(ListViewItem a, ListViewItem b, string columnName);

        protected string sortColumnName;
        protected SortOrder orderOfSort;

        protected IComparer subItemTextComparer;
        protected ListViewItemComparer itemComparer;

        /// <summary>
        /// Generic method to use for sorting a list view
        /// </summary>
        public static void SortListViewForColClick(ListView listView, string colName)
        {
            // Assumes the view's sorter is a ListViewColumnSorter; any other sorter makes this
            // cast throw.
            ListViewColumnSorter sorter = (ListViewColumnSorter)listView.ListViewItemSorter;

            // Clicking the current column toggles direction; a new column always starts ascending.
            if (colName == sorter.SortColumnName)
            {
                if (sorter.Order == SortOrder.Ascending)
                {
                    sorter.Order = SortOrder.Descending;
                }
                else
                {
                    sorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                sorter.SortColumnName = colName;
                sorter.Order = SortOrder.Ascending;
            }

            // Sort must follow the property changes, since Compare reads column and order at
            // comparison time.
            listView.Sort();
        }

        public event EventHandler<ColumnClickEventArgs> BeforeSort;
        public event EventHandler<ColumnClickEventArgs> AfterSort;

        public virtual string SortColumnName
        {
            get
            {
                return sortColumnName;
            }
            set
            {
                sortColumnName = value;
            }
        }

        public virtual SortOrder Order
        {
            get
            {
                return orderOfSort;
            }
            set
            {
                orderOfSort = value;
            }
        }

        public virtual ListViewItemComparer ItemComparer
        {
            get
            {
                return itemComparer;
            }
            set
            {
                itemComparer = value;
            }
        }

        public virtual IComparer SubItemTextComparer
        {
            get
            {
                return subItemTextComparer;
            }
            set
            {
                subItemTextComparer = value;
            }
        }

        /// <summary>
        /// Class constructor: by default is not case sensitive
        /// </summary>
        public ListViewColumnSorter()
        {
            // Default comparison by subitem text, replaceable through ItemComparer for typed
            // columns.
            itemComparer = new ListViewItemComparer(CompareListViewItems);
            subItemTextComparer = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Class constructor: by default is not case sensitive and will only sort from column 0
        /// </summary>
        public ListViewColumnSorter(ListView listView)
            : this()
        {
            // give each column a name, to allow comparison using columns later on
            foreach (ColumnHeader column in listView.Columns)
            {
                // Unnamed columns get "Col" plus their index so sorting can address columns by
                // name; a named column keeps its name, so duplicate names resolve to the first
                // match.
                if (string.IsNullOrEmpty(column.Name))
                {
                    column.Name = "Col" + column.Index;
                }
            }

            // Columns[0] throws when the view has no columns.
            sortColumnName = listView.Columns[0].Name;
            listView.ListViewItemSorter = this;
            // Subscribes on construction, so building two sorters for one view handles each click
            // twice.
            listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
        }

        /// <summary>
        /// Handles when the user clicks a column, so sorts based on that in the listview, and changes the sort direction
        /// </summary>
        public virtual void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView view = (ListView)sender;
            if (BeforeSort != null) { BeforeSort(sender, e); }

            // Sorting is keyed by column name, not by index, so the sort follows the column if
            // columns move.
            SortListViewForColClick(view, view.Columns[e.Column].Name);

            if (AfterSort != null) { AfterSort(sender, e); }
        }

        /// <summary>
        /// This method is inherited from the IComparer interface: it is called each time there are
        /// two list view items that need comparing, and is used to sort the columns.
        /// </summary>
        public virtual int Compare(object x, object y)
        {
            ListViewItem lvi1 = x as ListViewItem;
            ListViewItem lvi2 = y as ListViewItem;
            // Items that are not ListViewItems arrive as null here.
            int returnVal = itemComparer(lvi1, lvi2, sortColumnName);

            // if the sort order is descending, then reverse the return value
            if (orderOfSort == SortOrder.Descending)
            {
                // Negating the result reverses the order without a second comparer.
                returnVal *= -1;
            }

            return returnVal;
        }

        /// <summary>
        /// Compares two subitems in a listview: for use in the ListViewItemComparer function
        /// </summary>
        protected virtual int CompareListViewItems(ListViewItem x, ListViewItem y, string columnName)
        {
            // Looked up through x's own view on each comparison; an item not in a view makes this
            // throw.
            int columnIndex = x.ListView.Columns[columnName].Index;
            // Rows with fewer subitems than the column index compare as empty text, so they sort
            // first ascending.
            string xtext = columnIndex < x.SubItems.Count ? x.SubItems[columnIndex].Text : string.Empty;
            string ytext = columnIndex < y.SubItems.Count ? y.SubItems[columnIndex].Text : string.Empty;

            return subItemTextComparer.Compare(xtext, ytext);
        }
    }
}
