// Stand-in: the message library that Document.cs imports belongs to another program and no
// registry serves it. Only the interface that Document implements is given; nothing calls a member.
namespace Telnoto.ODS.MessageManagement
{
	public interface IMessage
	{
	}
}
