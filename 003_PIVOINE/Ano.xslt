<?xml version="1.0" encoding="utf-8"?>
<!-- Rapport Contrôle du fichier ano : liste des erreurs et totaux par type, depuis le XML du DataSet dsAno -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/dsAno">
    <html>
      <head><title>Contrôle du fichier ano</title></head>
      <body>
        <h1>Contrôle du fichier ano</h1>
        <h2>Totaux par type d'erreur</h2>
        <table border="1">
          <tr><th>Contrôle</th><th>Libellé</th><th>Nombre d'erreurs</th></tr>
          <xsl:for-each select="TYPE_ERREUR">
            <tr><td><xsl:value-of select="NumControl"/></td><td><xsl:value-of select="LibType"/></td><td><xsl:value-of select="NbErreur"/></td></tr>
          </xsl:for-each>
        </table>
        <h2>Erreurs</h2>
        <table border="1">
          <tr><th>Séjour</th><th>Codes retour</th><th>Contrôle</th><th>Libellé</th></tr>
          <xsl:for-each select="ERREUR">
            <tr><td><xsl:value-of select="NumSejour"/></td><td><xsl:value-of select="NumSequentiel"/></td><td><xsl:value-of select="NumControl"/></td><td><xsl:value-of select="LibCodeRetour"/></td></tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
