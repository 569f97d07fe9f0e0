/*
 * Describes one drive or partition that the program can list: flags and values for its kind, size,
 * letter, partition type and encryption id, plus an optional DriveInfo. Two stored flags, mounted
 * and data view, together make up the drive's mode. DriveMode reads and writes both flags at once,
 * so code that uses the flags and code that uses the mode always see the same state.
 */
using System;
using System.IO;

namespace MeltaZo.Encrypto.ModelData
{
    public class AvailableDrive
    {
        private Boolean _isFloppy;
        private Boolean _systemVolume;
        private Boolean _rootDrive;

        private String _driveName;

        private Int32 _driveNumber;

        private UInt64 _deviceSize;

        private Boolean _isRemovable;

        private String _driveLetter;

        private PartitionType _partitionType;
        private Int32 _encryptionId;

        /// <summary>
        /// This flag and _isDataView are the only storage behind DriveMode. If _isDataView is true
        /// while this flag is false, the drive still reads as Normal.
        /// </summary>
        private Boolean _isMounted;
        private Boolean _isDataView;

        private DriveInfo _driveInfo;

        public DriveInfo DriveInfo
        {
            get { return _driveInfo; }
            set { _driveInfo = value; }
        }

        public Boolean SystemVolume
        {
            get { return _systemVolume; }
            set { _systemVolume = value; }
        }

        public Boolean IsFloppy
        {
            get { return _isFloppy; }
            set { _isFloppy = value; }
        }

        public Boolean RootDrive
        {
            get { return _rootDrive; }
            set { _rootDrive = value; }
        }

        public String DriveName
        {
            get { return _driveName; }
            set { _driveName = value; }
        }

        public int DriveNumber
        {
            get { return _driveNumber; }
            set { _driveNumber = value; }
        }

        public UInt64 DeviceSize
        {
            get { return _deviceSize; }
            set { _deviceSize = value; }
        }

        public Boolean IsRemovable
        {
            get { return _isRemovable; }
            set { _isRemovable = value; }
        }

        public String DriveLetter
        {
            get { return _driveLetter; }
            set { _driveLetter = value; }
        }

        public Int32 EncryptionId
        {
            get { return _encryptionId; }
            set { _encryptionId = value; }
        }

        public Boolean IsMounted
        {
            get { return _isMounted; }
            set { _isMounted = value; }
        }

        public Boolean IsDataView
        {
            get { return _isDataView; }
            set { _isDataView = value; }
        }

        public PartitionType PartitionType
        {
            get { return _partitionType; }
            set { _partitionType = value; }
        }

        /// <summary>
        /// The getter checks the mounted flag first. Not mounted gives Normal whatever _isDataView
        /// holds; mounted with data view gives View; mounted alone gives Mounted. For example,
        /// _isMounted true and _isDataView false gives Mounted.
        /// </summary>
        public DriveModes DriveMode
        {
            get
            {
                if (!_isMounted)
                {
                    return DriveModes.Normal;
                }

                if (_isDataView)
                {
                    return DriveModes.View;
                }

                return DriveModes.Mounted;
            }
            // Each known mode writes both flags, so a later get returns the same mode. An
            // undefined value, such as a cast integer, falls to default and leaves both flags as
            // they were.
            set
            {
                switch (value)
                {
                    case DriveModes.Normal:
                        _isMounted = false;
                        _isDataView = false;
                        break;
                    case DriveModes.Mounted:
                        _isMounted = true;
                        _isDataView = false;
                        break;
                    case DriveModes.View:
                        _isMounted = true;
                        _isDataView = true;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
