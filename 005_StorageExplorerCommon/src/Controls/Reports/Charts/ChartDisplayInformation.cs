/*
 * Turns chart settings into XSLT parameters and uses them to generate an RDLC report definition
 * from a DataSet's schema. AddXSLTArguments sets the shared axis, caption and size parameters.
 * Each ChartDisplayInformation subclass adds its own stylesheet path and per-series parameters.
 * RDLCEngine.GetReportStream writes the schema as XML, stamps the report name on its root, runs
 * the stylesheet with those parameters, and returns the result in a stream positioned at its
 * start. The stylesheet is loaded through EmbeddedResourceResolver. Only the schema is
 * transformed, never the rows, so the generated layout depends on tables and columns alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using Microsoft.Reporting.WinForms;

using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls.Reports.Charts
{
   using Exception = System.Exception;

   /// <summary>
   /// Common chart settings. All string values reach the stylesheet verbatim, so Height and Width
   /// must already be in the form the stylesheet expects.
   /// </summary>
   public abstract class ChartDisplayInformation
   {
      #region Properties

      public string AdditionalInformation { get; set; }
      public string AdditionalInformationHideWhen { get; set; }

      public string AxisLabel { get; set; }

      public string Caption { get; set; }

      public string DataTableName { get; set; }

      public string Height { get; set; }

      public string Width { get; set; }

      /// <summary>
      /// Each subclass names its stylesheet here; BuildRDLC passes it on to GetTransform.
      /// </summary>
      public abstract string XsltPath { get; }
      #endregion

      #region Methods

      /// <summary>
      /// Optional values are passed only when non-empty so the stylesheet's own defaults apply; the
      /// axis label, caption, table name and time axis settings are always passed, a null one as an empty string.
      /// </summary>
      public XsltArgumentList AddXSLTArguments(XsltArgumentList xslArg, string datasetname)
      {
        if (!string.IsNullOrEmpty(Height))
        {
            AddParam(xslArg, Height,
                     Resources.PrivateStrings.Resources.CHART_XSLT_PARAM_HEIGHT);
        }
        if (!string.IsNullOrEmpty(Width))
        {
            AddParam(xslArg, Width,
                     Resources.PrivateStrings.Resources.CHART_XSLT_PARAM_WIDTH);
        }
        if (!string.IsNullOrEmpty(AdditionalInformation))
        {
            AddParam(xslArg, AdditionalInformation,
                     Resources.PrivateStrings.Resources.CHART_XSLT_PARAM_ADDITIONAL_INFO);
        }
        if (!string.IsNullOrEmpty(AdditionalInformationHideWhen))
        {
          AddParam(xslArg, AdditionalInformationHideWhen,
                   Resources.PrivateStrings.Resources.CHART_XSLT_PARAM_ADDITIONAL_INFO_HIDE_WHEN);
        }

         AddParam(xslArg, AxisLabel ?? string.Empty, 
                  PrivateStrings.Resources.CHART_XSLT_PARAM_AXIS_LABEL                  );
         
         AddParam(xslArg, Caption ?? string.Empty,   
                  PrivateStrings.Resources.CHART_XSLT_PARAM_CAPTION                     );
         
         AddParam(xslArg, DataTableName ?? string.Empty, 
                  PrivateStrings.Resources.CHART_XSLT_PARAM_DATATABLENAME               );

         AddParam(xslArg, datasetname,   
                  PrivateStrings.Resources.CHART_XSLT_PARAM_DATASETNAME                 );
         
         AddParam(xslArg, PublicStrings.Strings.CHART_AXIS_TIME,
                  PrivateStrings.Resources.CHART_XSLT_PARAM_TIME_AXIS_TXT               );
         
         AddParam(xslArg, PublicStrings.Strings.CHART_DATE_FORMAT,
                  PrivateStrings.Resources.CHART_XSLT_PARAM_TIME_AXIS_FMT               );
                   
        return PopulateMoreArguments(xslArg);
      }

      /// <summary>
      /// Every parameter is added with an empty namespace URI. XsltArgumentList rejects a second
      /// parameter with the same name and namespace, so a list can be filled only once; BuildRDLC
      /// creates a fresh list for each report.
      /// </summary>
      protected ChartDisplayInformation AddParam(XsltArgumentList xslArg, string value,string key) 
      {
         xslArg.AddParam(key, string.Empty, value);
         return this;
      }

      /// <summary>
      /// Works like the simpler overload, but builds the parameter name from a format string. For
      /// example, a key format holding {0} with parms of 2 yields that name with 2 in place of {0}.
      /// </summary>
      protected ChartDisplayInformation AddParam(XsltArgumentList xslArg, string value, string keyFormat, params object[] parms)
      {
         xslArg.AddParam(string.Format(keyFormat, parms), string.Empty, value);
         return this;
      }

      /// <summary>
      /// Subclasses add their series parameters to the same list and return it; that list becomes
      /// AddXSLTArguments' return value.
      /// </summary>
      protected abstract XsltArgumentList PopulateMoreArguments(XsltArgumentList xslArg);

      #endregion 
   }
   
   /// <summary>
   /// Chart driven by a key column and a value column, named by DBFieldToMatch and DBValueField,
   /// plus an ordered list of label pieces; each piece is passed to the stylesheet as numbered
   /// parameters.
   /// </summary>
   public class DynamicChartDisplayInformation : ChartDisplayInformation
   {
      #region Fields

      private List<LabelPiece> _LabelItems;
      
      #endregion 
      #region Properties

      public string DBFieldToMatch { get; set; }
      public string DBValueField { get; set; }

      public override string XsltPath { get { return PrivateStrings.Resources.CHART_DYNAMIC_XSLT_PATH; } }

      /// <summary>
      /// Created on first use, so addField never meets a null list.
      /// </summary>
      private List<LabelPiece> LabelItems
      {
         get { return _LabelItems ?? (_LabelItems = new List<LabelPiece>()); }
      }
      #endregion 
      #region Methods

      /// <summary>
      /// Appends in call order, which fixes each piece's parameter number; returns this so calls
      /// chain.
      /// </summary>
      public DynamicChartDisplayInformation addField(LabelPiece field)
      {
         LabelItems.Add(field);
         return this;
      }

      /// <summary>
      /// Adds the key and value field names and a fixed legend position and layout. It then adds
      /// three parameters per label piece, numbered from 1. With two pieces, the three formats are
      /// filled with 1 and then 2, giving six parameters. Each piece's exists flag is the string
      /// True, from bool.ToString.
      /// </summary>
      protected override XsltArgumentList PopulateMoreArguments(XsltArgumentList xslArg)
        {
           AddParam(xslArg, DBFieldToMatch, 
                    PrivateStrings.Resources.CHART_XSLT_PARAM_DBKEYFLD                       );
           
           AddParam(xslArg, DBValueField, 
                    PrivateStrings.Resources.CHART_XSLT_PARAM_DBVALFLD                       ); 
           
           AddParam(xslArg, "RightTop"  , "legendPosition"                                   );

           AddParam(xslArg, "Column"    , "legendLayout"                                     );
           
           int      counter             = 1;
           
           foreach (LabelPiece singlefield in LabelItems)
           {
              xslArg.AddParam(string.Format(
                                 PrivateStrings.Resources.CHART_XSLT_PARAM_LBLPARTXISTS_FORMAT, counter),
                               string.Empty, 
                               true.ToString() 
                             );
              xslArg.AddParam(string.Format
                                 (PrivateStrings.Resources.CHART_XSLT_PARAM_LBLPARTDBFLD_FORMAT, counter),
                               string.Empty, 
                               singlefield.DBField
                             );
              xslArg.AddParam(string.Format(
                                 PrivateStrings.Resources.CHART_XSLT_PARAM_LBLPARTLABEL_FORMAT, counter),
                               string.Empty, 
                               singlefield.LabelItem
                             );
              counter++;
           }

           return xslArg;
        }
      #endregion 
      #region Subordinates

      /// <summary>
      /// One numbered part of a dynamic chart's label: a column name and its label text.
      /// </summary>
      public class LabelPiece
      {
         #region Properties

         public string DBField   { get; set; }
         public string LabelItem { get; set; }
         #endregion 
      }
      #endregion 
   }

   /// <summary>
   /// Chart with a fixed set of series, each described by a FieldDisplayInformation;
   /// PrimaryArrayPerfForm builds three of these.
   /// </summary>
   public class StaticChartDisplayInformation : ChartDisplayInformation
   {
      #region Fields

      private List<FieldDisplayInformation> _Fields;

      #endregion
      #region Properties


      public override string XsltPath { get { return PrivateStrings.Resources.CHART_STATIC_XSLT_PATH; } }

      private List<FieldDisplayInformation> Fields
      {
         get { return _Fields ?? (_Fields = new List<FieldDisplayInformation>()); }
      }
      #endregion
      #region Methods

      /// <summary>
      /// Appends in call order and returns this so calls chain. The order fixes each series'
      /// number.
      /// </summary>
      public StaticChartDisplayInformation addField(FieldDisplayInformation field)
      {
         Fields.Add(field);
         return this;
      }

      /// <summary>
      /// Adds five parameters per series, numbered from 1 in insertion order: exists flag, column,
      /// label, color and line style. The read/write IOPS chart, for instance, fills slots 1 to 3
      /// with 15 parameters. Slot 2 carries the write column, red converted by ColorToString, and
      /// Dashed from the enum's ToString.
      /// </summary>
      protected override XsltArgumentList PopulateMoreArguments(XsltArgumentList xslArg)
      {
         int counter = 1;
         foreach (FieldDisplayInformation singlefield in Fields)
         {
            xslArg.AddParam(string.Format(PrivateStrings.Resources.CHART_XSLT_PARAM_FLDXISTS_FORMAT, counter),
                             string.Empty, true.ToString());
            xslArg.AddParam(string.Format(PrivateStrings.Resources.CHART_XSLT_PARAM_FLDDBFLD_FORMAT, counter),
                             string.Empty, singlefield.DBField);
            xslArg.AddParam(string.Format(PrivateStrings.Resources.CHART_XSLT_PARAM_FLDLABEL_FORMAT, counter),
                             string.Empty, singlefield.Label );
            xslArg.AddParam(string.Format(PrivateStrings.Resources.CHART_XSLT_PARAM_FLDCOLOR_FORMAT, counter),
                             string.Empty, RDLCEngine.ColorToString(singlefield.Color));
            xslArg.AddParam(string.Format(PrivateStrings.Resources.CHART_XSLT_PARAM_FLDSTYLE_FORMAT, counter),
                             string.Empty, singlefield.Style.ToString());
            counter++;
         }

         return xslArg;
      }
      #endregion
   }

   /// <summary>
   /// Receives the same parameters as the dynamic chart; only the stylesheet differs.
   /// </summary>
   public class DriveChartDisplayInformation : DynamicChartDisplayInformation
   {
      #region Properties

      public override string XsltPath { get { return PrivateStrings.Resources.CHART_DRIVE_XSLT_PATH; } }

      #endregion
   }

   /// <summary>
   /// One static series: its source column, legend label, line color and line style.
   /// </summary>
   public class FieldDisplayInformation
   {
      #region Properties

      public string DBField { get; set; }
      public string Label { get; set; }
      public Color Color { get; set; }
      public ChartLineStyle Style { get; set; }
      #endregion
   }
      /// <summary>
      /// Resolves every URI the stylesheet loader asks for to a manifest resource of one assembly.
      /// Only the URI's last segment is used as the resource name, and the role and requested type
      /// are ignored.
      /// </summary>
      public class EmbeddedResourceResolver : XmlUrlResolver
    {
        private Assembly _assembly;

        /// <summary>
        /// Defaults to the assembly that contains this class.
        /// </summary>
        public EmbeddedResourceResolver()
        {
            _assembly = Assembly.GetExecutingAssembly();
        }

        public EmbeddedResourceResolver(Assembly assembly)
        {
            _assembly = assembly;
        }

        /// <summary>
        /// For a URI ending in /a.xslt, the lookup is for a resource named exactly a.xslt, so a
        /// resource's manifest name must equal that final segment. GetManifestResourceStream
        /// returns null when no resource has that name.
        /// </summary>
        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            return _assembly.GetManifestResourceStream(absoluteUri.Segments[absoluteUri.Segments.Length-1]);
        }
    }

    public class RDLCEngine
    {
        #region Methods

      public RDLCEngine() 
      {
      }
         
        /// <summary>
        /// Builds a color string: a # followed by the R, G and B bytes passed to ConvertToHexString
        /// with no separator. The alpha byte is dropped.
        /// </summary>
        public static string ColorToString(Color color)
        {
            var returner = "#";

            returner    += Utility.GeneralUtilities.ConvertToHexString(
                                                                       new[] { color.R, color.G, color.B, },
                                                                       string.Empty
                                                                      );

            return returner;
        }
        
        /// <summary>
        /// Builds the RDLC document for the given data set, name and chart settings and returns it
        /// in a new MemoryStream, which the caller owns.
        /// </summary>
        internal Stream GetReportStream(
                                        System.Data.DataSet dataSet,
                                        string              name, 
                                        string              dataSetName,
                                        ChartDisplayInformation chartDisplay
                                       )
        {
            Stream returner = null;

            try
            {
                var xmlDoc = BuildRDLC(dataSet, name,dataSetName,chartDisplay);

                returner = new MemoryStream();

                // Disposing this StreamWriter would also close the MemoryStream, so it is left
                // open for the caller.
                var xmlWriter = new StreamWriter(returner);
                xmlDoc.Save(xmlWriter);

                // Rewound so the caller reads the document from its first byte.
                returner.Position = 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return returner;
        }
        #endregion
        
        #region Subordinates

      /// <summary>
      /// Used both to write the schema and to turn it back into bytes for the transform.
      /// </summary>
      private static readonly Encoding XML_ENCODING = System.Text.Encoding.UTF8;
      private XmlDocument BuildRDLC(System.Data.DataSet data, string name, string datasetname, ChartDisplayInformation chartDisplay)
      {
         // A new argument list for each report, so parameter names from an earlier build cannot
         // collide.
         var xslArg = new XsltArgumentList();

         // Fills xslArg in place; the returned list is the same object, so the return value is not
         // needed.
         chartDisplay.AddXSLTArguments(xslArg,datasetname);
         return CreateTransformedRDLC(data, name, xslArg,chartDisplay.XsltPath);
      }

        /// <summary>
        /// Only the DataSet's schema is written here, not its rows.
        /// </summary>
        private XmlDocument CreateTransformedRDLC(System.Data.DataSet data, string name, XsltArgumentList xslArg, string xsltPath)
        {

            var generatedXmlSchema = new MemoryStream();

            var generatedXmlSchemaWriter = new StreamWriter(generatedXmlSchema,XML_ENCODING);

            data.WriteXmlSchema(generatedXmlSchemaWriter);
            // WriteXmlSchema leaves the position at the end, so rewinding lets the reader load the
            // schema from its start.
            generatedXmlSchema.Position = 0;

            var generatedXmlSchemaDoc = new XmlDocument();

            var generatedXmlSchemaReader
                                        = new StreamReader(generatedXmlSchema,XML_ENCODING);

            generatedXmlSchemaDoc.Load(generatedXmlSchemaReader);

            // The report name is stamped on the schema's root element before the transform.
            generatedXmlSchemaDoc.DocumentElement.SetAttribute("Name", name);

            string generatedXmlSchemaOuterXml = generatedXmlSchemaDoc.OuterXml;

            // The schema is passed on as a string and turned back into UTF-8 bytes inside
            // TransformXml.
            string stylesheetXml = TransformXml(generatedXmlSchemaOuterXml, xslArg, xsltPath);

            var rdlcXmlDoc = new XmlDocument();

            try
            {
                rdlcXmlDoc.LoadXml(stylesheetXml);
            }
            catch (Exception)
            {
            }

            return rdlcXmlDoc;
        }

        /// <summary>
        /// Compiles the stylesheet on every call. The resolver maps both the path and any URIs the
        /// stylesheet references to embedded resources. TrustedXslt enables the document() function
        /// and embedded script for this stylesheet.
        /// </summary>
        private XslCompiledTransform GetTransform(string path)
        {
            var executingAssembly       = Assembly.GetExecutingAssembly();

            XslCompiledTransform transform  = new XslCompiledTransform();

            var resourceResolver        = new EmbeddedResourceResolver();

            transform.Load(path, XsltSettings.TrustedXslt, resourceResolver);

            return transform;
        }
        
        /// <summary>
        /// Transforms the given xml with the stylesheet at the given path
        /// </summary>
        /// <param name="xml">The xml to transform</param>
        /// <param name="xslArg">The stylesheet arguments</param>
        /// <param name="xsltPath">The stylesheet path</param>
        private string TransformXml(string xml, XsltArgumentList xslArg, string xsltPath)
        {
            string returner = string.Empty;
            try
            {
                // The XML string becomes UTF-8 bytes again so XPathDocument can read it from a
                // stream.
                using (var stream = new MemoryStream(XML_ENCODING.GetBytes(xml)))
                {
                    var xPathDoc = new XPathDocument(stream);
                    var writer = new StringBuilder();
                    var textWriter = new StringWriter(writer);

                    // Output collects in the StringBuilder through the StringWriter, and the text
                    // is read back only after Transform returns.
                    GetTransform(xsltPath).Transform(xPathDoc, xslArg, textWriter);

                    returner = writer.ToString();
                }
            }
            catch (Exception)
            {

                
            }
            return returner;
        }
        #endregion


   }

}
