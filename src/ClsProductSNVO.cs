namespace com.telnoto.edoc.ssoproxy
{
	/// <summary>
	/// 产品与认证SN绑定关系对象
	/// </summary>
	public class ClsProductSNVO
	{
		/// <summary>
		/// All three fields stay null until set, unlike Document which starts with empty strings;
		/// callers must handle null.
		/// </summary>
		private string strServiceID=null;
		private string strSN=null;
		private string strAccountNo=null;
		public ClsProductSNVO()
		{	
		}
        
		/// <summary>
		/// 构造函数，设置产品与认证SN绑定关系对象值
		/// </summary>
		/// <param name="ServiceID">产品ID</param>
		/// <param name="SN">验证是否使用的认证SN串</param>
		public ClsProductSNVO(string ServiceID,string SN)
		{
			// The two-argument form leaves AccountNO null.
			strServiceID=ServiceID;
			strSN=SN;
		}
		/// <summary>
		/// 构造函数，设置产品与认证SN绑定关系对象值
		/// </summary>
		/// <param name="ServiceID">产品ID</param>
		/// <param name="SN">验证是否使用的认证SN串</param>
		/// <param name="AccountNo">产品的账户号</param>
		public ClsProductSNVO(string ServiceID,string SN,string AccountNo)
		{
			strServiceID=ServiceID;
			strSN=SN;
			strAccountNo=AccountNo;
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
		/// 认证SN
		/// </summary>
		public string SN
		{
			get{return strSN;}
			set{strSN=value;}
		}
		/// <summary>
		/// 产品的账户号
		/// </summary>
		public string AccountNO
		{
			get{return strAccountNo;}
			set{strAccountNo=value;}
		}
	}
}
