<?xml version="1.0" encoding="utf-8"?>
<!-- The customer report (ReportsXML.CustomerReport, CustomerReport.FindSelectedToXml): each customer's
     fields as a table, then each of its lists (telephones, addresses, policies ...) with one table per item.
     The placeholder style_data is replaced by Report.css (ReportView, the phone viewer). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Raport informacji o kliencie</title>
        <style type="text/css">style_data</style>
      </head>
      <body>
        <xsl:if test="*/ReportTitle">
          <h1><xsl:value-of select="*/ReportTitle"/></h1>
          <p class="info">Data: <xsl:value-of select="*/ReportDate"/>, sporządził: <xsl:value-of select="*/ReportDoneBy"/></p>
        </xsl:if>
        <xsl:for-each select="*/customer">
          <h2><xsl:value-of select="normalize-space(concat(firstname, ' ', lastname, ' ', companyname))"/></h2>
          <xsl:call-template name="item"/>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>

  <!-- an element's own values as rows of a table, then its lists -->
  <xsl:template name="item">
    <table>
      <xsl:apply-templates select="*[not(*)]" mode="field"/>
    </table>
    <xsl:apply-templates select="*[*]" mode="list"/>
  </xsl:template>

  <!-- a value; the flag (1/0) written beside a list of the same name and empty values are left out -->
  <xsl:template match="*" mode="field">
    <xsl:if test="normalize-space(.) != '' and not(../*[name() = name(current())][*])">
      <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
    </xsl:if>
  </xsl:template>

  <xsl:template match="*" mode="list">
    <h3><xsl:value-of select="name()"/></h3>
    <xsl:choose>
      <xsl:when test="*[*]">
        <xsl:for-each select="*[*]">
          <xsl:call-template name="item"/>
        </xsl:for-each>
      </xsl:when>
      <!-- a list of one item with only values (the customer's ofe) -->
      <xsl:when test="*"><xsl:call-template name="item"/></xsl:when>
      <xsl:otherwise><p>brak</p></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
