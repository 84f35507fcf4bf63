using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belsaLin.Updater.Slave;
using Xunit;

// Starts the ATmega328P stand-in on a pseudo-terminal for the avrdude jobs.
public class Board : IDisposable
{
    /// <summary>
    /// The stub folder is found four directory levels above the test output folder.
    /// </summary>
    public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
    public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    public readonly string Port;
    // avrdude's config sits in a folder with a space, as under Program Files.
    public readonly string Config;
    readonly Process standIn;

    public Board()
    {
        Directory.CreateDirectory(Dir);
        Port = Path.Combine(Dir, "ttyUSB0");
        Config = Path.Combine(Dir, "avr dude", "avrdude.conf");
        Directory.CreateDirectory(Path.GetDirectoryName(Config));
        File.Copy("/etc/avrdude.conf", Config);
        standIn = Process.Start("python3", Path.Combine(Stubs, "atmega328p.py") + " " + Port);
        // Polls up to 100 times at 100 ms, about 10 s. If the port never appears, the loop ends
        // anyway and the jobs fail later.
        for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(100);
    }

    public void Dispose()
    {
        standIn.Kill();
        Directory.Delete(Dir, true);
    }
}

public class AvrDudeTests : IClassFixture<Board>
{
    readonly Board board;
    public AvrDudeTests(Board board) { this.board = board; }

    // Runs a job to its exit; lines holds what came before the exit event.
    int Run(AvrDude job, List<string> lines, string exe = "/usr/bin/avrdude")
    {
        var exited = new ManualResetEventSlim();
        int code = 0;
        job.AvrDudeExe = exe;
        job.AvrDudeConfig = board.Config;
        job.Port = board.Port;
        job.ProcessOutput += line => { lock (lines) lines.Add(line); };
        job.ProcessOutputError += line => { lock (lines) lines.Add(line); };
        // The "exit" marker lets a test separate the lines reported before the exit from those
        // reported after it. The code is stored before Set, so it is ready once Wait returns.
        job.ProcessExited += c => { lock (lines) lines.Add("exit"); code = c; exited.Set(); };
        job.Flash();
        // A two-minute limit makes a hung job fail the test instead of blocking the run.
        Assert.True(exited.Wait(120000));
        return code;
    }

    /// <summary>
    /// Builds a one-record Intel HEX file at address 0 with record type 00, followed by the
    /// end-of-file record. Address and type are zero, so the checksum is the two's complement of
    /// the count plus the data bytes. For Hex(0x01): sum = 1 + 1 = 2, and -2 &amp; 0xFF = 0xFE,
    /// which gives ":0100000001FE".
    /// </summary>
    string Hex(params byte[] data)
    {
        int sum = data.Length;
        foreach (byte b in data) sum += b;
        string hex = Path.Combine(board.Dir, Guid.NewGuid() + ".hex");
        File.WriteAllText(hex, ":" + data.Length.ToString("X2") + "000000" + BitConverter.ToString(data).Replace("-", "")
            + ((-sum) & 0xFF).ToString("X2") + "\n:00000001FF\n");
        return hex;
    }

    [Fact]
    public void UploadedHexIsReadBack()
    {
        var lines = new List<string>();
        byte[] program = { 0x0C, 0x94, 0x5C, 0x00, 0x12, 0x34, 0x56, 0x78 };
        Assert.Equal(0, Run(new FlashHexFile() { HexFile = Hex(program) }, lines));
        string dump = Path.Combine(board.Dir, "dump.bin");
        Assert.Equal(0, Run(new FlashRead(null, null) { DumpFlash = dump }, lines));
        // The dump may be longer than the program, so only its leading bytes are compared.
        Assert.Equal(program, File.ReadAllBytes(dump).Take(program.Length));
        // Looks only at lines reported before the exit event.
        Assert.Contains(lines.Take(lines.IndexOf("exit")), line => line.Contains("Thank you"));
    }

    [Fact]
    public void MiniBootFusesAreWritten()
    {
        // Relies on the second fuse entry having an lfuse value of 0xE2.
        FuseSettingsItem item = FuseSettingsItem.ListAll[1];
        var job = new FlashFuseSettings() { FuseE = item.FuseE, FuseL = item.FuseL, FuseH = item.FuseH };
        var lines = new List<string>();
        Assert.Equal(0, Run(job, lines));
        Assert.Contains(lines, line => line.Contains("lfuse memory against 0xE2"));
    }

    [Fact]
    public void BootloaderIsBurned()
    {
        Assert.Equal(0, Run(new FlashBootloader() { BootloaderHex = Hex(0x0C, 0x94, 0x34, 0x3C) }, new List<string>()));
    }

    [Fact]
    public void MissingAvrDudeReportsMessageAndMinusOne()
    {
        var lines = new List<string>();
        Assert.Equal(-1, Run(new FlashHexFile() { HexFile = Hex(0x01) }, lines, Path.Combine(board.Dir, "avrdude.exe")));
        // The count includes the "exit" marker, so two lines came before it.
        Assert.Equal(3, lines.Count);
    }
}

public class EspTests
{
    [Fact]
    public void BinIsFlashedThroughEspTool()
    {
        string bin = Path.GetTempFileName();
        File.WriteAllBytes(bin, new byte[1234]);
        var lines = new List<string>();
        var exited = new ManualResetEventSlim();
        int code = -1;
        var espTool = new EspTool(Path.Combine(Board.Stubs, "esptool.exe"));
        espTool.OnEspToolOutput += line => { lock (lines) lines.Add(line); };
        espTool.OnEspToolExited += c => { lock (lines) lines.Add("exit"); code = c; exited.Set(); };
        // The port name is passed straight to the stub, so no serial device is needed.
        espTool.FlashProgram("COM3", bin);
        Assert.True(exited.Wait(60000));
        File.Delete(bin);
        Assert.Equal(0, code);
        // The stub's report must show both the file size and the address taken from the arguments.
        Assert.Contains(lines.Take(lines.IndexOf("exit")), line => line.Contains("1234 bytes") && line.Contains("0x00000"));
    }

    [Fact]
    public void GoWithNoDevicePickedStartsNothing()
    {
        const BindingFlags member = BindingFlags.Instance | BindingFlags.NonPublic;
        Type panel = typeof(EspTool).Assembly.GetType("belsaLin.Updater.Slave.EspUpdater");
        // Passing true lets CreateInstance call a constructor that is not public.
        object espUpdater = Activator.CreateInstance(panel, true);
        ((ComboBox)panel.GetField("cmbDevices", member).GetValue(espUpdater)).SelectedIndex = -1;
        panel.GetMethod("btnFlashEsp", member).Invoke(espUpdater, new object[] { null, EventArgs.Empty });
        // An empty status label shows that nothing was started.
        Assert.Equal("", ((Label)panel.GetField("lblStatus", member).GetValue(espUpdater)).Text);
    }

    [Fact]
    public void FreshListFindsEqualDevice()
    {
        var devices = new[] { new Esp8266Device("/dev/ttyUSB0"), new Esp8266Device("COM3") };
        Assert.Equal(0, devices[0].Port);
        // Array.IndexOf uses the overridden Equals, so a new device on COM3 matches index 1.
        Assert.Equal(1, Array.IndexOf(devices, new Esp8266Device("COM3")));
    }
}
