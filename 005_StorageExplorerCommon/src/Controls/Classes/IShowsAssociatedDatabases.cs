/*
 * Contract for types that can show their associated databases; with no access modifier, the
 * interface is internal to its assembly.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls.Classes
{
	interface IShowsAssociatedDatabases
	{
		void ShowAssociatedDatabases();
	}
}
