/*
 * Checks that setting DriveMode writes both the mounted flag and the data-view flag, and that the
 * mode reads back from those flags.
 */
using Xunit;

namespace MeltaZo.Encrypto.ModelData.Tests
{
    public class AvailableDriveTests
    {
        [Theory]
        [InlineData(DriveModes.Mounted, true, false)]
        [InlineData(DriveModes.View, true, true)]
        [InlineData(DriveModes.Normal, false, false)]
        public void DriveModeSetsTheFlagsAndReadsBack(DriveModes mode, bool mounted, bool dataView)
        {
            AvailableDrive drive = new AvailableDrive();
            // The flags start opposite to their expected values, so the assertions prove the
            // setter writes both of them rather than leaving them as they were.
            drive.IsMounted = !mounted;
            drive.IsDataView = !dataView;

            drive.DriveMode = mode;

            Assert.Equal(mounted, drive.IsMounted);
            Assert.Equal(dataView, drive.IsDataView);
            Assert.Equal(mode, drive.DriveMode);
        }
    }
}
