namespace PictureTailor.Database
{
    /// <summary>
    /// Settings captured from the main window for one batch.
    /// </summary>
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

        /// <summary>
        /// 0 when the chosen mode does not use this size; "H" leaves Width 0, for example.
        /// </summary>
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

        /// <summary>
        /// Never set by MainWindow.
        /// </summary>
        public string PictureMode
        {
            get;
            set;
        }

        /// <summary>
        /// Empty when no watermark is to be drawn.
        /// </summary>
        public string Watermark
        {
            get;
            set;
        }

        #endregion Properties 
    }
}
