/*
 * Reads a captured support bundle back as an SDKBundleDataSource, answering header queries and
 * replaying recorded command results from its XML. The constructor picks the input form by file
 * suffix: a .zip or .gz file is first expanded to a plain file whose name is kept in
 * m_DecompressedFile. Every query then goes through the single XMLReader built on that expanded
 * file or on the input itself. Header readers each fetch the SUPPORT_BUNDLE element's attribute
 * map and return one entry, while fetchCommandResult looks up a CallInstance under a PROC element
 * by call number, controller and argument bytes. The tray token captured by a 549 call is shared
 * state used by later 550 calls, so their order matters, and close deletes only the expanded copy,
 * never the original input.
 */
using System.Runtime.CompilerServices;
using devmgr.shared;
using devmgr.trace;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.text;
using java.util;
using java.util.logging;
using java.util.zip;
namespace devmgr.sdksupport{ 

    [Implements(new string[]{"devmgr.shared.SDKBundleDataSource"})]
    public class SupportDataReader : java.lang.Object, SDKBundleDataSource
    {

        // Created once in the constructor and used by every read method, so it is set after any
        // successful construction.
        private XMLReader m_XMLreader;

        // Set only when the input was compressed; holds the name of the expanded copy that close
        // removes, and stays null for plain XML input.
        private string m_DecompressedFile;

        private ResourceBundle m_Resource;

