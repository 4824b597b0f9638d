/*
 * Converts images to and from PNG byte arrays, and copies an image by passing it through those
 * bytes. GetNewImage chains ImageToBytes into BytesToImage, then disposes the image it was given.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SkinableControls
{
    // Summary description for ImageByte
    public class ImageByte
    {
        #region Methods

        public static Image BytesToImage(byte[] buffer)
        {
            // A null or empty buffer yields null instead of an exception from decoding.
            if (buffer == null || buffer.Length == 0)
                return null;

            Image image = null;
            Bitmap bitmap = null;
            try
            {
                MemoryStream tmpmemoryStream = new MemoryStream(buffer);
                tmpmemoryStream.Position = 0;
                image = Image.FromStream(tmpmemoryStream);
                // Copying into a new Bitmap lets the decoded image be disposed at once, since
                // Image.FromStream needs its stream for that image's lifetime.
                bitmap = new Bitmap(image);
                image.Dispose();
            }
            catch
            {
                throw;
            }
            return bitmap;
        }

        public static byte[] ImageToBytes(Image image)
        {
            if (image == null)
                return null;

            byte[] bytes = null;

            using (MemoryStream ms = new MemoryStream())
            {
                using (Bitmap tmpbitmap = new Bitmap(image))
                {
                    // Output is PNG whatever the source format was.
                    tmpbitmap.Save(ms, ImageFormat.Png);
                    ms.Position = 0;

                    bytes = new byte[ms.Length];
                    ms.Read(bytes, 0, Convert.ToInt32(ms.Length));
                    ms.Flush();
                }
            }
            return bytes;
        }

        public static Image GetNewImage(Image image)
        {
            if (image == null)
                return null;

            Image tmpImage = BytesToImage(ImageToBytes(image)); 
            // The caller must use the returned copy afterwards; if conversion throws, this line is
            // skipped and the input stays undisposed.
            image.Dispose();
            return tmpImage;
        }
        #endregion Methods

    }
}
