/*
 * A flags enum in which each member has its own bit, so several systems combine with |; Unknown is
 * zero, the empty set. For example, WindowsXP | WindowsVista is 0x09.
 */
namespace MeltaZo.Encrypto.ModelData
{
    using System;

    [Flags]
    public enum OperatingSystems
    {
        Unknown = 0x00000000,
        WindowsXP = 0x00000001,
        Windows2000 = 0x00000002,
        Windows2003 = 0x00000004,
        WindowsVista = 0x00000008,
        WindowsNT = 0x00000010,
        Windows95 = 0x00000020,
        Windows98 = 0x00000040,
        WindowsME = 0x00000080,
    }
}
