/*
 * Wraps one text line with a sender id and group name; its type code 0 lies outside MessageCode,
 * and ToLine returns the line unchanged.
 */
using System;

namespace DraleTra
{
    public class DccMessage : DualMessage
    {
        private string groupName;
        
        public string Line { get; set; }

        public DccMessage()
        {
        }

        public override UInt32 GetTypeCode()
        {
            return 0;
        }

        public override string GetGroupName()
        {
            return groupName;
        }

        public DccMessage(int id, string groupName, string line)
        {
            // Null or empty lines are rejected, while the parameterless constructor leaves Line
            // and the group name null.
            if (string.IsNullOrEmpty(line))
                throw new ArgumentException("line");

            SenderId = id;
            this.groupName = groupName;
            Line = line;
        }

        public override string ToLine()
        {
            return Line;
        }
    }
}
