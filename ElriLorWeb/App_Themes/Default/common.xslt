<?xml version="1.0" encoding="utf-8"?>
<!-- Parts that every view of the theme shares. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template name="head">
    <head>
      <meta name="keywords" content="{Setting/BlogKeywords}" />
      <title><xsl:value-of select="Setting/BlogName" /></title>
    </head>
  </xsl:template>

  <xsl:template name="top">
    <h1><a href="Index.aspx"><xsl:value-of select="Setting/BlogName" /></a></h1>
    <p><xsl:value-of select="Setting/BlogTitle" /></p>
    <p>
      <a href="Index.aspx">首页</a> | <a href="Gbook.aspx">留言板</a> | <a href="Admin.aspx">管理</a>
      <xsl:if test="MyInfo"> | <xsl:value-of select="MyInfo/NickName" /> <a href="Admin.aspx?action=logout">退出</a></xsl:if>
    </p>
    <xsl:if test="Setting/Announce != ''"><p><xsl:value-of select="Setting/Announce" /></p></xsl:if>
    <xsl:if test="ExceptionInfo/Title">
      <p class="error"><b><xsl:value-of select="ExceptionInfo/Title" /></b>：<xsl:value-of select="ExceptionInfo/Message" /></p>
    </xsl:if>
  </xsl:template>

  <xsl:template match="PageList">
    <p>
      第 <xsl:value-of select="@PageIndex" />/<xsl:value-of select="@Pages" /> 页
      <xsl:for-each select="Items/Item">
        <xsl:text> </xsl:text>
        <a href="{/Global/RunStatus/BaseQueryString}page={@Page}"><xsl:value-of select="@Page" /></a>
      </xsl:for-each>
    </p>
  </xsl:template>

  <xsl:template name="foot">
    <p style="clear:both">
      访问 <xsl:value-of select="BlogCount/Visits" /> 次 · 查询 <xsl:value-of select="RunStatus/Querys" /> 次 ·
      <a href="{Setting/ICPUrl}"><xsl:value-of select="Setting/ICP" /></a>
    </p>
  </xsl:template>
</xsl:stylesheet>
