/*
 * Collects the choices for a format run: the file system wrapped in a CoreOption, quick or full, a
 * volume label, and a duration.
 */
namespace MeltaZo.Encrypto.ModelData
{
    using System;

    public class FormatOptions
    {
        /// <summary>
        /// Starts as an empty option, so Format.Value is DriveFormat.None (the enum's zero) and
        /// Format.Text is null until set.
        /// </summary>
        private CoreOption<DriveFormat> _format = new CoreOption<DriveFormat>();

        private bool _quickFormat; 

        private string _volumeLabel = String.Empty;

        private TimeSpan _formatDuration;

        public CoreOption<DriveFormat> Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public bool QuickFormat
        {
            get { return _quickFormat; }
            set { _quickFormat = value; }
        }

        public String VolumeLabel
        {
            get { return _volumeLabel; }
            set { _volumeLabel = value; }
        }

        public TimeSpan FormatDuration
        {
            get { return _formatDuration; }
            set { _formatDuration = value; }
        }

    }
}
