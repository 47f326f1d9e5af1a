// A stand-in for Excel's automation library: Excel is a host program that can't run here. It keeps
// the values written into a sheet's cells and ignores the formatting; when the application is made
// visible it writes the first workbook's first sheet to Book1.txt in the working directory, cells
// separated by tabs, one line a row, and prints that file's path.
using System;
using System.Collections;
using System.IO;

namespace Excel
{
	public enum XlVAlign
	{
		xlVAlignCenter=-4108
	}

	public enum XlLineStyle
	{
		xlContinuous=1
	}

	public class ApplicationClass
	{
		public Workbooks Workbooks=new Workbooks();

		public bool Visible
		{
			set
			{
				if(!value||Workbooks.list.Count==0)
					return;
				Worksheet sheet=(Worksheet)((Workbook)Workbooks.list[0]).Worksheets[1];
				StreamWriter writer=new StreamWriter("Book1.txt");
				for(int r=1;r<=sheet.rows;r++)
				{
					for(int c=1;c<=sheet.cols;c++)
						writer.Write((c>1?"\t":"")+sheet.cells[r+","+c]);
					writer.WriteLine();
				}
				writer.Close();
				Console.WriteLine(Path.GetFullPath("Book1.txt"));
			}
		}
	}

	public class Workbooks
	{
		internal ArrayList list=new ArrayList();

		public Workbook Add(object template)
		{
			Workbook book=new Workbook();
			list.Add(book);
			return book;
		}
	}

	public class Workbook
	{
		public Sheets Worksheets=new Sheets();
	}

	public class Sheets
	{
		Worksheet first=new Worksheet();

		/// <summary>Numbered from 1; the stand-in holds one sheet.</summary>
		public object this[object index]
		{
			get
			{
				if(Convert.ToInt32(index)!=1)
					throw new ArgumentOutOfRangeException("index");
				return first;
			}
		}
	}

	public class Worksheet
	{
		internal Hashtable cells=new Hashtable();
		internal int rows;
		internal int cols;

		/// <summary>A range between two cells named as "A1".</summary>
		public Range get_Range(object from,object to)
		{
			int r1,c1,r2,c2;
			Cell(from.ToString(),out r1,out c1);
			Cell(to.ToString(),out r2,out c2);
			return new Range(this,Math.Min(r1,r2),Math.Min(c1,c2),Math.Max(r1,r2),Math.Max(c1,c2));
		}

		static void Cell(string name,out int row,out int col)
		{
			int i=0;
			col=0;
			for(;char.IsLetter(name[i]);i++)
				col=col*26+char.ToUpper(name[i])-'A'+1;
			row=int.Parse(name.Substring(i));
		}

		internal void Set(int row,int col,object value)
		{
			cells[row+","+col]=value;
			rows=Math.Max(rows,row);
			cols=Math.Max(cols,col);
		}
	}

	public class Range
	{
		Worksheet sheet;
		int top,left,bottom,right;
		public object HorizontalAlignment;
		public Font Font=new Font();
		public Borders Borders=new Borders();

		internal Range(Worksheet sheet,int top,int left,int bottom,int right)
		{
			this.sheet=sheet;
			this.top=top;
			this.left=left;
			this.bottom=bottom;
			this.right=right;
		}

		public void Merge(object across)
		{
		}

		public Range EntireColumn
		{
			get { return this; }
		}

		public void AutoFit()
		{
		}

		/// <summary>A value goes to the first cell, an array across the first row, a two-dimensional array across the rows and columns; each is cut to the range.</summary>
		public object Value2
		{
			set
			{
				Array values=value as Array;
				if(values==null)
					sheet.Set(top,left,value);
				else if(values.Rank==1)
				{
					for(int c=0;c<values.Length&&left+c<=right;c++)
						sheet.Set(top,left+c,values.GetValue(c));
				}
				else
				{
					for(int r=0;r<values.GetLength(0)&&top+r<=bottom;r++)
						for(int c=0;c<values.GetLength(1)&&left+c<=right;c++)
							sheet.Set(top+r,left+c,values.GetValue(r,c));
				}
			}
		}
	}

	public class Font
	{
		public object Name;
		public object Bold;
	}

	public class Borders
	{
		public object LineStyle;
	}
}
