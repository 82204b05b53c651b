/*
 * Runs BMP2PNG.exe as a separate mono process and checks only what it leaves on disk. With one
 * bitmap argument it must write a PNG of the same size and pixels beside it. With no argument or
 * two, it must write nothing. Run and NewFolder are also called by the other test classes through
 * BMP2PNGTests.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

public class BMP2PNGTests
{
    // Runs a program beside the tests as its users do: mono <program> <arguments>, with the
    // MONO_IOMAP=all that WinForm's start command sets. It must end by itself.
    internal static int Run(string exe, params string[] args)
    {
        // The program is looked up in the test assembly's folder, so it has to sit beside the
        // tests.
        exe = Path.Combine(Path.GetDirectoryName(typeof(BMP2PNGTests).Assembly.Location), exe);
        // Each argument, the program path included, is wrapped in double quotes, so a path with
        // spaces arrives as one argument.
        var info = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\""))) { UseShellExecute = false };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var process = Process.Start(info))
        {
            // A program that hangs or waits for input fails the test after 60000 ms.
            Assert.True(process.WaitForExit(60000), exe + " did not end by itself");
            return process.ExitCode;
        }
    }

    internal static string NewFolder()
    {
        // A random name gives each test its own empty folder, so counting files sees only that
        // test's files.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void ConvertsABitmapIntoAPngBesideIt()
    {
        string bmp = Path.Combine(NewFolder(), "picture.bmp");
        using (var image = new Bitmap(3, 2))
        {
            image.SetPixel(0, 0, Color.Red);
            image.SetPixel(2, 1, Color.Blue);
            image.SetPixel(1, 0, Color.FromArgb(10, 200, 30));
            image.Save(bmp, ImageFormat.Bmp);
        }

        Assert.Equal(0, Run("BMP2PNG.exe", bmp));

        string png = Path.ChangeExtension(bmp, ".png");
        using (var original = new Bitmap(bmp))
        using (var converted = new Bitmap(png))
        {
            Assert.Equal(ImageFormat.Png, converted.RawFormat);
            Assert.Equal(original.Size, converted.Size);
            // ToArgb compares alpha as well as colour, so every pixel must come through exactly.
            for (int y = 0; y < original.Height; y++)
                for (int x = 0; x < original.Width; x++)
                    Assert.Equal(original.GetPixel(x, y).ToArgb(), converted.GetPixel(x, y).ToArgb());
        }
    }

    [Fact]
    public void WritesNothingWithoutExactlyOneArgument()
    {
        string folder = NewFolder();
        string bmp = Path.Combine(folder, "picture.bmp");
        using (var image = new Bitmap(2, 2)) image.Save(bmp, ImageFormat.Bmp);

        // Exit codes are ignored here; only the folder contents matter.
        Run("BMP2PNG.exe");
        Run("BMP2PNG.exe", bmp, bmp);

        Assert.Equal(new[] { bmp }, Directory.GetFiles(folder));
    }
}
