/*
 * Holds the settings of one run in plain auto-properties: MainWindow fills an instance when a run
 * starts and passes its values to ImageHelper.Thumbnail for each picture. Width or Height stays 0
 * when the chosen Mode does not use it, and Watermark is empty when none is wanted.
 */
namespace PictureTailor.Database
{
    public class DoParameter
    {
        #region Properties (9) 

        public System.Drawing.Drawing2D.InterpolationMode Interpolation
        {
            get;
            set;
        }

        public bool IsRename
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }

        public int Height
        {
            get;
            set;
        }

        public string Mode
        {
            get;
            set;
        }

        public System.Drawing.Drawing2D.SmoothingMode Smoothing
        {
            get;
            set;
        }

        public string DestinationPath
        {
            get;
            set;
        }

        public string PictureMode
        {
            get;
            set;
        }

        public string Watermark
        {
            get;
            set;
        }

        #endregion Properties 
    }
}
