/*
 * Decodes a base64 image, scales it to a given width and saves it as a JPEG file. The target
 * folder is created when it does not exist. Height is derived from the original aspect ratio. The
 * method returns true when it finishes, and exceptions from decoding or saving reach the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

namespace OBREVIK.DorsaRel
{
    public class ImageOperations
    {
        public Boolean SaveImageFromBase64(string base64, string path, string name, string ext, int newwidthimg)
        {

            var imageBytes = Convert.FromBase64String(base64.ToString());
            var ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            Image orgimage = Image.FromStream(ms, true);

            DirectoryInfo exflder = new DirectoryInfo(path);
            if (exflder.Exists == false)
            {
                exflder.Create();
            }

            // The file name is built by joining path, name and ext; the content is always JPEG
            // whatever ext says.
            string yol = path + "/" + name + "." + ext;

            float aspect = ((float)orgimage.Size.Width / (float)orgimage.Size.Height);


            // An 800x600 source at width 400 gives aspect 1.333 and height 300.
            int newheight = Convert.ToInt32(newwidthimg / aspect);

            Bitmap returnimage = new Bitmap(newwidthimg, newheight);


            using (Graphics g = Graphics.FromImage(returnimage))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                Rectangle imgrect = new Rectangle(0, 0, newwidthimg, newheight);
                g.DrawImage(orgimage, imgrect);
                //resim boyutunu küçült bitti***

                returnimage.Save(yol, ImageFormat.Jpeg);
                g.Dispose();
            }


            returnimage.Dispose();
            orgimage.Dispose();
            return true;
        }
    }
}
