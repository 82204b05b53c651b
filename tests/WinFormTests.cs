/*
 * Runs WinForm.exe through BMP2PNGTests.Run and checks its output. With one argument it saves a
 * numbered list of ParamCount, ParamStr and environment lines to that path and to _EnvData.txt
 * beside the tests. With none it writes nothing, and into a missing folder it exits with 1.
 */
using System.IO;
using Xunit;

public class WinFormTests
{
    static readonly string EnvData = Path.Combine(Path.GetDirectoryName(typeof(WinFormTests).Assembly.Location), "_EnvData.txt");

    [Fact]
    public void SavesTheListToTheArgumentAndToEnvDataThenEnds()
    {
        // Deleting first means the comparison sees only this run's file.
        File.Delete(EnvData);
        string output = Path.Combine(BMP2PNGTests.NewFolder(), "out.txt");

        Assert.Equal(0, BMP2PNGTests.Run("WinForm.exe", output));

        string[] lines = File.ReadAllLines(output);
        Assert.Equal("0  ParamCount=1", lines[0]);
        Assert.Equal("1  ParamStr[ParamCount]=" + output, lines[1]);
        Assert.Contains(lines, line => line.EndsWith("  MONO_IOMAP=all"));
        Assert.Equal(lines, File.ReadAllLines(EnvData));
    }

    [Fact]
    public void WritesNothingWithoutAnArgumentAndFailsIntoAMissingFolder()
    {
        File.Delete(EnvData);
        Assert.Equal(0, BMP2PNGTests.Run("WinForm.exe"));
        Assert.False(File.Exists(EnvData));

        string missing = Path.Combine(BMP2PNGTests.NewFolder(), "missing");
        Assert.Equal(1, BMP2PNGTests.Run("WinForm.exe", Path.Combine(missing, "out.txt")));
        // A failed save must not create the missing folder.
        Assert.False(Directory.Exists(missing));
    }
}
