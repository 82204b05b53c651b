/*
 * Converts the one image file named on the command line into a PNG saved beside it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BMP2PNG
{
    class Program
    {
        static void Main(string[] args)
        {
            // Any other argument count exits without doing anything.
            if (args.Length == 1)
            {
                string inputPath = args[0];
                using (Bitmap original = new Bitmap(inputPath))
                {
                    // For example, photo.bmp becomes photo.png in the same folder.
                    string outputPath = Path.ChangeExtension(inputPath, ".png");
                    original.Save(outputPath, ImageFormat.Png);
                }
            }
        }
    }
}
