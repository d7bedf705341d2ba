// Stand-in for a storage array's controllers: the SYMbol procedures they answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using P = devmgr.versioned.symbol.SYMbolAPIClientV1;

namespace Stubs.StorageArray
{
    /// <summary>
    /// Answers the SYMbol procedures the project calls, for the array whose controller was
    /// called. Return codes: 1 OK, 30 authentication failed; 2 stands for every other failure
    /// (an unknown reference, stream or controller).
    /// </summary>
    public class SymbolService
    {
        public const int RETCODE_OK = 1, RETCODE_ERROR = 2, RETCODE_AUTHENTICATION_FAILED = 30;
        private const int CREDENTIAL_BODY = 32;
        private readonly Dictionary<IPAddress, ArrayData> m_Arrays = new Dictionary<IPAddress, ArrayData>();

        public SymbolService(IEnumerable<ArrayData> arrays)
        {
            foreach (ArrayData array in arrays)
            {
                foreach (IPAddress address in array.Addresses) m_Arrays.Add(address, array);
            }
        }

        public XDRType Dispatch(IPAddress controller, RPCCallMsg call, XDRInputStream arguments, byte[] message)
        {
            ArrayData array = m_Arrays[controller];
            lock (array)
            {
                Func<bool> authenticated = () => Authenticated(array, call.getCredential(), message);
                switch (call.getProcedure())
                {
                    case 0: return new XDRvoid();
                    case P.PROC_discoverControllers: return DiscoverControllers(array);
                    case P.PROC_bindToController: return BindToController(array, Read<ControllerDescriptor>(arguments));
                    case P.PROC_getObjectGraph: return array.Bundle;
                    case P.PROC_getRecoveryFailureList: return array.Failures;
                    case P.PROC_getSAData: return array.Bundle.getSa().getSaData();
                    case P.PROC_getChangeState: return ChangeState(array, Read<ChangeQueryDescriptor>(arguments));
                    case P.PROC_getControllerTime: return ControllerTime();
                    case P.PROC_writeMgmtClientRecords:
                        return WriteRecords(array, Read<MgmtClientRecordWriteDescriptor>(arguments), authenticated());
                    case P.PROC_readMgmtClientRecords: return ReadRecords(array, Read<MgmtClientRecordReadDescriptor>(arguments));
                    case P.PROC_validatePassword: return new ReturnCode(authenticated() ? RETCODE_OK : RETCODE_AUTHENTICATION_FAILED);
                    case P.PROC_activateDiscreteTimeSeries:
                        return ActivateSeries(array, controller, Read<DiscreteTimeSeriesDescriptor>(arguments), authenticated());
                    case P.PROC_deactivateDiscreteTimeSeries: return DeactivateSeries(array, Read<StatStreamId>(arguments), authenticated());
                    case P.PROC_getDiscreteTimeSeriesBundle: return SeriesBundle(array, Read<StatStreamId>(arguments));
                    case P.PROC_getCumulativeStatisticsBundle: return Statistics(array, Read<CumulativeStatisticsDescriptor>(arguments));
                    case P.PROC_resetCumulativeStatistics: return ResetStatistics(array, authenticated());
                    case P.PROC_getThinVolumeConsumedCapacity: return ThinCapacity(array, Read<ThinVolumeRefList>(arguments));
                    case P.PROC_stateCapture: return ShellCommand(Read<XDRstring>(arguments), authenticated());
                    default: return Array.IndexOf(NOTHING_TO_REPORT, call.getProcedure()) >= 0 ? EmptyResult(call.getProcedure()) : null;
                }
            }
        }

        /// <summary>
        /// The procedures of the support data collection whose data the data file does not
        /// describe (event log, drive logs, channel and interface statistics, debug data, raw data
        /// transfers, ...): answered as by an array with nothing of that kind.
        /// </summary>
        private static readonly int[] NOTHING_TO_REPORT = { 39, 44, 51, 54, 79, 100, 102, 137, 141, 143, 153, 165, 173, 184, 190, 199, 262, 513, 549, 673, 680 };

        /// <summary>
        /// The empty value of the procedure's result type (no items, zero counts and codes): the
        /// type that SYMbolAPIClientV1's method of the procedure returns.
        /// </summary>
        private static XDRType EmptyResult(int procedure)
        {
            string name = typeof(P).GetFields().First(f => f.IsLiteral && f.Name.StartsWith("PROC_") && (int)f.GetRawConstantValue() == procedure).Name;
            return (XDRType)Activator.CreateInstance(typeof(P).GetMethod(name.Substring("PROC_".Length)).ReturnType);
        }

        private static T Read<T>(XDRInputStream arguments) where T : XDRType, new()
        {
            var value = new T();
            value.xdrDecode(arguments);
            return value;
        }

