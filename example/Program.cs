/*
 * Uses the first two arguments as service ID and customer number to get a signed-in user and stops
 * if that gives null. It then prints the results of the login, the user and product lookups, a
 * check of each further argument as a product serial, and a password change.
 */
using System;
using com.telnoto.edoc.ssoproxy;

// 示例: Example.exe SU CUSTOMERNO [SN...] signs in through the dialog, then runs each job.
class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		// Needs at least two arguments; with fewer, indexing args throws before anything is sent.
		ClsUserInfoVO user=ClsCommonRemoteManager.RegisterUser(args[0],args[1]);
		if(user==null)
		{
			Console.WriteLine("RegisterUser: null");
			return;
		}
		Console.WriteLine("LogIn: "+string.Join(" ",ClsCommonRemoteManager.LogIn(user)));
		object[] retUsers=ClsCommonRemoteManager.GetServiceUsers(user);
		Console.WriteLine("GetServiceUsers: "+retUsers[0]+" "+string.Join(",",(string[])retUsers[1]));
		Console.WriteLine("GetProductSignByLoginName: "+string.Join(",",ClsCommonRemoteManager.GetProductSignByLoginName(user.LogUser,args[1])));
		// With exactly two arguments the array is empty, so no serial is checked.
		ClsProductSNVO[] sn=new ClsProductSNVO[args.Length-2];
		for(int i=0;i<sn.Length;i++)
		{
			sn[i]=new ClsProductSNVO(args[0],args[i+2]);
		}
		foreach(ClsProductSNVO item in ClsCommonRemoteManager.CheckProductSN(sn))
		{
			Console.WriteLine("CheckProductSN "+item.SN+": "+(item.AccountNO??"unbound"));
		}
		Console.WriteLine("ModifyPassword: "+string.Join(" ",ClsCommonRemoteManager.ModifyPassword(user.LogUser,args[0],args[1])));
	}
}
