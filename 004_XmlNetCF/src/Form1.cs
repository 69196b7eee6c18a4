/*
 * Shows one .NET Compact Framework window with two tabs: one reads product rows from Catalog.xml
 * into a list, and one writes a fixed order to Orders.xml. Both files sit in the application's
 * base directory. Reading walks the file node by node and remembers the last element name, so the
 * next text node goes into the right slot of a three-field row. A row is added when its price
 * arrives. The Load handler fills the read-only text box with a sample order string.
 */
namespace XmlNetCF
{
	/// <summary>
	/// Microsoft Windows CE .NET XML Data Access - Part 1
	/// 
	/// Windows CE.NET에서 .NET Compact Framework(CF)의 XML 파일 입출력
	/// 
	/// http://www.microsoft.com/korea/msdn/library/phone/phonemobiledev/win_pocketpcfullupdate3_1207I.mspx
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnReader;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ListView lstProducts;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtXML;
		private System.Windows.Forms.Button btnWriter;
		private System.Windows.Forms.TabPage tabPage2;

		public Form1()
		{
			// Builds every control and hooks up both button handlers and the Load handler before
			// the form is shown.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			btnReader = new System.Windows.Forms.Button();
			lstProducts = new System.Windows.Forms.ListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			tabPage2 = new System.Windows.Forms.TabPage();
			btnWriter = new System.Windows.Forms.Button();
			txtXML = new System.Windows.Forms.TextBox();

			label1 = new System.Windows.Forms.Label();


			// tabControl1
			tabControl1.Controls.Add( tabPage1 );
			tabControl1.Controls.Add( tabPage2 );
			tabControl1.Location = new System.Drawing.Point( 8, 56 );
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size( 248, 224 );

			// tabPage1
			tabPage1.Controls.Add( btnReader );
			tabPage1.Controls.Add( lstProducts );
			tabPage1.Location = new System.Drawing.Point( 4, 21 );
			tabPage1.Size = new System.Drawing.Size( 240, 199 );
			tabPage1.Text = "XML 읽기";

			// btnReader
			btnReader.Location = new System.Drawing.Point( 144, 8 );
			btnReader.Size = new System.Drawing.Size( 72, 24 );
			btnReader.Text = "시작";
			btnReader.Click += new System.EventHandler( btnReader_Click );

			// lstProducts
			lstProducts.Columns.Add( columnHeader1 );
			lstProducts.Columns.Add( columnHeader2 );
			lstProducts.Columns.Add( columnHeader3 );
			lstProducts.Location = new System.Drawing.Point( 8, 48 );
			lstProducts.Size = new System.Drawing.Size( 240, 144 );
			lstProducts.View = System.Windows.Forms.View.Details;

			// columnHeader1
			columnHeader1.Text = "ID";
			columnHeader1.Width = 40;

			// columnHeader2
			columnHeader2.Text = "Name";
			columnHeader2.Width = 120;

			// columnHeader3
			columnHeader3.Text = "Price";
			columnHeader3.Width = 80;


			// tabPage2
			tabPage2.Controls.Add( btnWriter );
			tabPage2.Controls.Add( txtXML );
			tabPage2.Location = new System.Drawing.Point( 4, 21 );
			tabPage2.Size = new System.Drawing.Size( 240, 199 );
			tabPage2.Text = "XML 쓰기";

			// btnWriter
			btnWriter.Location = new System.Drawing.Point( 152, 8 );
			btnWriter.Size = new System.Drawing.Size( 72, 24 );
			btnWriter.Text = "시작";
			btnWriter.Click += new System.EventHandler( btnWriter_Click );

			// txtXML
			txtXML.Location = new System.Drawing.Point( 8, 48 );
			txtXML.Multiline = true;
			txtXML.ReadOnly = true;
			txtXML.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtXML.Size = new System.Drawing.Size( 232, 136 );
			txtXML.Text = "";

			// label1
			label1.Location = new System.Drawing.Point( 16, 16 );
			label1.Text = "XML 파일 예제";

			this.ClientSize = new System.Drawing.Size( 274, 288 );
			this.Controls.Add( label1 );
			this.Controls.Add( tabControl1 );
			this.Text = "12월호 윈도우 닷넷 매거진";
			this.Load += new System.EventHandler( Form1_Load );
		}

		/// <summary>
		/// Entry point; Application.Run shows the form and pumps messages until it is closed.
		/// </summary>
		static void Main() 
		{
			System.Windows.Forms.Application.Run( new Form1() );
		}

