using System;
using System.Data;

namespace bologe.BLL.finance
{
	/// <summary>
	/// 帐目 (表 affairs)
	/// </summary>
	public class affairs
	{
		/// <summary>
		/// 获得符合条件的帐目列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return DbHelper.Query("select * from affairs where "+strWhere);
		}

		/// <summary>
		/// 按序号获得一条帐目
		/// </summary>
		public DataSet GetEntry(string ID)
		{
			return DbHelper.Query("select * from affairs where ID=@p0",ID);
		}

		/// <summary>
		/// 保存一条帐目, 第 0 列是序号
		/// </summary>
		public void Update(DataRow row)
		{
			object[] values=row.ItemArray;
			string sql="update affairs set ";
			for(int i=1;i<values.Length;i++)
				sql+=(i>1?",":"")+row.Table.Columns[i].ColumnName+"=@p"+i;
			DbHelper.Execute(sql+" where ID=@p0",values);
		}
	}
}
