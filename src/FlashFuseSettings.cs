/*
 * Writes the extended, high and low fuse bytes of an ATmega328P through avrdude, after a chip
 * erase and a lock-byte write in the same run. FuseSettingsItem holds named fuse triples, and
 * FlashFuseSettings starts from the Original set. FlashAsync builds the command and starts the
 * process the same way the other AvrDude subclasses do, reporting a start failure as exit code -1.
 */
using System;
using System.Diagnostics;

namespace belsaLin.Updater.Slave
{
    public sealed class FlashFuseSettings : AvrDude
    {
        public string FuseH { get; set; }
        public string FuseL { get; set; }
        public string FuseE { get; set; }
        public FlashFuseSettings()
        {
            var oFuseItem = FuseSettingsItem.Original;
            FuseE = oFuseItem.FuseE;
            FuseL = oFuseItem.FuseL;
            FuseH = oFuseItem.FuseH;
        }

        protected override void FlashAsync()
        {
            process.StartInfo = new ProcessStartInfo(AvrDudeExe);
            // Fuse strings are hex digits without a prefix, because the format adds 0x. The
            // arguments go in E, H, L order, so the Original defaults give -Uefuse:w:0xFD:m
            // -Uhfuse:w:0xD8:m -Ulfuse:w:0xFF:m.
            process.StartInfo.Arguments = string.Format(" -C\"{0}\" -v -patmega328p -carduino -P{1} -b19200 -e -Ulock:w:0x3F:m -Uefuse:w:0x{2}:m -Uhfuse:w:0x{3}:m -Ulfuse:w:0x{4}:m",
                AvrDudeConfig, Port, FuseE,FuseH,FuseL);
            OnProcessOutput(process.StartInfo.FileName + " " + process.StartInfo.Arguments);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            try
            {
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }
            catch (System.Exception ex)
            {
                OnProcessOutput(ex.Message);
                OnProcessExited(-1);
            }
        }
    }

    public class FuseSettingsItem
    {
        public string Name { get; }
        public string FuseE { get; }
        public string FuseL { get; }
        public string FuseH { get; }
        public FuseSettingsItem(string name,string fuseE, string fuseL, string fuseH)
        {
            Name = name;
            FuseE = fuseE;
            FuseH = fuseH;
            FuseL = fuseL;
        }

        public override string ToString()
        {
            // With a name the result is, for example, "Original | E:0xFD L:0xFF H:0xD8"; a null or
            // empty name drops the prefix and the separator.
            return (string.IsNullOrEmpty(Name)?string.Format("E:0x{0} L:0x{1} H:0x{2}", FuseE, FuseL, FuseH) : string.Format("{0} | E:0x{1} L:0x{2} H:0x{3}", Name, FuseE, FuseL, FuseH));
        }

        /// <summary>
        /// Each access builds a new instance, and the class does not override Equals, so two reads
        /// never compare equal to each other.
        /// </summary>
        public static FuseSettingsItem Original { get { return new FuseSettingsItem("Original","FD", "FF", "D8"); } }
        public static FuseSettingsItem MiniBoot { get { return new FuseSettingsItem("Miniboot", "FF", "E2", "D8"); } }

        public static FuseSettingsItem[] ListAll
        {
            get
            {
                return new[] { Original, MiniBoot };
            }
        }
    }
}
