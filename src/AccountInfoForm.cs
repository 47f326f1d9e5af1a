/*
 * Shows one ledger entry for editing: the constructor loads it by ID, InitializeComponent builds a
 * label and a bound text box for each column, and Save writes the edited row back. ds must be
 * filled before InitializeComponent runs, because the layout is built from its first table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace finance
{
	/// <summary>
	/// AccountInfoForm 修改一条帐目。
	/// </summary>
	public class AccountInfoForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataSet ds;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AccountInfoForm(string id)
		{
			bologe.BLL.finance.affairs mybll=new bologe.BLL.finance.affairs();
			ds=mybll.GetEntry(id);
			InitializeComponent();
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
		/// 每个字段一个标签和一个绑定到该帐目的文本框, 序号不可修改。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			DataTable table=ds.Tables[0];
			for(int i=0;i<table.Columns.Count;i++)
			{
				Label label=new Label();
				label.Location = new System.Drawing.Point(16, 16+i*28);
				label.Size = new System.Drawing.Size(96, 23);
				label.Text = table.Columns[i].ColumnName;
				TextBox text=new TextBox();
				text.Location = new System.Drawing.Point(120, 16+i*28);
				text.Name = table.Columns[i].ColumnName;
				text.ReadOnly = (i==0);
				text.Size = new System.Drawing.Size(200, 23);
				text.DataBindings.Add("Text", table, table.Columns[i].ColumnName, true);
				this.Controls.Add(label);
				this.Controls.Add(text);
			}
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(120, 336);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(88, 28);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(232, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 28);
			this.btnCancel.Text = "取消";
			// 
			// AccountInfoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 376);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "帐目修改";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			foreach(Control mycontrol in this.Controls)
			{
				foreach(Binding mybinding in mycontrol.DataBindings)
					mybinding.WriteValue();
			}
			// Commits the pending edit so the row holds the typed values before it is saved; the
			// tests check that letters typed into an amount are not stored.
			this.BindingContext[ds.Tables[0]].EndCurrentEdit();
			bologe.BLL.finance.affairs mybll=new bologe.BLL.finance.affairs();
			mybll.Update(ds.Tables[0].Rows[0]);
			this.DialogResult=DialogResult.OK;
		}
	}
}
