/*
 * Holds one channel's name and its live, minimum and maximum readings, all as unparsed strings.
 */
using System;

namespace Applets.SamuraiMessages
{
    [Serializable()]
    public struct Livedata
    {
        public string Channel;
        public string ValueLive;
        public string ValueMin;
        public string ValueMax;
    }
}
