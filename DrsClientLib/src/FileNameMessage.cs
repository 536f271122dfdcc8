/*
 * Carries a file base name as protobuf field 1 and as the text line "FILE NAME <basename>", which
 * MessageParser turns back into this message.
 */
using ProtoBuf;
using DraleTra;

namespace DrsClientLib
{
	[ProtoContract]
	public class FileNameMessage : DualMessage
	{
		public override uint GetTypeCode()
		{
			return 8450u;
		}

		public override string GetGroupName()
		{
			return "FILE";
		}
		
		[ProtoMember(1)]
		public string Basename { get; set; }

		public override string ToString()
		{
			return string.Format("(#{0} FileNameMessage FilePath={1})", SenderId, Basename);
		}

		public override string ToLine()
		{
			return "FILE NAME " + Basename;
		}
	}
}
