/*
 * Builds the list of GDI+ smoothing modes offered as choices, each pairing the enum's integer
 * value with its name as display text.
 */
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
            // A new list is built on each call, so callers may change it freely.
            List<SmoothingModeItem> smoothingModes = new List<SmoothingModeItem>();

            // Key holds the enum cast to int, so a chosen item converts back with a cast to
            // SmoothingMode; the order of these adds, not enum order, sets the display order.
            smoothingModes.Add(new SmoothingModeItem() { Key = (int)System.Drawing.Drawing2D.SmoothingMode.Default, Text = "Default" });
            smoothingModes.Add(new SmoothingModeItem() { Key = (int)System.Drawing.Drawing2D.SmoothingMode.HighSpeed, Text = "HighSpeed" });
            smoothingModes.Add(new SmoothingModeItem() { Key = (int)System.Drawing.Drawing2D.SmoothingMode.HighQuality, Text = "HighQuality" });
            smoothingModes.Add(new SmoothingModeItem() { Key = (int)System.Drawing.Drawing2D.SmoothingMode.None, Text = "None" });
            smoothingModes.Add(new SmoothingModeItem() { Key = (int)System.Drawing.Drawing2D.SmoothingMode.AntiAlias, Text = "AntiAlias" });

            return smoothingModes;
        }
    }
}
