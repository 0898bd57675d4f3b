/*
 * Builds the main menu with a Program group (alignment optimization, exit) and a Help group (help,
 * about). Each item calls back into the KorFinNetApp passed to the factory or, for help, into this
 * menu.
 */
using BradaTo.Controls;
using BradaTo.SDK;
using System.Diagnostics;

namespace BradaTo.Framework
{
    public class KorFinNetMainMenuVM : MainMenuBaseVM
    {
        public MenuItemIVM Program { get; private set; }
        public MenuItemIVM Program_AlignmentOptimization { get; private set; }
        public MenuItemIVM Program_Exit { get; private set; }


        public MenuItemIVM Help { get; private set; }
        public MenuItemIVM Help_Help { get; private set; }
        public MenuItemIVM Help_About { get; private set; }



        private void StartHelp()
        {
            string url = @"https://helpcenter.example/kfh/";
            // UseShellExecute set to true lets the operating system open the address with its
            // default handler; without it, starting a URL fails on .NET Core and later.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        public class Factory
        {
            public static KorFinNetMainMenuVM Get(KorFinNetApp application)
            {
                ILog.Assert(application != null);
                var inst = new KorFinNetMainMenuVM();
                // An item added without a parent is top-level. The third argument places an item
                // under that parent, so each parent is added before its children.
                inst.Program = inst.AddItem((string)T.Get(IDS.IDS_KorFinNet_MainMenu_Program));
                inst.Program_AlignmentOptimization = inst.AddItem((string)T.Get(IDS.IDS_KorFinNet_MainMenu_Program_AlignmentOptimization), x => application.StartAlignmentOptimization(), inst.Program);
                inst.Program_Exit = inst.AddItem((string)T.Get(IDS.IDS_KorFinNet_MainMenu_Program_Exit), x => application.RequestAppExit(), inst.Program);

                inst.Help = inst.AddItem((string)T.Get(IDS.IDS_KorFinNet_MainMenu_Help));
                inst.Help_Help = inst.AddItem((string)T.Get(IDS.IDS_KorFinNet_MainMenu_Help_StartHelp), x => inst.StartHelp(), inst.Help);
                inst.Help_About = inst.AddItem((string)T.Get(IDS.IDS_KorFinNet_MainMenu_Help_About), x => application.StartAboutWindow(), inst.Help);
                return inst;
            }
        }
    }
}
