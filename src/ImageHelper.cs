/*
 * Makes resized or cropped copies of image files with GDI+ and loads image files as WPF bitmaps.
 * Thumbnail reads the source, works out the source rectangle and output size from the mode, and
 * draws onto a new bitmap. It can then stamp red text in the corner, saves in the source's format
 * and returns the saved file through CreateBitmapImage. CreateBitmapImage reads the whole file
 * into memory first, so the bitmap it returns holds no file handle.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace PictureTailor
{
    /// <summary>
    /// 图像帮助类
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// 获得图片缩略图
        /// </summary>
        /// <param name="inImagePath">原图地址</param>
        /// <param name="outPath">缩略图存储目录</param>
        /// <param name="isRename">是否在缩略图存储目录重新命名</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">模式（WH指定高宽缩放）（W指定宽度缩略，H指定高度缩放）（Cut指定高宽裁减（不变形））</param>
        /// <param name="smoothingMode">质量（System.Drawing.Drawing2D.SmoothingMode）</param>
        /// <param name="interpolationMode">插值算法（System.Drawing.Drawing2D.InterpolationMode）</param>
        /// <param name="watermark">水印文字</param>
        /// <returns></returns>
        public static BitmapImage Thumbnail(string inImagePath, string outPath, bool isRename, int width, int height, string mode, InterpolationMode interpolationMode, SmoothingMode smoothingMode, string watermark)
        {
            // Image.FromFile locks the source file; it is released once drawn, before the destination
            // is replaced, so overwriting the source in place works.
            Image inImg = Image.FromFile(inImagePath);
            // The crop offsets and inWidth/inHeight form the source rectangle; left as set here,
            // the whole image is drawn.
            int cropX = 0;
            int cropY = 0;
            int inWidth = inImg.Width;
            int inHeight = inImg.Height;
            switch (mode)
            {
                // The source is stretched to exactly width by height, so the aspect ratio may
                // change.
                case "WH":
                    break;
                case "W":
                    // The height keeps the source ratio: an 800x600 source with width 200 gives
                    // height 600*0.25 = 150, and the passed height is ignored.
                    height = Convert.ToInt32(inHeight * ((double)width / inWidth));
                    break;
                case "H":
                    // The width keeps the source ratio: an 800x600 source with height 300 gives
                    // width 800*0.5 = 400.
                    width = Convert.ToInt32(inWidth * ((double)height / inHeight));
                    break;
                case "Cut":
                    // If the source is wider than the target ratio, side columns are trimmed: an
                    // 800x600 source cut to 200x200 keeps inWidth 600 with cropX 100, a centred
                    // square.
                    if ((double)inWidth / inHeight > (double)width / height)
                    {
                        inWidth = Convert.ToInt32(inHeight * ((double)width / height));
                        cropX = (inImg.Width - inWidth) / 2;
                    }
                    else
                    {
                        // Otherwise the source is relatively taller, and equal bands are trimmed
                        // from the top and bottom.
                        inHeight = Convert.ToInt32(inWidth * ((double)height / width));
                        cropY = (inImg.Height - inHeight) / 2;
                    }
                    break;
                // An unknown mode behaves like "WH".
                default:
                    break;
            }

            Image outImg = new Bitmap(width, height);
            Graphics graph = Graphics.FromImage(outImg);

            graph.InterpolationMode = interpolationMode;
            graph.SmoothingMode = smoothingMode;
            // Clearing to transparent keeps any area the drawing leaves uncovered transparent.
            graph.Clear(System.Drawing.Color.Transparent);
            graph.DrawImage(inImg, new System.Drawing.Rectangle(0, 0, width, height), new System.Drawing.Rectangle(cropX, cropY, inWidth, inHeight), GraphicsUnit.Pixel);
            // The copy keeps the source's name, and so its format too.
            ImageFormat format = inImg.RawFormat;
            // RawFormat is read just before, because a disposed image can no longer be queried.
            inImg.Dispose();

            // An empty watermark skips the stamp; a null one throws here.
            if (watermark.Length > 0)
            {
                using (Font crFont = new Font(System.Drawing.FontFamily.GenericSerif, 13, System.Drawing.FontStyle.Regular))
                using (SolidBrush crBrush = new SolidBrush(System.Drawing.Color.Red))
                {
                    SizeF crSize = graph.MeasureString(watermark, crFont);
                    // The text's bottom-right corner sits 10 px in from the output's corner, e.g.
                    // 30x20 text on 200x150 is drawn at (160, 120).
                    graph.DrawString(watermark, crFont, crBrush, new PointF(width - crSize.Width - 10, height - crSize.Height - 10));
                }
            }

            try
            {
                if (System.IO.File.Exists(outPath))
                {
                    if (isRename)
                    {
                        // The renamed copy goes in the same folder with "1_" before the file name.
                        outPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(outPath), "1_" + System.IO.Path.GetFileName(outPath));
                    }
                    else
                    {
                        // The existing file is removed first, so the save below writes a fresh
                        // one.
                        System.IO.File.Delete(outPath);
                    }
                }

                // A format with no encoder, such as an icon, is saved as PNG.
                outImg.Save(outPath, format);
            }
            catch (Exception ex)
            {
                // Save errors are only reported; the method still goes on to return a bitmap.
                MessageBox.Show("保存失败：" + outPath + "\n" + ex.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                // The finally block runs even after a failed save, so the output bitmap and its
                // Graphics are disposed on every path past this try.
                outImg.Dispose();
                graph.Dispose();
            }

            // Reads back what was written, so the preview shows the saved file; after a failed save
            // it shows whatever the path already held, if anything.
            return CreateBitmapImage(outPath);
        }

        /// <summary>
        /// 把指定路径下的图片转换为BitmapImage类型图片。
        /// </summary>
        /// <param name="file">图片完全路径</param>
        /// <returns></returns>
        public static BitmapImage CreateBitmapImage(string file)
        {
            BitmapImage bitmapImage = null;
            try
            {
                // A missing file returns null.
                if (File.Exists(file))
                {
                    // FileShare.ReadWrite lets the file be read while other handles have it open
                    // for reading or writing.
                    using (BinaryReader binReader = new BinaryReader(File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        FileInfo fileInfo = new FileInfo(file);
                        // The length is cast to int, so the file must be under 2 GB.
                        byte[] bytes = binReader.ReadBytes((int)fileInfo.Length);
                        bitmapImage = new BitmapImage();
                        bitmapImage.BeginInit();
                        // The MemoryStream is left open so the bitmap can still decode from it
                        // after the file is closed, which also leaves the file free to be
                        // overwritten.
                        bitmapImage.StreamSource = new MemoryStream(bytes);
                        bitmapImage.EndInit();
                    }
                }
            }
            catch { }
            return bitmapImage;
        }
    }
}
