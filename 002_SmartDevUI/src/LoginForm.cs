/*
 * A borderless Windows Forms login dialog that measures how long its controls take to build and
 * reports it, then checks the typed ID and password against fixed strings. A match sets
 * DialogResult to OK and the cancel button sets Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartDevUI
{
	public class LoginForm: Form
	{

		private Label label1;
		private Label label2;
		private Label label3;
		public TextBox txtUserID;
		private Button LoginButton;
		private Button CancelButton;
		private Timer timer1;
		public TextBox txtUserPWD;

		public LoginForm()
		{
			int start = Environment.TickCount;
			InitializeComponent();
			int end = Environment.TickCount;
			// The custom format groups thousands, so 1234 ms shows as 1,234 and 0 ms as 0.
			MessageBox.Show("Load Time:"+string.Format("{0:#,##0}", end - start)+"ms");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			txtUserID = new TextBox(); 
			label3 = new Label();
			txtUserPWD = new TextBox();
			LoginButton = new Button();
			CancelButton = new Button();
			timer1 = new Timer();

			label1.Location = new Point(32,16);
			label1.Size = new Size (160,20);
			label1.Text = "사용자 로그인";

			label2.Location = new Point(16,56);
			label2.Size = new Size (40,20);
			label2.Text = "ID :";

			txtUserID.Location = new Point (64,56);
			txtUserID.Text = "";

			label3.Location = new Point(8,88);
			label3.Size = new Size(72,20);
			label3.Text = "Password :";

			txtUserPWD.Location = new Point (80, 88);
			txtUserPWD.PasswordChar = '*';
			txtUserPWD.Text = "";

			LoginButton.Location = new Point (16,128);
			LoginButton.Text = "확인";
			LoginButton.Click += new EventHandler (LoginButton_Click);

			CancelButton.Location = new Point (104, 128);
			CancelButton.Text = "취소";
			CancelButton.Click += new EventHandler (CancelButton_Click);


			FormBorderStyle = FormBorderStyle.None;
			BackColor = Color.LightGray;
			ClientSize = new Size (192, 152);
			Controls.Add (CancelButton);
			Controls.Add (LoginButton);
			Controls.Add (txtUserPWD);
			Controls.Add (label3);
			Controls.Add (txtUserID);
			Controls.Add (label2);
			Controls.Add (label1);
			Location = new Point (10,50);
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "사용자 로그인 화면";
		}

		private void LoginButton_Click (object sender, System.EventArgs e)
		{
			// Both fields must match exactly. Any mismatch keeps the dialog open and shows an
			// error box.
			if (txtUserID.Text == "USER_ID_PLACEHOLDER" && txtUserPWD.Text == "PASSWORD_PLACEHOLDER")
			{
				MessageBox.Show("당신의 ID는 '"+txtUserID.Text+"' 이고, 패스워드는 '"+txtUserPWD.Text+"' 입니다.");
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("ID와 Password가 올바르지 않습니다. 다시 입력해 주시시오.", "로그인 에러");
			}
		}

		private void CancelButton_Click (object sender, EventArgs e)
		{
			// Assigning DialogResult closes a form shown with ShowDialog, which then returns
			// Cancel.
			DialogResult = DialogResult.Cancel;
		}
	}
}
