/*
 * These tests cover each tab page of frmMain. Each one opens the form on a page, then changes a
 * checkbox, a radio button or a menu item, or clicks a button, and checks the resulting control
 * state. Message boxes are caught by Ui.Modal as "caption: text", and these captions are empty, so
 * every captured entry begins with ": ". Buttons are clicked twice in several tests to show that a
 * second run rebuilds its list or tree instead of appending to it. The login test answers the
 * dialog inside the callback that Modal hands each non-message form to.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartDevUI;
using Xunit;

public class SmartDevUITests
{
	[Fact]
	public void BasicTabFillsClearsAndConfirms()
	{
		using (var form = Ui.Open<frmMain>("tabPage1"))
		{
			// Checking the box fills the three text boxes, and unchecking it later empties them.
			Ui.Get<CheckBox>(form, "chkBox1").CheckState = CheckState.Checked;
			var messages = Ui.Modal(() => Ui.Click(form, "btnConfirm"));
			// The confirmation text joins each label and value with no separators.
			Assert.Equal(new[] { ": 사용자 이름:김예시비밀번호:1111연락처:000-000-0000" }, messages);
			Ui.Get<CheckBox>(form, "chkBox1").CheckState = CheckState.Unchecked;
			Assert.Equal("", Ui.Get<TextBox>(form, "txtUserName").Text + Ui.Get<TextBox>(form, "txtUserPWD").Text + Ui.Get<TextBox>(form, "txtContact").Text);
		}
	}

	[Fact]
	public void ImageTabLoadsFileAndEmbeddedPhoto()
	{
		using (var form = Ui.Open<frmMain>("tabPage2"))
		{
			PictureBox picture = Ui.Get<PictureBox>(form, "pictureBox1");
			Ui.Get<RadioButton>(form, "rdoButton1").Checked = true;
			// Each radio button loads a different picture, and the two sizes tell them apart.
			Assert.Equal(new Size(180, 130), picture.Image.Size);
			Ui.Get<RadioButton>(form, "rdoButton2").Checked = true;
			Assert.Equal(new Size(160, 120), picture.Image.Size);
		}
	}

	[Fact]
	public void ImageListShowsFourEmbeddedPhotosReversed()
	{
		using (var form = Ui.Open<frmMain>("tabPage3"))
		{
			// A successful load shows no message box, and the repeat must leave exactly four
			// images.
			Assert.Empty(Ui.Modal(() => Ui.Click(form, "btnList")));
			Assert.Empty(Ui.Modal(() => Ui.Click(form, "btnList")));
			ListView list = Ui.Get<ListView>(form, "listView2");
			Assert.Equal(4, list.SmallImageList.Images.Count);
			// Item n gets image index 4 - n, so item 1 shows the last image.
			Assert.Equal(new[] { "1:3", "2:2", "3:1", "4:0" }, list.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.ImageIndex));
		}
	}

	[Fact]
	public void ListViewNamesCheckedCommunities()
	{
		using (var form = Ui.Open<frmMain>("tabPage4"))
		{
			ListView list = Ui.Get<ListView>(form, "listView1");
			// With nothing checked, the search shows no message box.
			Assert.Empty(Ui.Modal(() => Ui.Click(form, "btnSearch")));
			Assert.Equal(2, list.Columns.Count);
			Assert.Equal(5, list.Items.Count);
			list.Items[1].Checked = true;
			list.Items[3].Checked = true;
			var messages = Ui.Modal(() => Ui.Click(form, "btnSearch"));
			// One box appears for each checked item, in item order, and the column and item counts
			// stay the same.
			Assert.Equal(new[] { ": Mobile .NET", ": TUGA DotNet User Group" }, messages);
			Assert.Equal(2, list.Columns.Count);
			Assert.Equal(5, list.Items.Count);
		}
	}

	[Fact]
	public void TreeViewPutsUnitsUnderTheirCategories()
	{
		using (var form = Ui.Open<frmMain>("tabPage7"))
		{
			// The second click must rebuild the tree, so the root's children are still exactly
			// these three.
			Ui.Click(form, "btnTree");
			Ui.Click(form, "btnTree");
			TreeNode root = Ui.Get<TreeView>(form, "treeView1").Nodes[0];
			Assert.Equal("닷넷소프트", root.Text);
			Assert.Equal(new[] { "경영지원본부:인사팀,재무팀", "개발본부:모바일개발팀", "영업본부:국내영업팀" },
				root.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(u => u.Text))));
		}
	}

	[Fact]
	public void ProgressBarReadsMovieXml()
	{
		using (var form = Ui.Open<frmMain>("tabPage5"))
		{
			Ui.Click(form, "btnStart");
			ProgressBar bar = Ui.Get<ProgressBar>(form, "progressBar1");
			// The whole load runs inside the click, so the bar has already reached Maximum here.
			Assert.Equal(bar.Maximum, bar.Value);
			Assert.Equal("XML 파일 불러오기 성공!", Ui.Get<Label>(form, "lblStatus").Text);
		}
	}

	[Fact]
	public void TimerOpensLoginThatChecksThePairAndCancels()
	{
		using (var form = Ui.Open<frmMain>("tabPage6"))
		{
			bool openAfterWrongPair = false;
			DialogResult result = DialogResult.None;
			// The callback runs through BeginInvoke after the timer tick, while the login dialog's
			// modal loop is active.
			var messages = Ui.Modal(() => Ui.Click(form, "btnAct"), dialog =>
			{
				var login = (LoginForm)dialog;
				login.txtUserID.Text = "someone";
				login.txtUserPWD.Text = "wrong";
				Ui.Click(login, "LoginButton");
				// A wrong pair shows an error box and leaves the dialog open with DialogResult
				// None.
				openAfterWrongPair = login.Visible && login.DialogResult == DialogResult.None;
				login.txtUserID.Text = "USER_ID_PLACEHOLDER";
				login.txtUserPWD.Text = "PASSWORD_PLACEHOLDER";
				Ui.Click(login, "LoginButton");
				result = login.DialogResult;
			});
			// The boxes arrive in order: a load-time box, the login error, and then the ID and
			// password echo.
			Assert.StartsWith(": Load Time:", messages[0]);
			Assert.StartsWith("로그인 에러: ", messages[1]);
			Assert.Equal(": 당신의 ID는 'USER_ID_PLACEHOLDER' 이고, 패스워드는 'PASSWORD_PLACEHOLDER' 입니다.", messages[2]);
			Assert.Equal(3, messages.Count);
			Assert.True(openAfterWrongPair);
			Assert.Equal(DialogResult.OK, result);

			Ui.Modal(() => Ui.Click(form, "btnAct"), dialog =>
			{
				Ui.Click(dialog, "CancelButton");
				result = dialog.DialogResult;
			});
			Assert.Equal(DialogResult.Cancel, result);
		}
	}

	[Fact]
	public void MoveMenuSelectsEachTab()
	{
		using (var form = Ui.Open<frmMain>("tabPage5"))
		{
			TabControl tabs = Ui.Get<TabControl>(form, "tabControl1");
			// Each entry is "menu:tab"; starting on tabPage5 means every click changes the
			// selection.
			foreach (var pair in new[] { "menuItem2:tabPage2", "menuItem3:tabPage3", "menuItem4:tabPage4", "menuItem5:tabPage1" })
			{
				Ui.Get<MenuItem>(form, pair.Split(':')[0]).PerformClick();
				Assert.Same(Ui.Get<TabPage>(form, pair.Split(':')[1]), tabs.SelectedTab);
			}
		}
	}
}