        /// <summary>
        /// Whether the call carries an AUTH_SYMBOL credential for this array whose digest the
        /// array's password gives: the credential body is the array's WWN, the caller's address,
        /// the configuration generation and an HMAC-SHA1 over the call as encoded with a zero
        /// digest (SYMbolAuthGenerator).
        /// </summary>
        public static bool Authenticated(ArrayData array, RPCOpaqueAuth credential, byte[] message)
        {
            if (credential.getType().getValue() != SYMbolAPIConstants.__Fields.AUTH_SYMBOL) return false;
            byte[] body = credential.getInfo();
            byte[] wwn, digest;
            try
            {
                var input = new XDRInputStream(new XDRMessageIOV(body));
                wwn = input.readOpaque();
                input.readOpaque();
                input.readLong();
                digest = input.readFixedOpaque(SYMbolAuthGenerator.DIGEST_BYTES);
            }
            catch (RPCError)
            {
                return false;
            }
            if (!wwn.SequenceEqual(array.WorldWideName)) return false;
            byte[] zeroed = (byte[])message.Clone();
            Array.Clear(zeroed, CREDENTIAL_BODY + body.Length - digest.Length, digest.Length);
            return SYMbolAuthGenerator.digest(new XDRMessageIOV(zeroed), array.Password).SequenceEqual(digest);
        }

        /// <summary>
        /// Every controller of the array, each with the array's identity.
        /// </summary>
        private static XDRType DiscoverControllers(ArrayData array)
        {
            var response = new DiscoveryResponse();
            response.setControllers(array.Bundle.getController().Select(c =>
            {
                var accessible = new AccessibleController();
                accessible.setThisController(c.getControllerRef());
                accessible.setSaId(array.Bundle.getSa().getSaData().getSaId());
                return accessible;
            }).ToArray());
            return response;
        }

        private static ReturnCode BindToController(ArrayData array, ControllerDescriptor descriptor)
        {
            bool known = descriptor.getSaId().getWorldWideName().SequenceEqual(array.WorldWideName)
                && array.Bundle.getController().Any(c => c.getControllerRef().getRefToken().SequenceEqual(descriptor.getControllerRef().getRefToken()));
            return new ReturnCode(known ? RETCODE_OK : RETCODE_ERROR);
        }

        /// <summary>
        /// The array's configuration generation, at once (nothing changes while it runs).
        /// </summary>
        private static XDRType ChangeState(ArrayData array, ChangeQueryDescriptor query)
        {
            var state = new ChangeState();
            state.setConfigGeneration(array.Bundle.getConfigGeneration());
            return state;
        }

        private static ControllerTime ControllerTime()
        {
            var time = new ControllerTime();
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            time.setControllerATime(now);
            time.setControllerBTime(now);
            return time;
        }

        private static ReturnCode WriteRecords(ArrayData array, MgmtClientRecordWriteDescriptor descriptor, bool authenticated)
        {
            if (!authenticated) return new ReturnCode(RETCODE_AUTHENTICATION_FAILED);
            foreach (MgmtClientRecord record in descriptor.getRecords()) array.Records[Key(record.getId())] = record;
            return new ReturnCode(RETCODE_OK);
        }

        /// <summary>
        /// The records from the range's begin to its end, both included, in order.
        /// </summary>
        private static MgmtClientRecordReadResult ReadRecords(ArrayData array, MgmtClientRecordReadDescriptor descriptor)
        {
            long begin = Key(descriptor.getRangeBegin()), end = Key(descriptor.getRangeEnd());
            var result = new MgmtClientRecordReadResult();
            result.getRetCode().setValue(RETCODE_OK);
            result.setRecords(array.Records.Where(r => r.Key >= begin && r.Key <= end)
                .OrderBy(r => r.Key).Select(r => r.Value).ToArray());
            return result;
        }

        /// <summary>
        /// A record's place: its group, then its number.
        /// </summary>
        private static long Key(MgmtClientRecordId id)
        {
            return ((long)id.getGroupId().getValue() << 32) | (uint)id.getRecordNum();
        }

        private static StatStreamIdReturned ActivateSeries(ArrayData array, IPAddress controller, DiscreteTimeSeriesDescriptor descriptor, bool authenticated)
        {
            var result = new StatStreamIdReturned();
            if (!authenticated)
            {
                result.getReturnCode().setValue(RETCODE_AUTHENTICATION_FAILED);
                return result;
            }
            int index = array.Addresses.IndexOf(controller);
            ControllerRef asked = descriptor.getObjectRef().getControllerRef();
            if (asked != null) index = Array.FindIndex(array.Bundle.getController(), c => c.getControllerRef().getRefToken().SequenceEqual(asked.getRefToken()));
            if (index < 0)
            {
                result.getReturnCode().setValue(RETCODE_ERROR);
                return result;
            }
            array.Streams[++array.LastStream] = new CpuStream(index, descriptor.getDuration());
            result.getReturnCode().setValue(RETCODE_OK);
            result.getStreamId().setValue(array.LastStream);
            return result;
        }

