using System;
using System.Linq;
using System.Net;
using System.Text;

namespace com.telnoto.edoc.ssoproxy
{
	/// <summary>
	/// 认证服务器客户端: each call is one HTTP GET of ISAUTH_URL + method name; the reply's first
	/// line is the result code (0 success, 1 unknown user, 2 wrong password), the rest its data.
	/// A network failure is not caught.
	/// </summary>
	public class ClsCommIsAuth
	{
		#region "通讯"
		private static string Arg(string strName,string strValue)
		{
			return "&"+strName+"="+Uri.EscapeDataString(strValue??"");
		}
		private static string UserArgs(ClsUserInfoVO user)
		{
			return Arg("user",user.LogUser)+Arg("pwd",user.LogPwd)+Arg("su",user.ServiceID)+Arg("customer",user.CustomerNo);
		}
		private static string[] Call(string strMethod,string strArgs)
		{
			using(WebClient client=new WebClient())
			{
				client.Encoding=Encoding.UTF8;
				string strReply=client.DownloadString(Environment.GetEnvironmentVariable("ISAUTH_URL")+strMethod+"?"+strArgs.Substring(1));
				return strReply.TrimEnd('\n').Split('\n');
			}
		}
		#endregion

		#region "登录"
		/// <summary>
		/// Returns {int code, string message}
		/// </summary>
		public static object[] LogIn(ClsUserInfoVO user,int intLoginFlag)
		{
			string[] strLines=Call("LogIn",UserArgs(user)+Arg("flag",intLoginFlag.ToString()));
			return new object[]{int.Parse(strLines[0]),strLines.Length>1?strLines[1]:""};
		}
		#endregion

		#region "修改密码"
		public static int ModifyPassword(ClsUserInfoVO user,string strNewPwd)
		{
			return int.Parse(Call("ModifyPassword",UserArgs(user)+Arg("newpwd",strNewPwd))[0]);
		}
		#endregion

		#region "获取服务器端可共享的证书库列表"
		/// <summary>
		/// Returns {int code, string[] the other logins of the same ServiceID and CustomerNo}
		/// </summary>
		public static object[] GetServiceUsers(ClsUserInfoVO user)
		{
			string[] strLines=Call("GetServiceUsers",UserArgs(user));
			return new object[]{int.Parse(strLines[0]),strLines.Skip(1).ToArray()};
		}
		#endregion

		#region "声振安全监测平台扩展"
		public static ClsProductSNVO[] CheckProductSN(ClsProductSNVO[] sn)
		{
			foreach(ClsProductSNVO item in sn)
			{
				string[] strLines=Call("CheckProductSN",Arg("su",item.ServiceID)+Arg("sn",item.SN));
				item.AccountNO=strLines[0]=="0"?strLines[1]:null;
			}
			return sn;
		}

		public static string[] GetProductSignByLoginName(string loginName,string companyAccountId)
		{
			return Call("GetProductSignByLoginName",Arg("user",loginName)+Arg("company",companyAccountId)).Skip(1).ToArray();
		}
		#endregion
	}
}
