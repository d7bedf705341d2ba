namespace AlertConfigurationUI
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Entry point. STAThread is required for Windows Forms; Main does nothing yet.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
		}
	}
}
