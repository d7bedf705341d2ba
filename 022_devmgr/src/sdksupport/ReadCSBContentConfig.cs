/*
 * Loads a bundled XML resource that lists the content items in each CSB subset and a per-protocol
 * size limit for each subset, then answers item lookups by subset. readCSBSubsetContentConfigFile
 * must run first. It creates both maps, opens the resource and wraps it in an XMLReader, then
 * fills the size-limit map and the item map in that order, both through the shared m_XMLReader.
 * Items are placed in subsets by a bit mask, and each subset gets its own record with its own
 * priority. Every subset list is sorted once all items are read, and getCSBSubsetItemInfo serves
 * lookups from the filled item map.
 */
using System;
using devmgr;

namespace devmgr.sdksupport {
  public class ReadCSBContentConfig : java.lang.Object {
    
    /// <summary>
    /// Protocol code (1, 2 or 3 from getDeliveryType) to a map of subset ID to the size-limit text
    /// read from the XML.
    /// </summary>
    [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/String;>;>" +
      ";")]
    private java.util.Map m_CSBSubsetSizeLimitMap;
    
    /// <summary>
    /// Subset ID to the sorted list of item records in that subset; an item in several subsets has
    /// a separate record, with its own priority, in each list.
    /// </summary>
    [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;Ljava/util/ArrayList<Ldevmgr/sdksupport/CSBSubsetItemInf" +
      "oImpl;>;>;")]
    private java.util.Map m_CSBSubsetItemInfoArrayMap;
    
    private const string CSBSIZELIMIT_ELEMENT = "CSBSubsetSizeLimit";
    
    private const string CSBSIZELIMIT_ATTRIBUTE = "protocol";
    
    private const string CSBSIZELIMIT_SUBSET_ID_ELEMENT = "subsetID";
    
    private const string CSBSIZELIMIT_SIZE_LIMIT_ELEMENT = "sizeLimit";
    
    private const string DELIVERY_TYPE_HTTP = "http";
    
    private const string DELIVERY_TYPE_SMTP = "smtp";
    
    private const string CSBSUBSETITEM_ELEMENT = "CSBSubsetItem";
    
    private const string CSBSUBSETITEM_ITEMID_ELEMENT = "itemID";
    
    private const string CSBSUBSETITEM_FILENAME_ELEMENT = "fileName";
    
    private const string CSBSUBSETITEM_DESCRIPTION_ELEMENT = "description";
    
    private const string CSBSUBSETITEM_CONTENTTYPE_ELEMENT = "contentType";
    
    private const string CSBSUBSETITEM_INSUBSETS_ELEMENT = "inSubsets";
    
    private const string CSBSUBSETITEM_SUBSET1PRIONUM_ELEMENT = "subset1PrioNum";
    
    private const string CSBSUBSETITEM_SUBSET2PRIONUM_ELEMENT = "subset2PrioNum";
    
    private const string CSBSUBSETITEM_SUBSET3PRIONUM_ELEMENT = "subset3PrioNum";
    
    private const string CSBSUBSETITEM_SUBSET4PRIONUM_ELEMENT = "subset4PrioNum";
    
    private const string CSBSUBSETITEM_SUBSET5PRIONUM_ELEMENT = "subset5PrioNum";
    
    private const string CSB_SUBSET_CONTENT_FILE = "CSBSubsetContentConfig_generic.xml";
    
    public const int PROTOCOL_HTTP = 1;
    
    public const int PROTOCOL_SMTP = 2;
    
    public const int PROTOCOL_NA = 3;
    
    /// <summary>
    /// Bit values tested against an item's inSubsets number: 1 is BASIC, 2 WEEKLY, 4 EVENT, 8 DAILY
    /// and 16 COMPLETE, matching the order of checks in readCSBSubsetItems.
    /// </summary>
    private const int SUBSET_1_BIT_MASK_VALUE = 1;
    
    private const int SUBSET_2_BIT_MASK_VALUE = 2;
    
    private const int SUBSET_3_BIT_MASK_VALUE = 4;
    
    private const int SUBSET_4_BIT_MASK_VALUE = 8;
    
    private const int SUBSET_5_BIT_MASK_VALUE = 16;
    
    private XMLReader m_XMLReader;
    
    /// <summary>
    /// Leaves all state null, so nothing can be looked up until readCSBSubsetContentConfigFile has
    /// run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReadCSBContentConfig() {
      this.m_XMLReader = null;
      this.m_CSBSubsetSizeLimitMap = null;
      this.m_CSBSubsetItemInfoArrayMap = null;
    }
    
    /// <summary>
    /// Rebuilds all state from the resource and replaces any maps from an earlier call. Throws
    /// FileNotFoundException when the resource is missing; parse errors from building the XMLReader
    /// propagate as declared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.ThrowsAttribute(new string[] {
            "org.xml.sax.SAXException",
            "java.io.IOException"})]
    public virtual void readCSBSubsetContentConfigFile() {
      this.m_CSBSubsetSizeLimitMap = new java.util.HashMap();
      this.m_CSBSubsetItemInfoArrayMap = new java.util.HashMap();
      // A relative resource name is resolved against the package of the object's runtime class.
      java.io.InputStream configStream = base.getClass().getResourceAsStream(CSB_SUBSET_CONTENT_FILE);
      if (configStream == null) {
        string message = "Config file CSBSubsetContentConfig_generic.xml not found.";
        throw new java.io.FileNotFoundException(message);
      }
      this.m_XMLReader = new XMLReader(new org.xml.sax.InputSource(configStream));
      // Size limits are read before items, and both reads depend on the m_XMLReader assigned just
      // above.
      this.readCSBSubsetSizeLimits();
      this.readCSBSubsetItems();
    }
    
    /// <summary>
    /// Returns the list stored under the subset's ID, or null when no item names that subset.
    /// Before the file has been read the map is null, so this call fails. The returned list is the
    /// stored one, not a copy.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.SignatureAttribute("(Ldevmgr/shared/CSBSubset;)Ljava/util/ArrayList<Ldevmgr/sdksupport/CSBSubsetItemInfoImpl;>;" +
      "")]
    public virtual java.util.ArrayList getCSBSubsetItemInfo(devmgr.shared.CSBSubset csbs) {
      return (java.util.ArrayList)this.m_CSBSubsetItemInfoArrayMap.@get(java.lang.Integer.valueOf(csbs.getSubsetID()));
    }
    
    /// <summary>
    /// For each CSBSubsetSizeLimit element that has attributes, maps its protocol attribute to a
    /// code and finds or creates that protocol's inner map. It then reads the subsetID and
    /// sizeLimit children and stores one entry. Example: protocol="SMTP" with subsetID 3 and
    /// sizeLimit "2048" gives code 2 and the entry 3 → "2048" in the inner map for 2. A later
    /// element with the same protocol and ID replaces that entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void readCSBSubsetSizeLimits() {
      this.m_CSBSubsetSizeLimitMap.clear();
      org.w3c.dom.NodeList sizeLimitNodes = this.m_XMLReader.getAllElements(CSBSIZELIMIT_ELEMENT);
      for (int i = 0; i < sizeLimitNodes.getLength(); i++) {
        // Defaults used when a child is absent: subset ID 0 and an empty limit text.
        int subsetId = 0;
        string sizeLimit = "";
        org.w3c.dom.Node sizeLimitNode = sizeLimitNodes.item(i);
        if (sizeLimitNode.hasAttributes()) {
          org.w3c.dom.NamedNodeMap attributes = sizeLimitNode.getAttributes();
          string protocolName = attributes.getNamedItem(CSBSIZELIMIT_ATTRIBUTE).getNodeValue();
          java.lang.Integer protocol = java.lang.Integer.valueOf(ReadCSBContentConfig.getDeliveryType(protocolName));
          java.util.Map limits = (java.util.Map)this.m_CSBSubsetSizeLimitMap.@get(protocol);
          if (limits == null) {
            limits = new java.util.HashMap();
            this.m_CSBSubsetSizeLimitMap.put(protocol, limits);
          }
          org.w3c.dom.NodeList children = sizeLimitNode.getChildNodes();
          // Child nodes also include text and other nodes; only those named subsetID or sizeLimit
          // are used.
          for (int j = 0; j < children.getLength(); j++) {
            org.w3c.dom.Node child = children.item(j);
            if (java.lang.String.instancehelper_equals(child.getNodeName(), CSBSIZELIMIT_SUBSET_ID_ELEMENT)) {
              string subsetIdText = child.getFirstChild().getNodeValue();
              if (subsetIdText != null) {
                try {
                  subsetId = java.lang.Integer.valueOf(subsetIdText).intValue();
                }
                catch (java.lang.NumberFormatException) {
                  // An ID that is not a number leaves subsetId at its earlier value, 0 unless an
                  // earlier child set it, and moves on to the next child.
                  continue;
                }
              }
            }
            else if (java.lang.String.instancehelper_equals(child.getNodeName(), CSBSIZELIMIT_SIZE_LIMIT_ELEMENT)) {
              sizeLimit = child.getFirstChild().getNodeValue();
            }
          }
          limits.put(java.lang.Integer.valueOf(subsetId), sizeLimit);
        }
      }
    }
    
    /// <summary>
    /// Builds one item record per CSBSubsetItem element from the first matching itemID, fileName,
    /// description, contentType, inSubsets and five priority descendants. All five priority numbers
    /// are parsed for every item, whether or not the matching bit is set. Any Java exception, such
    /// as a missing child or non-numeric text, is printed and ends the whole read, leaving the
    /// items added so far unsorted.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void readCSBSubsetItems() {
      try {
        this.m_CSBSubsetItemInfoArrayMap.clear();
        org.w3c.dom.NodeList itemNodes = this.m_XMLReader.getAllElements(CSBSUBSETITEM_ELEMENT);
        for (int i = 0; i < itemNodes.getLength(); i++) {
          org.w3c.dom.Node itemNode = itemNodes.item(i);
          org.w3c.dom.Element itemElement = (org.w3c.dom.Element)itemNode;
          CSBSubsetItemInfoImpl itemInfo = new CSBSubsetItemInfoImpl();
          org.w3c.dom.NodeList elements = itemElement.getElementsByTagName(CSBSUBSETITEM_ITEMID_ELEMENT);
          org.w3c.dom.Node element = elements.item(0);
          int itemId = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          itemInfo.setItemID(itemId);
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_FILENAME_ELEMENT);
          element = elements.item(0);
          string fileName = element.getTextContent();
          itemInfo.setFileName(fileName);
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_DESCRIPTION_ELEMENT);
          element = elements.item(0);
          string description = element.getTextContent();
          itemInfo.setDescription(description);
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_CONTENTTYPE_ELEMENT);
          element = elements.item(0);
          string contentType = element.getTextContent();
          itemInfo.setContentType(contentType);
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_INSUBSETS_ELEMENT);
          element = elements.item(0);
          // Example: inSubsets 5 (binary 101) passes the 1 and 4 tests, so the item goes to BASIC
          // with subset1PrioNum and to EVENT with subset3PrioNum.
          int inSubsets = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_SUBSET1PRIONUM_ELEMENT);
          element = elements.item(0);
          int priority = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          itemInfo.setPriority(priority);
          if ((inSubsets & SUBSET_1_BIT_MASK_VALUE) == SUBSET_1_BIT_MASK_VALUE) {
            // BASIC receives itemInfo itself, while the other subsets get clones, so setting one
            // subset's priority does not touch another subset's record.
            this.addCSBSubsetItemInfoToMap(devmgr.shared.CSBSubset.BASIC, itemInfo);
          }
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_SUBSET2PRIONUM_ELEMENT);
          element = elements.item(0);
          priority = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          if ((inSubsets & SUBSET_2_BIT_MASK_VALUE) == SUBSET_2_BIT_MASK_VALUE) {
            CSBSubsetItemInfoImpl copy = (CSBSubsetItemInfoImpl)itemInfo.clone();
            copy.setPriority(priority);
            this.addCSBSubsetItemInfoToMap(devmgr.shared.CSBSubset.WEEKLY, copy);
          }
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_SUBSET3PRIONUM_ELEMENT);
          element = elements.item(0);
          priority = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          if ((inSubsets & SUBSET_3_BIT_MASK_VALUE) == SUBSET_3_BIT_MASK_VALUE) {
            CSBSubsetItemInfoImpl copy = (CSBSubsetItemInfoImpl)itemInfo.clone();
            copy.setPriority(priority);
            this.addCSBSubsetItemInfoToMap(devmgr.shared.CSBSubset.EVENT, copy);
          }
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_SUBSET4PRIONUM_ELEMENT);
          element = elements.item(0);
          priority = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          if ((inSubsets & SUBSET_4_BIT_MASK_VALUE) == SUBSET_4_BIT_MASK_VALUE) {
            CSBSubsetItemInfoImpl copy = (CSBSubsetItemInfoImpl)itemInfo.clone();
            copy.setPriority(priority);
            this.addCSBSubsetItemInfoToMap(devmgr.shared.CSBSubset.DAILY, copy);
          }
          elements = itemElement.getElementsByTagName(CSBSUBSETITEM_SUBSET5PRIONUM_ELEMENT);
          element = elements.item(0);
          priority = java.lang.Integer.valueOf(element.getTextContent()).intValue();
          if ((inSubsets & SUBSET_5_BIT_MASK_VALUE) == SUBSET_5_BIT_MASK_VALUE) {
            CSBSubsetItemInfoImpl copy = (CSBSubsetItemInfoImpl)itemInfo.clone();
            copy.setPriority(priority);
            this.addCSBSubsetItemInfoToMap(devmgr.shared.CSBSubset.COMPLETE, copy);
          }
        }
        // Sorting by the items' natural ordering runs only after every item is in, so each list is
        // sorted once; subsets with no items have no list and are skipped.
        devmgr.shared.CSBSubset[] subsets = devmgr.shared.CSBSubset.values();
        int subsetCount = subsets.Length;
        for (int k = 0; k < subsetCount; k++) {
          devmgr.shared.CSBSubset subset = subsets[k];
          java.util.ArrayList subsetItems = (java.util.ArrayList)this.m_CSBSubsetItemInfoArrayMap.@get(java.lang.Integer.valueOf(subset.getSubsetID()));
          if (subsetItems != null) {
            java.util.Collections.sort(subsetItems);
          }
        }
      }
      catch (System.Exception caught) {
        // Non-Java exceptions are rethrown; Java ones are printed and swallowed, so the caller
        // sees no failure.
        java.lang.Exception ex = ikvm.runtime.Util.mapException(caught) as java.lang.Exception;
        if (ex == null) {
          throw;
        }
        ex.printStackTrace();
        java.lang.System.@out.println("Exception occurred.");
      }
    }
    
    /// <summary>
    /// Maps a protocol name, ignoring case, to PROTOCOL_HTTP (1) for "http", PROTOCOL_SMTP (2) for
    /// "smtp" and PROTOCOL_NA (3) for anything else; for example "Http" gives 1 and "ftp" gives 3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static int getDeliveryType(string deliveryType) {
      int protocol;
      if (java.lang.String.instancehelper_equalsIgnoreCase(deliveryType, DELIVERY_TYPE_HTTP)) {
        protocol = 1;
      }
      else if (java.lang.String.instancehelper_equalsIgnoreCase(deliveryType, DELIVERY_TYPE_SMTP)) {
        protocol = 2;
      }
      else {
        protocol = 3;
      }
      return protocol;
    }
    
    /// <summary>
    /// Appends to the list for the subset's ID and creates the list on first use. Integer keys
    /// compare by value, so these new Integer keys match the valueOf keys used in lookups.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void addCSBSubsetItemInfoToMap(devmgr.shared.CSBSubset subset, CSBSubsetItemInfoImpl itemInfo) {
      java.util.List items = (java.util.List)this.m_CSBSubsetItemInfoArrayMap.@get(new java.lang.Integer(subset.getSubsetID()));
      if (items == null) {
        java.util.ArrayList newItems = new java.util.ArrayList();
        newItems.@add(itemInfo);
        this.m_CSBSubsetItemInfoArrayMap.put(new java.lang.Integer(subset.getSubsetID()), newItems);
      }
      else {
        items.@add(itemInfo);
      }
    }
  }
}
