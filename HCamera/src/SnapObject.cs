namespace Applets
{
    /// <summary>
    /// One image a trigger asks of the camera: the trigger's type and station and, for an image
    /// that is saved, its file name and the GPS position it is tagged with.
    /// </summary>
    public class SnapObject
    {
        public TriggerType Type;
        public NumericStation Station = new NumericStation();
        public bool Save = false;
        public string FileName = "";
        public GpsStruct GpsPoint;

        public SnapObject(TriggerType type)
        {
            Type = type;
        }
    }
}
