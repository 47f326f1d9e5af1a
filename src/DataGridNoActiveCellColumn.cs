/*
 * A grid column that never opens a cell editor; moving to one of its cells selects the whole row
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace finance
{
	/// <summary>
	/// 不进入编辑状态的列: 单击单元格时选中整行。
	/// </summary>
	public class DataGridNoActiveCellColumn : DataGridTextBoxColumn
	{
		protected override void Edit(CurrencyManager source,int rowNum,Rectangle bounds,bool readOnly,string displayText,bool cellIsVisible)
		{
			this.DataGridTableStyle.DataGrid.Select(rowNum);
		}
	}
}
