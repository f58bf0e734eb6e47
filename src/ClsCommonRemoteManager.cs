/*
 * Static entry points for registering a user, changing a password, looking up service users,
 * logging in and checking product SN bindings. Registering and changing a password open modal
 * WinForms dialogs and read the entered values back once the dialog closes. The lookup, login and
 * SN calls pass straight through to ClsCommIsAuth. Their string overloads first pack the arguments
 * into a ClsUserInfoVO, and no state is kept between calls.
 */
using System.Windows.Forms;

namespace com.telnoto.edoc.ssoproxy
{
    public class ClsCommonRemoteManager
    {	
        #region " 构造函数 "
		public ClsCommonRemoteManager()
		{	
		}
        #endregion

        #region "注册数据返回"
        /// <summary>
        /// Same as the three-argument overload, with Occasion.Login as the occasion.
        /// </summary>
        public static ClsUserInfoVO RegisterUser(string strSU,string strCustomerNO)
        {	
            return RegisterUser(strSU, strCustomerNO, Occasion.Login);		
        }
        public static ClsUserInfoVO RegisterUser(string strSU, string strCustomerNO, Occasion OccasionState)
        {
            DlgRegisterInfo dlgRegister = new DlgRegisterInfo();
            dlgRegister.SU = strSU;
            dlgRegister.CustomerNo = strCustomerNO;
            dlgRegister.OccasionState = OccasionState;
            dlgRegister.ShowDialog();
            // ShowDialog blocks until the user closes the dialog, so UserInfo holds whatever the
            // dialog set by then. It is read before Dispose so the value is taken while the dialog
            // object is still live.
            ClsUserInfoVO user = dlgRegister.UserInfo;
            dlgRegister.Dispose();
            return user;		
        }

        #endregion

        #region "修改密码"
		public static object[] ModifyPassword(string strUserName,string strSU,string strCustomerNo) 
		{
			DlgModiPassword dlgModiPwd=new DlgModiPassword(strUserName,strSU,strCustomerNo);
			dlgModiPwd.ShowDialog();
			int iModiPwdReturn=dlgModiPwd.ModiPwdReturn;
			string strOldPwd=dlgModiPwd.OldPassword;
			string strNewPwd=dlgModiPwd.NewPassword;
			string strNewUserName=dlgModiPwd.UserName;
			// Result layout: [0] the dialog's int return code (boxed, so callers must unbox it as
			// int), [1] old password, [2] new password, [3] the user name as left in the dialog.
			object[] retModiPwd=new object[]{iModiPwdReturn,strOldPwd,strNewPwd,strNewUserName};
			dlgModiPwd.Dispose();
			return retModiPwd;		
		}

        #endregion

        #region "获取服务器端可共享的证书库列表"
		   public static object[] GetServiceUsers(ClsUserInfoVO user) 
		   { 
               return ClsCommIsAuth.GetServiceUsers(user);
		   }
		   public static object[] GetServiceUsers(string strUserName,string strPassword,string strSU,string strCustomerNo) 
		   {
               // Packs the arguments the same way as the four-string LogIn overload, with strSU
               // going into ServiceID.
               ClsUserInfoVO user = new ClsUserInfoVO();
               user.LogUser = strUserName;
               user.LogPwd = strPassword;
               user.ServiceID = strSU;
               user.CustomerNo = strCustomerNo;
			   return GetServiceUsers(user);
		   }
        #endregion

        #region "登录"
		public static object[] LogIn(ClsUserInfoVO user) 
		{
			// Uses login flag 0; the two-argument overload lets callers pass a different flag.
			return ClsCommIsAuth.LogIn(user,0);	
		}
		public static object[] LogIn(ClsUserInfoVO user,int intLoginFlag) 
		{
			return ClsCommIsAuth.LogIn(user,intLoginFlag);	
		}
		public static object[] LogIn(string strUserName,string strPassword,string strSU,string strCustomerNo)
		{
			ClsUserInfoVO user = new ClsUserInfoVO();
			user.LogUser=strUserName;
			user.LogPwd=strPassword;
			user.ServiceID=strSU;
			user.CustomerNo=strCustomerNo;
			return LogIn(user);
		}
		//自用
		public static object[] LogIn(string strUserName,string strPassword,string strSU,string strCustomerNo,int intLoginFlag)
		{
			ClsUserInfoVO user = new ClsUserInfoVO();
			user.LogUser=strUserName;
			user.LogPwd=strPassword;
			user.ServiceID=strSU;
			user.CustomerNo=strCustomerNo;
			return LogIn(user,intLoginFlag);
		}

        #endregion
		
		#region "声振安全监测平台扩展"
		//产品与认证SN绑定关系查询
		public static ClsProductSNVO[] CheckProductSN(ClsProductSNVO[] sn)
		{
			return ClsCommIsAuth.CheckProductSN(sn);
		}

		public static string[] GetProductSignByLoginName(string loginName, string companyAccountId)
        {
            return ClsCommIsAuth.GetProductSignByLoginName(loginName, companyAccountId);
        }
    #endregion
	 
	}

    public enum Occasion
    {
        /// <summary>
        /// SendDoc takes the implicit value 1.
        /// </summary>
        Login = 0, SendDoc
    }
}