        // Filled by fetchCommandResult on a 549 call and added as the "tray" criterion to each
        // later 550 call until the next 549 call resets it.
        private byte[] m_TrayRefToken;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readMgmtVersion()
        {
            // The argument order matches XMLWriter.writeElement: parent name, parent attributes,
            // element name, element attributes; here no parent and no attribute criteria are
            // given.
            Map map = this.m_XMLreader.readElement((string) null, (Map) null, "SUPPORT_BUNDLE", (Map) null);
            return (string) map.get("MgmtVersion");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readCSBCollectionTime()
        {
            Map map = this.m_XMLreader.readElement((string) null, (Map) null, "SUPPORT_BUNDLE", (Map) null);
            return (string) map.get("CSBCollectionTime");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readCSBSubsetType()
        {
            Map map = this.m_XMLreader.readElement((string) null, (Map) null, "SUPPORT_BUNDLE", (Map) null);
            return (string) map.get("CSBSubsetType");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void close()
        {
            // Nothing was expanded for plain XML input, so there is nothing to delete.
            if (this.m_DecompressedFile == null)
                return;
            java.io.File file = new java.io.File(this.m_DecompressedFile);
            // A missing or read-only file is left alone silently, and the result of delete is
            // ignored.
            if (!file.exists() || !file.canWrite())
                return;
            file.delete();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"java.io.IOException", "org.xml.sax.SAXException"})]
        public SupportDataReader(string str, ResourceBundle rb)
        {
            this.m_XMLreader = (XMLReader) null;
            this.m_DecompressedFile = (string) null;
            this.m_Resource = (ResourceBundle) null;
            this.m_TrayRefToken = (byte[]) null;
            this.m_Resource = rb;
            // Suffix tests are ordinal and case-sensitive, so "bundle.ZIP" falls through to the
            // plain XML branch and is parsed as is.
            if (str.EndsWith(".zip", System.StringComparison.Ordinal))
            {
                this.zipDecompress(str);
                // The reader is built on the expanded copy, which zipDecompress has just named in
                // m_DecompressedFile.
                this.m_XMLreader = new XMLReader(this.m_DecompressedFile);
            }
            else if (str.EndsWith(".gz", System.StringComparison.Ordinal))
            {
                this.gzDecompress(str);
                this.m_XMLreader = new XMLReader(this.m_DecompressedFile);
            }
            else
                this.m_XMLreader = new XMLReader(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readSDKVersion()
        {
            Map map = this.m_XMLreader.readElement((string) null, (Map) null, "SUPPORT_BUNDLE", (Map) null);
            return (string) map.get("SDKVersion");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readStorageArrayWWN()
        {
            Map map = this.m_XMLreader.readElement((string) null, (Map) null, "SUPPORT_BUNDLE", (Map) null);
            return (string) map.get("StorageArrayWWN");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readStorageArrayLabel()
        {
            Map map = this.m_XMLreader.readElement((string) null, (Map) null, "SUPPORT_BUNDLE", (Map) null);
            return (string) map.get("StorageArrayLabel");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"java.io.IOException"})]
        private void zipDecompress(string str1)
        {
            // A 1024-byte buffer streams the entry across, so the entry is never loaded whole.
            byte[] buffer = new byte[1024];
            ZipFile zipFile = new ZipFile(str1);
            Enumeration enumeration = zipFile.entries();
            // Only the first entry is used, and an empty archive is rejected.
            if (!enumeration.hasMoreElements())
            {
                string msg = "Invalid input file";
                throw new IOException(msg);
            }
            ZipEntry zipEntry = (ZipEntry) enumeration.nextElement();
            if (zipEntry.isDirectory())
            {
                string msg = "Invalid input file";
                throw new IOException(msg);
            }
            // The entry is written relative to the current working directory, so its canonical
            // path must lie inside that directory; with cwd /work, "bundle.xml" resolves to
            // /work/bundle.xml and passes the "/work/" prefix test, while "../bundle.xml" resolves
            // to /bundle.xml and is rejected.
            string basePath = new java.io.File(".").getCanonicalPath();
            // Appending the separator keeps a sibling directory such as /work2 from matching the
            // /work prefix.
            string basePrefix = basePath.EndsWith(java.io.File.separator, System.StringComparison.Ordinal) ? basePath : basePath + java.io.File.separator;
            string entryPath = new java.io.File(zipEntry.getName()).getCanonicalPath();
            if (!entryPath.StartsWith(basePrefix, System.StringComparison.Ordinal))
            {
                string msg = "Invalid input file";
                throw new IOException(msg);
            }
            // The relative entry name is stored so that close deletes the same file written below.
            this.m_DecompressedFile = zipEntry.getName();
            InputStream inputStream = zipFile.getInputStream(zipEntry);
            BufferedOutputStream bufferedOutputStream = new BufferedOutputStream((OutputStream) new java.io.FileOutputStream(zipEntry.getName()));
            while (true)
            {
                int count;
                // read returns -1 at end of stream; a count of 0 writes nothing and the loop reads
                // again.
                if ((count = inputStream.read(buffer)) >= 0)
                    bufferedOutputStream.write(buffer, 0, count);
                else
                    break;
            }
            inputStream.close();
            ((FilterOutputStream) bufferedOutputStream).close();
            zipFile.close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"java.io.IOException"})]
        private void gzDecompress(string str1)
        {
            byte[] buffer = new byte[1024];
            // GetTempFileName creates an empty, uniquely named temporary file; the stream below
            // overwrites it with the decompressed bytes.
            this.m_DecompressedFile = System.IO.Path.GetTempFileName();
            FileOutputStream fileOutputStream = new FileOutputStream(this.m_DecompressedFile);
            GZIPInputStream gzipInputStream = new GZIPInputStream((InputStream) new FileInputStream(str1));
            while (true)
            {
                int count;
                if ((count = gzipInputStream.read(buffer, 0, 1024)) >= 0)
                    fileOutputStream.write(buffer, 0, count);
                else
                    break;
            }
            gzipInputStream.close();
            fileOutputStream.close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] fetchCommandResult(byte[] barr1, int i, byte[] barr2)
        {
            // hashMap1 holds the CallInstance criteria (argument and controller bytes, and later
            // the tray token); hashMap2 holds the PROC criterion, the call number as a decimal
            // string, so 549 becomes "549".
            HashMap hashMap1 = new HashMap();
            HashMap hashMap2 = new HashMap();
            ((Map) hashMap2).put((object) "CallNumber", (object) java.lang.Integer.toString(i));
            ((Map) hashMap1).put((object) "arg", (object) barr2);
            ((Map) hashMap1).put((object) "controller", (object) barr1);
            if (i == 549)
            {
                // Cleared before decoding so that a failed decode or a different transfer type
                // leaves no stale token from an earlier 549 call.
                this.m_TrayRefToken = (byte[]) null;
                XDRMessageIOV messageIov = new XDRMessageIOV();
                messageIov.addFullBuffer(barr2);
                XDRInputStream xdrInputStream = new XDRInputStream(messageIov);
                RawDataRetrieveStartDesc retrieveStartDesc = new RawDataRetrieveStartDesc();
                try
                {
                    retrieveStartDesc.xdrDecode(xdrInputStream);
                    // The token is kept only when the decoded transfer type value is 5; any other
                    // type leaves it null.
                    if (retrieveStartDesc.getDetails().getRawDataTransferType().getValue() == 5)
                        this.m_TrayRefToken = retrieveStartDesc.getDetails().getEnclosureStateCapture().getTrayRef().getRefToken();
                }
                catch (RPCError ex)
                {
                    // A decode failure is logged and the lookup below still runs, only without a
                    // token for later 550 calls.
                    Trace.println(66, Level.SEVERE, "Error decoding theargument of StartRawDataRetrieve to get trayRef", new object[1]
          {
            (object) ex
          });
                }
            }
            // Adding "tray" narrows a 550 lookup to the CallInstance recorded with the tray token
            // captured by the last 549 call.
            if (i == 550 && this.m_TrayRefToken != null)
                ((Map) hashMap1).put((object) "tray", (object) this.m_TrayRefToken);
            Trace.println(66, Level.FINE, new java.lang.StringBuilder().append("Processing Procedure:").append(i).toString());
            // Looks up a CallInstance under the PROC element whose CallNumber matches, using the
            // argument, controller and optional tray bytes as further criteria.
            Map map = this.m_XMLreader.readElement("PROC", (Map) hashMap2, "CallInstance", (Map) hashMap1);
            Trace.println(66, Level.FINE, new java.lang.StringBuilder().append("Result length for Procedure:").append(i).append(": ").append(map.size()).toString());
            // An empty result only logs a warning with the localized
            // PROCEDURE_RETURNED_ZERO_RESULTS text; the method still returns whatever "result"
            // maps to, null when that key is absent.
            if (map == null || map.size() == 0)
                Trace.println(66, Level.WARNING, MessageFormat.format(this.m_Resource.getString("PROCEDURE_RETURNED_ZERO_RESULTS"), new object[1]
        {
          (object) java.lang.Integer.valueOf(i)
        }));
            return (byte[]) map.get((object) "result");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Iterator enumerateControllers()
        {
            // Collects the controller attribute values of the CallInstance elements as a list and
            // hands back its iterator.
            ArrayList attributeValues = this.m_XMLreader.getAttributeValues("CallInstance", "controller", true);
            return attributeValues.iterator();
        }

    }
}
