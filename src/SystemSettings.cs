/*
 * Sealed holder for automatic-dismount choices: on user logoff, on screen saver, on power mode,
 * and after inactivity. Every flag starts false, so nothing dismounts automatically until a flag
 * is set. InactivitySeconds is kept beside the inactivity flag; it has a value even while that
 * flag is off.
 */
using System;

namespace MeltaZo.Encrypto.ModelData
{
	public sealed class SystemSettings
	{
        private Boolean _dismountWithUserLogoff;
        private Boolean _dismountWithScreenSaver;
        private Boolean _dismountWithPowerMode;
        private Boolean _dismountAferInactivity;

        /// <summary>
        /// 120 until set. Nothing here checks the range, so zero or a negative value is stored as
        /// given.
        /// </summary>
        private Int32 _inactivitySeconds = 120;

        public Boolean DismountWithUserLogoff
        {
            get { return _dismountWithUserLogoff; }
            set { _dismountWithUserLogoff = value; }
        }

        public Boolean DismountWithScreenSaver
        {
            get { return _dismountWithScreenSaver; }
            set { _dismountWithScreenSaver = value; }
        }

        public Boolean DismountWithPowerMode
        {
            get { return _dismountWithPowerMode; }
            set { _dismountWithPowerMode = value; }
        }

        public Boolean DismountAferInactivity
        {
            get { return _dismountAferInactivity; }
            set { _dismountAferInactivity = value; }
        }

        public Int32 InactivitySeconds
        {
            get { return _inactivitySeconds; }
            set { _inactivitySeconds = value; }
        }
	}
}