        private static ReturnCode DeactivateSeries(ArrayData array, StatStreamId id, bool authenticated)
        {
            if (!authenticated) return new ReturnCode(RETCODE_AUTHENTICATION_FAILED);
            return new ReturnCode(array.Streams.Remove(id.getValue()) ? RETCODE_OK : RETCODE_ERROR);
        }

        /// <summary>
        /// One CPU utilization series of the stream's controller: a sample in percent for each
        /// second since it was activated (at least one, at most its duration).
        /// </summary>
        private static DiscreteTimeSeriesBundleReturned SeriesBundle(ArrayData array, StatStreamId id)
        {
            var result = new DiscreteTimeSeriesBundleReturned();
            if (!array.Streams.TryGetValue(id.getValue(), out CpuStream stream))
            {
                result.getReturnCode().setValue(RETCODE_ERROR);
                return result;
            }
            int count = (int)Math.Max(1, Math.Min(stream.Clock.Elapsed.TotalSeconds, Math.Max(1, stream.Duration)));
            var series = new DiscreteTimeSeries();
            series.setSeries(Enumerable.Range(0, count).Select(i => 10L + Spread(stream.ControllerIndex * 7919 + id.getValue() * 31 + i, 50)).ToArray());
            result.getReturnCode().setValue(RETCODE_OK);
            result.getDtsBundle().setDts(new[] { series });
            return result;
        }

        /// <summary>
        /// The counters of the requested kind for the object, one group per controller, grown
        /// with the time since the array started or last reset its statistics.
        /// </summary>
        private static CumulativeStatisticsBundleReturned Statistics(ArrayData array, CumulativeStatisticsDescriptor descriptor)
        {
            var result = new CumulativeStatisticsBundleReturned();
            result.getReturnCode().setValue(RETCODE_OK);
            result.getStatBundle().setObservationTime(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            int seed = ReferenceSeed(descriptor.getObjectRef());
            double seconds = array.StatisticsClock.Elapsed.TotalSeconds;
            result.getStatBundle().setCounterGroup(array.Bundle.getController().Select((c, i) =>
            {
                var group = new CounterGroup();
                group.setGroupType(descriptor.getGroupType());
                Type type = XdrXml.ArmType(group);
                if (type == null) return group;
                object counters = Activator.CreateInstance(type);
                group.setArm(counters);
                foreach (var field in XdrXml.FieldsOf(counters.GetType()).Where(f => f.FieldType == typeof(long)))
                {
                    field.SetValue(counters, Counter.Value(field.Name, array.StatisticsBase, seconds, seed + i));
                }
                return group;
            }).ToArray());
            return result;
        }

        /// <summary>
        /// A controller shell command: the stand-in has no shell, so every command fails (once the
        /// caller has authenticated) with no output.
        /// </summary>
        private static ReturnCodeWithOpaqueData ShellCommand(XDRstring command, bool authenticated)
        {
            var result = new ReturnCodeWithOpaqueData();
            result.getReturnCode().setValue(authenticated ? RETCODE_ERROR : RETCODE_AUTHENTICATION_FAILED);
            return result;
        }

        private static ReturnCode ResetStatistics(ArrayData array, bool authenticated)
        {
            if (!authenticated) return new ReturnCode(RETCODE_AUTHENTICATION_FAILED);
            array.ResetStatistics();
            return new ReturnCode(RETCODE_OK);
        }

        private static ThinVolumeConsumedCapacityReturned ThinCapacity(ArrayData array, ThinVolumeRefList list)
        {
            var result = new ThinVolumeConsumedCapacityReturned();
            var capacities = list.getThinRef().Select(r => array.ThinCapacities.TryGetValue(devmgr.versioned.symbol.Convert.toHexNoSpaces(r.getRefToken()), out var c) ? c : null).ToArray();
            result.getReturnCode().setValue(capacities.Contains(null) ? RETCODE_ERROR : RETCODE_OK);
            if (!capacities.Contains(null)) result.setCapacity(capacities);
            return result;
        }

        /// <summary>
        /// A number from the reference's token, so that different objects count differently.
        /// </summary>
        private static int ReferenceSeed(ObjectReference reference)
        {
            object arm = reference.getArm();
            SYMbolRef symbol = arm as SYMbolRef ?? (arm as TypedSYMbolReference)?.getSymbolRef();
            return symbol == null ? 0 : symbol.getRefToken().Aggregate(17, (h, b) => h * 31 + b);
        }

        /// <summary>
        /// A number in [0, range) that a seed always gives.
        /// </summary>
        internal static int Spread(int seed, int range)
        {
            uint x = (uint)seed * 2654435761u;
            return (int)((x ^ (x >> 15)) % (uint)range);
        }
    }
}
