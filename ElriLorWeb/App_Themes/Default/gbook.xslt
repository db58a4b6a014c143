<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:include href="common.xslt" />

  <xsl:template match="/Global">
    <html>
      <xsl:call-template name="head" />
      <body>
        <xsl:call-template name="top" />
        <h2>留言板</h2>
        <xsl:if test="Setting/IsCloseGbook = 'true'">
          <p><xsl:value-of select="Setting/CloseGbookReason" /></p>
        </xsl:if>
        <xsl:for-each select="GbookList/GbookInfo">
          <div class="gbook">
            <h3><xsl:value-of select="Title" /></h3>
            <p>
              <xsl:value-of select="NickName" /> 留言于 <xsl:value-of select="translate(substring(PostTime, 1, 16), 'T', ' ')" />
              <xsl:if test="Web != ''"> · <a href="{Web}"><xsl:value-of select="Web" /></a></xsl:if>
            </p>
            <p><xsl:value-of select="Content" /></p>
          </div>
        </xsl:for-each>
        <xsl:apply-templates select="PageList" />
        <xsl:if test="Setting/IsCloseGbook != 'true'">
          <h3>我要留言</h3>
          <form method="post" action="Gbook.aspx">
            <p>标题：<input name="Title" size="40" /></p>
            <p><textarea name="Content" rows="5" cols="60"></textarea></p>
            <p>昵称：<input name="NickName" value="{MyInfo/NickName}" /> Email：<input name="Email" /> QQ：<input name="QQ" size="12" /> 主页：<input name="Web" /></p>
            <p><input type="submit" value="留言" /></p>
          </form>
        </xsl:if>
        <xsl:call-template name="foot" />
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
