/*
 * xUnit tests for PNG byte round-trips, image copying, drags gated by move mode, and text
 * painting; Probe subclasses SkinFunction to reach the protected mouse handlers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SkinableControls;
using Xunit;

public class Tests
{
    class Probe : SkinFunction
    {
        /// <summary>
        /// Presses at (5,5), moves by (dx,dy) and releases, so Drag(7,12) from Location (10,10)
        /// should end at (17,22).
        /// </summary>
        public void Drag(int dx, int dy)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 5 + dx, 5 + dy, 0));
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5 + dx, 5 + dy, 0));
        }
    }

    static Bitmap Sample()
    {
        var bmp = new Bitmap(3, 2);
        bmp.SetPixel(1, 1, Color.Red);
        return bmp;
    }

    [Fact]
    public void ImageRoundTripsThroughPngBytes()
    {
        byte[] bytes = ImageByte.ImageToBytes(Sample());
        // The leading bytes must match the PNG signature.
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, bytes.Take(4));
        var back = (Bitmap)ImageByte.BytesToImage(bytes);
        Assert.Equal(new Size(3, 2), back.Size);
        Assert.Equal(Color.Red.ToArgb(), back.GetPixel(1, 1).ToArgb());
        // Null and empty input both decode to null, while bytes that are not an image throw.
        Assert.Null(ImageByte.BytesToImage(null));
        Assert.Null(ImageByte.BytesToImage(new byte[0]));
        Assert.ThrowsAny<Exception>(() => ImageByte.BytesToImage(new byte[] { 1, 2, 3 }));
    }

    [Fact]
    public void GetNewImageCopiesAndDisposesTheOriginal()
    {
        var bmp = Sample();
        var copy = (Bitmap)ImageByte.GetNewImage(bmp);
        Assert.NotSame(bmp, copy);
        Assert.Equal(Color.Red.ToArgb(), copy.GetPixel(1, 1).ToArgb());
        // The original must be disposed, so reading a pixel from it throws.
        Assert.ThrowsAny<Exception>(() => bmp.GetPixel(0, 0));
        Assert.Null(ImageByte.GetNewImage(null));
    }

    [Fact]
    public void DragMovesOnlyInMoveMode()
    {
        var form = new Form();
        var c = new Probe { Location = new Point(10, 10), MoveModeEnabled = true };
        form.Controls.Add(c);
        c.Drag(7, 12);
        Assert.Equal(new Point(17, 22), c.Location);
        // With move mode off, MouseDown leaves dragging false, so the same drag changes nothing.
        c.MoveModeEnabled = false;
        c.Drag(7, 12);
        Assert.Equal(new Point(17, 22), c.Location);
    }

    [Fact]
    public void PaintsTextWordInForeColor()
    {
        var c = new SkinFunction { Size = new Size(80, 30), BackColor = Color.White, ForeColor = Color.Blue };
        // Renders the control and reports whether any pixel exactly matches the fore color.
        Func<bool> blue = () =>
        {
            var bmp = new Bitmap(80, 30);
            c.DrawToBitmap(bmp, c.ClientRectangle);
            for (int x = 0; x < 80; x++)
                for (int y = 0; y < 30; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb())
                        return true;
            return false;
        };
        // Empty text must paint no blue pixel, so blue appears only once TextWord is drawn.
        c.TextWord = "";
        Assert.False(blue());
        c.TextWord = "WWW";
        Assert.True(blue());
    }
}
