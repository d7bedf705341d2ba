// Stand-in for a storage array's controllers: one array of the data file, and what it keeps while it runs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;

namespace Stubs.StorageArray
{
    /// <summary>
    /// One array: its password, its object graph and failures as the data file gives them, the
    /// address each controller answers on, and its running state (management client records,
    /// CPU sample streams, the time its statistics count from).
    /// </summary>
    public class ArrayData
    {
        private const int LINK_UP = 1;
        public readonly string Password;
        public readonly ObjectBundle Bundle;
        public readonly FailureTypeList Failures;
        /// <summary>The address of each controller of the bundle, in the bundle's order.</summary>
        public readonly List<IPAddress> Addresses = new List<IPAddress>();
        /// <summary>Repository capacities of the thin volumes, by reference token (hex).</summary>
        public readonly Dictionary<string, ThinVolumeConsumedCapacity> ThinCapacities = new Dictionary<string, ThinVolumeConsumedCapacity>();
        /// <summary>Management client records, by group and number (SymbolService.Key).</summary>
        public readonly Dictionary<long, MgmtClientRecord> Records = new Dictionary<long, MgmtClientRecord>();
        public readonly Dictionary<int, CpuStream> Streams = new Dictionary<int, CpuStream>();
        public int LastStream;
        /// <summary>When the statistics counters were last zero (start or reset), in Unix seconds, and the time since.</summary>
        public long StatisticsBase;
        public Stopwatch StatisticsClock;

        /// <summary>
        /// Reads an &lt;array password="..."&gt; element: its &lt;objectBundle&gt; (an ObjectBundle,
        /// each &lt;controller&gt; with an address attribute, each &lt;thinVolume&gt; with
        /// repositoryConsumedCapacity and repositoryProvisionedCapacity attributes) and its
        /// &lt;failureTypeList&gt; (a FailureTypeList).
        /// </summary>
        public ArrayData(XElement array)
        {
            Password = (string)array.Attribute("password") ?? "";
            XElement bundle = array.Element("objectBundle") ?? new XElement("objectBundle");
            var addresses = bundle.Elements("controller").Select(c => Take(c, "address")).ToList();
            foreach (XElement thin in bundle.Descendants("thinVolume"))
            {
                var capacity = new XElement("capacity", Take(thin, "repositoryConsumedCapacity"), Take(thin, "repositoryProvisionedCapacity"));
                ThinCapacities[devmgr.versioned.symbol.Convert.toHexNoSpaces(XdrXml.Read<ThinVolume>(thin).getVolumeRef().getRefToken())] = XdrXml.Read<ThinVolumeConsumedCapacity>(capacity);
            }
            Bundle = XdrXml.Read<ObjectBundle>(bundle);
            InTrays(Bundle);
            Failures = XdrXml.Read<FailureTypeList>(array.Element("failureTypeList") ?? new XElement("failureTypeList"));
            foreach (XAttribute address in addresses)
            {
                if (address == null) throw new FormatException("objectBundle: a controller has no address attribute");
                Addresses.Add(IPAddress.Parse(address.Value));
            }
            ResetStatistics();
        }

        /// <summary>
        /// Gives every location that names no parent its tray as the parent (a typed reference),
        /// as the array reports where components sit.
        /// </summary>
        private static void InTrays(object value)
        {
            if (value is Location location && location.getLocationParent().getArm() == null)
            {
                var tray = new TypedSYMbolReference();
                tray.getComponentType().setValue((int)ComponentType.eType.TRAY);
                tray.getSymbolRef().setRefToken(location.getTrayRef().getRefToken());
                location.getLocationParent().getRefType().setValue(ObjectReferenceType.OBJ_REF_TYPE_TYPED);
                location.getLocationParent().setTypedReference(tray);
            }
            if (value is Array items && !(value is byte[]))
            {
                foreach (object item in items) InTrays(item);
            }
            else if (value is XDRStruct)
            {
                foreach (var field in XdrXml.FieldsOf(value.GetType())) InTrays(field.GetValue(value));
            }
        }

        public byte[] WorldWideName
        {
            get { return Bundle.getSa().getSaData().getSaId().getWorldWideName(); }
        }

        /// <summary>
        /// Gives a controller its address, and writes it into the controller's first Ethernet
        /// interface (added if it has none, its link up), where clients read the management address.
        /// </summary>
        public void SetAddress(int controller, IPAddress address)
        {
            Addresses[controller] = address;
            Controller c = Bundle.getController()[controller];
            NetInterfaceTypeData net = c.getNetInterfaces().FirstOrDefault(n => n.getEthernet() != null);
            if (net == null)
            {
                net = new NetInterfaceTypeData();
                net.getInterfaceType().setValue(NetInterfaceType.NET_IF_ETHERNET);
                c.setNetInterfaces(c.getNetInterfaces().Concat(new[] { net }).ToArray());
            }
            net.getEthernet().setIpv4Enabled(true);
            net.getEthernet().getIpv4Address().setValue(address.GetAddressBytes());
            net.getEthernet().getLinkStatus().setValue(LINK_UP);
        }

        public void ResetStatistics()
        {
            StatisticsBase = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            StatisticsClock = Stopwatch.StartNew();
        }

        /// <summary>
        /// The arrays of a data file: &lt;arrays&gt; holding &lt;array&gt; elements.
        /// </summary>
        public static List<ArrayData> Load(string path)
        {
            var arrays = XDocument.Load(path, LoadOptions.SetLineInfo).Root.Elements("array").Select(a => new ArrayData(a)).ToList();
            foreach (ArrayData array in arrays)
            {
                for (int i = 0; i < array.Addresses.Count; i++) array.SetAddress(i, array.Addresses[i]);
            }
            return arrays;
        }

        private static XAttribute Take(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            attribute?.Remove();
            return attribute;
        }
    }

    /// <summary>
    /// A stream of CPU utilization samples that activateDiscreteTimeSeries started.
    /// </summary>
    public class CpuStream
    {
        public readonly int ControllerIndex;
        public readonly int Duration;
        public readonly Stopwatch Clock = Stopwatch.StartNew();

        public CpuStream(int controllerIndex, int duration)
        {
            ControllerIndex = controllerIndex;
            Duration = duration;
        }
    }
}
