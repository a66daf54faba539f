using System.Drawing.Drawing2D;

namespace PictureTailor.Database
{
    /// <summary>
    /// 参数
    /// </summary>
    public class DoParameter
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public string DestinationPath { get; set; }

        /// <summary>
        /// Expected to be "WH", "W", "H" or "Cut"; anything else acts like "WH".
        /// </summary>
        public string Mode { get; set; }

        public InterpolationMode Interpolation { get; set; }

        public SmoothingMode Smoothing { get; set; }

        public string Watermark { get; set; }

        /// <summary>
        /// When the destination exists: true saves beside it with a "1_" prefix, false replaces it.
        /// </summary>
        public bool IsRename { get; set; }
    }
}
