<?xml version="1.0" encoding="utf-8"?>
<!-- A chart with one series per value of a column (dbKeyField), each the values of dbValueField; a series' label joins
     the label parts present (labelPart{n}Exists True): each its text and the value of its column. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition">
  <xsl:include href="ChartCommon.xslt" />

  <xsl:param name="dbKeyField" />
  <xsl:param name="dbValueField" />
  <xsl:param name="labelPart1Exists" /><xsl:param name="labelPart1DBField" /><xsl:param name="labelPart1Label" />
  <xsl:param name="labelPart2Exists" /><xsl:param name="labelPart2DBField" /><xsl:param name="labelPart2Label" />
  <xsl:param name="labelPart3Exists" /><xsl:param name="labelPart3DBField" /><xsl:param name="labelPart3Label" />

  <xsl:template name="seriesMembers">
    <ChartMember>
      <Group Name="Series">
        <GroupExpressions><GroupExpression>=Fields!<xsl:value-of select="$dbKeyField" />.Value</GroupExpression></GroupExpressions>
      </Group>
      <Label>=""<xsl:call-template name="labelPart"><xsl:with-param name="exists" select="$labelPart1Exists" />
          <xsl:with-param name="field" select="$labelPart1DBField" /><xsl:with-param name="label" select="$labelPart1Label" /></xsl:call-template>
        <xsl:call-template name="labelPart"><xsl:with-param name="exists" select="$labelPart2Exists" />
          <xsl:with-param name="field" select="$labelPart2DBField" /><xsl:with-param name="label" select="$labelPart2Label" /></xsl:call-template>
        <xsl:call-template name="labelPart"><xsl:with-param name="exists" select="$labelPart3Exists" />
          <xsl:with-param name="field" select="$labelPart3DBField" /><xsl:with-param name="label" select="$labelPart3Label" /></xsl:call-template></Label>
    </ChartMember>
  </xsl:template>

  <xsl:template name="labelPart">
    <xsl:param name="exists" /><xsl:param name="field" /><xsl:param name="label" />
    <xsl:if test="$exists = 'True'"> &amp; " <xsl:value-of select="$label" /> " &amp; Fields!<xsl:value-of select="$field" />.Value</xsl:if>
  </xsl:template>

  <xsl:template name="seriesCollection">
    <ChartSeries Name="Series">
      <ChartDataPoints>
        <ChartDataPoint>
          <ChartDataPointValues><Y>=Sum(Fields!<xsl:value-of select="$dbValueField" />.Value)</Y></ChartDataPointValues>
        </ChartDataPoint>
      </ChartDataPoints>
      <Type>Line</Type>
    </ChartSeries>
  </xsl:template>
</xsl:stylesheet>
