// Stand-in for the authentication server that ClsCommIsAuth calls. It answers from data.txt's rows
// (user login password serviceId customerNo / sn serviceId sn accountNo), changed passwords in memory.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

public static class IsAuthServer
{
	static List<string[]> rows;

	public static void Main(string[] args)
	{
		Start(args[0], args[1]);
		Thread.Sleep(Timeout.Infinite);
	}

	public static void Start(string url, string dataFile)
	{
		rows = File.ReadAllLines(dataFile).Select(line => line.Split('\t')).ToList();
		var listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
	}

	static void Answer(HttpListenerContext context)
	{
		using (var writer = new StreamWriter(context.Response.OutputStream))
			lock (rows) writer.Write(Reply(context.Request.Url.Segments.Last(), context.Request.QueryString));
	}

	static IEnumerable<string[]> Users(string su, string customer) =>
		rows.Where(r => r[0] == "user" && (su == null || r[3] == su) && r[4] == customer);

	static string Reply(string method, NameValueCollection query)
	{
		if (method == "CheckProductSN")
		{
			var bound = rows.FirstOrDefault(r => r[0] == "sn" && r[1] == query["su"] && r[2] == query["sn"]);
			return bound == null ? "3\n未绑定" : "0\n" + bound[3];
		}
		if (method == "GetProductSignByLoginName")
			return "0" + string.Concat(Users(null, query["company"]).Where(r => r[1] == query["user"]).Select(r => "\n" + r[3]));
		var user = Users(query["su"], query["customer"]).FirstOrDefault(r => r[1] == query["user"]);
		if (user == null) return "1\n用户不存在";
		if (user[2] != query["pwd"]) return "2\n密码错误";
		switch (method)
		{
			case "LogIn": return "0\n登录成功";
			case "GetServiceUsers": return "0" + string.Concat(Users(user[3], user[4]).Where(r => r != user).Select(r => "\n" + r[1]));
			case "ModifyPassword": user[2] = query["newpwd"]; return "0\n密码已修改";
		}
		return "9\n未知方法";
	}
}
