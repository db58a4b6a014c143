<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:include href="common.xslt" />

  <xsl:template match="/Global">
    <html>
      <xsl:call-template name="head" />
      <body>
        <xsl:call-template name="top" />
        <xsl:choose>
          <xsl:when test="not(MyInfo)">
            <h2>登录</h2>
            <form method="post" action="Admin.aspx?action=login">
              <p>用户名：<input name="UserName" /></p>
              <p>密码：<input name="PassWord" type="password" /></p>
              <xsl:if test="Setting/IsLoginValidate = 'true'">
                <p>验证码：<input name="VerifyCode" size="6" /> <img src="VerifyCode.aspx" alt="验证码" /></p>
              </xsl:if>
              <p><input type="submit" value="登录" /></p>
            </form>
          </xsl:when>
          <xsl:otherwise>
            <xsl:call-template name="manage" />
          </xsl:otherwise>
        </xsl:choose>
        <xsl:call-template name="foot" />
      </body>
    </html>
  </xsl:template>

  <xsl:template name="manage">
    <h2><xsl:choose><xsl:when test="Blog">编辑文章</xsl:when><xsl:otherwise>写文章</xsl:otherwise></xsl:choose></h2>
    <form method="post" action="Admin.aspx?action=saveblog">
      <input type="hidden" name="BlogId" value="{Blog/@BlogId}" />
      <p>标题：<input name="Title" size="60" value="{Blog/Title}" /></p>
      <p>分类：<select name="SortId">
        <xsl:for-each select="BlogSortList/SortInfo">
          <option value="{@SortId}"><xsl:if test="@SortId = /Global/Blog/SortInfo/@SortId"><xsl:attribute name="selected">selected</xsl:attribute></xsl:if><xsl:value-of select="@Name" /></option>
        </xsl:for-each>
      </select>
      标签（以逗号分隔）：<input name="Tags" value="{Blog/Tags}" /></p>
      <p>摘要：<br /><textarea name="Summary" rows="3" cols="80"><xsl:value-of select="Blog/Summary" /></textarea></p>
      <p>内容：<br /><textarea name="Content" rows="12" cols="80"><xsl:value-of select="Blog/Content" /></textarea></p>
      <p>
        <select name="Mode">
          <option value="1">发表</option>
          <option value="0"><xsl:if test="Blog/@Mode = '0'"><xsl:attribute name="selected">selected</xsl:attribute></xsl:if>草稿</option>
        </select>
        置顶：<input name="TopLevel" size="3" value="{Blog/@TopLevel}" />
        <label><input type="checkbox" name="IsComment" value="1"><xsl:if test="not(Blog) or Blog/@IsComment = 'true'"><xsl:attribute name="checked">checked</xsl:attribute></xsl:if></input>允许评论</label>
        <input type="submit" value="保存文章" />
      </p>
    </form>

    <h2>文章</h2>
    <table>
      <xsl:for-each select="BlogList/BlogInfo">
        <tr>
          <td><a href="Index.aspx?blogid={@BlogId}"><xsl:value-of select="Title" /></a></td>
          <td><xsl:value-of select="SortInfo/@Name" /></td>
          <td><xsl:if test="@Mode = '0'">草稿</xsl:if></td>
          <td><a href="Admin.aspx?blogid={@BlogId}">编辑</a></td>
          <td><form method="post" action="Admin.aspx?action=delblog"><input type="hidden" name="BlogId" value="{@BlogId}" /><input type="submit" value="删除" /></form></td>
        </tr>
      </xsl:for-each>
    </table>
    <xsl:apply-templates select="PageList" />

    <h2>分类</h2>
    <xsl:for-each select="BlogSortList/SortInfo">
      <xsl:call-template name="sort-form"><xsl:with-param name="sort" select="." /></xsl:call-template>
    </xsl:for-each>
    <xsl:call-template name="sort-form" />

    <h2>友情链接</h2>
    <xsl:for-each select="LinkList/LinkInfo">
      <xsl:call-template name="link-form"><xsl:with-param name="link" select="." /></xsl:call-template>
    </xsl:for-each>
    <xsl:call-template name="link-form" />

    <h2>标签</h2>
    <xsl:for-each select="TagList/TagInfo">
      <xsl:call-template name="tag-form"><xsl:with-param name="tag" select="." /></xsl:call-template>
    </xsl:for-each>
    <xsl:call-template name="tag-form" />

    <h2>配置</h2>
    <form method="post" action="Admin.aspx?action=savesetting">
      <p>名称：<input name="BlogName" value="{Setting/BlogName}" /> 标题：<input name="BlogTitle" size="40" value="{Setting/BlogTitle}" /></p>
      <p>公告：<input name="Announce" size="60" value="{Setting/Announce}" /></p>
      <p><xsl:call-template name="check"><xsl:with-param name="name">IsClose</xsl:with-param></xsl:call-template>关闭博客，原因：<input name="CloseReason" size="50" value="{Setting/CloseReason}" /></p>
      <p><xsl:call-template name="check"><xsl:with-param name="name">IsCloseGbook</xsl:with-param></xsl:call-template>关闭留言板，原因：<input name="CloseGbookReason" size="50" value="{Setting/CloseGbookReason}" /></p>
      <p>
        <xsl:call-template name="check"><xsl:with-param name="name">IsCommentValidate</xsl:with-param></xsl:call-template>评论验证码
        <xsl:call-template name="check"><xsl:with-param name="name">IsLoginValidate</xsl:with-param></xsl:call-template>登录验证码
      </p>
      <p><input type="submit" value="保存配置" /></p>
    </form>
    <form method="post" action="Admin.aspx?action=baksetting"><input type="submit" value="备份配置" /></form>
    <form method="post" action="Admin.aspx?action=defaultsetting"><input type="submit" value="载入默认配置" /></form>

    <h2>用户</h2>
    <xsl:for-each select="UserList/UserInfo">
      <xsl:call-template name="user-form"><xsl:with-param name="user" select="." /></xsl:call-template>
    </xsl:for-each>
    <xsl:call-template name="user-form" />
  </xsl:template>

  <xsl:template name="check">
    <xsl:param name="name" />
    <input type="checkbox" name="{$name}" value="1"><xsl:if test="/Global/Setting/*[name() = $name] = 'true'"><xsl:attribute name="checked">checked</xsl:attribute></xsl:if></input>
  </xsl:template>

  <xsl:template name="sort-form">
    <xsl:param name="sort" select="/.." />
    <form method="post" action="Admin.aspx?action=savesort">
      <input type="hidden" name="SortId" value="{$sort/@SortId}" />
      <input type="hidden" name="Blogs" value="{$sort/@Blogs}" />
      名称：<input name="Name" value="{$sort/@Name}" /> 说明：<input name="Intro" value="{$sort/@Intro}" />
      排序：<input name="Orders" size="3" value="{$sort/@Orders}" />
      <input type="submit" value="保存" />
    </form>
  </xsl:template>

  <xsl:template name="link-form">
    <xsl:param name="link" select="/.." />
    <form method="post" action="Admin.aspx?action=savelink">
      <input type="hidden" name="Id" value="{$link/@Id}" />
      名称：<input name="Name" value="{$link/@Name}" /> 地址：<input name="Url" value="{$link/@Url}" />
      提示：<input name="Title" value="{$link/@Title}" /> 排序：<input name="Orders" size="3" value="{$link/@Orders}" />
      <input type="submit" value="保存" />
    </form>
  </xsl:template>

  <xsl:template name="tag-form">
    <xsl:param name="tag" select="/.." />
    <form method="post" action="Admin.aspx?action=savetag">
      <input type="hidden" name="ID" value="{$tag/ID}" />
      <input type="hidden" name="Blogs" value="{$tag/Blogs}" />
      名称：<input name="Name" value="{$tag/Name}" /> 文章数：<xsl:value-of select="$tag/Blogs" />
      <input type="submit" value="保存" />
    </form>
  </xsl:template>

  <xsl:template name="user-form">
    <xsl:param name="user" select="/.." />
    <form method="post" action="Admin.aspx?action=saveuser">
      <input type="hidden" name="UserId" value="{$user/UserId}" />
      用户名：<input name="UserName" value="{$user/UserName}" /> 密码：<input name="PassWord" type="password" />
      昵称：<input name="NickName" value="{$user/NickName}" /> 邮箱：<input name="Email" value="{$user/Email}" />
      角色：<select name="RoleId">
        <option value="3">普通用户</option>
        <option value="2"><xsl:if test="$user/RoleInfo/RoleId = 2"><xsl:attribute name="selected">selected</xsl:attribute></xsl:if>超级管理员</option>
      </select>
      <input type="submit" value="保存" />
    </form>
    <xsl:if test="$user">
      <form method="post" action="Admin.aspx?action=deluser"><input type="hidden" name="UserId" value="{$user/UserId}" /><input type="submit" value="删除用户" /></form>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
