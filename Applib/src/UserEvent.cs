using System;

namespace Applets
{
    /// <summary>User event message</summary>
    public class UserEvent : State
    {
        /// <summary>String with remark</summary>
        public string Text = "";
        /// <summary>Code of the event</summary>
        public int Code = 0;
        /// <summary>Station when the KEY or REMARK was hit</summary>
        public NumericStationHighResolution Station = new NumericStationHighResolution();
    }
}
