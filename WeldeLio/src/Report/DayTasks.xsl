<?xml version="1.0" encoding="utf-8"?>
<!-- The day plan (ReportsXML.DayTasks): for each CurrentDate, the sections that follow it (all-day events,
     meetings, birthdays, name days, policy anniversaries). The placeholder style_data is replaced by
     Report.css where the page is shown (ReportView); the phone pages link Report.css beside them. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/DayTasks">
    <html>
      <head>
        <title>Plan dnia</title>
        <link rel="stylesheet" type="text/css" href="Report.css"/>
        <style type="text/css">style_data</style>
      </head>
      <body>
        <xsl:for-each select="CurrentDate">
          <h1><xsl:value-of select="."/></h1>
          <h3>Zdarzenia całodniowe</h3>
          <table>
            <xsl:for-each select="following-sibling::AllDayEvents[1]/AllDayEvent">
              <tr><td><xsl:value-of select="Title"/></td><td><xsl:value-of select="CustomerName"/></td>
                <td><xsl:value-of select="CustomerPhone"/></td><td><xsl:value-of select="Description"/></td></tr>
            </xsl:for-each>
          </table>
          <h3>Spotkania i przypomnienia</h3>
          <table>
            <xsl:for-each select="following-sibling::CalendarEvents[1]/EventCalendar">
              <tr><td><xsl:value-of select="TimeStart"/>-<xsl:value-of select="TimeEnd"/></td>
                <td><xsl:value-of select="EventTypeName"/></td><td><xsl:value-of select="Title"/></td>
                <td><xsl:value-of select="CustomerName"/></td><td><xsl:value-of select="CustomerPhone"/></td>
                <td><xsl:value-of select="EventAddress"/></td><td><xsl:value-of select="Description"/></td></tr>
            </xsl:for-each>
          </table>
          <h3>Urodziny</h3>
          <table>
            <xsl:for-each select="following-sibling::BirthEvents[1]/BirthEvent[CustomerName]">
              <tr><td><xsl:value-of select="CustomerName"/></td></tr>
            </xsl:for-each>
          </table>
          <h3>Imieniny</h3>
          <table>
            <xsl:for-each select="following-sibling::NamesEvents[1]/NamesEvent">
              <tr><td><xsl:value-of select="CustomerName"/></td><td><xsl:value-of select="following-sibling::*[1][self::CustomerPhone]"/></td></tr>
            </xsl:for-each>
          </table>
          <h3>Rocznice polis</h3>
          <table>
            <xsl:for-each select="following-sibling::PolicyRemindEvents[1]/PolicyRemindEvent">
              <tr><td><xsl:value-of select="CustomerName"/></td><td><xsl:value-of select="PolicyNumber"/></td>
                <td><xsl:value-of select="Description"/></td></tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
