/*
 * Pairs an image path with a WPF bitmap that is built lazily from that path.
 */
using System;
using System.Windows.Media.Imaging;
using System.Windows;

namespace PictureTailor.Database
{
    public class ImageItem
    {
        private string _imageUrl = string.Empty;

        /// <summary>
        /// 路径
        /// </summary>
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }

        BitmapImage _img;
        public BitmapImage Img
        {
            get
            {
                if (_img == null && !string.IsNullOrEmpty(_imageUrl)) 
                {
                    // The path must be absolute or the Uri constructor throws; once built, the
                    // bitmap is kept, so changing ImageUrl later does not reload it.
                    _img = new BitmapImage(new Uri(_imageUrl, UriKind.Absolute));
                }
                return _img;
            }
            set
            {
                _img = value;
            }
        }
    }
}
