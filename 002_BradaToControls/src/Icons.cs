/*
 * Turns an icon kind into image sources: a main image and an optional action image. Each kind maps
 * to a file path under images, and that path is prefixed with the application assembly name to
 * form a component resource URI. A new BitmapImage is built from the URI on every property read.
 * Combined kinds such as FolderAdd use a base icon for the main image and an add, delete or copy
 * icon for the action image. Subclasses supply only IconType.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;

using System;
using System.Windows;

namespace BradaTo.Controls
{
    public abstract class IconIVM
    {
        /// <summary>
        /// Example: with assembly name App and path images/framework/add.png the result is
        /// /App;component/images/framework/add.png. This leading-slash form is not an absolute URI,
        /// so RelativeOrAbsolute is needed to accept it.
        /// </summary>
        private Uri GetImageUri(string iconPath)
        {
            var appName = WpfApplication.AssemblyName;
            var composedFile = "/" + appName + ";component/" + iconPath;
            return new Uri(composedFile, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Kinds without their own case fall back to one shared path. These include the combined
        /// kinds such as FolderAdd. MainImageSource avoids that fallback for combined kinds by
        /// passing their base kind instead.
        /// </summary>
        private string GetIconPath(PredefinedIcons icon)
        {
            var iconPath = string.Empty;
            switch (icon)
            {
                case PredefinedIcons.Folder:
                    iconPath = "images/framework/folder.png";
                    break;
                case PredefinedIcons.Resource:
                    iconPath = "images/framework/resource.png";
                    break;
                case PredefinedIcons.Cloud:
                    iconPath = "images/framework/cloud.png";
                    break;
                case PredefinedIcons.Pole:
                    iconPath = "images/framework/pole.png";
                    break;
                case PredefinedIcons.Pylon:
                    iconPath = "images/framework/pylon.png";
                    break;
                case PredefinedIcons.PylonTraverse:
                    iconPath = "images/framework/traverse.png";
                    break;
                case PredefinedIcons.Add:
                    iconPath = "images/framework/add.png";
                    break;
                case PredefinedIcons.Copy:
                    iconPath = "images/framework/copy.png";
                    break;
                case PredefinedIcons.Delete:
                    iconPath = "images/framework/delete.png";
                    break;
                case PredefinedIcons.Zoom:
                    iconPath = "images/framework/zoom.png";
                    break;
                case PredefinedIcons.Export:
                    iconPath = "images/framework/export.png";
                    break;

                case PredefinedIcons.PylonBasement:
                    iconPath = "images/framework/basement.png";
                    break;
                case PredefinedIcons.PylonFoot:
                    iconPath = "images/framework/foot.png";
                    break;
                case PredefinedIcons.PylonSection:
                    iconPath = "images/framework/section.png";
                    break;
                case PredefinedIcons.PylonTop:
                    iconPath = "images/framework/top.png";
                    break;
                case PredefinedIcons.PylonTopHamper:
                    iconPath = "images/framework/tophamper.png";
                    break;
                case PredefinedIcons.PylonVariant:
                    iconPath = "images/framework/variant.png";
                    break;

                default:
                    iconPath = "images/kfm/VCC_BUTTONIDX_A.png";
                    break;
            }

            return iconPath;
        }

        /// <summary>
        /// Each read creates a new BitmapImage. For example, PylonGroupDelete reads as pylon.png
        /// here and as delete.png from ActionImageSource, and FolderAdd gives folder.png here and
        /// add.png there.
        /// </summary>
        public ImageSource MainImageSource
        {
            get
            {
                var iconType = IconType;
                switch (iconType)
                {
                    case PredefinedIcons.FolderAdd:
                        return new BitmapImage(GetImageUri(GetIconPath(PredefinedIcons.Folder)));

                    case PredefinedIcons.PylonTraverseCopy:
                        return new BitmapImage(GetImageUri(GetIconPath(PredefinedIcons.PylonTraverse)));

                    case PredefinedIcons.PylonGroupAdd:
                    case PredefinedIcons.PylonGroupDelete:
                        return new BitmapImage(GetImageUri(GetIconPath(PredefinedIcons.Pylon)));

                    default:
                        return new BitmapImage(GetImageUri(GetIconPath(IconType)));
                }
            }
        }

        /// <summary>
        /// Only the four combined kinds listed have an action image; every other kind yields null.
        /// </summary>
        public ImageSource ActionImageSource
        {
            get
            {
                switch (IconType)
                {
                    case PredefinedIcons.FolderAdd:
                    case PredefinedIcons.PylonGroupAdd:
                        return new BitmapImage(GetImageUri(GetIconPath(PredefinedIcons.Add)));

                    case PredefinedIcons.PylonGroupDelete:
                        return new BitmapImage(GetImageUri(GetIconPath(PredefinedIcons.Delete)));

                    case PredefinedIcons.PylonTraverseCopy:
                        return new BitmapImage(GetImageUri(GetIconPath(PredefinedIcons.Copy)));

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// This is the only input to both image properties and is read on each access.
        /// </summary>
        public abstract PredefinedIcons IconType { get; }

    }

    class IconMock : IconIVM
    {
        /// <summary>
        /// Default has no case in GetIconPath, so this subclass yields the fallback main image and
        /// a null action image.
        /// </summary>
        public override PredefinedIcons IconType { get; }  = PredefinedIcons.Default;
    }
}
