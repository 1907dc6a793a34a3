// Stand-in for the SuperList grouping list control: a details-view ListView with one header row per group.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BinaryComponents.SuperList.Sections;
using BinaryComponents.WinFormsUtility.Drawing;

namespace BinaryComponents.WinFormsUtility.Drawing
{
	public static class GdiPlusEx
	{
		public enum VAlignment
		{
			Top,
			Center
		}
	}
}

namespace BinaryComponents.SuperList.Sections
{
	/// <summary>
	/// This class is empty in this stub, so a factory set on the list changes nothing; the real
	/// control creates its sections through this class.
	/// </summary>
	public class SectionFactory
	{
	}
}

namespace BinaryComponents.SuperList
{
	public delegate object ColumnItemValueAccessor(object rowItem);
	public delegate Color ColumnColorAccessor(object rowItem);

	public class Column
	{
		internal readonly string Name;
		internal readonly int Width;
		internal readonly ColumnItemValueAccessor ValueAccessor;
		internal ColumnHeader Header;
		internal CheckBox GroupCheckBox;
		string caption;
		ColumnItemValueAccessor groupItemAccessor;

		public Column(string name, string caption, int width, ColumnItemValueAccessor columnItemValueAccessor)
		{
			Name = name;
			this.caption = caption;
			Width = width;
			ValueAccessor = columnItemValueAccessor;
		}

		public string Caption
		{
			get { return caption; }
			set
			{
				caption = value;
				if (Header != null)
					Header.Text = value;
				if (GroupCheckBox != null)
					GroupCheckBox.Text = value;
			}
		}

		// Without an own accessor a column groups by its shown value.
		public ColumnItemValueAccessor GroupItemAccessor
		{
			get { return groupItemAccessor ?? ValueAccessor; }
			set { groupItemAccessor = value; }
		}

		public ColumnColorAccessor ColumnItemFontColorAccessor { get; set; }

		public SortOrder SortOrder { get; set; }
	}

	public class ObservedList<T> : Collection<T>
	{
		internal Action Changed;

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed?.Invoke();
		}

