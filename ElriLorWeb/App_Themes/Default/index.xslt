<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:include href="common.xslt" />

  <xsl:template match="/Global">
    <html>
      <xsl:call-template name="head" />
      <body>
        <xsl:call-template name="top" />
        <div style="float:left;width:70%">
          <xsl:choose>
            <xsl:when test="Setting/IsClose = 'true'">
              <p><xsl:value-of select="Setting/CloseReason" /></p>
            </xsl:when>
            <xsl:when test="Blog">
              <xsl:apply-templates select="Blog" />
            </xsl:when>
            <xsl:otherwise>
              <xsl:for-each select="BlogList/BlogInfo">
                <div class="post">
                  <h2><a href="Index.aspx?blogid={@BlogId}"><xsl:value-of select="Title" /></a></h2>
                  <p>
                    <xsl:value-of select="@NickName" /> 发表于 <xsl:value-of select="translate(substring(@PostTime, 1, 16), 'T', ' ')" />
                    · 分类：<a href="Index.aspx?sortid={SortInfo/@SortId}"><xsl:value-of select="SortInfo/@Name" /></a>
                    · 阅读 <xsl:value-of select="@Hits" /> · 评论 <xsl:value-of select="@Comments" />
                  </p>
                  <div><xsl:value-of select="Summary" disable-output-escaping="yes" /></div>
                  <xsl:if test="Tags != ''"><p>标签：<xsl:value-of select="Tags" /></p></xsl:if>
                </div>
              </xsl:for-each>
              <xsl:apply-templates select="PageList" />
            </xsl:otherwise>
          </xsl:choose>
        </div>
        <div style="float:right;width:28%">
          <h3>分类</h3>
          <ul>
            <xsl:for-each select="BlogSortList/SortInfo">
              <li><a href="Index.aspx?sortid={@SortId}"><xsl:value-of select="@Name" /></a> (<xsl:value-of select="@Blogs" />)</li>
            </xsl:for-each>
          </ul>
          <h3>标签</h3>
          <p>
            <xsl:for-each select="TagList/TagInfo">
              <xsl:value-of select="Name" /> (<xsl:value-of select="Blogs" />)
            </xsl:for-each>
          </p>
          <h3>热门文章</h3>
          <ul>
            <xsl:for-each select="HotBlogRank/BlogInfo">
              <li><a href="Index.aspx?blogid={@BlogId}"><xsl:value-of select="Title" /></a> (<xsl:value-of select="@Hits" />)</li>
            </xsl:for-each>
          </ul>
          <h3>最近访问</h3>
          <ul>
            <xsl:for-each select="LastLookBlogRank/BlogInfo">
              <li><a href="Index.aspx?blogid={@BlogId}"><xsl:value-of select="Title" /></a></li>
            </xsl:for-each>
          </ul>
          <h3>最新评论</h3>
          <ul>
            <xsl:for-each select="CommentRank/CommentInfo">
              <li><a href="Index.aspx?blogid={@BlogId}"><xsl:value-of select="@NickName" />：<xsl:value-of select="Content" /></a></li>
            </xsl:for-each>
          </ul>
          <h3>友情链接</h3>
          <ul>
            <xsl:for-each select="LinkList/LinkInfo">
              <li><a href="{@Url}" title="{@Title}"><xsl:value-of select="@Name" /></a></li>
            </xsl:for-each>
          </ul>
        </div>
        <xsl:call-template name="foot" />
      </body>
    </html>
  </xsl:template>

  <xsl:template match="Blog">
    <h2><xsl:value-of select="Title" /></h2>
    <p>
      <xsl:value-of select="@NickName" /> 发表于 <xsl:value-of select="translate(substring(@PostTime, 1, 16), 'T', ' ')" />
      · 分类：<xsl:value-of select="SortInfo/@Name" /> · 阅读 <xsl:value-of select="@Hits" /> · 评论 <xsl:value-of select="@Comments" />
    </p>
    <div><xsl:value-of select="Content" disable-output-escaping="yes" /></div>
    <xsl:if test="Tags != ''"><p>标签：<xsl:value-of select="Tags" /></p></xsl:if>
    <h3>评论</h3>
    <xsl:for-each select="/Global/CommentList/CommentInfo">
      <div class="comment">
        <p><b><xsl:value-of select="@NickName" /></b> <xsl:value-of select="translate(substring(@PostTime, 1, 16), 'T', ' ')" /></p>
        <p><xsl:value-of select="Content" /></p>
        <xsl:if test="/Global/MyInfo">
          <form method="post" action="Admin.aspx?action=delcomment">
            <input type="hidden" name="CommentId" value="{@CommentId}" />
            <input type="submit" value="删除评论" />
          </form>
        </xsl:if>
      </div>
    </xsl:for-each>
    <xsl:apply-templates select="/Global/PageList" />
    <xsl:if test="@IsComment = 'true'">
      <h3>发表评论</h3>
      <form method="post" action="Index.aspx?blogid={@BlogId}">
        <p>昵称：<input name="NickName" value="{/Global/MyInfo/NickName}" /></p>
        <p><textarea name="Content" rows="5" cols="60"></textarea></p>
        <xsl:if test="/Global/Setting/IsCommentValidate = 'true'">
          <p>验证码：<input name="VerifyCode" size="6" /> <img src="VerifyCode.aspx" alt="验证码" /></p>
        </xsl:if>
        <p><input type="submit" value="发表" /></p>
      </form>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
