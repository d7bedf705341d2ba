/*
 * Implements Search-StorageDevice. With an IP address it asks the discoverer for that one array;
 * otherwise it runs automatic discovery. It then writes every system found to the pipeline, or
 * warns when none respond. The TypeFactory is built on first use and kept for the cmdlet's
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using PLC = PowerShellLibrary.Commands;
using PowerShellLibrary.Resources;
using STL = StorageTypeLibrary;
using STLM = StorageTypeLibrary.Models;
using PowerShellLibrary.Client.Factory;
using System.Net;
using STLIB = StorageTypeLibrary;
using Logger;

namespace PowerShellLibrary.Commands.Array
{
    [Cmdlet(VerbsCommon.Search, "StorageDevice")]
    public class DiscoverController : CmdletBase
    {
        /// <summary>
        /// Backing field for the optional IPAddress parameter; null means automatic discovery is
        /// run.
        /// </summary>
        private string ip = null;

        private TypeFactory _typeFactory = null;

        [ValidateNotNullOrEmpty]
        [Parameter(Position = 0, Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessage = "The IP address of the controller to find")]
        [Alias("ip")]
        public string IPAddress
        {
            get { return ip; }
            set
            {
                ip = value;
            }
        }

        // A TypeFactory instance that is cached in a private variable
        // but is built only on demand
        private TypeFactory TypeFactory
        {
            get
            {
                if (_typeFactory == null)
                {
                    _typeFactory = new TypeFactory();
                }

                return _typeFactory;
            }
        }

        protected override void ProcessRecord()
        {
            List<STL.Type.IStorageSystem> arrays = new List<STL.Type.IStorageSystem>();

            if (IPAddress != null)
            {
                arrays = FindDiskSystem();
            }
            else
            {
                arrays = RunAutoDiscovery();
            }

            // The else belongs to the if, not to the foreach: the loop runs only when at least one
            // array was found, and otherwise a single warning is written.
            if(arrays.Count >0)
            // Spew all responding devices....
            foreach (STL.Type.IStorageSystem storarray in arrays)
            {
                WriteObject(storarray);
            }
            else WriteWarning(Storage.Terms.Properties.Resources.WARN_NO_ARRAYS_FOUND);
        }

        private List<STL.Type.IStorageSystem> RunAutoDiscovery()
        {
            return TypeFactory.Discoverer().FindAccessibleArrays();
        }

        private List<STL.Type.IStorageSystem> FindDiskSystem()
        {
            List<STL.Type.IStorageSystem> arrays = new List<STL.Type.IStorageSystem>();

            // The property named IPAddress hides the type name here, so the type is written in
            // full; a malformed address makes Parse throw FormatException, which is not caught.
            IPAddress a = System.Net.IPAddress.Parse(IPAddress);
            STLIB.Type.IStorageSystem sa = TypeFactory.Discoverer().FindArray(new System.Net.IPAddress[] { a });

            // A null from FindArray leaves the list empty, which ProcessRecord reports as a
            // warning.
            if (sa != null) arrays.Add(sa);

            return arrays;
        }
    }
}
