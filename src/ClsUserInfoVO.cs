namespace com.telnoto.edoc.ssoproxy
{
	/// <summary>
	/// 用户信息对象
	/// </summary>
	public class ClsUserInfoVO
	{
		private string strLogUser=null;
		private string strLogPwd=null;
		private string strServiceID=null;
		private string strCustomerNo=null;
		public ClsUserInfoVO()
		{	
		}
		/// <summary>
		/// 登录名
		/// </summary>
		public string LogUser
		{
			get{return strLogUser;}
			set{strLogUser=value;}
		}
		/// <summary>
		/// 登录密码
		/// </summary>
		public string LogPwd
		{
			get{return strLogPwd;}
			set{strLogPwd=value;}
		}
		/// <summary>
		/// 产品系统ID
		/// </summary>
		public string ServiceID
		{
			get{return strServiceID;}
			set{strServiceID=value;}
		}
		/// <summary>
		/// 客户号
		/// </summary>
		public string CustomerNo
		{
			get{return strCustomerNo;}
			set{strCustomerNo=value;}
		}
	}
}
