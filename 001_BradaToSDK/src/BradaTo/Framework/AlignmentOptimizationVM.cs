/*
 * Backs the alignment optimization panel. Factory.Get fills a drop-down with one entry per route
 * object the provider returns and wires the optimize button to Optimize. Optimize builds a route
 * from three fixed points and hands it to a TrimThread. The TrimThread's status callback writes
 * OptimizationStatus_Text, which raises PropertyChanged so the bound view updates. Instances are
 * made only through Factory.Get, which sets both controls after the private constructor runs.
 */
using BradaTo.Controls;
using BradaTo.SDK;

namespace BradaTo.Framework
{
    public class AlignmentOptimizationVM : AlignmentOptimizationIVM
    {
        private TextButtonVM optimizeButton;
        private ComboBoxVM alignmentDropDown;

        /// <summary>
        /// Label texts are read from T.Get once, when the instance is created.
        /// </summary>
        public override string AlignmentOptimzation_WelcomeText { get; } = (string)T.Get(IDS.IDS_KorFinNet_AlignmentOptimization_WelcomeText);
        public override string Alignment_PropertyName { get; } = (string)T.Get(IDS.IDS_KorFinNet_AlignmentOptimization_Alignment);
        public override string OptimizationStatus_PropertyName { get; } = (string)T.Get(IDS.IDS_KorFinNet_AlignmentOptimization_Status);
        public override ComboBoxIVM Alignment_DropDown { get { return alignmentDropDown; } }
        private string optimizationStatusText = string.Empty;
        public override string OptimizationStatus_Text
        {
            get
            {
                return optimizationStatusText;

            }
            // Raises PropertyChanged on every assignment, even when the new text equals the old
            // one.
            protected set
            {
                optimizationStatusText = value;
                RaisePropertyChanged(nameof(OptimizationStatus_Text));
            }
        }
        public override TextButtonIVM OptimizeCmd { get { return optimizeButton; } }
        private AlignmentOptimizationVM() { }

        private UIGroup<ComboBoxItemIVM> CreateAlignmentList(ObjectProvider provider)
        {
            // Each route object becomes one item built from its name and Guid; if the provider
            // returns no routes, the list is empty.
            provider.GetAllByType(out Array_DomainObject all_routes, PredefinedObjectType.RoutePas);
            UIGroup<ComboBoxItemIVM> result = new UIGroup<ComboBoxItemIVM>();
            foreach(DomainObject route in all_routes)
            {
                var comboBoxItem = ComboBoxItemVM.Factory.Get((string)route.GetName(), route.GetGuid());
                result.Add(comboBoxItem);
            }
            return result;
        }
        private void Optimize()
        {

            // The route comes from these three constant points; the selected drop-down entry is
            // not read here.
            PointD3 StartTangenteP0 = PointD3.Factory.Get(0, 0, 0);
            PointD3 StartP1 = PointD3.Factory.Get(50, 50, 5);
            PointD3 EndTangenteP3 = PointD3.Factory.Get(110, 0, 0);
            RoutePas route = RoutePas.Factory.Get(Guid.CreateNew(), StartTangenteP0, StartP1, EndTangenteP3);

            // The callback only assigns the status text; TrimThread queues each call to the VM
            // thread before invoking it.
            TrimThread curTrimThread = TrimThread.Factory.Get(route, (string statusText) =>
            {
                OptimizationStatus_Text = statusText;
            });
            curTrimThread.Open();

        }

        public class Factory
        {
            public static AlignmentOptimizationVM Get(BradaTo.SDK.ObjectProvider provider)
            {
                var inst = new AlignmentOptimizationVM();
                UIGroup<ComboBoxItemIVM> items = inst.CreateAlignmentList(provider);
                inst.alignmentDropDown = ComboBoxVM.Factory.Get(items, null, "");
                // The command ignores its argument and calls Optimize on this instance.
                inst.optimizeButton = TextButtonVM.Factory.Get((string)T.Get(IDS.IDS_KorFinNet_AlignmentOptimization_Optimize), x => inst.Optimize(), true);

                return inst;
            }
        }
    }
}
