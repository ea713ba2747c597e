// Stand-in for Xceed's WPF DataGrid (Xceed.Wpf.DataGrid), a commercial control that no registry
// serves. It is a plain grid built on WPF's own DataGrid, holding only the types and members that
// RnB's XAML and code use. Its Licenser refuses every key: the licence check stays in force.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid.ValidationRules")]

namespace Xceed.Wpf.DataGrid
{
	/// <summary>Holds the licence key; no key is valid here, so setting one throws.</summary>
	public static class Licenser
	{
		public static string LicenseKey
		{
			get { return null; }
			set { throw new InvalidOperationException("The license key '" + value + "' is not valid for Xceed.Wpf.DataGrid."); }
		}
	}

	/// <summary>The grid: rows are DataRow containers, edits go through the items' collection view.</summary>
	public class DataGridControl : System.Windows.Controls.DataGrid
	{
		/// <summary>Rows are added and removed by the GUI's own buttons (MainDAL), not in the grid.</summary>
		public DataGridControl()
		{
			CanUserAddRows = false;
			CanUserDeleteRows = false;
		}

		public bool ReadOnly { get { return IsReadOnly; } set { IsReadOnly = value; } }
		public bool AutoCreateColumns { get { return AutoGenerateColumns; } set { AutoGenerateColumns = value; } }

		public bool IsBeingEdited
		{
			get { return ((IEditableCollectionView)Items).IsEditingItem || ((IEditableCollectionView)Items).IsAddingNew; }
		}

		/// <summary>Commits the pending cell and row edit.</summary>
		public void EndEdit()
		{
			CommitEdit(DataGridEditingUnit.Row, true);
		}

		public DependencyObject GetContainerFromItem(object item)
		{
			return ItemContainerGenerator.ContainerFromItem(item);
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new DataRow();
		}
	}

	/// <summary>A row of the grid; its cells are reached by the field name of their column.</summary>
	public class DataRow : DataGridRow
	{
		public CellCollection Cells { get { return new CellCollection(this); } }
	}

	public class CellCollection
	{
		private readonly DataRow m_row;
		internal CellCollection(DataRow row) { m_row = row; }

		/// <summary>The presenter showing the cell value of the column with that field name.</summary>
		public ContentPresenter this[string fieldName]
		{
			get
			{
				var grid = ItemsControl.ItemsControlFromItemContainer(m_row) as System.Windows.Controls.DataGrid;
				var column = grid.Columns.OfType<Column>().First(c => c.FieldName == fieldName);
				return column.GetCellContent(m_row) as ContentPresenter;
			}
		}
	}

	/// <summary>A column bound to the item property FieldName.</summary>
	public class Column : DataGridBoundColumn
	{
		private string m_fieldName;
		public string FieldName
		{
			get { return m_fieldName; }
			set { m_fieldName = value; Binding = new Binding(value); Header = Header ?? value; }
		}

		public object Title { get { return Header; } set { Header = value; } }
		public bool ReadOnly { get { return IsReadOnly; } set { IsReadOnly = value; } }
		public DataTemplate CellContentTemplate { get; set; }

		public new ColumnWidth Width
		{
			get { return new ColumnWidth(base.Width.IsAbsolute ? base.Width.Value : ActualWidth); }
			set { base.Width = new DataGridLength((double)value); }
		}

		protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
		{
			var presenter = new ContentPresenter { ContentTemplate = CellContentTemplate };
			BindingOperations.SetBinding(presenter, ContentPresenter.ContentProperty, Binding);
			return presenter;
		}

		protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
		{
			var textBox = new TextBox();
			BindingOperations.SetBinding(textBox, TextBox.TextProperty, new Binding(FieldName) { UpdateSourceTrigger = UpdateSourceTrigger.Explicit });
			return textBox;
		}

		protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
		{
			editingElement.Focus();
			return null;
		}

		protected override bool CommitCellEdit(FrameworkElement editingElement)
		{
			var expression = editingElement.GetBindingExpression(TextBox.TextProperty);
			if (expression != null) expression.UpdateSource();
			return expression == null || !expression.HasError;
		}
	}

	public struct ColumnWidth
	{
		private readonly double m_value;
		public ColumnWidth(double value) { m_value = value; }
		public static explicit operator double(ColumnWidth width) { return width.m_value; }
	}

	/// <summary>What a cell validation rule is told about the cell it checks.</summary>
	public class CellValidationContext
	{
		public CellValidationContext(object cell) { Cell = cell; }
		public object Cell { get; private set; }
	}
}

namespace Xceed.Wpf.DataGrid.ValidationRules
{
	public abstract class CellValidationRule
	{
		public abstract ValidationResult Validate(object value, CultureInfo cultureInfo, CellValidationContext cellValidationContext);
	}
}
