namespace Applets
{
    /// <summary>
    /// Maker of the encoder equipment, the value of Equipment.Brand.
    /// </summary>
    public enum EquipmentType
    {
        None,
        GRE,
        DT
    }
}
