namespace PictureTailor.Database
{
    /// <summary>
    /// Combo box item whose Key holds a SmoothingMode as int.
    /// </summary>
    public class SmoothingModeItem
    {
        private int _key;

        public int Key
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