		private void btnReader_Click(object sender, System.EventArgs e)
		{
			//
			// XML을 읽기
			//
			System.IO.StreamReader sr = new System.IO.StreamReader( System.IO.Path.Combine( System.AppDomain.CurrentDomain.BaseDirectory, "Catalog.xml" ) );
			System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader( sr );

			// 공백 무시를 설정
			reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
			
			// Slots 0, 1 and 2 hold id, name and price, matching the three list columns; the same
			// array is reused for every product.
			string[] productList = new string[3];
			// Holds the name of the element just opened, so a following text node knows which
			// field it fills. It is cleared after every text node and on any other node such as an
			// end tag, so text outside name or price is ignored.
			string preKey = "";

			try 
			{
				// XML 내용의 첫 노드가 있는 위치로 이동
				reader.MoveToContent();

				// MoveToContent left the reader on the root element, so this first Read steps past
				// it and the root never reaches the switch.
				while( reader.Read() )
				{
					switch( reader.NodeType )
					{
						// 태그 안의 결과를 읽어서 출력
						case System.Xml.XmlNodeType.Text:
							// For <product
							// productid='7'><name>Tea</name><price>3</price></product>, slot 0
							// becomes 7. The text after name fills slot 1, and the text after
							// price fills slot 2 and adds the row 7, Tea, 3.
							switch( preKey )
							{
								case "name":
									productList[1] = reader.Value;
									break;
								case "price":
									productList[2] = reader.Value;
									// list에 추가
									this.lstProducts.Items.Add( new System.Windows.Forms.ListViewItem( productList ) );
									break;
							}
							preKey = "";
							break;

						 // 요소를 읽음
						case System.Xml.XmlNodeType.Element:
							preKey = reader.Name;
							// Only a product element supplies the id; GetAttribute returns null if
							// productid is absent.
							if( preKey == "product" ) productList[0] = reader.GetAttribute( "productid" );
							break;
						
						// 그외의 나머지
						default:
							preKey = "";
							break;
					}
				}
			}
			catch( System.Xml.XmlException ex ) 
			{
				System.Windows.Forms.MessageBox.Show( "에러:" + ex.Message );
			}
			finally
			{
				// 통로를 닫는다
				reader.Close();

				// 파일을 닫는다
				sr.Close();
			}
		}

		private void btnWriter_Click(object sender, System.EventArgs e)
		{
			//
			// XML을 쓰기
			//
			try
			{
				// Creates or overwrites Orders.xml, encoded as UTF-8.
				System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter( System.IO.Path.Combine( System.AppDomain.CurrentDomain.BaseDirectory, "Orders.xml" ), System.Text.Encoding.UTF8 );

				// 자동으로 형식을 맞추도록 설정
				writer.Formatting = System.Xml.Formatting.Indented;

				// 문서를 시작
				writer.WriteStartDocument();

				// 루트요소(Order)를 쓰기
				writer.WriteStartElement( "Order", "www.orders.example/Order" );

				// 속성("CustomerNo")을 쓰기
				writer.WriteAttributeString( "CustomerNo", "2004011001" );

				// 요소(Items) 시작
				writer.WriteStartElement( "Items" );

				// 자식요소(Item) 쓰기 시작
				writer.WriteStartElement( "OP", "Item", "www.orders.example/OrderProduct" );

				// 자식요소 쓰기
				writer.WriteElementString( "ProductID", "www.orders.example/OrderProduct", "1001" );
				// Each child passes the same namespace as the open Item, so the writer reuses its
				// OP prefix.
				writer.WriteElementString( "Name", "www.orders.example/OrderProduct", "코카콜라" );
				writer.WriteElementString( "Quantity", "www.orders.example/OrderProduct", "1 CAN" );
	
				// 자식요소 닫기
				writer.WriteEndElement();


				// 같은 요소 속에 또 다른 Item를 입력하기 위해 시작
				writer.WriteStartElement( "OP", "Item", "www.orders.example/OrderProduct" );

				// 같은 요소 속에 들어갈 자식요소 쓰기
				writer.WriteElementString( "ProductID", "www.orders.example/OrderProduct", "2001" );
				writer.WriteElementString( "Name", "www.orders.example/OrderProduct", "잭 다니엘" );
				writer.WriteElementString( "Quantity", "www.orders.example/OrderProduct", "1병" );

				// 자식 닫기
				writer.WriteEndElement();

				//  문서를 끝냄
				writer.WriteEndDocument();

				// 통로를 닫는다
				writer.Close();

				// Shown only after WriteEndDocument, which also closes the still-open Items and
				// Order elements, and after Close.
				System.Windows.Forms.MessageBox.Show( "파일 생성 성공" );
			}
			catch( System.Xml.XmlException ex )
			{
				System.Windows.Forms.MessageBox.Show( "에러:" + ex.Message );
			}
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// This text is only displayed; nothing reads it from or writes it to a file.
			string orderXML = "<?xml version='1.0' encoding='utf-8' ?> " +
				"<Order CustomerNo='2004011001' xmlns='www.orders.example/Order'>  " +
				"<Items>  " +
				"<OP:Item xmlns:OP='www.orders.example/OrderProduct'>  " +
				"<OP:ProductID>1001</ProductID>  " +
				"<OP:Name>코카콜라</OP:Name>  " +
				"<OP:Quantity>1 CAN</OP:Quantity>  " +
				"</OP:Item>  " +
				"<OP:Item xmlns:OP='www.orders.example/OrderProduct'>  " +
				"<OP:ProductID>2001</ProductID>  " +
				"<OP:Name>잭 다니엘</OP:Name>  " +
				"<OP:Quantity>1병</OP:Quantity>  " +
				"</OP:Item>  " +
				"</Items>  " +
				"</Order> ";

			txtXML.Text = orderXML;
		}
	}
}
