/*
 * Records RPC traffic into an XML support bundle file and then zips it. The constructor derives
 * the .xml and .zip names and opens the XML writer with a SUPPORT_BUNDLE element. Each write
 * method passes a one-entry name/value map for that element to the writer. As an
 * RPCClientListener, it receives each transaction and writes it as a CallInstance element, tagged
 * with the controller or tray set beforehand through setcontrollerRef and setTrayRef. clientClosed
 * commits the XML, then copies it into the zip and deletes the .xml.
 */
using System;
using System.Text;
using javax.xml.parsers;
using java.util;
using java.util.zip;
using java.io;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using devmgr.shared;

namespace devmgr.sdksupport
{
    public class SupportDataWriter : java.lang.Object, RPCClientListener
    {
        private XMLWriter m_XMLWriter;
        /// <summary>
        /// Controller whose ref token tags controller-specific calls; null means no tag is written.
        /// </summary>
        private ControllerRef m_ControllerRef;
        private String m_OutputFilename;
        private String m_CompressedFilename;
        private TrayRef m_TrayRef;

        [IKVM.Attributes.Throws(new string[] {
        "javax.xml.parsers.ParserConfigurationException" 
        })]
        public SupportDataWriter(string str)
        {
            this.m_XMLWriter = null;
            this.m_ControllerRef = null;
            this.m_OutputFilename = null;
            this.m_CompressedFilename = null;
            this.m_TrayRef = null;
            setFileNames(str);
            this.m_XMLWriter = new XMLWriter(this.m_OutputFilename);
            this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", null);
            this.m_ControllerRef = null;
            this.m_TrayRef = null;
        }

        public virtual void writeMgmtVersion(string str)
        {
            // A null value writes nothing; the other string writers behave the same way.
            if (str != null)
            {
                HashMap hashMap = new HashMap();
                hashMap.put("MgmtVersion", str);
                this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", hashMap);
            }
        }

        public virtual void writeSDKVersion(string str)
        {
            if (str != null)
            {
                HashMap hashMap = new HashMap();
                hashMap.put("SDKVersion", str);
                this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", hashMap);
            }
        }

        /// <summary>
        /// The commit must come before compressFile, which zips only an existing, readable file.
        /// </summary>
        public virtual void clientClosed()
        {
            this.m_XMLWriter.commit();
            compressFile();
        }

        public virtual void writeSAWorldWideName(string str)
        {
            if (str != null)
            {
                HashMap hashMap = new HashMap();
                hashMap.put("StorageArrayWWN", str);
                this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", hashMap);
            }
        }

        public virtual void writeSALabel(string str)
        {
            if (str != null)
            {
                HashMap hashMap = new HashMap();
                hashMap.put("StorageArrayLabel", str);
                this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", hashMap);
            }
        }

        public virtual void writeCurrentTime()
        {
            // Seconds since the Unix epoch, written as a decimal string; e.g. 1700000000123 ms
            // gives "1700000000".
            long num = java.lang.System.currentTimeMillis()/1000L;
            HashMap hashMap = new HashMap();
            hashMap.put("CSBCollectionTime", java.lang.Long.toString(num));
            this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", hashMap);
        }

        /// <summary>
        /// The enum's name is written, e.g. "WEEKLY".
        /// </summary>
        public virtual void writeCSBSubsetType(CSBSubset csbs)
        {
            HashMap hashMap = new HashMap();
            hashMap.put("CSBSubsetType", csbs.toString());
            this.m_XMLWriter.writeElement(null, null, "SUPPORT_BUNDLE", hashMap);
        }

        public virtual void setcontrollerRef(ControllerRef cr)
        {
            this.m_ControllerRef = cr;
        }

        public virtual void setTrayRef(TrayRef tr)
        {
            this.m_TrayRef = tr;
        }

