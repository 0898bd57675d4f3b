/*
 * Defines the contract for an alignment optimization panel as abstract properties: a welcome text,
 * a labelled dropdown for choosing the alignment, a labelled status text and an optimize button.
 * AlignmentOptimizationMock fills every member with fixed German sample strings and mock child
 * view-models, so a view can be bound to it with no real logic behind it.
 */
namespace BradaTo.Controls
{
    public abstract class AlignmentOptimizationIVM : VMBase, BaseControlIVM
    {
        #region Abstract

        public abstract string                  AlignmentOptimzation_WelcomeText { get; }

        public abstract string                  Alignment_PropertyName { get; }
        public abstract ComboBoxIVM             Alignment_DropDown { get; }

        public abstract string                  OptimizationStatus_PropertyName { get; }
        /// <summary>
        /// The setter is protected, so only a derived view-model can change the status text;
        /// outside code can read it but not write it.
        /// </summary>
        public abstract string                  OptimizationStatus_Text { get; protected set; }
        
        public abstract TextButtonIVM           OptimizeCmd { get; }

        #endregion
    }

	internal class AlignmentOptimizationMock : AlignmentOptimizationIVM
	{
        public override string AlignmentOptimzation_WelcomeText { get; } = "Trassenoptimierung";

        public override string Alignment_PropertyName { get; } = "Trasse";
        public override ComboBoxIVM Alignment_DropDown { get; } = new ComboBoxMock();

        public override string OptimizationStatus_PropertyName { get; } = "Status";
        public override string OptimizationStatus_Text { get; protected set; } = "noch nicht fertig...";

        public override TextButtonIVM OptimizeCmd { get; } = new TextButtonMock("Optimieren", "Tooltip", true);
    }
}
