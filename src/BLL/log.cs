using System;

namespace bologe.BLL.finance
{
	/// <summary>
	/// 操作日志 (表 log)
	/// </summary>
	public class log
	{
		/// <summary>
		/// 记录一条日志
		/// </summary>
		public static void Add(string strContent)
		{
			DbHelper.Execute("insert into log(Content) values(@p0)",strContent);
		}
	}
}
