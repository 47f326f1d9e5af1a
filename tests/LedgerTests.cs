/*
 * Drives the ledger query and edit forms through their private fields and handlers by reflection.
 * Each test starts from a fresh database seeded by the constructor. Each test opens the query
 * form, sets filter controls, invokes the query handler, and checks the grid rows, caption totals
 * and log counts.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using bologe.BLL.finance;
using finance;
using Xunit;

public class LedgerTests
{
	// 一个新的数据库: 两个帐目分类, 一个别的目录, 两条帐目
	public LedgerTests()
	{
		File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"test.db"));
		// The 部门 row is seeded so the tests can check that only 帐目分类 rows become categories.
		DbHelper.Execute("insert into DirContent(CType,Content) values('帐目分类','办公费'),('帐目分类','差旅费'),('部门','财务')");
		Entry("2026-12-01 00:00:00","打印纸","办公费",120,0,"张三","买纸","支出入账","2026-12-10 08:00:00");
		// The remark holds an apostrophe, so keyword queries must cope with quotes; totals start
		// at 500 income against 120 spending.
		Entry("2026-12-05 23:59:00","咨询","差旅费",0,500,"李四","O'Brien","收入入帐","2026-12-11 09:00:00");
	}

	static void Entry(string day,string name,string code,decimal fout,decimal fin,string man,string remark,string type,string input)
	{
		DbHelper.Execute("insert into affairs(DayTime,CaseCode,FinanceCode,FinanceOut,FinanceIn,FinanceNo,RecordMan,Remark,FinanceType,InputTime) values(@p0,@p1,@p2,@p3,@p4,'N1',@p5,@p6,@p7,@p8)",
			DateTime.Parse(day),name,code,fout,fin,man,remark,type,DateTime.Parse(input));
	}

	static object Field(object form,string name)
	{
		return form.GetType().GetField(name,BindingFlags.NonPublic|BindingFlags.Instance).GetValue(form);
	}

	static void Call(object form,string name)
	{
		form.GetType().GetMethod(name,BindingFlags.NonPublic|BindingFlags.Instance).Invoke(form,new object[]{null,EventArgs.Empty});
	}

	/// <summary>
	/// Matches by substring, so 帐目查询操作 also counts 有条件帐目查询操作 rows.
	/// </summary>
	static int Logs(string text)
	{
		return DbHelper.Query("select * from log where Content like @p0","%"+text+"%").Tables[0].Rows.Count;
	}

	static LedgerQueryForm Open()
	{
		LedgerQueryForm form=new LedgerQueryForm();
		// Showing the form runs its load, which the first test expects to fill the grid and log
		// once.
		form.Show();
		return form;
	}

	static DataTable Rows(LedgerQueryForm form)
	{
		return (DataTable)((DataGrid)Field(form,"dataGrid1")).DataSource;
	}

	// 查询并返回各条帐目的费用名称
	static string Query(LedgerQueryForm form)
	{
		Call(form,"buttonXP1_Click");
		string names="";
		foreach(DataRow row in Rows(form).Rows)
			names+=row["CaseCode"]+";";
		return names;
	}

	[Fact]
	public void OpeningListsAllEntriesWithTotalsCategoriesAndLog()
	{
		using(LedgerQueryForm form=Open())
		{
			DataGrid grid=(DataGrid)Field(form,"dataGrid1");
			Assert.Equal(2,Rows(form).Rows.Count);
			// 380 is the 500 income minus the 120 spending.
			Assert.EndsWith("收支总计380元 其中:收入入帐500元 支出入帐120元",grid.CaptionText);
			GridColumnStylesCollection columns=grid.TableStyles[0].GridColumnStyles;
			Assert.Equal("序号",columns[0].HeaderText);
			Assert.Equal(0,columns[0].Width);
			Assert.Equal("收支类型",columns[9].HeaderText);
			ComboBox fylx=(ComboBox)Field(form,"fylx");
			object[] items=new object[fylx.Items.Count];
			fylx.Items.CopyTo(items,0);
			Assert.Equal(new object[]{"办公费","差旅费"},items);
			Assert.Equal("差旅费",fylx.Text);
			Assert.Equal(1,Logs("帐目查询操作"));
		}
	}

	[Fact]
	public void QueryAppliesEveryFilterTotalsAndLogs()
	{
		Entry("2026-12-05 10:00:00","车费","差旅费",30,0,"李四","出差","支出入账","2026-12-11 10:00:00");
		using(LedgerQueryForm form=Open())
		{
			// With no filter box ticked, the values in the filter controls are ignored and all
			// three entries come back.
			Assert.Equal("打印纸;咨询;车费;",Query(form));
			((DateTimePicker)Field(form,"dtime1")).Value=new DateTime(2026,12,2);
			((DateTimePicker)Field(form,"dtime2")).Value=new DateTime(2026,12,5);
			((DateTimePicker)Field(form,"dtime3")).Value=new DateTime(2026,12,11);
			((DateTimePicker)Field(form,"dtime4")).Value=new DateTime(2026,12,11);
			((ComboBox)Field(form,"fylx")).Text="差旅费";
			((TextBox)Field(form,"keyword")).Text="李四";
			((ComboBox)Field(form,"com_szlx")).Text="支出入账";
			foreach(string box in new string[]{"c_zmfs","c_zmsr","c_cslx","c_key","c_szlx"})
				((CheckBox)Field(form,box)).Checked=true;
			// Only 车费 passes all five filters: 打印纸 fails category and keyword, and 咨询 is income.
			Assert.Equal("车费;",Query(form));
			((ComboBox)Field(form,"com_szlx")).Text="收入入帐";
			Assert.Equal("咨询;",Query(form));
			((ComboBox)Field(form,"fylx")).Text="办公费";
			// No entry matches, so the grid is empty and every total is zero.
			Assert.Equal("",Query(form));
			Assert.Contains("收支总计0元 其中:收入入帐0元 支出入帐0元",((DataGrid)Field(form,"dataGrid1")).CaptionText);
			Assert.Equal(4,Logs("有条件帐目查询操作"));
		}
	}

	[Fact]
	public void DateRangesIncludeTheirFirstAndLastDay()
	{
		// One second past the end day, so the range must stop at the end of that day.
		Entry("2026-12-06 00:00:01","次日","差旅费",1,0,"王五","","支出入账","2026-12-12 00:00:01");
		using(LedgerQueryForm form=Open())
		{
			((CheckBox)Field(form,"c_zmfs")).Checked=true;
			((DateTimePicker)Field(form,"dtime1")).Value=new DateTime(2026,12,1,15,0,0);
			((DateTimePicker)Field(form,"dtime2")).Value=new DateTime(2026,12,5);
			// A start time late on the first day still takes that day's midnight entry.
			Assert.Equal("打印纸;咨询;",Query(form));
			((DateTimePicker)Field(form,"dtime1")).Value=new DateTime(2026,12,2);
			Assert.Equal("咨询;",Query(form));
			((CheckBox)Field(form,"c_zmfs")).Checked=false;
			((CheckBox)Field(form,"c_zmsr")).Checked=true;
			((DateTimePicker)Field(form,"dtime3")).Value=new DateTime(2026,12,10);
			((DateTimePicker)Field(form,"dtime4")).Value=new DateTime(2026,12,11);
			// The input-time range likewise keeps both of its whole days.
			Assert.Equal("打印纸;咨询;",Query(form));
		}
	}

	[Fact]
	public void KeywordSearchesRecorderRemarkAndNameAndTakesQuotes()
	{
		using(LedgerQueryForm form=Open())
		{
			((CheckBox)Field(form,"c_key")).Checked=true;
			TextBox keyword=(TextBox)Field(form,"keyword");
			// A name, a partial remark with an apostrophe, part of a case name, and text shaped
			// like a #date# literal, which must match nothing.
			string[,] cases={{"张三","打印纸;"},{"O'Bri","咨询;"},{"咨","咨询;"},{"#1/2/2026#","" }};
			for(int i=0;i<cases.GetLength(0);i++)
			{
				keyword.Text=cases[i,0];
				Assert.Equal(cases[i,1],Query(form));
			}
		}
	}

	[Fact]
	public void RegisteredExportWritesCaptionHeadersAndEntries()
	{
		// The flag is static, so finally resets it to keep it out of the other tests.
		TheMain.isregister=true;
		try
		{
			using(LedgerQueryForm form=Open())
			{
				Query(form);
				// Deleted first so that a stale export file cannot pass.
				File.Delete("Book1.txt");
				Call(form,"buttonXP2_Click");
				string[] lines=File.ReadAllLines("Book1.txt");
				Assert.Equal(4,lines.Length);
				Assert.StartsWith(((DataGrid)Field(form,"dataGrid1")).CaptionText,lines[0]);
				Assert.Equal("序号\t营业日\t费用名称\t帐目分类\t支出金额\t收入金额\t单据编号\t记录员\t备注\t收支类型\t录入时间",lines[1]);
				string[] cells=lines[3].Split('\t');
				// The date columns, 1 and 10, are left out of the comparison.
				Assert.Equal(new string[]{"2","咨询","差旅费","0","500","N1","李四","O'Brien","收入入帐"},new string[]{cells[0],cells[2],cells[3],cells[4],cells[5],cells[6],cells[7],cells[8],cells[9]});
				Assert.Equal(1,Logs("导出操作"));
			}
		}
		finally
		{
			TheMain.isregister=false;
		}
	}

	[Fact]
	public void EditSavesTheSelectedEntryAndRefusesTextAmounts()
	{
		using(LedgerQueryForm form=Open())
		{
			DataGrid grid=(DataGrid)Field(form,"dataGrid1");
			// Moving to a cell of the second row must select that row alone.
			grid.CurrentCell=new DataGridCell(1,2);
			Assert.True(grid.IsSelected(1));
			Assert.False(grid.IsSelected(0));
			using(AccountInfoForm dlg=new AccountInfoForm(grid[grid.CurrentCell.RowNumber,0].ToString()))
			{
				dlg.Show();
				dlg.Controls["Remark"].Text="改过";
				dlg.Controls["FinanceIn"].Text="480.5";
				// Letters in an amount must not be saved; the entry keeps its spending of 0.
				dlg.Controls["FinanceOut"].Text="abc";
				Call(dlg,"btnSave_Click");
			}
		}
		DataRow row=DbHelper.Query("select * from affairs where ID=2").Tables[0].Rows[0];
		Assert.Equal("改过",row["Remark"]);
		Assert.Equal(480.5m,row["FinanceIn"]);
		Assert.Equal(0m,row["FinanceOut"]);
		Assert.Equal("李四",row["RecordMan"]);
	}
}
