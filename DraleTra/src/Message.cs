/*
 * Every message carries a sender id, type code and group name. DualMessage also renders itself as
 * a text line, which ToString wraps as "(#3 DualMessage 'abc')".
 */
using System;

namespace DraleTra
{
    public abstract class Message : IMessage
    {
        // identifies the sender of this message
        public int SenderId { get; set; }

        public abstract UInt32 GetTypeCode();

        public abstract string GetGroupName();
    }

    public abstract class DualMessage : Message
    {
        public abstract string ToLine();

        public override string ToString()
        {
            return string.Format("(#{0} DualMessage '{1}')", SenderId, ToLine());
        }
    }
}
