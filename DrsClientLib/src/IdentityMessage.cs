using System;
using System.Collections.Generic;
using DraleTra;
using ProtoBuf;

namespace DrsClientLib
{
	[ProtoContract]
	public class IdentityMessage : Message
	{
		public override uint GetTypeCode()
		{
			// Offset 0 in the 4096 range. The null group name puts identity outside every
			// subscription group.
			return 4096u+0;
		}

		public override string GetGroupName()
		{
			return null;
		}

		// remote wants line based protocol using DccMessage
		public bool LineBasedProtocol { get; set; }		

		// 1 : name of client
		[ProtoMember(1)]
		public string Name { get; set; }

		// 2 : subscriptions
		[ProtoMember(2)]
		public List<string> Subscriptions { get; set; }

		// 3 : hwnd of client window
		[ProtoMember(3)]
		public string Hwnd { get; set; }

		// the line protocol encoding used in IDENTITY
		public string Encoding { get; set; } 

		public override string ToString()
		{			
			return String.Format("IdentityMessage Name=\"{0}\"{1}", Name, LineBasedProtocol ? "" : " (Binary)");
		}
	}
}
