/*
 * These tests drive frmDataGrid through the Ui helper. Each test opens the form and reads its
 * dataGrid1 field by reflection, then checks one of three things: the bound cell values, the
 * single table style the button installs, or the console lines a mouse-up writes. The mouse-up
 * test points Console.Out at a StringWriter and puts the old writer back in finally, so later
 * tests write to the real console again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataGridForm;
using Xunit;

public class DataGridFormTests
{
	/// <summary>
	/// Returns the form so the caller can dispose it in a using block, and hands the grid back
	/// through out because both are needed.
	/// </summary>
	static frmDataGrid Open(out DataGrid grid)
	{
		var form = Ui.Open<frmDataGrid>(null);
		grid = Ui.Get<DataGrid>(form, "dataGrid1");
		return form;
	}

	[Fact]
	public void StartShowsFiveCustomersInAllColumns()
	{
		DataGrid grid;
		using (Open(out grid))
		{
			// The indexer takes row then column, so grid[4, 1] is the fifth row's second column.
			Assert.Equal(5, ((System.Data.DataTable)grid.DataSource).Rows.Count);
			Assert.Equal("홍길동", grid[0, 1]);
			Assert.Equal("윤가람", grid[4, 1]);
			Assert.Equal("010-555-0105", grid[4, 2]);
			Assert.Equal("(주)다라테크", grid[4, 3]);
			// The cell holds a boxed bool, so the check is against false as an object.
			Assert.Equal(false, grid[4, 4]);
		}
	}

	[Fact]
	public void StatusButtonShowsFourColumnsOnce()
	{
		DataGrid grid;
		using (var form = Open(out grid))
		{
			// The second click must not add a second style, which Assert.Single checks.
			Ui.Click(form, "button1");
			Ui.Click(form, "button1");
			Assert.Single(grid.TableStyles);
			var columns = grid.TableStyles[0].GridColumnStyles;
			Assert.Equal(new[] { "현재상태", "고객명", "휴대폰", "상호명" },
				new[] { columns[0].HeaderText, columns[1].HeaderText, columns[2].HeaderText, columns[3].HeaderText });
			Assert.Equal(4, columns.Count);
			// Once the style is set, grid columns follow the style's order, so column 0 is the
			// first column of the style.
			Assert.Equal(true, grid[0, 0]);
			Assert.Equal("가나상사", grid[0, 3]);
		}
	}

	[Fact]
	public void MouseUpOnCellPrintsHitTestAndData()
	{
		DataGrid grid;
		using (Open(out grid))
		{
			Rectangle cell = grid.GetCellBounds(1, 1);
			var output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				// OnMouseUp is protected, so it is invoked through reflection to run the grid's
				// mouse-up handling without a real click; the point is 3 pixels inside cell (1,
				// 1).
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 3, cell.Y + 3, 0) });
			}
			finally { Console.SetOut(console); }
			// Splitting on NewLine with None keeps the empty entry after the final line break.
			Assert.Equal(new[] { "{ Cell,1,1}", "Cell", "1", "1", "Data: 김철수", "" }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
		}
	}
}
