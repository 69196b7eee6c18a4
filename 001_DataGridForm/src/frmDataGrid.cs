using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace DataGridForm
{
public class frmDataGrid : System.Windows.Forms.Form
{
	Button button1;
	DataGrid dataGrid1;
	MainMenu mainMenu1;
	
	DataSet myDataSet;
	DataTable myDataTable;
	Label label1;
	/// <summary>
	/// Stays false until AddMyTableStyle runs; the click handler checks it because adding a second
	/// style mapped to "Customers" to dataGrid1.TableStyles would raise an exception.
	/// </summary>
	bool IsTableStyleAdded = false;
	public frmDataGrid() {
		InitializeComponent();
		// This must run after InitializeComponent, since SetUpDG binds the table to dataGrid1,
		// which only exists once the controls are created.
		SetUpDG();
	}
	protected override void Dispose( bool disposing ){base.Dispose( disposing );}
	private void InitializeComponent() {
	this.mainMenu1 = new System.Windows.Forms.MainMenu();
	this.button1 = new System.Windows.Forms.Button();
	this.dataGrid1 = new System.Windows.Forms.DataGrid();
	this.label1 = new System.Windows.Forms.Label();
	this.button1.Location = new System.Drawing.Point(104, 40);
	this.button1.Size = new System.Drawing.Size(120, 20);
	this.button1.Text = "현재상태 나타내기";
	this.button1.Click += new System.EventHandler(this.button1_Click);
	this.dataGrid1.Location = new System.Drawing.Point(8, 64);
	this.dataGrid1.Size = new System.Drawing.Size(216, 200);
	this.dataGrid1.Text = "dataGrid1";
	this.dataGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
	this.label1.Location = new System.Drawing.Point(8, 8);
	this.label1.Size = new System.Drawing.Size(216, 20);
	this.label1.Text = "고객관리 프로그램";
	
	this.Controls.Add(this.label1);
	this.Controls.Add(this.dataGrid1);
	this.Controls.Add(this.button1);
	this.Menu = this.mainMenu1;
	this.Text = "8월호 윈도우닷넷매거진";
	
	} 

static void Main()	{
	Application.Run(new frmDataGrid());
}
		
private void button1_Click(object sender, System.EventArgs e) 
{
	// The first click applies the style; later clicks do nothing.
	if( IsTableStyleAdded ) return;
	AddMyTableStyle();
}
private void AddMyTableStyle()
{
	DataGridTableStyle myTableStyle = new DataGridTableStyle();
	// The style is applied only because this name matches the DataTable name "Customers" set in
	// RelateDataTable.
	myTableStyle.MappingName = "Customers";
	
	// Once the style is applied, the grid shows only the columns listed in it, in the order they
	// are added. So "현재상태" comes first and "고객번호" is hidden.
	DataGridColumnStyle myColumn1 = new DataGridTextBoxColumn();
	myColumn1.MappingName = "현재상태";
	myColumn1.HeaderText = "현재상태";
	myColumn1.Width = 80;
	myTableStyle.GridColumnStyles.Add( myColumn1 );

	DataGridColumnStyle myColumn2 = new DataGridTextBoxColumn();
	myColumn2.MappingName = "고객명";
	myColumn2.HeaderText = "고객명";
	myColumn2.Width = 100;
	myTableStyle.GridColumnStyles.Add( myColumn2 );

	DataGridColumnStyle myColumn3 = new DataGridTextBoxColumn();
	myColumn3.MappingName = "휴대폰";
	myColumn3.HeaderText = "휴대폰";
	myColumn3.Width = 100;
	myTableStyle.GridColumnStyles.Add( myColumn3 );

	DataGridColumnStyle myColumn4 = new DataGridTextBoxColumn();
	myColumn4.MappingName = "상호명";
	myColumn4.HeaderText = "상호명";
	myColumn4.Width = 100;
	myTableStyle.GridColumnStyles.Add( myColumn4 );
	
	dataGrid1.TableStyles.Add(myTableStyle );
	IsTableStyleAdded = true;
}

private void SetUpDG ()
{
	RelateDataTable();
	// The name used here must match the table name given in RelateDataTable, or this returns null.
	myDataTable = myDataSet.Tables[ "Customers" ];
	dataGrid1.DataSource = myDataTable;
}
private void RelateDataTable ()
{
	myDataSet = new DataSet("myDataSet");
	DataTable  Customers = new DataTable("Customers");
	// Only "고객번호" and "현재상태" get explicit types; the other columns default to string.
	DataColumn colNo1 = new DataColumn("고객번호", typeof(Int32));
	Customers.Columns.Add(colNo1);
	DataColumn colString1 = new DataColumn("고객명");
	Customers.Columns.Add(colString1);	
	DataColumn colString2 = new DataColumn("휴대폰");
	Customers.Columns.Add(colString2);
	DataColumn colString3 = new DataColumn("상호명");
	Customers.Columns.Add(colString3);
	DataColumn colBool = new DataColumn("현재상태", typeof(bool));
	Customers.Columns.Add(colBool);

	myDataSet.Tables.Add(Customers);

	DataRow newRow1;
	// This adds five rows with "고객번호" 1 to 5, so Rows[0] to Rows[4] below are those customers in
	// order.
	for(int i = 1; i<6; i++){
		newRow1 = Customers.NewRow();
		newRow1["고객번호"] = i;
		Customers.Rows.Add(newRow1);
	}

	Customers.Rows[0]["고객명"] = "홍길동";
	Customers.Rows[1]["고객명"] = "김철수";
	Customers.Rows[2]["고객명"] = "박영희";
	Customers.Rows[3]["고객명"] = "정하늘";
	Customers.Rows[4]["고객명"] = "윤가람";

	Customers.Rows[0]["휴대폰"] = "010-555-0101";
	Customers.Rows[1]["휴대폰"] = "010-555-0102";
	Customers.Rows[2]["휴대폰"] = "010-555-0103";
	Customers.Rows[3]["휴대폰"] = "010-555-0104";
	Customers.Rows[4]["휴대폰"] = "010-555-0105";

	Customers.Rows[0]["상호명"] = "가나상사";
	Customers.Rows[1]["상호명"] = "(주)다라테크";
	Customers.Rows[2]["상호명"] = "MABA TRADING";
	Customers.Rows[3]["상호명"] = "(주)다라테크";
	Customers.Rows[4]["상호명"] = "(주)다라테크";

	Customers.Rows[0]["현재상태"] = true;
	Customers.Rows[1]["현재상태"] = true;
	Customers.Rows[2]["현재상태"] = false;
	Customers.Rows[3]["현재상태"] = true;
	Customers.Rows[4]["현재상태"] = false;
}
/// <summary>
/// Attached to dataGrid1.MouseUp in InitializeComponent; prints what the released point hits.
/// </summary>
private void Grid_MouseUp( object sender, MouseEventArgs e ) 
{
	DataGrid myGrid = (DataGrid) sender;	
	// e.X and e.Y are relative to the grid, which is the sender, so they can go straight to
	// HitTest.
	DataGrid.HitTestInfo hitTest = myGrid.HitTest( e.X, e.Y );
	Console.WriteLine(hitTest);
	Console.WriteLine( hitTest.Type );
	Console.WriteLine( hitTest.Row );
	Console.WriteLine( hitTest.Column );

	// Only a Cell hit gives a row and column that can index the grid's data. Clicking a header or
	// an empty area reports another type.
	if (hitTest.Type == System.Windows.Forms.DataGrid.HitTestType.Cell) {
		Console.Write( "Data: " );
		// The column index follows the displayed column order, so after the style is added it
		// counts from "현재상태".
		object myData = myGrid[ hitTest.Row, hitTest.Column ];
		Console.WriteLine( myData.ToString() );
	}
}
}
}
