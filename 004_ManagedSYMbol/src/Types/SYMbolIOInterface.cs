/*
 * Represents a host I/O interface whose record layout depends on the interface type. The
 * constructor picks one of the fixed IOInterfaceDataParser instances by the type code, uses its
 * accessor to pull the reference token from the matching sub-record, and derives the GUID from
 * that reference. It then registers the object with the client as a statistics-reset listener. The
 * statistics object is created on first read and dropped in StatisticsResetOccurred, so the next
 * read builds a new one that queries the device again.
 */
using System;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    class SYMbolIOInterface : SYMbolStorageObject, IIOInterface, IResetStatisticsListener
    {
        readonly SYMbolReference _Reference;
        readonly IOInterfaceDataParser dataParser;
        private SYMbolIntfcIOStatistics _IOStatistics;

        public SYMbolIOInterface(IOInterfaceTypeData ioData, SYMbolClient client)
            : base(client)
        {
            // The parser must be chosen before the token is extracted, since its accessor decides
            // which sub-record to read.
            dataParser = FindType ( ioData );
            _Reference = new SYMbolReference( dataParser.RefTokenAccessor (ioData) );
            GUID = _Reference.GUID;

            // Registers this object with the client; StatisticsResetOccurred is the callback of
            // the listener interface it implements.
            this.GetClient().AddResetStatisticListener(this);
        }

        public string GUID
        {
            get;
            private set;
        }

        public HardwareInterface InterfaceType
        {
            get { return dataParser.InterfaceType; }
        }

        public IInterfaceIOStatistics IOStatistics
        {
            // Created once and kept until a reset clears the field.
            get { return _IOStatistics ?? (_IOStatistics = new SYMbolIntfcIOStatistics(this)); }
        }

        public SYMbolReference Reference {
            get { return _Reference; }
        }

        public void StatisticsResetOccurred() {
            // Clearing the cache makes the next IOStatistics read construct a fresh object, whose
            // counters load again on its first property read.
            _IOStatistics = null;
        }

        /// <summary>
        /// Each known interface type code selects its parser; any other code gets UNKNOWN_PARSER.
        /// </summary>
        private static IOInterfaceDataParser FindType(IOInterfaceTypeData ioData)
        {
            switch (ioData.getInterfaceType().getValue())
            {
                case InterfaceTypeValue._INTERFACE_FIBRE:
                    return IOInterfaceDataParser.FIBRE_PARSER;
                case InterfaceTypeValue._INTERFACE_IB:
                    return IOInterfaceDataParser.IB_PARSER;
                case InterfaceTypeValue._INTERFACE_ISCSI:
                    return IOInterfaceDataParser.ISCSI_PARSER;
                case InterfaceTypeValue._INTERFACE_SAS:
                    return IOInterfaceDataParser.SAS_PARSER;
                case InterfaceTypeValue._INTERFACE_SATA:
                    return IOInterfaceDataParser.SATA_PARSER;
                case InterfaceTypeValue._INTERFACE_SCSI:
                    return IOInterfaceDataParser.SCSI_PARSER;
                default:
                    return IOInterfaceDataParser.UNKNOWN_PARSER;
            }
        }
    }

    class IOInterfaceDataParser
    {
        /// <summary>
        /// Signature of the per-type accessor that pulls a reference token out of an interface
        /// record.
        /// </summary>
        public delegate byte[] GetReferenceToken(IOInterfaceTypeData ioData);

        private readonly GetReferenceToken GetRightObject;

        /// <summary>
        /// Private, so the static instances below are the only parsers that exist.
        /// </summary>
        private IOInterfaceDataParser(GetReferenceToken getRightObject, HardwareInterface intf)
        {
            this.GetRightObject = getRightObject;
            this.InterfaceType = intf;
        }

        public HardwareInterface InterfaceType
        {
            get;
            private set;
        }

        public GetReferenceToken RefTokenAccessor {
            get { return GetRightObject; }
        }

        public static readonly IOInterfaceDataParser FIBRE_PARSER = 
            new IOInterfaceDataParser(ioData => ioData.getFibre().getInterfaceRef().getRefToken(), HardwareInterface.FC);

        public static readonly IOInterfaceDataParser IB_PARSER = 
            new IOInterfaceDataParser(ioData => ioData.getIb().getInterfaceRef().getRefToken(), HardwareInterface.IB);

        public static readonly IOInterfaceDataParser ISCSI_PARSER = 
            new IOInterfaceDataParser(ioData => ioData.getIscsi().getInterfaceRef().getRefToken(), HardwareInterface.ISCSI);

        public static readonly IOInterfaceDataParser SAS_PARSER =
            new IOInterfaceDataParser(ioData => ioData.getSas().getInterfaceRef().getRefToken(), HardwareInterface.SAS);

        public static readonly IOInterfaceDataParser SATA_PARSER =
            new IOInterfaceDataParser(ioData => ioData.getSata().getInterfaceRef().getRefToken(), HardwareInterface.SATA);

        /// <summary>
        /// The SCSI and unknown parsers return a zero-length token without reading the record.
        /// </summary>
        public static readonly IOInterfaceDataParser SCSI_PARSER =
            new IOInterfaceDataParser(ioData => new Byte[0], HardwareInterface.SCSI);

        public static readonly IOInterfaceDataParser UNKNOWN_PARSER = 
            new IOInterfaceDataParser(ioData => new Byte[0], HardwareInterface.UNKNOWN);
    }
}
