using System;
using System.Windows.Forms;

namespace finance
{
	/// <summary>
	/// 程序的入口和全局信息。
	/// </summary>
	public class TheMain
	{
		/// <summary>
		/// 运行程序的用户名
		/// </summary>
		public static string truename=Environment.UserName;
		/// <summary>
		/// 软件是否注册: 程序中没有地方设置它
		/// </summary>
		public static bool isregister=false;

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new LedgerQueryForm());
		}
	}
}