		protected override void SetItem(int index, T item)
		{
			base.SetItem(index, item);
			Changed?.Invoke();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke();
		}
	}

	public class ColumnList : ObservedList<Column>
	{
		readonly ObservedList<Column> groupedItems = new ObservedList<Column>();

		// The columns the rows are grouped by, outermost first.
		public ObservedList<Column> GroupedItems
		{
			get { return groupedItems; }
		}

		public Column FromName(string name)
		{
			foreach (Column column in this)
				if (column.Name == name)
					return column;
			return null;
		}
	}

	// A shown row: a single item (no group columns), or a group header with the items under it.
	public class RowIdentifier
	{
		internal readonly object Key;

		internal RowIdentifier(Column[] groupColumns, object[] items, object key)
		{
			GroupColumns = groupColumns;
			Items = items;
			Key = key;
		}

		public Column[] GroupColumns { get; private set; }

		public object[] Items { get; private set; }
	}

	public class SelectedItemsChangedEventArgs : EventArgs
	{
		internal SelectedItemsChangedEventArgs(NotifyCollectionChangedAction changeType, object[] items)
		{
			ChangeType = changeType;
			Items = items;
		}

		public NotifyCollectionChangedAction ChangeType { get; private set; }

		public object[] Items { get; private set; }
	}

	// The selected rows in display order.
	public class SelectedItemsCollection
	{
		public delegate void DataChangedHandler(object sender, SelectedItemsChangedEventArgs e);

		public event DataChangedHandler DataChanged;

		readonly ListControl owner;

		internal SelectedItemsCollection(ListControl owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get { return owner.SelectedRows().Length; }
		}

		public RowIdentifier this[int index]
		{
			get { return owner.SelectedRows()[index]; }
		}

		public RowIdentifier[] ToArray()
		{
			return owner.SelectedRows();
		}

		internal void Raise(NotifyCollectionChangedAction changeType, object[] rows)
		{
			if (DataChanged != null)
				DataChanged(this, new SelectedItemsChangedEventArgs(changeType, rows));
		}
	}

	public class ListControl : UserControl
	{
		static readonly IComparer<object> ValueComparer = Comparer<object>.Create(CompareValues);

		readonly ListView list = new ListView();
		readonly FlowLayoutPanel customizeSection = new FlowLayoutPanel();
		readonly ColumnList columns = new ColumnList();
		readonly ObservedList<object> items = new ObservedList<object>();
		readonly SelectedItemsCollection selectedItems;
		bool dirty, headersDirty, customizeDirty, building, idleHooked;
		bool allowSorting = true, showHeaderSection = true;
		string groupSectionTextPlural = "Items", groupSectionTextSingular = "Item";
		Font groupSectionFont, boldFont;
		Color groupSectionForeColor = SystemColors.WindowText, alternatingRowColor = Color.Empty;

		public ListControl()
		{
			selectedItems = new SelectedItemsCollection(this);
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.FullRowSelect = true;
			list.HideSelection = false;
			list.BorderStyle = BorderStyle.None;
			list.OwnerDraw = true;
			list.DrawColumnHeader += delegate(object sender, DrawListViewColumnHeaderEventArgs e) { e.DrawDefault = true; };
			list.DrawItem += delegate(object sender, DrawListViewItemEventArgs e) { e.DrawDefault = ((RowIdentifier)e.Item.Tag).GroupColumns.Length == 0; };
			list.DrawSubItem += OnDrawSubItem;
			customizeSection.Dock = DockStyle.Top;
			customizeSection.AutoSize = true;
			customizeSection.Visible = false;
			Controls.Add(list);
			Controls.Add(customizeSection);
			columns.Changed = delegate { headersDirty = true; customizeDirty = true; MarkDirty(); };
			columns.GroupedItems.Changed = delegate { customizeDirty = true; MarkDirty(); };
			items.Changed = MarkDirty;
			list.ColumnClick += OnColumnClick;
			list.ItemSelectionChanged += delegate(object sender, ListViewItemSelectionChangedEventArgs e)
			{
				if (!building)
					selectedItems.Raise(e.IsSelected ? NotifyCollectionChangedAction.Add : NotifyCollectionChangedAction.Remove, new object[] { e.Item.Tag });
			};
			list.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
			list.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
		}

		public ColumnList Columns
		{
			get { return columns; }
		}

		public ObservedList<object> Items
		{
			get { return items; }
		}

		public SelectedItemsCollection SelectedItems
		{
			get { return selectedItems; }
		}

		// The section above the list where the grouped columns are picked.
		public bool ShowCustomizeSection
		{
			set { customizeSection.Visible = value; }
		}

		public bool ShowHeaderSection
		{
			set { showHeaderSection = value; UpdateHeaderStyle(); }
		}

		public bool AllowSorting
		{
			set { allowSorting = value; UpdateHeaderStyle(); }
		}

		public bool MultiSelect
		{
			set { list.MultiSelect = value; }
		}

		public string GroupSectionTextPlural
		{
			set { groupSectionTextPlural = value; MarkDirty(); }
		}

		public string GroupSectionTextSingular
		{
			set { groupSectionTextSingular = value; MarkDirty(); }
		}

		public Font GroupSectionFont
		{
			set { groupSectionFont = value; MarkDirty(); }
		}

		public Color GroupSectionForeColor
		{
			set { groupSectionForeColor = value; MarkDirty(); }
		}

		public Color AlternatingRowColor
		{
			set { alternatingRowColor = value; MarkDirty(); }
		}

		// Where the text sits in a group header row.
		public GdiPlusEx.VAlignment GroupSectionVerticalAlignment { get; set; }

		// Appearance and drag settings of the original control that this list does not use.
		public bool AllowRowDragDrop { get; set; }
		public object FocusedItem { get; set; }
		public Color IndentColor { get; set; }
		public Color SeparatorColor { get; set; }
		public SectionFactory SectionFactory { get; set; }

		void UpdateHeaderStyle()
		{
			list.HeaderStyle = !showHeaderSection ? ColumnHeaderStyle.None : allowSorting ? ColumnHeaderStyle.Clickable : ColumnHeaderStyle.Nonclickable;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			list.BackColor = BackColor;
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			list.ForeColor = ForeColor;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			boldFont = null;
			MarkDirty();
		}

		// Changes are gathered and the rows rebuilt once, when the application is idle or the
		// selection is read.
		void MarkDirty()
		{
			dirty = true;
			if (!idleHooked)
			{
				Application.Idle += OnIdle;
				idleHooked = true;
			}
		}

		void OnIdle(object sender, EventArgs e)
		{
			if (dirty)
				Build();
		}

		internal RowIdentifier[] SelectedRows()
		{
			if (dirty)
				Build();
			return list.SelectedItems.Cast<ListViewItem>().Select(i => (RowIdentifier)i.Tag).ToArray();
		}

		// A group header row is drawn as one text over the whole row width.
		void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			if (((RowIdentifier)e.Item.Tag).GroupColumns.Length == 0)
			{
				e.DrawDefault = true;
				return;
			}
			if (e.ColumnIndex != 0)
				return;
			Rectangle row = e.Item.Bounds;
			using (Brush back = new SolidBrush(e.Item.Selected ? SystemColors.Highlight : list.BackColor))
				e.Graphics.FillRectangle(back, row);
			TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, row, e.Item.Selected ? SystemColors.HighlightText : e.Item.ForeColor, TextFormatFlags.Left | TextFormatFlags.NoPrefix | (GroupSectionVerticalAlignment == GdiPlusEx.VAlignment.Top ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter));
		}

		void OnColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (!allowSorting)
				return;
			Column clicked = columns[e.Column];
			SortOrder order = clicked.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			foreach (Column column in columns)
				column.SortOrder = SortOrder.None;
			clicked.SortOrder = order;
			Build();
		}

		static int CompareValues(object a, object b)
		{
			if (a != null && b != null && a.GetType() == b.GetType() && a is IComparable)
				return ((IComparable)a).CompareTo(b);
			return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
		}

		void Build()
		{
			dirty = false;
			if (idleHooked)
			{
				Application.Idle -= OnIdle;
				idleHooked = false;
			}
			building = true;
			HashSet<object> selected = new HashSet<object>(list.SelectedItems.Cast<ListViewItem>().Select(i => ((RowIdentifier)i.Tag).Key));
			list.BeginUpdate();
			if (headersDirty)
			{
				headersDirty = false;
				list.Columns.Clear();
				foreach (Column column in columns)
					column.Header = list.Columns.Add(column.Caption, column.Width);
			}
			if (customizeDirty)
			{
				customizeDirty = false;
				BuildCustomizeSection();
			}
			list.Items.Clear();
			IEnumerable<object> rows = items;
			Column sortColumn = columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
			if (sortColumn != null)
				rows = sortColumn.SortOrder == SortOrder.Ascending ? rows.OrderBy(i => sortColumn.ValueAccessor(i), ValueComparer) : rows.OrderByDescending(i => sortColumn.ValueAccessor(i), ValueComparer);
			int itemRows = 0;
			AddRows(rows.ToList(), 0, "", "", ref itemRows);
			int kept = 0;
			foreach (ListViewItem row in list.Items)
				if (selected.Contains(((RowIdentifier)row.Tag).Key))
				{
					row.Selected = true;
					kept++;
				}
			list.EndUpdate();
			building = false;
			if (kept != selected.Count)
				selectedItems.Raise(NotifyCollectionChangedAction.Reset, SelectedRows());
		}

		void AddRows(List<object> rows, int level, string indent, string parentKey, ref int itemRows)
		{
			if (level >= columns.GroupedItems.Count)
			{
				foreach (object item in rows)
					list.Items.Add(ItemRow(item, indent, itemRows++));
				return;
			}
			Column groupColumn = columns.GroupedItems[level];
			Column[] groupColumns = columns.GroupedItems.Take(level + 1).ToArray();
			if (boldFont == null)
				boldFont = new Font(Font, FontStyle.Bold);
			foreach (IGrouping<object, object> group in rows.GroupBy(i => groupColumn.GroupItemAccessor(i)).OrderBy(g => g.Key, ValueComparer))
			{
				object[] members = group.ToArray();
				string key = parentKey + "\u0001" + Convert.ToString(group.Key);
				ListViewItem header = new ListViewItem(string.Format("{0}{1}: {2} ({3} {4})", indent, groupColumn.Caption, group.Key, members.Length, members.Length == 1 ? groupSectionTextSingular : groupSectionTextPlural));
				header.Tag = new RowIdentifier(groupColumns, members, key);
				header.Font = groupSectionFont ?? boldFont;
				header.ForeColor = groupSectionForeColor;
				list.Items.Add(header);
				AddRows(members.ToList(), level + 1, indent + "    ", key, ref itemRows);
			}
		}

		ListViewItem ItemRow(object item, string indent, int index)
		{
			ListViewItem row = new ListViewItem();
			row.UseItemStyleForSubItems = false;
			row.Tag = new RowIdentifier(new Column[0], new object[] { item }, item);
			for (int c = 0; c < columns.Count; c++)
			{
				Column column = columns[c];
				ListViewItem.ListViewSubItem cell = c == 0 ? row.SubItems[0] : row.SubItems.Add("");
				cell.Text = (c == 0 ? indent : "") + Convert.ToString(column.ValueAccessor(item));
				if (column.ColumnItemFontColorAccessor != null)
					cell.ForeColor = column.ColumnItemFontColorAccessor(item);
				if (index % 2 == 1 && !alternatingRowColor.IsEmpty)
					cell.BackColor = alternatingRowColor;
			}
			return row;
		}

		// One check box per column; a checked column is grouped by, in the order checked.
		void BuildCustomizeSection()
		{
			foreach (Control old in customizeSection.Controls.Cast<Control>().ToArray())
				old.Dispose();
			foreach (Column column in columns)
			{
				CheckBox box = new CheckBox();
				box.Text = column.Caption;
				box.AutoSize = true;
				box.Checked = columns.GroupedItems.Contains(column);
				box.CheckedChanged += delegate
				{
					if (box.Checked)
						columns.GroupedItems.Add(column);
					else
						columns.GroupedItems.Remove(column);
				};
				column.GroupCheckBox = box;
				customizeSection.Controls.Add(box);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (idleHooked)
			{
				Application.Idle -= OnIdle;
				idleHooked = false;
			}
			base.Dispose(disposing);
		}
	}
}
