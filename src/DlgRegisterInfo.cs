/*
 * Builds the sign-in dialog and the two-column layout that DlgModiPassword also uses. On OK it
 * makes a user from the two boxes plus SU and CustomerNo as they are at click time. It then sends
 * one LogIn with OccasionState cast to int as the flag. Code 0 stores that user in UserInfo and
 * closes with OK; otherwise the server's message is shown and the dialog stays open for another
 * try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.telnoto.edoc.ssoproxy
{
	/// <summary>
	/// 注册对话框: UserInfo stays null unless the server accepts the sign-in
	/// </summary>
	public class DlgRegisterInfo:Form
	{
		private TextBox txtUser=new TextBox();
		private TextBox txtPwd=new TextBox();
		private Label lblMessage=new Label();
		private Occasion occasionState;

		#region " 构造函数 "
		public DlgRegisterInfo()
		{
			txtUser.Name="txtUser";
			txtPwd.Name="txtPwd";
			txtPwd.PasswordChar='*';
			OccasionState=Occasion.Login;
			LayOut(this,lblMessage,new EventHandler(btnOK_Click),new string[]{"登录名","密码"},txtUser,txtPwd);
		}
		#endregion

		#region "界面"
		/// <summary>
		/// Two columns: a caption and box a row, then the message, OK and Cancel
		/// </summary>
		internal static void LayOut(Form dlg,Label lblMessage,EventHandler okClick,string[] strCaptions,params TextBox[] boxes)
		{
			TableLayoutPanel panel=new TableLayoutPanel();
			panel.Dock=DockStyle.Fill;
			panel.ColumnCount=2;
			for(int i=0;i<boxes.Length;i++)
			{
				// strCaptions needs at least as many entries as there are boxes, or indexing
				// throws.
				panel.Controls.Add(new Label(){Text=strCaptions[i],AutoSize=true,Anchor=AnchorStyles.Left});
				boxes[i].Width=180;
				panel.Controls.Add(boxes[i]);
			}
			lblMessage.Name="lblMessage";
			lblMessage.AutoSize=true;
			panel.Controls.Add(lblMessage);
			panel.SetColumnSpan(lblMessage,2);
			Button btnOK=new Button(){Name="btnOK",Text="确定"};
			Button btnCancel=new Button(){Text="取消",DialogResult=DialogResult.Cancel};
			btnOK.Click+=okClick;
			panel.Controls.Add(btnOK);
			panel.Controls.Add(btnCancel);
			dlg.Controls.Add(panel);
			dlg.AcceptButton=btnOK;
			dlg.CancelButton=btnCancel;
			// The height grows by 30 per box: two boxes give 290 by 120, three give 290 by 150.
			dlg.ClientSize=new Size(290,60+30*boxes.Length);
			dlg.StartPosition=FormStartPosition.CenterScreen;
		}
		#endregion

		#region "属性"
		public string SU{get;set;}
		public string CustomerNo{get;set;}
		/// <summary>
		/// Its value is the login flag
		/// </summary>
		public Occasion OccasionState
		{
			get{return occasionState;}
			// Setting the state also retitles the dialog, so the constructor's Login assignment
			// sets the first title.
			set{occasionState=value;Text="用户登录 - "+value;}
		}
		public ClsUserInfoVO UserInfo{get;private set;}
		#endregion

		private void btnOK_Click(object sender,EventArgs e)
		{
			ClsUserInfoVO user=new ClsUserInfoVO();
			user.LogUser=txtUser.Text;
			user.LogPwd=txtPwd.Text;
			user.ServiceID=SU;
			user.CustomerNo=CustomerNo;
			object[] retLogIn=ClsCommIsAuth.LogIn(user,(int)occasionState);
			// The unboxing cast works because LogIn puts an int at index 0.
			if((int)retLogIn[0]==0)
			{
				UserInfo=user;
				DialogResult=DialogResult.OK;
			}
			else
			{
				lblMessage.Text=(string)retLogIn[1];
			}
		}
	}
}
