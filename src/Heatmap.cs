/*
 * Renders gaze points as a coloured heat map. A square table of cone-shaped weights is stamped
 * around each point into a float grid, each cell's sum is divided by insensitivity and mapped
 * through a blue, cyan, green, yellow, red ramp to BGRA bytes, and the buffer is copied into a
 * WriteableBitmap with rows flipped so that y grows upward.
 */
namespace GazeDataAnalyzer;

class Heatmap
{
    /// <summary>
    /// Weight is radius minus distance, truncated, inside the circle and 0 outside; for radius 3
    /// the centre is 3, offset (1,0) is 2, (2,2) is 0. The table is symmetric in x and y, so
    /// reading it as [jx, jy] gives the same values as [jy, jx].
    /// </summary>
    private static int[,] LookupTable(int[,] lut, int radius)
    {
        for (int y = -radius; y <= radius; y++)
        {
            for (int x = -radius; x <= radius; x++)
            {
                double distance = System.Math.Sqrt((x * x) + (y * y));
                lut[y + radius, x + radius] = (distance <= radius) ? (int)(radius - distance) : 0;
            }
        }
        return lut;
    }

    public static System.Windows.Media.Imaging.WriteableBitmap Make(int[,] coords, int[] resolutions, int radius, float insensitivity = 1, int colorAlpha = 128)
    {
        // A radius of 0 gives a single zero weight, so every pixel stays transparent.
        int[,] lut = new int[(radius * 2) + 1, (radius * 2) + 1];
        LookupTable(lut, radius);

        // resolutions[0] is the width and resolutions[1] the height, both in pixels.
        System.Windows.Media.Imaging.WriteableBitmap wrbmp = new System.Windows.Media.Imaging.WriteableBitmap(resolutions[0], resolutions[1], 96, 96, System.Windows.Media.PixelFormats.Pbgra32, null);

        float[,] img = new float[resolutions[0], resolutions[1]];

        // write pixels are buffering for performance. 
        byte[] outputBuffer = new byte[wrbmp.BackBufferStride * wrbmp.PixelHeight];
        wrbmp.CopyPixels(outputBuffer, wrbmp.BackBufferStride, 0);
        // Reserve write space
        wrbmp.Lock();
        // coords holds one x,y pair per row; a point off the image still adds to any in-range
        // pixels within radius of it.
        for (int i = 0; i < coords.GetLength(0); i++)
        {
            int x = coords[i, 0];
            int y = coords[i, 1];
            for (int jy = -radius; jy <= radius; jy++)
            {
                for (int jx = -radius; jx <= radius; jx++)
                {
                    int pixelX = x + jx;
                    int pixelY = y + jy;
                    if (pixelX >= 0 && pixelX < resolutions[0] && pixelY >= 0 && pixelY < resolutions[1])
                    {
                        img[pixelX, pixelY] += lut[jx + radius, jy + radius];
                    }
                }
            }
        }
        for (int x = 0; x < resolutions[0]; x++)
        {
            for (int y = 0; y < resolutions[1]; y++)
            {
                // Example: a summed weight of 300 with insensitivity 2 gives v = 150, so red = 88,
                // green = 255, blue = 0, a yellowish green. With insensitivity 0 a positive sum
                // becomes infinity and shows red.
                float v = img[x, y] / insensitivity;
                int red, green, blue;
                int alpha;
                // Cells no point reached stay fully transparent, whatever colorAlpha is.
                if (v > 0)
                {
                    if (v < 64.0)
                    {
                        red = 0;
                        green = (int)(v * 4.0);
                        blue = 0xff;
                    }
                    else if (v < 128.0)
                    {
                        red = 0;
                        green = 0xff;
                        // The cast applies before the multiply, so v = 100 gives blue = 255 - 36*4
                        // = 111.
                        blue = 0xff - (int)(v - 64.0) * 4;
                    }
                    else if (v < 192.0)
                    {
                        red = (int)((v - 128.0) * 4.0);
                        green = 0xff;
                        blue = 0;
                    }
                    else if (v < 255)
                    {
                        red = 0xff;
                        // For v = 250, green = 255 - 58*4 = 23, nearly pure red.
                        green = 0xff - (int)(v - 192.0) * 4;
                        blue = 0;
                    }
                    else
                    {
                        red = 0xff;
                        green = 0;
                        blue = 0;
                    }
                    alpha = colorAlpha;
                }
                else
                {
                    red = 0;
                    green = 0;
                    blue = 0;
                    alpha = 0;
                }
                // Row (height - 1 - y) puts y = 0 at the bottom of the bitmap; the offset assumes
                // rows of width*4 bytes in blue, green, red, alpha order.
                outputBuffer[((resolutions[1] - 1 - y) * resolutions[0] + x) * 4] = (byte)blue;
                outputBuffer[((resolutions[1] - 1 - y) * resolutions[0] + x) * 4 + 1] = (byte)green;
                outputBuffer[((resolutions[1] - 1 - y) * resolutions[0] + x) * 4 + 2] = (byte)red;
                outputBuffer[((resolutions[1] - 1 - y) * resolutions[0] + x) * 4 + 3] = (byte)alpha;
            }
        }
        wrbmp.WritePixels(new System.Windows.Int32Rect(0, 0, wrbmp.PixelWidth, wrbmp.PixelHeight), outputBuffer, wrbmp.BackBufferStride, 0);
        wrbmp.AddDirtyRect(new System.Windows.Int32Rect(0, 0, wrbmp.PixelWidth, wrbmp.PixelHeight));
        // Unreserved writes
        wrbmp.Unlock();
        return wrbmp;
    }
}
