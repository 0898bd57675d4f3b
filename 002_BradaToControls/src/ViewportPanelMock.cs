/*
 * Builds a viewport panel whose host grid holds one image. The image is stretched to fill the grid
 * in both directions and is loaded from a relative image path.
 */
using System;

namespace BradaTo.Controls
{
    class ViewportPanelMock : ViewportPanelIVM
    {
        public ViewportPanelMock() : base()
        {
            var image = new System.Windows.Controls.Image();
            var bitmap = new System.Windows.Media.Imaging.BitmapImage();
            // UriSource is set between BeginInit and EndInit, and the bitmap takes the property
            // when EndInit is called.
            bitmap.BeginInit();
            bitmap.UriSource = new Uri("Images/SiteViewMock.png", UriKind.RelativeOrAbsolute);
            bitmap.EndInit();
            image.Stretch = System.Windows.Media.Stretch.Fill;
            image.StretchDirection = System.Windows.Controls.StretchDirection.Both;
            image.Source = bitmap;

            this.ImageControlHost = new System.Windows.Controls.Grid();
            this.ImageControlHost.Children.Add(image);
        }

        public string Title { get; set; }

        public System.Windows.Controls.Grid ImageControlHost { get; set; }
    }
}
