/*
 * Supplies the choice of picture formats as key and text pairs, in the style of the other list
 * sources: each call builds a fresh list of three items whose Key is a lowercase file extension
 * and whose Text is its upper-case label.
 */
using System.Collections.Generic;

namespace PictureTailor.Database
{
    public class ImageTypeData
    {
        public static List<ImageTypeItem> GetPictureModes()
        {
            return new List<ImageTypeItem>()
            {
                new ImageTypeItem() { Key = "jpg", Text = "JPG" },
                new ImageTypeItem() { Key = "png", Text = "PNG" },
                new ImageTypeItem() { Key = "gif", Text = "GIF" }
            };
        }
    }
    public class ImageTypeItem
    {
        private string _key;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    } 
}
