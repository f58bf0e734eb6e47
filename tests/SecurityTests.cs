/*
 * Runs the library against the server started once in the static constructor, whose address
 * ISAUTH_URL carries. Direct calls are checked against that server's data. Dialog calls are driven
 * by a Windows Forms timer that fills in and clicks whichever form is visible. All tests share the
 * server's in-memory passwords, so carol's changed password holds for later logins in the same
 * run.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using com.telnoto.edoc.ssoproxy;
using Telnoto.ODS.MessageManagement;
using Xunit;

public class SecurityTests
{
	static string message;
	static Form shown;

	static SecurityTests()
	{
		string url = "http://127.0.0.1:18765/";
		// The relative path is resolved against the process's working directory.
		IsAuthServer.Start(url, "../../../../stubs/IsAuthServer/data.txt");
		// Set once here, before any test runs, because ClsCommIsAuth reads the variable on every
		// call.
		Environment.SetEnvironmentVariable("ISAUTH_URL", url);
	}

	// Runs the job while a timer takes the next step on the open dialog each tick, then cancels it.
	static T Drive<T>(Func<T> job, params Action<Form>[] steps)
	{
		int next = 0;
		using (Timer timer = new Timer { Interval = 300 })
		{
			timer.Tick += (s, e) =>
			{
				// shown keeps the last dialog seen, so a test can check after the job returns that
				// it was disposed.
				Form dlg = shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
				if (dlg == null) return;
				// Ticks only run while a message loop pumps, as the open dialog's does. After the
				// last step, each further tick clicks Cancel, which ends the dialog the job waits
				// on.
				if (next < steps.Length) steps[next++](dlg); else ((Button)dlg.CancelButton).PerformClick();
			};
			timer.Start();
			return job();
		}
	}

	static Action<Form> Fill(string box, string text, string pwdBox, string pwd) => dlg =>
	{
		dlg.Controls.Find(box, true)[0].Text = text;
		dlg.Controls.Find(pwdBox, true)[0].Text = pwd;
		((Button)dlg.AcceptButton).PerformClick();
	};

	/// <summary>
	/// Copies the message label while the dialog is open, so a test can check the text after it
	/// closes.
	/// </summary>
	static Action<Form> Read = dlg => message = dlg.Controls.Find("lblMessage", true)[0].Text;

	[Fact]
	public void LogInAnswersResultCodes()
	{
		Assert.Equal(new object[] { 0, "登录成功" }, ClsCommonRemoteManager.LogIn("alice", "a123", "EDOC", "C001"));
		Assert.Equal(1, ClsCommonRemoteManager.LogIn("nobody", "a123", "EDOC", "C001")[0]);
		Assert.Equal(new object[] { 2, "密码错误" }, ClsCommonRemoteManager.LogIn("alice", "x", "EDOC", "C001", 1));
	}

	[Fact]
	public void GetServiceUsersListsTheOtherUsers()
	{
		Assert.Equal(new object[] { 0, new[] { "bob", "carol" } }, ClsCommonRemoteManager.GetServiceUsers("alice", "a123", "EDOC", "C001"));
	}

	[Fact]
	public void CheckProductSNSetsBoundAccountsOnly()
	{
		ClsProductSNVO[] sn = ClsCommonRemoteManager.CheckProductSN(new[] { new ClsProductSNVO("EDOC", "SN-001"), new ClsProductSNVO("EDOC", "SN-404") });
		// SN-404 gets null because any code other than 0 leaves AccountNO null.
		Assert.Equal(new[] { "ACC-9", null }, sn.Select(item => item.AccountNO));
	}

	[Fact]
	public void GetProductSignByLoginNameListsItsServices()
	{
		Assert.Equal(new[] { "EDOC", "MAIL" }, ClsCommonRemoteManager.GetProductSignByLoginName("alice", "C001"));
	}

	[Fact]
	public void DocumentSurvivesSerialization()
	{
		IMessage doc = new Document();
		var properties = typeof(Document).GetProperties();
		foreach (var property in properties) property.SetValue(doc, property.Name);
		MemoryStream stream = new MemoryStream();
		new BinaryFormatter().Serialize(stream, doc);
		stream.Position = 0;
		object copy = new BinaryFormatter().Deserialize(stream);
		// Each property was set to its own name, so the copy must give back every name in the same
		// order.
		Assert.Equal(properties.Select(property => property.Name), properties.Select(property => property.GetValue(copy)));
	}

	[Fact]
	public void RegisterUserReturnsTheUser()
	{
		ClsUserInfoVO user = Drive(() => ClsCommonRemoteManager.RegisterUser("EDOC", "C001"), Fill("txtUser", "bob", "txtPwd", "b123"));
		Assert.Equal(new[] { "bob", "b123", "EDOC", "C001" }, new[] { user.LogUser, user.LogPwd, user.ServiceID, user.CustomerNo });
		Assert.True(shown.IsDisposed);
	}

	[Fact]
	public void RegisterUserShowsWrongPasswordAndCancelReturnsNull()
	{
		// The first tick enters a wrong password, the second reads the message, and the third
		// cancels, so RegisterUser gives null.
		Assert.Null(Drive(() => ClsCommonRemoteManager.RegisterUser("EDOC", "C001", Occasion.SendDoc), Fill("txtUser", "bob", "txtPwd", "x"), Read));
		Assert.Equal("密码错误", message);
	}

	[Fact]
	public void ModifyPasswordChangesIt()
	{
		object[] ret = Drive(() => ClsCommonRemoteManager.ModifyPassword("carol", "EDOC", "C001"), Fill("txtOldPwd", "c123", "txtNewPwd", "c999"));
		// The result holds the code, then old and new password, then the login name.
		Assert.Equal(new object[] { 0, "c123", "c999", "carol" }, ret);
		Assert.True(shown.IsDisposed);
		// A fresh login with the new password shows it was stored.
		Assert.Equal(0, ClsCommonRemoteManager.LogIn("carol", "c999", "EDOC", "C001")[0]);
	}

	[Fact]
	public void ModifyPasswordShowsWrongOldPasswordAndCancelReturnsItsCode()
	{
		// Cancelling after a failed try still returns the last code, 2 for a wrong old password.
		Assert.Equal(2, Drive(() => ClsCommonRemoteManager.ModifyPassword("bob", "EDOC", "C001"), Fill("txtOldPwd", "x", "txtNewPwd", "y"), Read)[0]);
		Assert.Equal("修改失败，结果码 2", message);
	}
}
