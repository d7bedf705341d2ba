/*
 * Implements Get-SDArrayData: reads one data record, chosen by group and record id, from every
 * storage system reached through the credentials, and writes each result to the pipeline in array
 * order.
 */
using System;
using System.Linq;
using System.Management.Automation;
using PLC=PowerShellLibrary.Commands;
using PowerShellLibrary.Client.Factory;
using Logger;
using STLM=StorageTypeLibrary.Models;
using STL=StorageTypeLibrary;
using Terms=Storage.Terms.Properties;
using PowerShellLibrary.Resources;
using STLB = StorageTypeLibrary.Utility;

namespace PowerShellLibrary.Commands.Array
{
	/// <summary>
	/// Get data record or list of data records from the array.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "SDArrayData", DefaultParameterSetName = "CredentialParameterSet")]
	public class ReadDataFromArray : ArrayCmdletBase
	{
		[ValidateNotNullOrEmpty]
		[Parameter(Position = 0, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_READDATA_GRPID")]
		[Alias("GID")]
        public StorageTypeLibrary.Units.DataRecordGroupID GroupId { get; set; }

		[ValidateNotNullOrEmpty]
		[Alias("ID")]
		[Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_READDATA_ID")]
		public int RecordId { get; set; }

		protected override void ProcessRecord()
		{
			// An unset GroupId holds the enum's zero value, so that value, whether defaulted or
			// passed explicitly, is replaced by Id_Storage_Management.
			if (GroupId == 0) { GroupId = StorageTypeLibrary.Units.DataRecordGroupID.Id_Storage_Management; }

			// Results should be sequentially spewed for the output pipe.
            foreach (STL.Type.IStorageSystem storarray in this.StorageSystems)
			{
				// The first access to StorageSystems connects to the arrays; arrays that could not
				// be reached are left out of the list, so they produce no record.
				this.WriteObject(storarray.ReadDataRecord(GroupId, RecordId));
            }
		}
	}
}
