<?xml version="1.0" encoding="utf-8"?>
<!-- A chart with fixed series: up to three, each from its column (field{n}DBField) with its label, colour and line
     style, present when field{n}Exists is True. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition">
  <xsl:include href="ChartCommon.xslt" />

  <xsl:param name="field1Exists" /><xsl:param name="field1DBField" /><xsl:param name="field1Label" /><xsl:param name="field1Color" /><xsl:param name="field1Style" />
  <xsl:param name="field2Exists" /><xsl:param name="field2DBField" /><xsl:param name="field2Label" /><xsl:param name="field2Color" /><xsl:param name="field2Style" />
  <xsl:param name="field3Exists" /><xsl:param name="field3DBField" /><xsl:param name="field3Label" /><xsl:param name="field3Color" /><xsl:param name="field3Style" />

  <xsl:template name="seriesMembers">
    <xsl:if test="$field1Exists = 'True'"><ChartMember><Label><xsl:value-of select="$field1Label" /></Label></ChartMember></xsl:if>
    <xsl:if test="$field2Exists = 'True'"><ChartMember><Label><xsl:value-of select="$field2Label" /></Label></ChartMember></xsl:if>
    <xsl:if test="$field3Exists = 'True'"><ChartMember><Label><xsl:value-of select="$field3Label" /></Label></ChartMember></xsl:if>
  </xsl:template>

  <xsl:template name="seriesCollection">
    <xsl:if test="$field1Exists = 'True'">
      <xsl:call-template name="series"><xsl:with-param name="n" select="1" /><xsl:with-param name="field" select="$field1DBField" />
        <xsl:with-param name="color" select="$field1Color" /><xsl:with-param name="style" select="$field1Style" /></xsl:call-template>
    </xsl:if>
    <xsl:if test="$field2Exists = 'True'">
      <xsl:call-template name="series"><xsl:with-param name="n" select="2" /><xsl:with-param name="field" select="$field2DBField" />
        <xsl:with-param name="color" select="$field2Color" /><xsl:with-param name="style" select="$field2Style" /></xsl:call-template>
    </xsl:if>
    <xsl:if test="$field3Exists = 'True'">
      <xsl:call-template name="series"><xsl:with-param name="n" select="3" /><xsl:with-param name="field" select="$field3DBField" />
        <xsl:with-param name="color" select="$field3Color" /><xsl:with-param name="style" select="$field3Style" /></xsl:call-template>
    </xsl:if>
  </xsl:template>

  <xsl:template name="series">
    <xsl:param name="n" /><xsl:param name="field" /><xsl:param name="color" /><xsl:param name="style" />
    <ChartSeries Name="Series{$n}">
      <ChartDataPoints>
        <ChartDataPoint>
          <ChartDataPointValues><Y>=Sum(Fields!<xsl:value-of select="$field" />.Value)</Y></ChartDataPointValues>
        </ChartDataPoint>
      </ChartDataPoints>
      <Type>Line</Type>
      <Style><Border><Color><xsl:value-of select="$color" /></Color><Style><xsl:value-of select="$style" /></Style></Border></Style>
    </ChartSeries>
  </xsl:template>
</xsl:stylesheet>
