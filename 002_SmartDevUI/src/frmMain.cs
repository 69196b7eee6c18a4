/*
 * Builds one maximized form whose tab control holds small demos: a sign-up form, image loading, an
 * image list, a list view, a tree view, a progress bar and a button that opens a dialog.
 * InitializeComponent creates every control and wires its handlers, and Main runs the form. The
 * handlers load pictures from the application folder or from embedded resources. They also read
 * XML files that sit beside the assembly: Movie.xml is only streamed to drive the progress bar,
 * and Organization.xml is loaded into a DataSet to build the tree. State carried between clicks is
 * the picture box image, imgList1 (replaced on every list click), the list view items (added once)
 * and the tree's child nodes (rebuilt on every click).
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;

namespace SmartDevUI
{
	/// <summary>
	/// Single form holding all controls and event handlers; every handler runs on the UI thread.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// Pages are added to this control in the order 1, 3, 4, 7, 2, 5, 6, so a page's tab
		/// position does not match its field number; the menu handlers select pages by reference,
		/// not index.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Label lblTitle1;
		private System.Windows.Forms.CheckBox chkBox1;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPWD;
		private System.Windows.Forms.Button btnConfirm;
		private System.Windows.Forms.TextBox txtUserPWD;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton rdoButton2;
		private System.Windows.Forms.RadioButton rdoButton1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblTitle2;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnList;
		private System.Windows.Forms.ImageList imgList1;
		private System.Windows.Forms.ImageList imgList2;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.Label lblTitle3;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblTitle4;
		private System.Windows.Forms.Button btnAct;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblTitle5;
		private System.Windows.Forms.Button btnTree;
		private System.Windows.Forms.Label lblContact;
		private System.Windows.Forms.TextBox txtContact;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.TreeView treeView1;
	
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtContact = new System.Windows.Forms.TextBox();
			this.lblContact = new System.Windows.Forms.Label();
			this.btnConfirm = new System.Windows.Forms.Button();
			this.txtUserPWD = new System.Windows.Forms.TextBox();
			this.lblPWD = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.chkBox1 = new System.Windows.Forms.CheckBox();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.listView2 = new System.Windows.Forms.ListView();
			this.imgList1 = new System.Windows.Forms.ImageList();
			this.btnList = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imgList2 = new System.Windows.Forms.ImageList();
			this.btnTree = new System.Windows.Forms.Button();
			this.lblTitle5 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.rdoButton2 = new System.Windows.Forms.RadioButton();
			this.rdoButton1 = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.lblStatus = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnStart = new System.Windows.Forms.Button();
			this.lblTitle3 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.btnAct = new System.Windows.Forms.Button();
			this.lblTitle4 = new System.Windows.Forms.Label();

			mainMenu1.MenuItems.Add(menuItem1);
			menuItem1.MenuItems.Add(menuItem2);
			menuItem1.MenuItems.Add(menuItem3);
			menuItem1.MenuItems.Add(menuItem4);
			menuItem1.MenuItems.Add(menuItem5);
			menuItem1.Text = "이동";

			menuItem2.Text = "이미지";
			menuItem2.Click += new System.EventHandler(this.menuItem2_Click);

			menuItem3.Text = "이미지 리스트";
			menuItem3.Click += new System.EventHandler(this.menuItem3_Click);

			menuItem4.Text = "리스트뷰";
			menuItem4.Click += new System.EventHandler(this.menuItem4_Click);

			menuItem5.Text = "기본";
			menuItem5.Click += new System.EventHandler(this.menuItem5_Click);

			this.tabControl1.Controls.Add(this.tabPage1);
			
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 264);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtContact);
			this.tabPage1.Controls.Add(this.lblContact);
			this.tabPage1.Controls.Add(this.btnConfirm);
			this.tabPage1.Controls.Add(this.txtUserPWD);
			this.tabPage1.Controls.Add(this.lblPWD);
			this.tabPage1.Controls.Add(this.txtUserName);
			this.tabPage1.Controls.Add(this.lblUserName);
			this.tabPage1.Controls.Add(this.chkBox1);
			this.tabPage1.Controls.Add(this.lblTitle1);
			this.tabPage1.Location = new System.Drawing.Point(4, 4);
			this.tabPage1.Size = new System.Drawing.Size(232, 239);
			this.tabPage1.Text = "기본";
			// 
			// lblContact
			// 
			this.lblContact.Location = new System.Drawing.Point(8, 112);
			this.lblContact.Size = new System.Drawing.Size(72, 20);
			this.lblContact.Text = "연락처:";
			// 
			// txtContact
			// 
			this.txtContact.Location = new System.Drawing.Point(96, 112);
			this.txtContact.Text = "";
			// 
			// btnConfirm
			// 
			this.btnConfirm.Location = new System.Drawing.Point(120, 184);
			this.btnConfirm.Size = new System.Drawing.Size(72, 24);
			this.btnConfirm.Text = "확인";
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
			// 
			// txtUserPWD
			// 
			this.txtUserPWD.AcceptsReturn = true;
			this.txtUserPWD.AcceptsTab = true;
			this.txtUserPWD.Location = new System.Drawing.Point(96, 80);
			this.txtUserPWD.PasswordChar = '*';
			this.txtUserPWD.Size = new System.Drawing.Size(104, 21);
			this.txtUserPWD.Text = "";
			// 
			// lblPWD
			// 
			this.lblPWD.Location = new System.Drawing.Point(8, 80);
			this.lblPWD.Size = new System.Drawing.Size(72, 20);
			this.lblPWD.Text = "비밀번호:";
			// 
			// txtUserName
			// 
			this.txtUserName.AcceptsReturn = true;
			this.txtUserName.AcceptsTab = true;
			this.txtUserName.Location = new System.Drawing.Point(96, 48);
			this.txtUserName.Size = new System.Drawing.Size(104, 21);
			this.txtUserName.Text = "";
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 48);
			this.lblUserName.Size = new System.Drawing.Size(80, 20);
			this.lblUserName.Text = "사용자 이름 :";
			// 
			// chkBox1
			// 
			this.chkBox1.Location = new System.Drawing.Point(48, 144);
			this.chkBox1.Size = new System.Drawing.Size(120, 20);
			this.chkBox1.Text = "자동저장";
			this.chkBox1.CheckStateChanged += new System.EventHandler(this.chkBox1_CheckStateChanged);

			// lblTitle1
			// 
			this.lblTitle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.lblTitle1.Location = new System.Drawing.Point(16, 8);
			this.lblTitle1.Size = new System.Drawing.Size(192, 20);
			this.lblTitle1.Text = "회원등록";
			this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.tabPage3.Controls.Add(this.listView2);
			this.tabPage3.Controls.Add(this.btnList);
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Location = new System.Drawing.Point(4, 4);
			this.tabPage3.Size = new System.Drawing.Size(232, 239);
			this.tabPage3.Text = "이미지리스트";

			// listView2
			// 
			this.listView2.Location = new System.Drawing.Point(8, 40);
			this.listView2.Size = new System.Drawing.Size(208, 176);
			this.listView2.SmallImageList = this.imgList1;
			this.listView2.View = System.Windows.Forms.View.SmallIcon;
			this.imgList1.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// btnList
			// 
			this.btnList.Location = new System.Drawing.Point(144, 8);
			this.btnList.Text = "조회";
			this.btnList.Click += new System.EventHandler(this.btnList_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Text = "이미지 리스트";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.btnSearch);
			this.tabPage4.Controls.Add(this.lblTitle2);
			this.tabPage4.Controls.Add(this.listView1);
			this.tabPage4.Location = new System.Drawing.Point(4, 4);
			this.tabPage4.Size = new System.Drawing.Size(232, 239);
			this.tabPage4.Text = "리스트뷰";
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(152, 8);
			this.btnSearch.Text = "조회";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lblTitle2
			// 
			this.lblTitle2.Location = new System.Drawing.Point(8, 8);
			this.lblTitle2.Size = new System.Drawing.Size(136, 20);
			this.lblTitle2.Text = "리스트 뷰 컨트롤";
			this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listView1
			// 
			this.listView1.Location = new System.Drawing.Point(8, 40);
			this.listView1.Size = new System.Drawing.Size(216, 184);
			this.listView1.View = System.Windows.Forms.View.SmallIcon;

			this.tabPage7.Controls.Add(this.treeView1);
			this.tabPage7.Controls.Add(this.btnTree);
			this.tabPage7.Controls.Add(this.lblTitle5);
			this.tabPage7.Location = new System.Drawing.Point(4, 4);
			this.tabPage7.Size = new System.Drawing.Size(232, 239);
			this.tabPage7.Text = "트리뷰";
			// 
			// treeView1
			// 
			this.treeView1.CheckBoxes = true;
			this.treeView1.ImageList = this.imgList2;
			this.treeView1.Location = new System.Drawing.Point(8, 40);
			this.treeView1.Nodes.Add(new System.Windows.Forms.TreeNode("닷넷소프트"));
			this.treeView1.Size = new System.Drawing.Size(216, 184);
			this.imgList2.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// btnTree
			// 
			this.btnTree.Location = new System.Drawing.Point(144, 8);
			this.btnTree.Size = new System.Drawing.Size(72, 24);
			this.btnTree.Text = "검색";
			this.btnTree.Click += new System.EventHandler(this.btnTree_Click);
			// 
			// lblTitle5
			// 
			this.lblTitle5.Location = new System.Drawing.Point(8, 8);
			this.lblTitle5.Size = new System.Drawing.Size(104, 20);
			this.lblTitle5.Text = "트리뷰";

			this.tabPage2.Controls.Add(this.rdoButton2);
			this.tabPage2.Controls.Add(this.rdoButton1);
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 4);
			this.tabPage2.Size = new System.Drawing.Size(232, 239);
			this.tabPage2.Text = "이미지";
			// 
			// rdoButton2
			// 
			this.rdoButton2.Location = new System.Drawing.Point(16, 192);
			this.rdoButton2.Size = new System.Drawing.Size(192, 32);
			this.rdoButton2.Text = "포함 리소스에서 불러오기";
			this.rdoButton2.CheckedChanged += new System.EventHandler(this.rdoButton2_CheckedChanged);
			// 
			// rdoButton1
			// 
			this.rdoButton1.Location = new System.Drawing.Point(16, 168);
			this.rdoButton1.Size = new System.Drawing.Size(136, 20);
			this.rdoButton1.Text = "파일에서 불러오기";
			this.rdoButton1.CheckedChanged += new System.EventHandler(this.rdoButton1_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 16);
			this.pictureBox1.Size = new System.Drawing.Size(200, 144);


			this.tabPage5.Controls.Add(this.lblStatus);
			this.tabPage5.Controls.Add(this.progressBar1);
			this.tabPage5.Controls.Add(this.btnStart);
			this.tabPage5.Controls.Add(this.lblTitle3);
			this.tabPage5.Location = new System.Drawing.Point(4, 4);
			this.tabPage5.Size = new System.Drawing.Size(232, 239);
			this.tabPage5.Text = "진행바";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(24, 152);
			this.lblStatus.Size = new System.Drawing.Size(184, 56);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 104);
			this.progressBar1.Size = new System.Drawing.Size(200, 20);
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(136, 48);
			this.btnStart.Size = new System.Drawing.Size(72, 24);
			this.btnStart.Text = "시작";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// lblTitle3
			// 
			this.lblTitle3.Location = new System.Drawing.Point(16, 16);
			this.lblTitle3.Size = new System.Drawing.Size(168, 24);
			this.lblTitle3.Text = "진행바";


			this.tabPage6.Controls.Add(this.btnAct);
			this.tabPage6.Controls.Add(this.lblTitle4);
			this.tabPage6.Location = new System.Drawing.Point(4, 4);
			this.tabPage6.Size = new System.Drawing.Size(232, 239);
			this.tabPage6.Text = "타이머";
			// 
			// btnAct
			// 
			this.btnAct.Location = new System.Drawing.Point(144, 40);
			this.btnAct.Text = "동작";
			this.btnAct.Click += new System.EventHandler(this.btnAct_Click);
			// 
			// lblTitle4
			// 
			this.lblTitle4.Location = new System.Drawing.Point(16, 16);
			this.lblTitle4.Text = "타이머 컨트롤";

			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Text = "9월호 윈도우 닷넷 매거진";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Run blocks until the main form closes, which ends the application.
			Application.Run(new frmMain());
		}

		// btnConfirm Click Event  Handler
		private void btnConfirm_Click(object sender, System.EventArgs e)
		{
			// The three text box values are joined with their labels into one message with no line
			// breaks.
			string szName = txtUserName.Text;
			string szPWD = txtUserPWD.Text;
			string szTel = txtContact.Text;
			MessageBox.Show("사용자 이름:" + szName + 
							"비밀번호:" + szPWD +
							"연락처:" + szTel);			
		}

		// chkBox1 CheckStateChanged Event Handler
		private void chkBox1_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Checking fills all three boxes with fixed sample values; unchecking clears all
			// three, discarding anything the user typed.
			if( this.chkBox1.Checked == true)
			{
				this.txtUserName.Text = "김예시";
				this.txtUserPWD.Text = "1111";
				this.txtContact.Text = "000-000-0000";
			}
			else
			{
				this.txtUserName.Text = "";
				this.txtUserPWD.Text = "";
				this.txtContact.Text = "";
			}
		}

		// 이미지 불러오기
		private void rdoButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The file is looked up in the application base directory; if it is missing the Bitmap
			// constructor throws, and nothing here catches it.
			Bitmap bitmap = new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Photo05.JPG"));
			// The previous image is released only after the new bitmap has loaded, so a failed
			// load leaves the old picture in place.
			if (this.pictureBox1.Image != null) this.pictureBox1.Image.Dispose();
			this.pictureBox1.Image = bitmap;
		}

		private void rdoButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			// The manifest name is the namespace prefix plus the file name; if no such resource
			// exists the stream is null and the Bitmap constructor throws.
			Bitmap bitmap = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SmartDevUI.Photo01.JPG"));
			if (this.pictureBox1.Image != null) this.pictureBox1.Image.Dispose();
			this.pictureBox1.Image = bitmap;
		}

		//리스트뷰 조회
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// ListView의 뷰 타입을 지정
			this.listView1.View = View.Details;
			
			//Checkbox를 보이게
			this.listView1.CheckBoxes = true;
			
			// 선택은 항목 라인 전체가 선택되도록 
			this.listView1.FullRowSelect = true;

			if (this.listView1.Columns.Count == 0)
			{
				// 헤드 조정
				this.listView1.Columns.Add("커뮤니티이름", -2, HorizontalAlignment.Left);
				// A width of -2 sizes the column to its header text. Only the first click adds these
				// columns and items; later clicks keep them and their checks.
				this.listView1.Columns.Add("국적", -2, HorizontalAlignment.Left );

				//자료를 담을 ListView에 추가할 항목을 생성합니다
				ListViewItem item1 = new ListViewItem("MHVB");
				item1.SubItems.Add("대한민국");
				ListViewItem item2 = new ListViewItem("Mobile .NET");
				item2.SubItems.Add("대한민국");
				ListViewItem item3 = new ListViewItem("Hong Kong .NET User Group");
				item3.SubItems.Add("홍콩");
				ListViewItem item4 = new ListViewItem("TUGA DotNet User Group");
				item4.SubItems.Add("홍콩: 광동");
				ListViewItem item5 = new ListViewItem("dotnetmalaysia");
				item5.SubItems.Add("말레지아:콸라룸푸르");
			
				// ListView에 추가합니다.
				this.listView1.Items.Add(item1);
				this.listView1.Items.Add(item2);
				this.listView1.Items.Add(item3);
				this.listView1.Items.Add(item4);
				this.listView1.Items.Add(item5);
			}

			// Runs on every click, so each checked row shows its own message box with its first
			// column's text.
			foreach (ListViewItem item in this.listView1.Items)
			{
				if (item.Checked)
					MessageBox.Show(item.SubItems[0].Text);
			}
		}
		
		// ImageList
		private void btnList_Click(object sender, System.EventArgs e)
		{
			// The old list is disposed and replaced; listView2 is pointed at the new instance
			// further down, so the view never uses the disposed one.
			this.imgList1.Dispose();
			this.imgList1 = new ImageList();
			try
			{
				// ImageList 에 포함될 이미지를 리소스에서 읽어들인다.
				Bitmap photo1 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SmartDevUI.Photo01.JPG"));
				this.imgList1.Images.Add(photo1);
				
				Bitmap photo2 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SmartDevUI.Photo02.GIF"));
				this.imgList1.Images.Add(photo2);
				
				Bitmap photo3 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SmartDevUI.Photo03.JPG"));
				this.imgList1.Images.Add(photo3);
				
				Bitmap photo4 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SmartDevUI.Photo04.JPG"));
				this.imgList1.Images.Add(photo4);
			
				// ImageList 이미지 크기 지정
				this.imgList1.ImageSize = new Size(70, 70);
				
				//image 을 ListView 에 연결
				this.listView2.SmallImageList = this.imgList1;
				
				//ListView 의 View 지정
				this.listView2.View = System.Windows.Forms.View.SmallIcon; 
				
				// ListView 아이템 추가
				this.listView2.Items.Clear();
				// Items are cleared first so repeated clicks do not stack duplicates. Image
				// indices run in reverse: item "1" gets index 3 (Photo04) and item "4" gets index
				// 0 (Photo01).
				this.listView2.Items.Add(new ListViewItem("1"));

				//set the image of the first item
				this.listView2.Items[0].ImageIndex = 3;

				//create the second ListView item
				this.listView2.Items.Add(new ListViewItem("2"));

				//set the image of the second item
				this.listView2.Items[1].ImageIndex = 2;

				//create the third ListView item
				this.listView2.Items.Add(new ListViewItem("3"));

				//set the image of the third item
				this.listView2.Items[2].ImageIndex = 1;

				//create the fourth ListView item
				this.listView2.Items.Add(new ListViewItem("4"));

				//set the image of the fourth item
				this.listView2.Items[3].ImageIndex = 0;
				}
			catch(Exception ex)
			{
				// Any load failure, such as a missing resource stream, ends up here, and the items
				// added so far stay in the view.
				MessageBox.Show(ex.Message);
			}
		}

		// 프로그레스바
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			this.lblStatus.Text = "XML 파일 불러오기중... 잠시만 기다리세요!";
            // Lets the label repaint before the read loop below blocks the UI thread.
            System.Windows.Forms.Application.DoEvents();
			
			// ProgressBar의 Minimum, Maximum, Value
			this.progressBar1.Minimum = 250;
			// The bar moves in steps equal to Minimum. From 250, adding 250 reaches 25000 after 99
			// steps, that is after 9900 nodes. Every value is a multiple of 250, so it never
			// passes Maximum.
			this.progressBar1.Maximum = 25000;
			this.progressBar1.Value = this.progressBar1.Minimum;
			
			// XML 파일 가져오기
			string szPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
			// Movie.xml is looked up in the same folder as the running assembly. CodeBase is a URI.
			string szXmlPath = Path.Combine(new FileInfo(new Uri(szPath).LocalPath).DirectoryName, "Movie.xml");
            XmlTextReader reader = new XmlTextReader(szXmlPath);
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            reader.XmlResolver = null;
            int i = 0;
            try
            {
                while (reader.Read())
                {
                    // Advances the bar once per 100 nodes read (i = 100, 200, ...).
                    if (((++i) % 100) == 0)
					{// ProgressBar에 Minimum 값을 더해준다. 
						if (this.progressBar1.Value < this.progressBar1.Maximum)
							this.progressBar1.Value += this.progressBar1.Minimum;
					}
				}
            }
            finally
            {
                // The reader is closed even when malformed XML makes Read throw; that exception
                // still propagates and skips the final two lines.
                reader.Close();
            }
			// ProgressBar값 지정
			this.progressBar1.Value = this.progressBar1.Maximum;
			// Forcing the bar to Maximum makes a file with fewer than 9900 nodes still end with a
			// full bar.
			this.lblStatus.Text = "XML 파일 불러오기 성공!";
		}

		// timer tab
		private void btnAct_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the dialog closes, and a form shown this way is not disposed
			// on close, hence the explicit Dispose.
			LoginForm loginForm = new LoginForm();
			loginForm.ShowDialog();
			loginForm.Dispose();
		}

		// 트리뷰
		private void btnTree_Click(object sender, System.EventArgs e)
		{
			//XML 파일 가져오기
			DataSet ds = new DataSet();
			string szPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
			// ReadXml infers tables from the element names. The code needs tables named "category"
			// and "unit"; if either is absent, indexing Tables returns null and the loop throws.
			ds.ReadXml(Path.Combine(new FileInfo(new Uri(szPath).LocalPath).DirectoryName, "Organization.xml"));
			
			// ListDictionary 생성
			ListDictionary listDic = new ListDictionary();
			// Nodes[0] must already exist, and clearing its children keeps repeated clicks from
			// duplicating categories.
			this.treeView1.Nodes[0].Nodes.Clear();

			// 첫번째 테이블생성
			foreach (DataRow row in ds.Tables["category"].Rows)
			{            
				TreeNode tNode = new TreeNode();
				tNode.Text = (string)row[1];
				// The first column must parse as an int; text that does not throws
				// FormatException. That number becomes the node's index into imgList2.
				int idx = int.Parse(row[0].ToString());
				tNode.ImageIndex = idx;
				
				// Nodes[0] is the root node added in InitializeComponent. Each click clears it above
				// and adds the categories again.
				this.treeView1.Nodes[0].Nodes.Add(tNode);
                
				// Keys are stored as strings so that a unit row's row[1].ToString() matches them;
				// a duplicate category key overwrites the earlier node, so units attach to the
				// last one.
				listDic[row[0].ToString()] = tNode;
			}
			//두 번째 테이블 생성
			foreach (DataRow row in ds.Tables["unit"].Rows)
			{            
				TreeNode tNode = new TreeNode();
				tNode.Text = row[2].ToString();
				string szIndex = row[1].ToString();
				// Null when no category has this key, and the Add call below then throws.
				TreeNode findNode = (TreeNode) listDic[szIndex];
				findNode.Nodes.Add(tNode);
			    // Each unit reuses its category's image; for example, a category keyed "2" gives
			    // its units ImageIndex 2.
			    tNode.ImageIndex = findNode.ImageIndex;
			}
			// TreeView 중간선 그림 표시
			this.treeView1.CheckBoxes = true;
			this.treeView1.ShowRootLines= true;

		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		// 이동 메뉴
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Menu items 2 to 5 each jump straight to one page; item 5 returns to the first,
			// sign-up page.
			this.tabControl1.SelectedTab = this.tabPage2;
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = this.tabPage3;
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = this.tabPage4;
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = this.tabPage1;
		}
	}
}
