/*
 * Checks XmlSerialize round trips through a file and through a string, the option that leaves out
 * namespace declarations, and the exceptions raised for bad input.
 */
using System;
using System.IO;
using MeltaZo.Encrypto.ModelData.Utilities;
using Xunit;

namespace MeltaZo.Encrypto.ModelData.Tests
{
    public class XmlSerializeTests
    {
        [Fact]
        public void FileRoundTripKeepsTheSettings()
        {
            string path = Path.GetTempFileName();
            SystemSettings settings = new SystemSettings();
            // Only one of the two dismount flags is set, so the check on DismountWithUserLogoff
            // shows that the flags are not mixed up.
            settings.DismountWithPowerMode = true;
            settings.InactivitySeconds = 45;

            XmlSerialize.Serialize(path, settings);
            // Deserialize returns an object, so the caller casts it to the type it passed in.
            SystemSettings loaded = (SystemSettings)XmlSerialize.Deserialize(path, typeof(SystemSettings));
            File.Delete(path);

            Assert.True(loaded.DismountWithPowerMode);
            Assert.False(loaded.DismountWithUserLogoff);
            Assert.Equal(45, loaded.InactivitySeconds);
        }

        [Fact]
        public void StringRoundTripKeepsFormatOptionsWithoutNamespaces()
        {
            FormatOptions options = new FormatOptions();
            // The CoreOption carries a value, a display text and an enabled flag; Enabled is false
            // so the round trip must keep a non-default value.
            options.Format = new CoreOption<DriveFormat>(DriveFormat.Ntfs, "NTFS", false);
            options.QuickFormat = true;
            options.FormatDuration = TimeSpan.FromSeconds(90);

            // Passing true as the third argument leaves out the xmlns declarations, while the
            // one-argument overload includes them.
            string text = XmlSerialize.Serialize(options, null, true);
            FormatOptions loaded = (FormatOptions)XmlSerialize.DeserializeString(text, typeof(FormatOptions));

            Assert.DoesNotContain("xmlns", text);
            Assert.Contains("xmlns", XmlSerialize.Serialize(options));
            Assert.Equal(DriveFormat.Ntfs, loaded.Format.Value);
            Assert.Equal("NTFS", loaded.Format.Text);
            Assert.False(loaded.Format.Enabled);
            Assert.True(loaded.QuickFormat);
            Assert.Equal(TimeSpan.FromSeconds(90), loaded.FormatDuration);
        }

        [Fact]
        public void BadInputThrows()
        {
            // A null object throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => XmlSerialize.Serialize(null));
            // A file that does not exist throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => XmlSerialize.Deserialize(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), typeof(SystemSettings)));
            // A path under a directory that does not exist throws DirectoryNotFoundException, so
            // Serialize does not create the missing folders.
            Assert.Throws<DirectoryNotFoundException>(() => XmlSerialize.Serialize(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "settings.xml"), new SystemSettings()));
        }
    }
}
