/*
 * Settings for mounting a volume: drive letter, mount as removable or read-only, whether to open
 * Explorer windows, and a volume name. Both Removable and ReadOnly start false. The strings start
 * null, so an unset DriveLetter or VolumeName is null rather than empty.
 */
using System;

namespace MeltaZo.Encrypto.ModelData
{
    public class MountOptionsManaged
    {
// Mount options flags
        private String _driveLetter;
        private Boolean _asRemovable = false;
        private Boolean _asReadOnly = false;
        private Boolean _openExplorerWindows;
        private String _volumeName;

        public String DriveLetter
        {
            get{return _driveLetter;}
            set{_driveLetter = value;}
        }

        public Boolean Removable
        {
            get{return _asRemovable;}
            set{_asRemovable = value;}
        }

        public Boolean ReadOnly
        {
            get{return _asReadOnly;}
            set{_asReadOnly = value;}
        }

        public Boolean OpenExplorerWindows
        {
            get { return _openExplorerWindows; }
            set { _openExplorerWindows = value; }
        }

        public String VolumeName
        {
            get { return _volumeName; }
            set { _volumeName = value; }
        }
    }
}
