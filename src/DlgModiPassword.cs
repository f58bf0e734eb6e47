/*
 * Collects login name, old and new password, and on OK sends them as one ModifyPassword request
 * with the service ID and customer number given to the constructor. Code 0 closes the dialog with
 * OK. Any other code keeps it open and shows the code, which stays readable through ModiPwdReturn,
 * so a caller that gets Cancel can still see the last failure.
 */
using System;
using System.Windows.Forms;

namespace com.telnoto.edoc.ssoproxy
{
	/// <summary>
	/// 修改密码对话框: ModiPwdReturn is the server's last code, -1 before any try.
	/// </summary>
	public class DlgModiPassword:Form
	{
		private TextBox txtUser=new TextBox();
		private TextBox txtOldPwd=new TextBox();
		private TextBox txtNewPwd=new TextBox();
		private Label lblMessage=new Label();
		private string strSU=null;
		private string strCustomerNo=null;
		private int iModiPwdReturn=-1;

		#region " 构造函数 "
		public DlgModiPassword(string strUserName,string strSU,string strCustomerNo)
		{
			this.strSU=strSU;
			this.strCustomerNo=strCustomerNo;
			txtUser.Name="txtUser";
			txtUser.Text=strUserName;
			txtOldPwd.Name="txtOldPwd";
			txtOldPwd.PasswordChar='*';
			txtNewPwd.Name="txtNewPwd";
			txtNewPwd.PasswordChar='*';
			Text="修改密码";
			// The box names matter, because callers find the boxes with Controls.Find by these
			// names.
			DlgRegisterInfo.LayOut(this,lblMessage,new EventHandler(btnOK_Click),new string[]{"登录名","旧密码","新密码"},txtUser,txtOldPwd,txtNewPwd);
		}
		#endregion

		#region "属性"
		public int ModiPwdReturn
		{
			get{return iModiPwdReturn;}
		}
		public string OldPassword
		{
			get{return txtOldPwd.Text;}
		}
		public string NewPassword
		{
			get{return txtNewPwd.Text;}
		}
		public string UserName
		{
			get{return txtUser.Text;}
		}
		#endregion

		private void btnOK_Click(object sender,EventArgs e)
		{
			ClsUserInfoVO user=new ClsUserInfoVO();
			user.LogUser=UserName;
			user.LogPwd=OldPassword;
			user.ServiceID=strSU;
			user.CustomerNo=strCustomerNo;
			// The old password travels as the pwd argument and the new one as newpwd.
			iModiPwdReturn=ClsCommIsAuth.ModifyPassword(user,NewPassword);
			if(iModiPwdReturn==0)
			{
				DialogResult=DialogResult.OK;
			}
			else
			{
				lblMessage.Text="修改失败，结果码 "+iModiPwdReturn;
			}
		}
	}
}
