/*
 * Describes a vault by four values: a path, a size, a drive format string and the drive letter
 * wanted when it is mounted. All four come from the constructor and are exposed read-only, so an
 * instance never changes after it is built. Nothing here checks the values.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public class CryptoVault
    {
        private string _vaultPath;

        private long _vaultSize;

        private string _vaultDriveFormat;

        private string _desiredMountDriveLetter;

        public CryptoVault(string vaultPath, long vaultSize, string vaultDriveFormat, string desiredMountDriveLetter)
        {
            _vaultPath = vaultPath;
            _vaultSize = vaultSize;
            _vaultDriveFormat = vaultDriveFormat;
            _desiredMountDriveLetter = desiredMountDriveLetter;
        }

        public string Path
        {
            get
            {
                return _vaultPath;
            }
        }

        public long Size
        {
            get
            {
                return _vaultSize;
            }
        }

        public string DriveFormat
        {
            get
            {
                return _vaultDriveFormat;
            }
        }

        public string DesiredMountDriveLetter
        {
            get
            {
                return _desiredMountDriveLetter;
            }
        }
    }
}
