using System.Collections.Generic;

namespace PictureTailor.Database
{
    /// <summary>
    /// 质量数据
    /// </summary>
    public class SmoothingModeData
    {
        /// <summary>
        /// 获取质量集合
        /// </summary>
        /// <returns></returns>
        public static List<SmoothingModeItem> GetSmoothingModes()
        {
            // Keys match the System.Drawing.Drawing2D.SmoothingMode values for the listed names,
            // so a key can be cast directly to the enum.
            List<SmoothingModeItem> smoothingModes = new List<SmoothingModeItem>();

            smoothingModes.Add(new SmoothingModeItem() { Key = 0, Text = "Default" });
            smoothingModes.Add(new SmoothingModeItem() { Key = 1, Text = "HighSpeed" });
            smoothingModes.Add(new SmoothingModeItem() { Key = 2, Text = "HighQuality" });
            smoothingModes.Add(new SmoothingModeItem() { Key = 3, Text = "None" });
            smoothingModes.Add(new SmoothingModeItem() { Key = 4, Text = "AntiAlias" });

            return smoothingModes;
        }
    }
}
