<?xml version="1.0" encoding="utf-8"?>
<!-- The drives of a volume group: one series per drive, as the dynamic chart draws them. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="DynamicChart.xslt" />
</xsl:stylesheet>