        /// <summary>
        /// Traces the transaction at level 66 when a client is given, then always writes it, with
        /// or without a client.
        /// </summary>
        public virtual void transactionCompleted(RPCClientGeneric obj, int i, byte[] barr1, byte[] barr2)
        {
            if (null != obj)
            {
                int i1 = 66;
                string message = "Writing the symbol transaction; proc=%d client=%s server=%s\n";
                
                java.lang.Integer integer = new java.lang.Integer(i);
                String localIP = ((RPCClientGeneric)obj).getLocalAddress().toString();
                string destinIP = ((RPCClientGeneric)obj).getDestinationIP().toString();

                object[] objarr = new object[] { integer, localIP, destinIP };
                        
                devmgr.trace.Trace.printf(i1, message, objarr);
            }
            this.writeTransaction(i, barr1, barr2);
        }

        /// <summary>
        /// Examples: "bundle.zip" and "bundle" both give bundle.xml and bundle.zip; "a.zip.zip" is
        /// cut at the last ".zip", giving a.zip.xml.
        /// </summary>
        private void setFileNames(string a)
        {
            if (a.EndsWith(".zip"))
            {
                this.m_OutputFilename = new java.lang.StringBuilder().append(a.Substring(0, a.LastIndexOf(".zip"))).append(".xml").toString();
                this.m_CompressedFilename = a;
            }
            else
            {
                this.m_OutputFilename = new java.lang.StringBuilder().append(a).append(".xml").toString();
                this.m_CompressedFilename = new java.lang.StringBuilder().append(a).append(".zip").toString();
            }
        }

        /// <summary>
        /// Writes a CallInstance under PROC with the call number. arg is left out when barr1 is
        /// null. controller is added only for calls in ControllerSpecificCallSet once a controller
        /// ref is set, and tray only for procedure 550 with a tray ref set. result is always added,
        /// even if null.
        /// </summary>
        private void writeTransaction(int i, byte[] barr1, byte[] barr2)
        {
            HashMap hashMap = new HashMap();
            HashMap hashMap1 = new HashMap();
            String str = "PROC";
            hashMap.put("CallNumber", java.lang.Integer.toString(i));
            if (barr1 != null)
            {
                hashMap1.put("arg", barr1);
            }
            if (this.isControllerSpecificCall(i) && this.m_ControllerRef != null)
            {
                hashMap1.put("controller", this.m_ControllerRef.getRefToken());
            }
            if (i == 550 && this.m_TrayRef != null)
            {
                hashMap1.put("tray", this.m_TrayRef.getRefToken());
            }
            hashMap1.put("result", barr2);
            this.m_XMLWriter.writeElement(str, hashMap, "CallInstance", hashMap1);
        }

        /// <summary>
        /// Streams the XML into a single zip entry named after the file, in 2048-byte chunks, then
        /// deletes the XML if it is writable. IO errors are printed, not thrown.
        /// </summary>
        private void compressFile()
        {
            File file = new File(this.m_OutputFilename);
            byte[] barr = new byte[2048];
            try
            {
                if (file.exists() && file.isFile() && file.canRead())
                {
                    FileOutputStream fileOutputStream = new FileOutputStream(this.m_CompressedFilename);
                    ZipOutputStream zipOutputStream = new ZipOutputStream(new BufferedOutputStream(fileOutputStream));
                    FileInputStream fileInputStream = new FileInputStream(this.m_OutputFilename);
                    BufferedInputStream bufferedInputStream = new BufferedInputStream(fileInputStream, 2048);
                    ZipEntry zipEntry = new ZipEntry(file.getName());
                    zipOutputStream.putNextEntry(zipEntry);
                    while (true)
                    {
                        int num;
                        // read returns -1 at end of file; num can be less than 2048 on the last
                        // chunk.
                        if ((num = bufferedInputStream.read(barr, 0, 2048)) == -1)
                        {
                            break;
                        }
                        zipOutputStream.write(barr, 0, num);
                    }
                    bufferedInputStream.close();
                    zipOutputStream.close();
                }
                if (file.exists() && file.canWrite())
                {
                    file.delete();
                }
            }
            catch (java.io.FileNotFoundException fnfe)
            {
                java.lang.Throwable.instancehelper_printStackTrace(fnfe);
            }
            catch (java.io.IOException ioe)
            {
                java.lang.Throwable.instancehelper_printStackTrace(ioe);
            }
        }

        private bool isControllerSpecificCall(int i)
        {
            return SupportBundleConstants.ControllerSpecificCallSet.contains(new java.lang.Integer(i));
        }
    }
}
