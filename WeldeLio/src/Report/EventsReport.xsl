<?xml version="1.0" encoding="utf-8"?>
<!-- The events report (EventReport 'Drukuj'): one row per calendar event of report/list/events.
     The placeholder style_data is replaced by Report.css (ReportView). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/report">
    <html>
      <head>
        <title><xsl:value-of select="ReportTitle"/></title>
        <style type="text/css">style_data</style>
      </head>
      <body>
        <h1><xsl:value-of select="ReportTitle"/></h1>
        <p class="info">Data: <xsl:value-of select="ReportDate"/>, sporządził: <xsl:value-of select="ReportDoneBy"/></p>
        <table>
          <tr><th>Początek</th><th>Koniec</th><th>Tytuł</th><th>Rodzaj</th><th>Klient</th><th>Opis</th><th>Wykonane</th></tr>
          <xsl:for-each select="list/events/event">
            <tr>
              <td><xsl:value-of select="start"/></td>
              <td><xsl:value-of select="end"/></td>
              <td><xsl:value-of select="title"/></td>
              <td><xsl:value-of select="calendareventtype/typename"/></td>
              <td><xsl:value-of select="custlistvalue"/></td>
              <td><xsl:value-of select="description"/></td>
              <td><xsl:if test="reported = 1">tak</xsl:if></td>
            </tr>
          </xsl:for-each>
        </table>
        <p>Zdarzeń: <xsl:value-of select="count(list/events/event)"/></p>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
