// Stands for WriteableBitmapEx's BitmapFactory.New, GetBitmapContext and DrawLine, with only the
// members the viewer calls.
using System.Runtime.InteropServices;

namespace System.Windows.Media.Imaging;

public static class BitmapFactory
{
    public static WriteableBitmap New(int pixelWidth, int pixelHeight)
    {
        return new WriteableBitmap(pixelWidth, pixelHeight, 96, 96, PixelFormats.Pbgra32, null);
    }
}

/// <summary>
/// Holds the bitmap's back buffer locked until disposed, then marks the whole bitmap dirty.
/// </summary>
public sealed class BitmapContext : IDisposable
{
    private readonly WriteableBitmap _bitmap;

    public BitmapContext(WriteableBitmap bitmap)
    {
        _bitmap = bitmap;
        _bitmap.Lock();
    }

    public void Dispose()
    {
        _bitmap.AddDirtyRect(new Int32Rect(0, 0, _bitmap.PixelWidth, _bitmap.PixelHeight));
        _bitmap.Unlock();
    }
}

public static class WriteableBitmapExtensions
{
    public static BitmapContext GetBitmapContext(this WriteableBitmap bmp)
    {
        return new BitmapContext(bmp);
    }

    /// <summary>
    /// Writes straight into the back buffer, so it is called inside GetBitmapContext; pixels
    /// outside the bitmap are skipped.
    /// </summary>
    public static void DrawLine(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color)
    {
        // Pbgra32 stores premultiplied blue, green, red, alpha.
        int pixel = color.A << 24 | color.R * color.A / 255 << 16 | color.G * color.A / 255 << 8 | color.B * color.A / 255;
        int width = bmp.PixelWidth;
        int height = bmp.PixelHeight;
        int stride = bmp.BackBufferStride;

        int dx = Math.Abs(x2 - x1), dy = -Math.Abs(y2 - y1);
        int sx = x1 < x2 ? 1 : -1, sy = y1 < y2 ? 1 : -1;
        int err = dx + dy;
        while (true)
        {
            if (x1 >= 0 && x1 < width && y1 >= 0 && y1 < height)
            {
                Marshal.WriteInt32(bmp.BackBuffer, y1 * stride + x1 * 4, pixel);
            }

            if (x1 == x2 && y1 == y2)
            {
                break;
            }

            int e2 = 2 * err;
            if (e2 >= dy)
            {
                err += dy;
                x1 += sx;
            }

            if (e2 <= dx)
            {
                err += dx;
                y1 += sy;
            }
        }
    }
}
