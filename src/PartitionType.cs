/*
 * Lists partition kinds as an enum whose members take consecutive integers from zero in
 * declaration order, so Extended is 1 and Unformatted is 2.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public enum PartitionType
    {
        EmptyUnused = 0,
        Extended,
        Unformatted,
        FAt12,
        FAT16,
        FAT32,
        Dell,
        Config,
        HiddenFat,
        Ntfs,
        HiddenNtfs,
        PMagicRecovery,
        HiddenNetWare,
        LinuxMinix,
        SfsLdmLinuxSwap,
        Novell,
        EZDrive,
        OS2BM,
        Xenix,
        Unix,
        ScramDisk,
        XoslFS,
        Minix,
        LinuxSwap,
        Linux,
        HiddenLinux,
        NtfsVolumeSet,
        BsdOS,
        Hibernation,
        Bsd,
        MacOsx,
        NetBsd,
        MacOsxBoot,
        BsdiBsdSwap,
        HiddenLinuxSwap,
        VMWare,
        VMWareSwap,
        LinuxRaid,
        WinNTHidden,
        /// <summary>
        /// Other is last and numbered 39; inserting any member above it renumbers every later one.
        /// </summary>
        Other
    }
}
