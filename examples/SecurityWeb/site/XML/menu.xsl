<?xml version="1.0" encoding="utf-8"?>
<!-- Renders the menu XML of WelvoZo.Core.Security's MenuHandler as nested lists. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/menu">
    <html>
      <body>
        <ul>
          <xsl:for-each select="parent">
            <li id="{id}" title="{dica}">
              <xsl:value-of select="nome" />
              <ul id="{idDiv}">
                <xsl:for-each select="subs/sub">
                  <li><a href="{url}" title="{dica}"><xsl:value-of select="nome" /></a></li>
                </xsl:for-each>
              </ul>
            </li>
          </xsl:for-each>
        </ul>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
