// Stand-in for the IconHelper IconListManager: keeps one icon per file extension in a small and a large ImageList. With no Windows shell to ask, the icon is a drawn page showing the extension.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IconHelper
{
    public class IconListManager
    {
        readonly ImageList small, large;
        readonly Dictionary<string, int> indexByExtension = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public IconListManager(ImageList smallImageList, ImageList largeImageList)
        {
            small = smallImageList;
            large = largeImageList;
        }

        public int AddFileIcon(string filePath)
        {
            string ext = Path.GetExtension(filePath).TrimStart('.');
            if (indexByExtension.TryGetValue(ext, out int index)) return index;
            index = small.Images.Count;
            small.Images.Add(Draw(ext, small.ImageSize));
            large.Images.Add(Draw(ext, large.ImageSize));
            indexByExtension[ext] = index;
            return index;
        }

        static Bitmap Draw(string ext, Size size)
        {
            var bmp = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(4f, size.Height / 4f), GraphicsUnit.Pixel))
            {
                var page = new Rectangle(size.Width / 8, 0, size.Width * 3 / 4 - 1, size.Height - 1);
                g.FillRectangle(Brushes.White, page);
                g.DrawRectangle(Pens.Gray, page);
                string text = ext.Length > 4 ? ext.Substring(0, 4) : ext;
                var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(text.ToUpperInvariant(), font, Brushes.DarkBlue, new RectangleF(0, 0, size.Width, size.Height), fmt);
            }
            return bmp;
        }
    }
}
