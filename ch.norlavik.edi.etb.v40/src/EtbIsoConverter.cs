namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// Converts register increments of a bus axis to and from iso units.
    /// </summary>
    public interface EtbIsoConverter
    {
        double convertInt32ToIso(EtbBus bus, int conv, int axis, int incr);
        double convertInt64ToIso(EtbBus bus, int conv, int axis, long incr);
        double convertFloat32ToIso(EtbBus bus, int conv, int axis, float incr);
        double convertFloat64ToIso(EtbBus bus, int conv, int axis, double incr);
        /// <summary>
        /// Each FromIso method takes the same bus, conv and axis as its ToIso counterpart and gives
        /// the register value back in that method's type.
        /// </summary>
        int convertInt32FromIso(EtbBus bus, int conv, int axis, double iso);
        long convertInt64FromIso(EtbBus bus, int conv, int axis, double iso);
        float convertFloat32FromIso(EtbBus bus, int conv, int axis, double iso);
        double convertFloat64FromIso(EtbBus bus, int conv, int axis, double iso);
    }
}
