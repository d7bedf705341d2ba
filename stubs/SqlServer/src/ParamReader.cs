// Stands in for SQL Server's reading of RPC requests: the procedure name or id and the typed parameters.
using System;
using System.IO;
using System.Text;

namespace Stubs.SqlServer
{
    /// <summary>A procedure argument: from an RPC request or an EXEC statement.</summary>
    public class Param
    {
        public string Name;
        public object Value;
        public bool Output;
        public Column Type;
    }

    internal class ParamReader
    {
        private static readonly string[] ProcIds = { null, "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec",
            "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute",
            "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly BinaryReader _in;
        private readonly byte[] _message;

        public ParamReader(byte[] message, int offset)
        {
            _message = message;
            _in = new BinaryReader(new MemoryStream(message, offset, message.Length - offset), Encoding.Unicode);
        }

        public bool AtEnd
        {
            get
            {
                var at = _in.BaseStream.Position + _message.Length - _in.BaseStream.Length;
                return at >= _message.Length || _message[at] == 0x80 || _message[at] == 0xFF;
            }
        }

        public string ProcName()
        {
            var length = _in.ReadUInt16();
            var name = length == 0xFFFF ? ProcIds[_in.ReadUInt16()] : Encoding.Unicode.GetString(_in.ReadBytes(length * 2));
            // The option flags after the name or id are read and ignored in this stub, whereas SQL
            // Server acts on them, for example by recompiling or by leaving out result metadata.
            _in.ReadUInt16();
            return name;
        }

        public Param Param()
        {
            var param = new Param { Name = Encoding.Unicode.GetString(_in.ReadBytes(_in.ReadByte() * 2)) };
            param.Output = (_in.ReadByte() & 0x01) != 0;
            var type = _in.ReadByte();
            switch (type)
            {
                case 0x26: return Fixed(param, _in.ReadByte() == 8 ? ColumnKind.BigInt : ColumnKind.Int, length =>
                    length == 1 ? _in.ReadByte() : length == 2 ? _in.ReadInt16() : length == 4 ? _in.ReadInt32() : _in.ReadInt64());
                case 0x68: _in.ReadByte(); return Fixed(param, ColumnKind.Bit, length => _in.ReadByte() != 0);
                case 0x6D: _in.ReadByte(); return Fixed(param, ColumnKind.Float, length => length == 4 ? _in.ReadSingle() : _in.ReadDouble());
                case 0x6E: _in.ReadByte(); return Fixed(param, ColumnKind.Decimal, length =>
                    (length == 4 ? _in.ReadInt32() : ((long)_in.ReadInt32() << 32) + _in.ReadUInt32()) / 10000m);
                case 0x6F: _in.ReadByte(); return Fixed(param, ColumnKind.DateTime, length => length == 4
                    ? new DateTime(1900, 1, 1).AddDays(_in.ReadUInt16()).AddMinutes(_in.ReadUInt16())
                    : new DateTime(1900, 1, 1).AddDays(_in.ReadInt32()).AddTicks(_in.ReadUInt32() * TimeSpan.TicksPerSecond / 300));
                case 0x24: _in.ReadByte(); return Fixed(param, ColumnKind.Guid, length => new Guid(_in.ReadBytes(16)));
                case 0x6A:
                case 0x6C:
                    _in.ReadByte(); _in.ReadByte();
                    var scale = _in.ReadByte();
                    return Fixed(param, ColumnKind.Decimal, length =>
                    {
                        var positive = _in.ReadByte() == 1;
                        var bits = new int[4];
                        for (var i = 0; i < (length - 1) / 4; i++) bits[i] = _in.ReadInt32();
                        return new decimal(bits[0], bits[1], bits[2], !positive, scale);
                    }, scale);
                case 0x2A: return DateTime2(param, _in.ReadByte());
                case 0x28: return Fixed(param, ColumnKind.DateTime, length => Date());
                case 0xE7:
                case 0xEF:
                case 0xA7:
                case 0xAF:
                    var max = _in.ReadUInt16();
                    _in.ReadBytes(5);
                    var text = Variable(param, ColumnKind.NVarChar, max);
                    // Whatever collation the five skipped bytes name, this stub decodes the
                    // non-Unicode types 0xA7 and 0xAF as Latin-1, while SQL Server decodes them
                    // with the code page of the parameter's collation.
                    param.Value = text == null ? null : (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Latin1).GetString(text);
                    return param;
                case 0xA5:
                case 0xAD:
                    param.Value = Variable(param, ColumnKind.VarBinary, _in.ReadUInt16());
                    return param;
                default:
                    // Parameter types outside this switch, such as time, datetimeoffset, xml or
                    // table-valued parameters, end the request with error 8016 in this stub,
                    // though SQL Server reads them.
                    throw new SqlError(8016, string.Format("The incoming RPC request has a parameter {0} of type 0x{1:X2} that the stand-in does not read.", param.Name, type));
            }
        }

        private Param Fixed(Param param, ColumnKind kind, Func<int, object> read, byte scale = 0)
        {
            param.Type = new Column { Kind = kind, Scale = scale };
            var length = _in.ReadByte();
            param.Value = length == 0 ? null : read(length);
            if (param.Value is int || param.Value is short || param.Value is byte) param.Value = Convert.ToInt64(param.Value);
            if (param.Value is float) param.Value = Convert.ToDouble(param.Value);
            return param;
        }

        private DateTime Date() => new DateTime(1, 1, 1).AddDays(_in.ReadUInt16() | _in.ReadByte() << 16);

        private Param DateTime2(Param param, byte scale)
        {
            return Fixed(param, ColumnKind.DateTime, length =>
            {
                var time = new byte[8];
                _in.Read(time, 0, length - 3);
                var ticks = BitConverter.ToInt64(time, 0);
                for (var i = scale; i < 7; i++) ticks *= 10;
                return Date().AddTicks(ticks);
            });
        }

        /// <summary>A USHORT-length value, or a partially length-prefixed one for the (max) types.</summary>
        private byte[] Variable(Param param, ColumnKind kind, ushort max)
        {
            param.Type = new Column { Kind = kind, Max = max == 0xFFFF };
            if (max != 0xFFFF)
            {
                var length = _in.ReadUInt16();
                return length == 0xFFFF ? null : _in.ReadBytes(length);
            }
            if (_in.ReadUInt64() == ulong.MaxValue) return null;
            var value = new MemoryStream();
            for (var chunk = _in.ReadInt32(); chunk > 0; chunk = _in.ReadInt32())
                value.Write(_in.ReadBytes(chunk), 0, chunk);
            return value.ToArray();
        }
    }
}
