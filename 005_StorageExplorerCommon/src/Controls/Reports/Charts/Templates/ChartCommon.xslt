<?xml version="1.0" encoding="utf-8"?>
<!-- The frame of every chart report: turns the XML schema of a data set (its root named after the report) into a report
     definition (RDLC) with one data set, that of the table named by dataTableName, and a line chart over its
     host_timestamp. The including stylesheet gives the series: the templates seriesMembers and seriesCollection. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xs="http://www.w3.org/2001/XMLSchema"
                xmlns="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition" exclude-result-prefixes="xs">
  <xsl:output method="xml" indent="yes" />

  <xsl:param name="height" select="'3in'" />
  <xsl:param name="width" select="'7in'" />
  <xsl:param name="additionalInfo" />
  <xsl:param name="additionalInfoHideWhen" select="'false'" />
  <xsl:param name="axisLabel" />
  <xsl:param name="caption" />
  <xsl:param name="dataTableName" />
  <xsl:param name="dataSetName" />
  <xsl:param name="timeAxisText" />
  <xsl:param name="timeAxisFormat" />
  <xsl:param name="legendPosition" select="'BottomCenter'" />
  <xsl:param name="legendLayout" select="'Row'" />

  <xsl:template match="/">
    <Report>
      <DataSources>
        <DataSource Name="Data">
          <ConnectionProperties>
            <DataProvider>System.Data.DataSet</DataProvider>
            <ConnectString>/* Local Connection */</ConnectString>
          </ConnectionProperties>
        </DataSource>
      </DataSources>
      <DataSets>
        <DataSet Name="{$dataSetName}">
          <Query>
            <DataSourceName>Data</DataSourceName>
            <CommandText>/* Local Query */</CommandText>
          </Query>
          <Fields>
            <xsl:for-each select="//xs:element[@name = $dataTableName]/xs:complexType/xs:sequence/xs:element">
              <Field Name="{@name}">
                <DataField><xsl:value-of select="@name" /></DataField>
              </Field>
            </xsl:for-each>
          </Fields>
        </DataSet>
      </DataSets>
      <Body>
        <ReportItems>
          <Chart Name="{/xs:schema/@Name}">
            <ChartCategoryHierarchy>
              <ChartMembers>
                <ChartMember>
                  <Group Name="Time">
                    <GroupExpressions>
                      <GroupExpression>=Fields!host_timestamp.Value</GroupExpression>
                    </GroupExpressions>
                  </Group>
                  <Label>=Fields!host_timestamp.Value</Label>
                </ChartMember>
              </ChartMembers>
            </ChartCategoryHierarchy>
            <ChartSeriesHierarchy>
              <ChartMembers>
                <xsl:call-template name="seriesMembers" />
              </ChartMembers>
            </ChartSeriesHierarchy>
            <ChartData>
              <ChartSeriesCollection>
                <xsl:call-template name="seriesCollection" />
              </ChartSeriesCollection>
            </ChartData>
            <ChartAreas>
              <ChartArea Name="Default">
                <ChartCategoryAxes>
                  <ChartAxis Name="Primary">
                    <Style><Format><xsl:value-of select="$timeAxisFormat" /></Format></Style>
                    <ChartAxisTitle><Caption><xsl:value-of select="$timeAxisText" /></Caption></ChartAxisTitle>
                  </ChartAxis>
                </ChartCategoryAxes>
                <ChartValueAxes>
                  <ChartAxis Name="Primary">
                    <ChartAxisTitle><Caption><xsl:value-of select="$axisLabel" /></Caption></ChartAxisTitle>
                  </ChartAxis>
                </ChartValueAxes>
              </ChartArea>
            </ChartAreas>
            <ChartLegends>
              <ChartLegend Name="Default">
                <Position><xsl:value-of select="$legendPosition" /></Position>
                <Layout><xsl:value-of select="$legendLayout" /></Layout>
              </ChartLegend>
            </ChartLegends>
            <ChartTitles>
              <ChartTitle Name="Default"><Caption><xsl:value-of select="$caption" /></Caption></ChartTitle>
            </ChartTitles>
            <DataSetName><xsl:value-of select="$dataSetName" /></DataSetName>
            <Height><xsl:value-of select="$height" /></Height>
            <Width><xsl:value-of select="$width" /></Width>
          </Chart>
          <xsl:if test="$additionalInfo != ''">
            <Textbox Name="AdditionalInformation">
              <Paragraphs><Paragraph><TextRuns><TextRun><Value><xsl:value-of select="$additionalInfo" /></Value></TextRun></TextRuns></Paragraph></Paragraphs>
              <Visibility><Hidden><xsl:value-of select="$additionalInfoHideWhen" /></Hidden></Visibility>
              <Top><xsl:value-of select="$height" /></Top>
            </Textbox>
          </xsl:if>
        </ReportItems>
        <Height><xsl:value-of select="$height" /></Height>
      </Body>
      <Width><xsl:value-of select="$width" /></Width>
      <Page />
    </Report>
  </xsl:template>
</xsl:stylesheet>
