/*
 * Shows ledger entries in a grid, filtered by whichever criteria boxes are ticked, with a caption
 * that totals income and expense. The entries can be exported to an Excel sheet, and
 * double-clicking a row opens an edit dialog. BindtoGrid is the one query path: it builds the
 * filter, fills ds, rebuilds the column styles (and tabname) through DataGridStateControl, then
 * recomputes the caption in Total. The export and double-click handlers read ds and tabname as the
 * last bind left them.
 */
using System;
using System.Drawing;
using System.Collections;

using System.Windows.Forms;

namespace finance
{
	/// <summary>
	/// LedgerQueryForm 的摘要说明。
	/// </summary>
	public class LedgerQueryForm : System.Windows.Forms.Form
	{
		private PinkieControls.ButtonXP buttonXP1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private PinkieControls.ButtonXP buttonXP2;
		/// <summary>
		/// Result of the latest query. It is replaced on every BindtoGrid call and read by Total,
		/// the export and the double-click handler.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.ComboBox fylx;
		private System.Windows.Forms.CheckBox c_zmfs;
		private System.Windows.Forms.CheckBox c_cslx;
		private System.Windows.Forms.CheckBox c_key;
		private System.Windows.Forms.CheckBox c_zmsr;
		private System.Windows.Forms.DateTimePicker dtime1;
		private System.Windows.Forms.DateTimePicker dtime2;
		private System.Windows.Forms.DateTimePicker dtime4;
		private System.Windows.Forms.DateTimePicker dtime3;
		private System.Windows.Forms.TextBox keyword;
		private System.Windows.Forms.ComboBox com_szlx;
		private System.Windows.Forms.CheckBox c_szlx;
		/// <summary>
		/// Header text of each result column, in column order, rebuilt on every bind. The export
		/// uses it for the sheet's header row.
		/// </summary>
		private System.Collections.ArrayList tabname;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LedgerQueryForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
           
			InitializeComponent();

