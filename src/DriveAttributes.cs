/*
 * Kinds of drive: local, system, floppy and removable.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public enum DriveAttributes
    {
        Local,
        System,
        Floppy,
        Removable,
    }
}
