// Stands in for SQL Server's Windows authentication: the server side of the SSPI exchange, done by the system's
// GSSAPI (SPNEGO with NTLM from gss-ntlmssp, whose users and passwords are in the file NTLM_USER_FILE names).
// Mono's client sends an SPNEGO NegTokenInit holding an NTLM NEGOTIATE, then an NTLM AUTHENTICATE with a
// mechListMIC; the acceptor's last token (accept-completed, with its MIC) goes back just before LOGINACK.
using System;
using System.Runtime.InteropServices;

namespace Stubs.SqlServer
{
    internal sealed class GssAcceptor : IDisposable
    {
        private const string Library = "libgssapi_krb5.so.2";
        private IntPtr _context;

        [StructLayout(LayoutKind.Sequential)]
        private struct Buffer
        {
            public UIntPtr Length;
            public IntPtr Value;
        }

        [DllImport(Library)]
        private static extern uint gss_accept_sec_context(out uint minor, ref IntPtr context, IntPtr credential, ref Buffer input,
            IntPtr bindings, out IntPtr source, IntPtr mechanism, ref Buffer output, IntPtr flags, IntPtr time, IntPtr delegated);

        [DllImport(Library)]
        private static extern uint gss_display_name(out uint minor, IntPtr name, ref Buffer output, IntPtr type);

        [DllImport(Library)]
        private static extern uint gss_display_status(out uint minor, uint status, int type, IntPtr mechanism, ref uint context, ref Buffer output);

        [DllImport(Library)]
        private static extern uint gss_release_buffer(out uint minor, ref Buffer buffer);

        [DllImport(Library)]
        private static extern uint gss_release_name(out uint minor, ref IntPtr name);

        [DllImport(Library)]
        private static extern uint gss_delete_sec_context(out uint minor, ref IntPtr context, IntPtr output);

        /// <summary>The authenticated user, DOMAIN\user, once Step returned true.</summary>
        public string User { get; private set; }

        /// <summary>Takes the client's token; gives the answer and whether the exchange is complete.</summary>
        public bool Step(byte[] token, out byte[] answer)
        {
            uint minor;
            var input = new Buffer { Length = (UIntPtr)token.Length, Value = Marshal.AllocHGlobal(token.Length) };
            var output = new Buffer();
            IntPtr source;
            try
            {
                Marshal.Copy(token, 0, input.Value, token.Length);
                var major = gss_accept_sec_context(out minor, ref _context, IntPtr.Zero, ref input, IntPtr.Zero, out source,
                    IntPtr.Zero, ref output, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                answer = Take(ref output);
                if ((major & 0xFFFF0000) != 0)
                    throw new SqlError(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication. "
                        + Status(major, 1) + " " + Status(minor, 2), 14);
                if ((major & 1) != 0) return false;
            }
            finally
            {
                Marshal.FreeHGlobal(input.Value);
            }
            var name = new Buffer();
            gss_display_name(out minor, source, ref name, IntPtr.Zero);
            User = System.Text.Encoding.UTF8.GetString(Take(ref name)).TrimEnd('\0');
            gss_release_name(out minor, ref source);
            return true;
        }

        private static byte[] Take(ref Buffer buffer)
        {
            var bytes = new byte[(int)buffer.Length];
            if (bytes.Length > 0) Marshal.Copy(buffer.Value, bytes, 0, bytes.Length);
            uint minor;
            gss_release_buffer(out minor, ref buffer);
            return bytes;
        }

        private static string Status(uint status, int type)
        {
            uint minor, context = 0;
            var text = new Buffer();
            gss_display_status(out minor, status, type, IntPtr.Zero, ref context, ref text);
            return System.Text.Encoding.UTF8.GetString(Take(ref text));
        }

        public void Dispose()
        {
            uint minor;
            if (_context != IntPtr.Zero) gss_delete_sec_context(out minor, ref _context, IntPtr.Zero);
        }
    }
}
