/*
 * Runs the installer assembly through installutil under mono in a fresh temporary folder and
 * checks how it treats archived data files. An .ark file replaces its live file, the old live
 * content moves to .bak, and files without an .ark stay as they were. Uninstall must also exit
 * with code zero.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class InstallHelperTests
{
    const string Folder = @"C:\ProgramData\TS Support\";
    const string Dictionary64 = Folder + @"Tallalio MultiCharts64\Databases\Dictionary.ucs2.csv";
    const string Dictionary = Folder + @"Tallalio MultiCharts\Databases\Dictionary.ucs2.csv";
    const string Mapping64 = Folder + @"Tallalio MultiCharts64\SymbMapping.txt";

    /// <summary>
    /// Starts installutil with the given arguments and dir as the working directory, so the
    /// relative assembly name resolves there. It blocks until the process exits and returns its
    /// exit code.
    /// </summary>
    static int InstallUtil(string dir, string arguments)
    {
        var info = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe " + arguments) {
            WorkingDirectory = dir, UseShellExecute = false
        };
        using (var proc = Process.Start(info)) {
            proc.WaitForExit();
            return proc.ExitCode;
        }
    }

    [Fact]
    public void InstallUtil_SwapsArchivedFilesInPlace_AndUninstallRuns()
    {
        var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstallHelper.dll"), Path.Combine(dir, "InstallHelper.dll"));
        Func<string, string> file = name => Path.Combine(dir, name);
        File.WriteAllText(file(Dictionary64 + ".ark"), "archived");
        File.WriteAllText(file(Dictionary64), "live");
        // The existing .bak holds older content, so the assertions can show that the live file's
        // content overwrites it.
        File.WriteAllText(file(Dictionary64 + ".bak"), "older");
        File.WriteAllText(file(Dictionary + ".ark"), "archived only");
        File.WriteAllText(file(Mapping64), "untouched");

        Assert.Equal(0, InstallUtil(dir, "InstallHelper.dll"));

        Assert.Equal("archived", File.ReadAllText(file(Dictionary64)));
        Assert.Equal("live", File.ReadAllText(file(Dictionary64 + ".bak")));
        Assert.False(File.Exists(file(Dictionary64 + ".ark")));
        // When only an .ark is present, it becomes the live file and no .bak is created.
        Assert.Equal("archived only", File.ReadAllText(file(Dictionary)));
        Assert.False(File.Exists(file(Dictionary + ".bak")));
        Assert.False(File.Exists(file(Dictionary + ".ark")));
        Assert.Equal("untouched", File.ReadAllText(file(Mapping64)));

        Assert.Equal(0, InstallUtil(dir, "/u InstallHelper.dll"));
        Directory.Delete(dir, true);
    }
}
