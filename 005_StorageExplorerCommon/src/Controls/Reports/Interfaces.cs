using System.Collections.Generic;
using System.Windows.Controls;

namespace StorageExplorer.Common.Controls.Reports
{
	/// <summary>
	/// Scorecard table setup is separate from loading data so the table exists before data is
	/// filled in.
	/// </summary>
	public interface IPerformanceChart
	{
		#region Methods

		void InitializeScorecardTable();

		void LoadPerformanceData();

		#endregion
	}

	/// <summary>
	/// Defines methods for acquiring data for a PerformanceForm's header and data items. Classes that simply need to display performance information should also implement this interface, however there may be specialized subclasses that don't implement it.
	/// </summary>
	public interface IPerformanceDataProvider
	{
		#region Methods

		/// <summary>
		/// Each item supplies its own header, matched with the Headers list.
		/// </summary>
		List<IPerformanceFormDataItem> GatherFields();

		#endregion

		#region Properties
		List<string> Headers { get; }

		#endregion
	}

	/// <summary>
	/// Provides a data item for a PerformanceForm.
	/// </summary>
	public interface IPerformanceFormDataItem
	{
		#region Methods

		/// <summary>
		/// Text shown for this item on the form.
		/// </summary>
		string Result();

		#endregion

		#region Properties

		string Header { get; }

		#endregion
	}
}
