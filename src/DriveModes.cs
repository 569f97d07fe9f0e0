/*
 * The three states that AvailableDrive.DriveMode maps onto its mounted and data-view flags.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public enum DriveModes
    {
        Normal,
        Mounted,
        View
    }
}
