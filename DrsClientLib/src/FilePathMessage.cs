/*
 * Carries a file path as protobuf field 1 and as the line "FILE PATH <path>". MessageParser fills
 * it from everything after the second space, so the path may contain spaces.
 */
using ProtoBuf;
using DraleTra;

namespace DrsClientLib
{
	[ProtoContract]
	public class FilePathMessage : DualMessage
	{
		public override uint GetTypeCode()
		{
			return 8449u;
		}

		public override string GetGroupName()
		{
			return "FILE";
		}
		
		[ProtoMember(1)]
		public string FilePath { get; set; }

		public override string ToString()
		{
			return string.Format("(#{0} FilePathMessage FilePath={1})", 
				SenderId, FilePath);
		}

		public override string ToLine()
		{
			return "FILE PATH " + FilePath;
		}
	}
}
