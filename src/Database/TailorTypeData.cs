/*
 * Builds the list of run modes for the mode combo box; each Key is what MainWindow switches on to
 * decide which sizes it reads, and each Text is the label shown.
 */
using System.Collections.Generic;

namespace PictureTailor.Database
{
    public class TailorTypeData
    {
        #region Methods 

        public static List<TailorTypeItem> GetTailorTypes()
        {
            List<TailorTypeItem> list = new List<TailorTypeItem>();
            // Order matters: MainWindow selects index 0, so WH is the default mode.
            list.Add(new TailorTypeItem(){Key="WH",Text="缩放:指定宽高(可能变形)"});
            list.Add(new TailorTypeItem() { Key = "W", Text = "缩放:指定宽(高按比例)" });
            list.Add(new TailorTypeItem() { Key = "H", Text = "缩放:指定高(宽按比例)" });
            list.Add(new TailorTypeItem() { Key = "Cut", Text = "裁减:指定宽高" });
            return list;
        }

        #endregion Methods 
    }
    public class TailorTypeItem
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
