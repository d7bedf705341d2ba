/*
 * Sends add and remove requests for storage arrays to a local REST service as JSON over HTTP.
 * Static properties assemble a default service URL, reading the port once from an XML config file
 * whose folder is found in the registry. Each instance targets one base URI; RemoveArray and
 * AddArray build a request in the shared webRequest field and hand it to Run, which sets
 * credentials and headers, writes any body and returns the HTTP status code.
 */
using System;
using System.Net;
using System.IO;
using Microsoft.Win32;
using System.Xml;

namespace ArrayDiscoveryGUI.WebService
{
    class WebService
    {
        /// <summary>
        /// Overwritten by each request method and then read by Run, so all calls on one instance
        /// share this field.
        /// </summary>
        private HttpWebRequest webRequest;

        private static string REGKEY = "HKEY_LOCAL_MACHINE\\Software\\GaldaLor\\MP";
        private static string _uri = "http://localhost";
        private static string _port = null;
        private static string _service = "/devmgr/v1/storage-systems";

        public static string DEFAULT_URI
        {
            set
            {
                _uri = value;
            }
            get
            {
                return _uri;
            }
        }

        public static string DEFAULT_PORT
        {
            set
            {
                _port = value;
            }
            get
            {
                string regvalue = null;
                // The registry and file are read only while _port is null; once a value is cached
                // or set, it is returned directly.
                if (_port == null)
                {
                    regvalue = (string)Registry.GetValue(REGKEY, "IntegrationPackRoot", null);
                    if (regvalue == null)
                    {
                        throw new Exception("Unable to read registry at " + REGKEY);
                    }
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load( regvalue + "/webserver/wsconfig.xml");

                    XmlNodeList nodes = doc.SelectNodes("/config/port");

                    // Takes the text of the first /config/port element; if the file has none,
                    // Item(0) is null and this line throws.
                    _port = nodes.Item(0).InnerText;
                }
                return _port;
            }
        }

        public static string DEFAULT_SERVICE
        {
            set
            {
                _service = value;
            }
            get
            {
                return _service;
            }
        }

        public static string DEFAULT_URL
        {
            get
            {
                return DEFAULT_URI + ":" + DEFAULT_PORT + DEFAULT_SERVICE;
            }
        }

        public string URI
        {
            set;
            get;
        }

        public string WWN
        {
            set;
            get;
        }

        public WebService(string uri, string wwn)
        {
            this.URI = uri;
            this.WWN = wwn;
        }

        public WebService(string uri)
        {
            this.URI = uri;
        }

        // DELETE wwn
        public int RemoveArray( string wwn )
        {
            // Spaces are stripped from the WWN, so "60 0A 98" becomes "600A98" and the request
            // goes to URI/600A98.
            webRequest = WebRequest.Create(URI + "/" + wwn.Replace(" ", "")) as HttpWebRequest;
            webRequest.Method = "DELETE";
            return Run();
        }

        // POST
        public int AddArray(string address1)
        {
            return AddArray(address1, null);
        }
        public int AddArray(string address1, string address2)
        {
            string addressList;

            // A null or empty first address sends only the second; if both are missing the list
            // becomes [""], because a null string concatenates as empty.
            if ( (address1 == null || address1.Length == 0) )
            {
                addressList = "\"" + address2 + "\"";
            }
            else if (address2 == null || address2.Length == 0)
            {
                addressList = "\"" + address1 + "\"";
            } else
            {
                addressList = "\"" + address1 + "\",\"" + address2 + "\"";
            }

            webRequest = WebRequest.Create(URI) as HttpWebRequest;
            webRequest.Method = "POST";

            String jsonValue = "{\"controllerAddresses\":[" + addressList + "]}";
            return Run(jsonValue);
        }

        private int Run(String body = null)
        {
            try
            {
                NetworkCredential cred = new NetworkCredential("<username>", "<password>");
                webRequest.Credentials = cred;
                webRequest.ContentType = "application/json";
                webRequest.Accept = "application/json";
                webRequest.KeepAlive = true;

                // The headers are set first: a request whose body has been written takes no more headers.
                if (body != null)
                {
                    using (StreamWriter writer = new StreamWriter(webRequest.GetRequestStream()))
                    {
                        writer.Write(body);
                    }
                }

                using (HttpWebResponse httpWebResponse = webRequest.GetResponse() as HttpWebResponse)
                {
                    Stream streamOfResponse = null;

                    streamOfResponse = httpWebResponse.GetResponseStream();

                    // The response body is read only to print it to the console; the caller
                    // receives just the status code.
                    int status_code = (int)httpWebResponse.StatusCode;

                    String responseStringValue = (new StreamReader(streamOfResponse)).ReadToEnd();

                    Console.WriteLine("* * * status code: " + status_code);
                    Console.WriteLine("* * * response: " + responseStringValue);
                    return status_code;
                }
            }
            catch (WebException webException)
            {
                // HTTP error statuses such as 404 arrive as a WebException, and their code is
                // returned as if the request had succeeded; failures with no HTTP response are
                // rethrown.
                if (webException.Status == WebExceptionStatus.ProtocolError)
                {
                    return (int)((HttpWebResponse)webException.Response).StatusCode;
                }
                else
                {
                    throw webException;
                }
            }
        }
    }
}
