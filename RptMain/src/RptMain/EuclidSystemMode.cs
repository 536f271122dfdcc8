namespace RptMain
{
    /// <summary> What a Euclid sensor does: nothing, measures for the monitor, or streams </summary>
    public enum EuclidSystemMode
    {
        Idle,
        Monitor,
        Stream,
    }
}
