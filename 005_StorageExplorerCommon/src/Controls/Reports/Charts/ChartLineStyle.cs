/*
 * Line styles for chart lines; None is first, so it is the default value.
 */
using System.Windows;

namespace StorageExplorer.Common.Controls.Reports.Charts
{
	public enum ChartLineStyle
	{
		None,
		Dotted,
		Dashed,
		Solid
	}
}
