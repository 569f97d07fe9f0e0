/*
 * File system choices for formatting: none, FAT32 or NTFS.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public enum DriveFormat
    {
        None,
        Fat32,
        Ntfs,
    }
}
