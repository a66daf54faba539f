/*
 * Pairs a picture's display name with its URL as two plain get and set properties, with no checks
 * on either value.
 */
namespace PictureTailor.Database
{
    public class ImageViewItem
    {
        private string _imageName;
        public string ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }

        private string _imageUrl;
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }

    }
}
