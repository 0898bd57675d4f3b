/*
 * Records the application as a static instance and swaps colour themes. ChangedTheme finds the
 * merged dictionary that has a ThemeName key and loads the chosen theme file through a pack URI
 * from CreateSource. It then replaces that entry, or appends the new one if none was found.
 */
using System;
using System.Windows;
using System.Reflection;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for Application.xaml
    /// </summary>
    public partial class WpfApplication : Application
    {
        public static WpfApplication Instance;
        
        public WpfApplication()
        {
            Instance = this;
            InitializeComponent();
        }
        
        public static string AssemblyName => Assembly.GetExecutingAssembly().GetName().Name;

        internal void ChangedTheme(ColorTheme newTheme)
        {
            int themeIndex = -1;
            // find the old theme via name tag
            for (int i = 0; i < Resources.MergedDictionaries.Count; i++)
            {
                var dict = Resources.MergedDictionaries[i];
                // Only the first dictionary holding the ThemeName key counts, and its index marks
                // the slot to replace.
                if (dict.Contains("ThemeName"))
                {
                    themeIndex = i;
                    break;
                }
            }

            // create the new theme
            var themeResource = new ResourceDictionary();
            switch (newTheme)
            {
                case ColorTheme.Light:
                    themeResource.Source = CreateSource(@"framework/theme/theme_light.xaml");
                    break;
                case ColorTheme.Dark:
                    themeResource.Source = CreateSource(@"framework/theme/theme_dark.xaml");
                    break;
                default:
                    throw new Exception("Not implemented");
            }

            // is this the first theme?
            if(themeIndex == -1)
            {
                Resources.MergedDictionaries.Add(themeResource);
                return;
            }
            // Replacing at the same index keeps the theme's position among the merged
            // dictionaries, and so keeps its lookup precedence.
            Resources.MergedDictionaries[themeIndex] = themeResource;
        }

        internal Uri CreateSource(string pathInProject)
        {
            // For an assembly named X and the dark theme, this yields the relative pack URI
            // /X;component/framework/theme/theme_dark.xaml.
            return new Uri("/" + AssemblyName + ";component/" + pathInProject, UriKind.Relative);
        }
    }
}
