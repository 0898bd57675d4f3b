/*
 * View model for the main window: title, color theme, main menu, log view and the swappable main
 * control, all filled once by Factory.Get.
 */
using BradaTo.SDK;
using BradaTo.Controls;

namespace BradaTo.Framework
{
    public class KorFinNetVM : VMBase, KorFinNetWindowIVM
    {
        public string WindowTitle { get; private set; }
        private AppColorTheme colorTheme;
        public ColorTheme ColorTheme
        {
            get
            {
                // Light maps to Light; every other AppColorTheme value falls back to Dark.
                switch (colorTheme)
                {
                    case AppColorTheme.Light:
                        return ColorTheme.Light;
                    default:
                        return ColorTheme.Dark;
                }
            }
        }


        public MainMenuVM MainMenu { get; private set; }
        private BaseControlIVM mainControl;
        public BaseControlIVM MainControl
        {
            get
            {
                return mainControl;
            }
            set
            {
                // Raising PropertyChanged tells the bound window that the content changed;
                // RequestAppExit assigns null here, and StartAlignmentOptimization assigns a new
                // panel.
                mainControl = value;
                RaisePropertyChanged(nameof(MainControl));
            }
        }
        public LogIVM Log { get; private set;  }


        private bool isUIEnabled = true;
        public bool IsUIEnabled
        {
            get
            {
                return isUIEnabled;
            }
            // Starts as true and can only be changed from inside this class.
            private set
            {
                isUIEnabled = value;
                RaisePropertyChanged(nameof(IsUIEnabled));
            }
        }


        public class Factory
        {
            public static KorFinNetVM Get(AppColorTheme colorTheme, KorFinNetApp app)
            {
                ILog.Assert(app != null);
                var inst = new KorFinNetVM();
                inst.colorTheme = colorTheme;
                // The menu gets the app so its items can call StartAlignmentOptimization,
                // RequestAppExit and StartAboutWindow.
                inst.MainMenu = KorFinNetMainMenuVM.Factory.Get(app);
                inst.Log = WPFLogVM.Factory.Get(BradaTo.SDK.Log.GetKFEventLogHandler());
                inst.WindowTitle = (string)T.Get(IDS.IDS_KorFinNet_WindowTitle);
                return inst;
            }
        }
    }
}
