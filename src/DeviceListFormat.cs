namespace MeltaZo.Encrypto.ModelData
{
    /// <summary>
    /// EncryptoLicense starts at PartitionOnly, not at the zero member DeviceOnly.
    /// </summary>
    public enum DeviceListFormat
    {
        DeviceOnly,
            // Only show whole device (do not show partitions);
        PartitionOnly,
            // Only show partitions (do not show entire device);
        DeviceAndPartition,
            // Show device and partitions (both);
    }
}