			// Runs before Load fills the category list, with no criteria box ticked, so the first
			// grid shows every row.
			BindtoGrid();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LedgerQueryForm));
			this.buttonXP1 = new PinkieControls.ButtonXP();
			this.dtime1 = new System.Windows.Forms.DateTimePicker();
			this.dtime2 = new System.Windows.Forms.DateTimePicker();
			this.c_zmfs = new System.Windows.Forms.CheckBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.buttonXP2 = new PinkieControls.ButtonXP();
			this.c_cslx = new System.Windows.Forms.CheckBox();
			this.fylx = new System.Windows.Forms.ComboBox();
			this.c_key = new System.Windows.Forms.CheckBox();
			this.keyword = new System.Windows.Forms.TextBox();
			this.dtime4 = new System.Windows.Forms.DateTimePicker();
			this.c_zmsr = new System.Windows.Forms.CheckBox();
			this.dtime3 = new System.Windows.Forms.DateTimePicker();
			this.com_szlx = new System.Windows.Forms.ComboBox();
			this.c_szlx = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonXP1
			// 
			this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.buttonXP1.DefaultScheme = true;
			this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonXP1.Hint = "";
			this.buttonXP1.Image = ((System.Drawing.Image)(resources.GetObject("buttonXP1.Image")));
			this.buttonXP1.Location = new System.Drawing.Point(632, 46);
			this.buttonXP1.Name = "buttonXP1";
			this.buttonXP1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.buttonXP1.Size = new System.Drawing.Size(88, 32);
			this.buttonXP1.TabIndex = 15;
			this.buttonXP1.Text = " 查询";
			this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
			// 
			// dtime1
			// 
			this.dtime1.Location = new System.Drawing.Point(136, 16);
			this.dtime1.Name = "dtime1";
			this.dtime1.Size = new System.Drawing.Size(120, 23);
			this.dtime1.TabIndex = 14;
			// 
			// dtime2
			// 
			this.dtime2.Location = new System.Drawing.Point(280, 16);
			this.dtime2.Name = "dtime2";
			this.dtime2.Size = new System.Drawing.Size(120, 23);
			this.dtime2.TabIndex = 13;
			// 
			// c_zmfs
			// 
			this.c_zmfs.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.c_zmfs.Location = new System.Drawing.Point(24, 16);
			this.c_zmfs.Name = "c_zmfs";
			this.c_zmfs.Size = new System.Drawing.Size(272, 24);
			this.c_zmfs.TabIndex = 12;
			this.c_zmfs.Text = "帐目发生时间:                  到";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 311);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						   this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(914, 22);
			this.statusBar1.TabIndex = 16;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Text = "双击可以修改";
			this.statusBarPanel1.Width = 700;
			// 
			// dataGrid1
			// 
			this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 88);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.PreferredRowHeight = 20;
			this.dataGrid1.Size = new System.Drawing.Size(904, 224);
			this.dataGrid1.TabIndex = 17;
			this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
			// 
			// buttonXP2
			// 
			this.buttonXP2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.buttonXP2.DefaultScheme = true;
			this.buttonXP2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonXP2.Hint = "";
			this.buttonXP2.Image = ((System.Drawing.Image)(resources.GetObject("buttonXP2.Image")));
			this.buttonXP2.Location = new System.Drawing.Point(736, 46);
			this.buttonXP2.Name = "buttonXP2";
			this.buttonXP2.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.buttonXP2.Size = new System.Drawing.Size(96, 32);
			this.buttonXP2.TabIndex = 15;
			this.buttonXP2.Text = "导出";
			this.buttonXP2.Click += new System.EventHandler(this.buttonXP2_Click);
			// 
			// c_cslx
			// 
			this.c_cslx.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.c_cslx.Location = new System.Drawing.Point(408, 16);
			this.c_cslx.Name = "c_cslx";
			this.c_cslx.Size = new System.Drawing.Size(96, 24);
			this.c_cslx.TabIndex = 12;
			this.c_cslx.Text = "账目分类:";
			// 
			// fylx
			// 
			this.fylx.Location = new System.Drawing.Point(496, 16);
			this.fylx.Name = "fylx";
			this.fylx.Size = new System.Drawing.Size(120, 22);
			this.fylx.TabIndex = 18;
			// 
			// c_key
			// 
			this.c_key.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.c_key.Location = new System.Drawing.Point(408, 48);
			this.c_key.Name = "c_key";
			this.c_key.Size = new System.Drawing.Size(96, 24);
			this.c_key.TabIndex = 12;
			this.c_key.Text = "关 键 字:";
			// 
			// keyword
			// 
			this.keyword.Location = new System.Drawing.Point(496, 48);
			this.keyword.Name = "keyword";
			this.keyword.Size = new System.Drawing.Size(120, 23);
			this.keyword.TabIndex = 19;
			this.keyword.Text = "";
			// 
			// dtime4
			// 
			this.dtime4.Location = new System.Drawing.Point(280, 48);
			this.dtime4.Name = "dtime4";
			this.dtime4.Size = new System.Drawing.Size(120, 23);
			this.dtime4.TabIndex = 13;
			// 
			// c_zmsr
			// 
			this.c_zmsr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.c_zmsr.Location = new System.Drawing.Point(24, 48);
			this.c_zmsr.Name = "c_zmsr";
			this.c_zmsr.Size = new System.Drawing.Size(272, 24);
			this.c_zmsr.TabIndex = 12;
			this.c_zmsr.Text = "帐目输入时间:                  到";
			// 
			// dtime3
			// 
			this.dtime3.Location = new System.Drawing.Point(136, 48);
			this.dtime3.Name = "dtime3";
			this.dtime3.Size = new System.Drawing.Size(120, 23);
			this.dtime3.TabIndex = 14;
			// 
			// com_szlx
			// 
			this.com_szlx.Items.AddRange(new object[] {
														  "收入入帐",
														  "支出入账"});
			this.com_szlx.Location = new System.Drawing.Point(720, 16);
			this.com_szlx.Name = "com_szlx";
			this.com_szlx.Size = new System.Drawing.Size(112, 22);
			this.com_szlx.TabIndex = 18;
			this.com_szlx.Text = "收入入帐";
			// 
			// c_szlx
			// 
			this.c_szlx.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.c_szlx.Location = new System.Drawing.Point(632, 16);
			this.c_szlx.Name = "c_szlx";
			this.c_szlx.Size = new System.Drawing.Size(96, 24);
			this.c_szlx.TabIndex = 12;
			this.c_szlx.Text = "收支类型:";
			// 
			// LedgerQueryForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.ClientSize = new System.Drawing.Size(914, 333);
			this.Controls.Add(this.keyword);
			this.Controls.Add(this.fylx);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.buttonXP1);
			this.Controls.Add(this.dtime1);
			this.Controls.Add(this.dtime2);
			this.Controls.Add(this.c_zmfs);
			this.Controls.Add(this.buttonXP2);
			this.Controls.Add(this.c_cslx);
			this.Controls.Add(this.c_key);
			this.Controls.Add(this.dtime4);
			this.Controls.Add(this.dtime3);
			this.Controls.Add(this.c_zmsr);
			this.Controls.Add(this.com_szlx);
			this.Controls.Add(this.c_szlx);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.MinimizeBox = false;
			this.Name = "LedgerQueryForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "帐目查询";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.LedgerQueryForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// 数据的显示转换
        /// </summary>
		private void DataGridStateControl()
		{
			// Rebuilt per bind so its order matches the current result columns.
			tabname=new ArrayList();
			dataGrid1.TableStyles.Clear();
			DataGridTableStyle mytablestyle=new DataGridTableStyle();
			mytablestyle.AlternatingBackColor=Color.LightGray;
			mytablestyle.MappingName=ds.Tables[0].TableName;
			for(int i=0;i<ds.Tables[0].Columns.Count;i++)
			{
				DataGridNoActiveCellColumn mystyle;
				mystyle=new DataGridNoActiveCellColumn();
				mystyle.MappingName=ds.Tables[0].Columns[i].ColumnName;
				mystyle.Width=80;
				string  colname=ds.Tables[0].Columns[i].ColumnName.ToLower();
				// These tests run one after another, not nested. Each checks the already-renamed
				// value, so once a column gets a Chinese header no later test matches it. Columns
				// outside this list keep their lower-cased name.
				if(colname=="id")
					colname="序号";
				if(colname=="daytime")
					colname="营业日";
					if(colname=="casecode")
						colname="费用名称";
						if(colname=="financecode")
							colname="帐目分类";
							if(colname=="financeout")
							{
								colname="支出金额";
								// "c" shows the amount in the current culture's currency format.
								mystyle.Format="c";
							}
							if(colname=="financein")
							{
								colname="收入金额";
								mystyle.Format="c";
							}
							if(colname=="finance")
							{
								colname="费用共计";
								mystyle.Format="c";
							}
							if(colname=="financeno")
								colname="单据编号";
								if(colname=="recordman")
									colname="记录员";
									if(colname=="remark")
									{
										colname="备注";
										mystyle.Width=120;
									}
									if(colname=="financetype")
									{
										colname="收支类型";
										mystyle.Width=120;
									}
										if(colname=="inputtime")
											colname="录入时间";
											mystyle.HeaderText=colname;
											mystyle.Alignment=HorizontalAlignment.Left;
											mystyle.NullText="";
											mytablestyle.GridColumnStyles.Add(mystyle);
											// Recorded whether or not the column is hidden, so the
											// export still includes hidden columns.
											tabname.Add(colname);
											// Checked against the translated header, not the
											// database column name, so the Display setting must
											// list headers such as 备注. Width 0 hides the column
											// without removing it.
											if(!IsDisp(colname))
											{
												mystyle.Width=0;
											}

			}
			dataGrid1.TableStyles.Add(mytablestyle);
		}
        /// <summary>
        /// 是否显示
        /// </summary>
        /// <param name="cname"></param>
        /// <returns></returns>
        private bool IsDisp(string cname)
        {
            Hashtable ht = new Hashtable();
            // The setting holds two comma lists joined by '|': names, then widths, paired by
            // position. Only a width of "0" hides a column. Other values mean shown, but are not
            // applied as widths.
            string disp = System.Configuration.ConfigurationSettings.AppSettings["Display"];
            //*****ShowCol*****************SizeCol****************
            //parentid,siteid,title,fileurl,addtime|0,80,80,80,80
            string[] parent=disp.Split(new Char[] { '|' });
            string[] show=parent[0].Split(new char[]{','});
            string[] size=parent[1].Split(new char[]{','});
            for(int i=0;i<show.Length;i++)
            {
                // A repeated name makes Hashtable.Add throw.
                ht.Add(show[i],size[i]);
            }
            // For a name missing from the setting, ht[cname] is null, so ToString throws.
            if(ht[cname].ToString()=="0")
                return false;
            else
                return true;
        }


		/// <summary>
		/// 绑定的网格
		/// </summary>
		private void BindtoGrid()
		{
			// Starting with an always-true term lets each ticked filter simply append " and ...".
			string tjstr="  1=1";
			if(c_zmfs.Checked) //帐目发生时间
				tjstr+=" and (DayTime Between #"+dtime1.Value.ToShortDateString().Replace(".","-")+"# And dateadd('d',1,#"+dtime2.Value.ToShortDateString().Replace(".","-")+"#))";
			if(c_zmsr.Checked) //帐目输入时间
				tjstr+=" and (InputTime Between #"+dtime3.Value.ToShortDateString().Replace(".","-")+"# And dateadd('d',1,#"+dtime4.Value.ToShortDateString().Replace(".","-")+"#))";
			if(c_cslx.Checked) //类型
				tjstr+=" and FinanceCode ='"+this.fylx.Text.Replace("'","''")+"'";
			if(c_key.Checked) //关键字
			{
				string key=keyword.Text.Replace("'","''");
				tjstr+=" and (RecordMan  like '%"+key+"%' or remark like '%"+key+"%' or CaseCode like '%"+key+"%')";
			}
			if(c_szlx.Checked) //收支类型
				tjstr+=" and (FinanceType = '"+this.com_szlx.Text.Replace("'","''")+"')";
			bologe.BLL.finance.affairs mybll=new bologe.BLL.finance.affairs();
			ds=mybll.GetList(tjstr);
			dataGrid1.DataSource=ds.Tables[0];
			DataGridStateControl();
			Total();
		}

		/// <summary>
		/// 计算总计结果
		/// </summary>
		private void Total()
		{
			decimal financein=0;      //收入
			decimal financeout=0;     //支出
			// The minimum starts a day past now and the maximum at 1970, so the first row replaces
			// both. With no rows these starting values appear in the caption.
			DateTime mintime=DateTime.Now.AddDays(1);
			DateTime maxtime=DateTime.Parse("1970-1-1");      //营业日的最大值
			for(int i=0;i<ds.Tables[0].Rows.Count;i++)
			{
				// The cast needs a decimal in every row; a DBNull value makes it throw.
				financein+=(decimal)ds.Tables[0].Rows[i]["financein"];
				financeout+=(decimal)ds.Tables[0].Rows[i]["financeout"];
				if(mintime>(DateTime)ds.Tables[0].Rows[i]["daytime"])
					mintime=(DateTime)ds.Tables[0].Rows[i]["daytime"];
				if(maxtime<(DateTime)ds.Tables[0].Rows[i]["daytime"])
					maxtime=(DateTime)ds.Tables[0].Rows[i]["daytime"];
			}
			// Net total is income minus expense; for example, income 500 and expense 200 gives
			// 300.
			this.dataGrid1.CaptionText="帐务日"+mintime.ToLongDateString()+"从到"+maxtime.ToLongDateString()+"期间收支总计"+(financein-financeout)+"元 其中:收入入帐"+financein+"元 支出入帐"+financeout+"元";
		}

		private void LedgerQueryForm_Load(object sender, System.EventArgs e)
		{
            bologe.BLL.finance.log.Add("用户"+TheMain.truename+System.DateTime.Now.ToString()+"帐目查询操作！");
			GetFYLX();
		}

		private void buttonXP1_Click(object sender, System.EventArgs e)
		{
			BindtoGrid();
            bologe.BLL.finance.log.Add("用户"+TheMain.truename+System.DateTime.Now.ToString()+"有条件帐目查询操作！");
		}

		private void buttonXP2_Click(object sender, System.EventArgs e)
		{
			// Export is refused unless the program is registered.
			if(!TheMain.isregister)
			{
				System.Windows.Forms.MessageBox.Show("软件没有注册没有此项功能!");
				return;
			}
            bologe.BLL.finance.log.Add("用户"+TheMain.truename+System.DateTime.Now.ToString()+"帐目（"+dataGrid1.CaptionText+"）导出操作！");
            //Excel数据导出
            Excel.ApplicationClass myexcel=new Excel.ApplicationClass();
            if(myexcel==null)
            {
                System.Windows.Forms.MessageBox.Show("没有安装EXCEL!");
                return;
            }
            Excel.Workbooks mybooks=myexcel.Workbooks;
            Excel.Workbook mybook=mybooks.Add(System.Reflection.Missing.Value);
            Excel.Worksheet mysheet=(Excel.Worksheet)mybook.Worksheets[1];
            // Row 1, A1 through K1, merged, holds the caption. Row 2 holds the headers, and the
            // data starts at row 3.
            Excel.Range range1=mysheet.get_Range("A1","K1");
            range1.Merge(true);
            range1.HorizontalAlignment=Excel.XlVAlign.xlVAlignCenter;
            range1.Value2=dataGrid1.CaptionText;
            Excel.Range range2=mysheet.get_Range("A2","K2");
            range2.Font.Name="黑体";
            range2.Font.Bold=true;
            range2.HorizontalAlignment=Excel.XlVAlign.xlVAlignCenter;
            // The last row is the row count plus 2. For example, 5 rows give A3:K7.
            Excel.Range range3=mysheet.get_Range("A3","K"+Convert.ToString(ds.Tables[0].Rows.Count+2));
            range3.HorizontalAlignment=Excel.XlVAlign.xlVAlignCenter;
            range3.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
            object[] colname=new object[ds.Tables[0].Columns.Count];
            object[,] objval=new object[ds.Tables[0].Rows.Count,ds.Tables[0].Columns.Count];
            for(int j=0;j<tabname.Count;j++)
            {
                for(int i=0;i<ds.Tables[0].Rows.Count;i++)
                {
                    // Cells are written as text, taken by column position, so their order matches
                    // tabname.
                    objval[i,j]=ds.Tables[0].Rows[i][j].ToString();
                }
                colname[j]=tabname[j];
            }
            range2.Value2=colname;
            range3.Value2=objval;
            range3.EntireColumn.AutoFit();
            // Leaves Excel open with the new workbook for the user to save.
            myexcel.Visible=true;
            myexcel=null;
		}

		private void dataGrid1_DoubleClick(object sender, System.EventArgs e)
		{
			bool IsSelect=false;   //是否有选中

			// The dialog opens only when at least one grid row is selected.
			for(int i=0;i<ds.Tables[0].Rows.Count;i++)
			{
				if(this.dataGrid1.IsSelected(i))
				{
					IsSelect=true;
					break;
				}
			}
			if(!IsSelect)
				return;
			// Passes the first column of the current row, which the dialog uses to load the entry.
			AccountInfoForm mydlgs=new AccountInfoForm(dataGrid1[dataGrid1.CurrentCell.RowNumber,0].ToString());
			mydlgs.ShowDialog();
			// Requeries with the same criteria so edits made in the dialog appear.
			BindtoGrid();   //修改后刷新


		}

		private void GetFYLX()
		{
			bologe.BLL.finance.DirContent mybll=new bologe.BLL.finance.DirContent();
			// Loads the category list from the directory entries whose type is 帐目分类.
			System.Data.DataSet myds=mybll.GetList(" CType= '帐目分类'");
			for(int i=0;i<myds.Tables[0].Rows.Count;i++)
			{
				this.fylx.Items.Add(myds.Tables[0].Rows[i]["Content"].ToString());
				// Set on every pass, so the box ends showing the last category. With no entries it
				// stays empty.
				this.fylx.Text=myds.Tables[0].Rows[i]["Content"].ToString();
			}

		}
	}
}
