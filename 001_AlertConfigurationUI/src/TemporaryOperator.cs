/*
 * Holds an SMO Agent Operator in a private property set by the constructor.
 */
namespace AlertConfigurationUI
{
	using Microsoft.SqlServer.Management.Smo.Agent;

	class TemporaryOperator
	{
		public TemporaryOperator(Operator operatr)
		{
			this.Operator = operatr;
		}

		private Operator Operator { get; set; }
	}
}
