// Stands in for SQL Server's TDS 7.4 output: the tokens of a tabular result (login, result sets, errors, done).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Stubs.SqlServer
{
    /// <summary>An error that goes back to the client as an ERROR token (class 11 and up) or an INFO token.</summary>
    public class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlError(int number, string message, byte errorClass = 16) : base(message)
        {
            Number = number;
            Class = errorClass;
        }
    }

    /// <summary>The column types the stand-in sends.</summary>
    public enum ColumnKind { TinyInt, SmallInt, Int, BigInt, Bit, Float, Decimal, DateTime, Guid, NVarChar, VarBinary }

    public class Column
    {
        public string Name;
        public ColumnKind Kind;
        public byte Scale;
        public bool Max;
    }

    public class TdsWriter
    {
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        /// <summary>
        /// One fixed collation goes out at login and for every NVarChar column, whereas SQL Server
        /// sends the collation of each database and column.
        /// </summary>
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
        private readonly MemoryStream _buffer = new MemoryStream();
        private readonly BinaryWriter _out;
        public string ServerName = "";
        /// <summary>Statements inside an RPC end with DONEINPROC rather than DONE.</summary>
        public bool InProcedure;

        public TdsWriter()
        {
            _out = new BinaryWriter(_buffer, Encoding.Unicode);
        }

        public bool HasError { get; private set; }

        public byte[] ToArray() => _buffer.ToArray();

        private void BVarChar(string text)
        {
            _out.Write((byte)text.Length);
            _out.Write(Encoding.Unicode.GetBytes(text));
        }

        private void UsVarChar(string text)
        {
            _out.Write((ushort)text.Length);
            _out.Write(Encoding.Unicode.GetBytes(text));
        }

        /// <summary>Writes a token whose body starts with its USHORT length.</summary>
        private void Sized(byte token, Action body)
        {
            _out.Write(token);
            var at = _buffer.Position;
            _out.Write((ushort)0);
            body();
            var end = _buffer.Position;
            _buffer.Position = at;
            _out.Write((ushort)(end - at - 2));
            _buffer.Position = end;
        }

        /// <summary>The errors and messages sent, for a job step's history.</summary>
        public readonly List<SqlError> Messages = new List<SqlError>();

        public void Message(SqlError error, int line = 1)
        {
            Messages.Add(error);
            if (error.Class > 10) HasError = true;
            Sized((byte)(error.Class > 10 ? 0xAA : 0xAB), () =>
            {
                _out.Write(error.Number);
                // The error state is always 1 and the procedure name is always empty. SQL Server
                // sends each error's own state and the procedure it was raised in.
                _out.Write((byte)1);
                _out.Write(error.Class);
                UsVarChar(error.Message);
                BVarChar(ServerName);
                BVarChar("");
                _out.Write(line);
            });
        }

        public void EnvChange(byte type, string value, string old)
        {
            Sized(0xE3, () => { _out.Write(type); BVarChar(value); BVarChar(old); });
        }

        public void CollationChange()
        {
            Sized(0xE3, () => { _out.Write((byte)7); _out.Write((byte)5); _out.Write(Collation); _out.Write((byte)0); });
        }

        public void LoginAck(string program, byte[] version)
        {
            Sized(0xAD, () =>
            {
                _out.Write((byte)1);
                _out.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(program);
                _out.Write(version);
            });
        }

        public void Sspi(byte[] token)
        {
            _out.Write((byte)0xED);
            _out.Write((ushort)token.Length);
            _out.Write(token);
        }

        public void Done(ushort status, ushort command = 0, long count = 0, byte token = 0xFD)
        {
            _out.Write(token);
            _out.Write((ushort)(status | (HasError ? DoneError : 0)));
            _out.Write(command);
            _out.Write(count);
            HasError = false;
        }

        public void StatementDone(ushort status, ushort command, long count)
        {
            Done((ushort)(status | DoneMore), command, count, InProcedure ? (byte)0xFF : (byte)0xFD);
        }

        public void ReturnStatus(int status)
        {
            _out.Write((byte)0x79);
            _out.Write(status);
        }

        public void ReturnValue(ushort ordinal, string name, Column type, object value)
        {
            _out.Write((byte)0xAC);
            _out.Write(ordinal);
            BVarChar(name);
            _out.Write((byte)1);
            _out.Write(0);
            _out.Write((ushort)1);
            TypeInfo(type);
            Value(type, value);
        }

        public void Columns(IList<Column> columns)
        {
            _out.Write((byte)0x81);
            _out.Write((ushort)columns.Count);
            foreach (var column in columns)
            {
                _out.Write(0);
                // Every column is flagged as nullable, whereas SQL Server leaves that flag off for
                // NOT NULL columns.
                _out.Write((ushort)(column.Kind == ColumnKind.NVarChar || column.Kind == ColumnKind.VarBinary ? 0x09 : 0x01));
                TypeInfo(column);
                BVarChar(column.Name);
            }
        }

        public void Row(IList<Column> columns, object[] values)
        {
            _out.Write((byte)0xD1);
            for (var i = 0; i < columns.Count; i++) Value(columns[i], values[i]);
        }

        private void TypeInfo(Column column)
        {
            // Integer kinds always use the nullable INTN type, and Decimal always declares
            // precision 38. NVarChar and VarBinary declare 8000 bytes unless Max. SQL Server sends
            // each column's declared type, precision and length.
            switch (column.Kind)
            {
                case ColumnKind.TinyInt: _out.Write(new byte[] { 0x26, 1 }); break;
                case ColumnKind.SmallInt: _out.Write(new byte[] { 0x26, 2 }); break;
                case ColumnKind.Int: _out.Write(new byte[] { 0x26, 4 }); break;
                case ColumnKind.BigInt: _out.Write(new byte[] { 0x26, 8 }); break;
                case ColumnKind.Bit: _out.Write(new byte[] { 0x68, 1 }); break;
                case ColumnKind.Float: _out.Write(new byte[] { 0x6D, 8 }); break;
                case ColumnKind.Decimal: _out.Write(new byte[] { 0x6A, 17, 38, column.Scale }); break;
                case ColumnKind.DateTime: _out.Write(new byte[] { 0x6F, 8 }); break;
                case ColumnKind.Guid: _out.Write(new byte[] { 0x24, 16 }); break;
                case ColumnKind.NVarChar:
                    _out.Write((byte)0xE7);
                    _out.Write((ushort)(column.Max ? 0xFFFF : 8000));
                    _out.Write(Collation);
                    break;
                case ColumnKind.VarBinary:
                    _out.Write((byte)0xA5);
                    _out.Write((ushort)(column.Max ? 0xFFFF : 8000));
                    break;
            }
        }

        /// <summary>Writes one value; the value is already of the CLR type that Convert gives for the column's kind.</summary>
        private void Value(Column column, object value)
        {
            if (value == null || value is DBNull)
            {
                if (column.Kind == ColumnKind.NVarChar || column.Kind == ColumnKind.VarBinary)
                {
                    if (column.Max) _out.Write(ulong.MaxValue);
                    else _out.Write((ushort)0xFFFF);
                }
                else _out.Write((byte)0);
                return;
            }
            switch (column.Kind)
            {
                case ColumnKind.TinyInt: _out.Write((byte)1); _out.Write((byte)(long)value); break;
                case ColumnKind.SmallInt: _out.Write((byte)2); _out.Write((short)(long)value); break;
                case ColumnKind.Int: _out.Write((byte)4); _out.Write((int)(long)value); break;
                case ColumnKind.BigInt: _out.Write((byte)8); _out.Write((long)value); break;
                case ColumnKind.Bit: _out.Write((byte)1); _out.Write((byte)((bool)value ? 1 : 0)); break;
                case ColumnKind.Float: _out.Write((byte)8); _out.Write((double)value); break;
                case ColumnKind.Decimal:
                    var scaled = decimal.Round((decimal)value * Pow10(column.Scale));
                    _out.Write((byte)17);
                    _out.Write((byte)(scaled < 0 ? 0 : 1));
                    var bits = decimal.GetBits(Math.Abs(scaled));
                    _out.Write(bits[0]); _out.Write(bits[1]); _out.Write(bits[2]); _out.Write(0);
                    break;
                case ColumnKind.DateTime:
                    var date = (DateTime)value;
                    _out.Write((byte)8);
                    _out.Write((date.Date - BaseDate).Days);
                    _out.Write((uint)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                case ColumnKind.Guid: _out.Write((byte)16); _out.Write(((Guid)value).ToByteArray()); break;
                case ColumnKind.NVarChar: Bytes(column, Encoding.Unicode.GetBytes((string)value)); break;
                case ColumnKind.VarBinary: Bytes(column, (byte[])value); break;
            }
        }

        private void Bytes(Column column, byte[] bytes)
        {
            if (!column.Max)
            {
                _out.Write((ushort)bytes.Length);
                _out.Write(bytes);
                return;
            }
            _out.Write((ulong)bytes.Length);
            if (bytes.Length > 0)
            {
                _out.Write(bytes.Length);
                _out.Write(bytes);
            }
            _out.Write(0);
        }

        private static decimal Pow10(int n)
        {
            var result = 1m;
            while (n-- > 0) result *= 10;
            return result;
        }

        /// <summary>Converts a stored SQLite value to the CLR type that Value writes for the kind.</summary>
        public static object Convert(ColumnKind kind, object value)
        {
            if (value == null || value is DBNull) return null;
            var invariant = CultureInfo.InvariantCulture;
            try
            {
                switch (kind)
                {
                    case ColumnKind.TinyInt:
                    case ColumnKind.SmallInt:
                    case ColumnKind.Int:
                    case ColumnKind.BigInt:
                        return value is string text ? long.Parse(text.Trim(), invariant) : System.Convert.ToInt64(value, invariant);
                    case ColumnKind.Bit:
                        return value is string bit ? bit == "1" || bit.Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToInt64(value) != 0;
                    case ColumnKind.Float: return System.Convert.ToDouble(value, invariant);
                    case ColumnKind.Decimal: return System.Convert.ToDecimal(value is double d ? (decimal)d : value, invariant);
                    case ColumnKind.DateTime: return ParseDate(value.ToString());
                    case ColumnKind.Guid: return value is byte[] raw ? new Guid(raw) : Guid.Parse(value.ToString());
                    case ColumnKind.VarBinary: return value is byte[] ? value : Encoding.UTF8.GetBytes(value.ToString());
                    default:
                        return value is double real ? real.ToString("R", invariant)
                            : value is byte[] blob ? BitConverter.ToString(blob) : System.Convert.ToString(value, invariant);
                }
            }
            catch (FormatException)
            {
                throw new SqlError(245, string.Format("Conversion failed when converting the value '{0}' to data type {1}.", value, kind.ToString().ToLowerInvariant()));
            }
        }

        public static DateTime ParseDate(string text)
        {
            DateTime date;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>The text form in which the stand-in stores a date.</summary>
        public static string DateText(DateTime date) => date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }
}
