<?xml version="1.0" encoding="utf-8"?>
<!-- Rapport Contrôles par séquences (CTLS) : liste des erreurs et totaux par type, depuis le XML du DataSet dsCtls -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/dsCtls">
    <html>
      <head><title>Contrôles par séquences (CTLS)</title></head>
      <body>
        <h1>Contrôles par séquences (CTLS)</h1>
        <h2>Totaux par type d'erreur</h2>
        <table border="1">
          <tr><th>Type</th><th>Libellé</th><th>Nombre d'erreurs</th></tr>
          <xsl:for-each select="TYPE_ERR">
            <tr><td><xsl:value-of select="Numero"/></td><td><xsl:value-of select="Libelle"/></td><td><xsl:value-of select="NbTotal"/></td></tr>
          </xsl:for-each>
        </table>
        <h2>Erreurs</h2>
        <table border="1">
          <tr><th>N° de séjour</th><th>N° de séquence</th><th>Code</th><th>Type</th><th>Libellé</th></tr>
          <xsl:for-each select="ERREUR">
            <tr><td><xsl:value-of select="NumSejour"/></td><td><xsl:value-of select="NumSequence"/></td><td><xsl:value-of select="CodeErreur"/></td><td><xsl:value-of select="NumeroTypeErreur"/></td><td><xsl:value-of select="Libelle"/></td></tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
