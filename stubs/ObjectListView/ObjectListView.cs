// Stand-in for ObjectListView (BrightIdeasSoftware): a plain ListView with one row per model object; each OLVColumn shows the object's AspectName property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Wraps a plain ListView, with each added object tagged on its own row. Cell texts are
    /// refilled from the columns whenever objects are added or refreshed. FillsFreeSpace columns
    /// share the leftover width.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public bool FillsFreeSpace { get; set; }
        public Rectangle? CellPadding { get; set; }

        /// <summary>
        /// Only a direct public property is read, so a dotted AspectName, which ObjectListView
        /// follows through nested objects, gives an empty cell here.
        /// </summary>
        internal string GetText(object row) => row.GetType().GetProperty(AspectName)?.GetValue(row, null)?.ToString() ?? "";
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { Submenu }

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseFiltering { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        public int RowHeight { get; set; }
        // rows are real ListViewItems, so the ListView's own virtual mode stays off
        public new bool VirtualMode { get; set; }

        public object SelectedObject => SelectedItem?.Tag;
        public ListViewItem SelectedItem => SelectedItems.Count > 0 ? SelectedItems[0] : null;

        public int GetItemCount() => Items.Count;

        public void AddObject(object o) => AddObjects(new[] { o });

        public void AddObjects(ICollection objects)
        {
            BeginUpdate();
            foreach (object o in objects)
            {
                var item = new ListViewItem { Tag = o };
                Fill(item);
                Items.Add(item);
            }
            EndUpdate();
            FitFreeSpace();
        }

        public void ClearObjects() => Items.Clear();

        public void RefreshObject(object o)
        {
            foreach (ListViewItem item in Items)
                if (item.Tag == o) Fill(item);
        }

        public void RefreshObjects(IList objects)
        {
            foreach (object o in objects) RefreshObject(o);
        }

        void Fill(ListViewItem item)
        {
            var texts = Columns.Cast<OLVColumn>().Select(c => c.GetText(item.Tag)).ToList();
            item.Text = texts[0];
            while (item.SubItems.Count < texts.Count) item.SubItems.Add("");
            for (int i = 1; i < texts.Count; i++) item.SubItems[i].Text = texts[i];
        }

        void FitFreeSpace()
        {
            var fill = Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (fill.Count == 0) return;
            // room is kept for a vertical scroll bar, which Mono's ListView counts inside ClientSize
            int free = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - Columns.Cast<ColumnHeader>().Where(c => !fill.Contains(c)).Sum(c => c.Width);
            foreach (var c in fill) c.Width = Math.Max(30, free / fill.Count);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitFreeSpace();
        }

        public void BeginInit() { }
        public void EndInit() => FitFreeSpace();
    }

    public class FastObjectListView : ObjectListView
    {
    }
}
