/*
 * Implements Set-SDArrayData: writes the given byte array as one data record, chosen by group and
 * record id, to every storage system reached through the credentials, and writes nothing to the
 * output pipeline.
 */
using System;
using System.Management.Automation;
using PLC=PowerShellLibrary.Commands;
using PowerShellLibrary.Client.Factory;
using Logger;
using STL=StorageTypeLibrary;
using STLM=StorageTypeLibrary.Models;
using Terms=Storage.Terms.Properties;
using PowerShellLibrary.Resources;

namespace PowerShellLibrary.Commands.Array
{
	/// <summary>
	/// Write data record to the array.
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "SDArrayData", DefaultParameterSetName = "CredentialParameterSet")]
	public class WriteDataToArray : ArrayCmdletBase
	{
		[Parameter(Position = 0, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_WRITEDATA_GRPID")]
		[ValidateNotNullOrEmpty]
		[Alias("GID")]
        public StorageTypeLibrary.Units.DataRecordGroupID GroupId { get; set; }

		[ValidateNotNullOrEmpty]
		[Alias("ID")]
		[Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_WRITEDATA_ID")]
		public int RecordId { get; set; }

        /// <summary>
        /// Data also binds from the pipeline, so ProcessRecord runs once per piped byte array and
        /// each one is written to all arrays.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = true, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_WRITEDATA_DATA")]
        [ValidateNotNullOrEmpty]
		public Byte[] Data { get; set; }

		protected override void ProcessRecord()
		{
			// The enum's zero value, whether set or defaulted, is replaced by
			// Id_Storage_Management before any write.
			if (GroupId == 0) { GroupId = StorageTypeLibrary.Units.DataRecordGroupID.Id_Storage_Management; }

			// Results should be sequentially spewed for the output pipe.
            foreach (STL.Type.IStorageSystem storarray in this.StorageSystems)
			{
				// Arrays whose client could not be created were already reported as errors and are
				// skipped; an exception from WriteDataRecord is not caught here and ends the
				// cmdlet.
				storarray.WriteDataRecord(GroupId, RecordId, Data);
			}
		}
	}
}
