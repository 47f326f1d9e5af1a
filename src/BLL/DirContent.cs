using System;
using System.Data;

namespace bologe.BLL.finance
{
	/// <summary>
	/// 分类目录 (表 DirContent)
	/// </summary>
	public class DirContent
	{
		/// <summary>
		/// 获得符合条件的目录列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return DbHelper.Query("select * from DirContent where "+strWhere);
		}
	}
}
