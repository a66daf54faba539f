/*
 * Lists the System.Drawing interpolation modes offered to the user, each as an
 * InterpolationModeItem whose Key is the enum value cast to int and whose Text is its name.
 * MainWindow binds a fresh list to its combo box, preselects index 2 (High) and casts the chosen
 * Key back to InterpolationMode when a run starts.
 */
using System.Collections.Generic;

namespace PictureTailor.Database
{
    public class InterpolationModeData
    {
        public static List<InterpolationModeItem> GetInterpolationModes()
        {
            // List order sets the combo box indices, so inserting an entry before High would shift
            // the default selection.
            return new List<InterpolationModeItem>()
            {
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.Default,Text="Default"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.Low,Text="Low"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.High,Text="High"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.Bilinear,Text="Bilinear"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.Bicubic,Text="Bicubic"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor,Text="NearestNeighbor"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear,Text="HighQualityBilinear"},
                new InterpolationModeItem(){Key=(int)System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic,Text="HighQualityBicubic"},
            };
        }
    }
}
