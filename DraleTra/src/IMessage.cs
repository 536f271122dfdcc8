/*
 * Every message type reports a numeric code identifying its kind.
 */
using System;

namespace DraleTra
{
    public interface IMessage
    {
        UInt32 GetTypeCode();
    }
}
