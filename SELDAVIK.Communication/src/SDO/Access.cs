namespace SELDAVIK.Communication.SDO
{
    /// <summary>Access right of a device object.</summary>
    public enum Access
    {
        ReadOnly,
        WriteOnly,
        ReadWrite
    }
}
