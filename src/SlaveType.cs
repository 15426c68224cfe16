namespace Updater
{
    /// <summary>
    /// The kind of a device found on the bus, as held in SlaveEcData.Type.
    /// </summary>
    public enum SlaveType
    {
    }
}
