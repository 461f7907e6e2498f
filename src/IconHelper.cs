/*
 * Supplies the icon images built into the program's resources. GetBuiltInIcons wraps each image
 * resource as a built-in PlateIcon named by its resource key. The default, alternate default and
 * home lookups rebuild that list on each call and search it by name, so FirstOrDefault yields the
 * type's default when no resource has that name. The blank image is left out of the list and is
 * reached only through GetBlankIcon, which recolours it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Globalization;
using System.Collections;

namespace Plate3
{
    public class IconHelper
    {
        public static PlateIcon GetDefaultIcon()
        {
            var IconList = IconHelper.GetBuiltInIcons();
            return IconList.Where(p => p.Name == "default").FirstOrDefault();
        }
        public static PlateIcon GetDefaultAltIcon() {
            var IconList = IconHelper.GetBuiltInIcons();
            return IconList.Where(p => p.Name == "defaulta").FirstOrDefault();
        }
        public static PlateIcon GetBlankIcon(Color color)
        {
            Bitmap b = Plate3.Properties.Resources.blank;
            // ChangeColor is called with Black and the requested colour, and its result becomes
            // the icon's image.
            b = b.ChangeColor(Color.Black, color);
            PlateIcon icon = new Plate3.PlateIcon
            {
                Icon = b,
                IsBuiltIn = true,
                Name = "blank",
            };
            return icon;
        }
        public static PlateIcon GetHomeIcon() {
            var IconList = IconHelper.GetBuiltInIcons();
            return IconList.Where(p => p.Name == "home").FirstOrDefault();
        }

        public static List<PlateIcon> GetBuiltInIcons()
        {
            List<PlateIcon> PlateIcons = new List<PlateIcon>();
            ResourceManager rm = Plate3.Properties.Resources.ResourceManager;
            // The set is requested for en-AU with loading allowed and fallback to parent cultures,
            // so neutral resources are used when no en-AU set exists. Entries that are not images
            // are skipped.
            ResourceSet set = rm.GetResourceSet(new CultureInfo("en-AU"), true, true);
            if (set != null)
            {
                foreach (DictionaryEntry entry in set)
                {
                    if (entry.Value is Image)
                    {
                        PlateIcon icon = new Plate3.PlateIcon
                        {
                            Icon = (Image)entry.Value,
                            IsBuiltIn = true,
                            Name = entry.Key.ToString(),
                        };
                        if (icon.Name != "blank")
                        {
                            PlateIcons.Add(icon);
                        }
                    }
                }
            }
            return PlateIcons;
        }
    }
}
