namespace ElriLor.Core.Permission
{
    /// <summary>
    /// BlogPermissionType
    /// </summary>
	public enum BlogPermissionType
	{
		/// <summary>
		/// Blog permission codes lie in the 2000 range, apart from the 1000-range management codes.
		/// </summary>
		ReadDraftBlog=2050,//阅读私人草稿
		ReadHideBlog=2053,//阅读隐藏的文章
		ReadPrivateBlog=2054,//阅读私人文章
		PostBlog = 2061,//发表文章
		EditSelfBlog=2062,//编辑自己的文章
		EditAllBlog=2063,//编辑所有文章
		DelSelfBlog=2064,//删除自己的文章
		DelAllBlog=2065,//删除所有文章
		UpdateFile=2071,//上传文件
	}
}
