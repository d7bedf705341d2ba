namespace AlertConfigurationUI
{
	using System;
	using System.Windows.Forms;

	using AlertConfigurationUI.Model;

	/// <summary>
	/// Entry point. STAThread is required for Windows Forms. Opens one alert dialog on its real
	/// model: "database &lt;id&gt; &lt;name&gt; &lt;connection string&gt;" or
	/// "instance &lt;name&gt; &lt;connection string&gt;".
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			if (args.Length == 4 && args[0] == "database")
			{
				Application.Run(new DatabaseConfigurationDialog2(int.Parse(args[1]), args[2], args[3]));
			}
			else if (args.Length == 3 && args[0] == "instance")
			{
				Application.Run(new InstanceConfigurationDialog(new ServerInstanceConfigurationModel(args[1], args[2])));
			}
			else
			{
				Console.Error.WriteLine("Usage: AlertConfigurationUI database <id> <name> <connection string>");
				Console.Error.WriteLine("       AlertConfigurationUI instance <name> <connection string>");
			}
		}
	}
}
