/*
 * Geometry optimizer form: start and cancel buttons, a target-file location dialog, and a
 * tolerance with its caption.
 */
namespace BradaTo.Controls
{
    public interface Geometry_Optimizer_IVM
    {
        TextButtonIVM TextButton_Geometry_Optimizer_Start { get; }

        TextButtonIVM TextButton_Geometry_Optimizer_Cancel { get; }

        LocationDialogIVM LocationDialog_Optimize_Geometry_Obj_targetFile { get; }

        /// <summary>
        /// The tolerance is get-only in this contract.
        /// </summary>
        double TextBox_Optimize_Geometry_tolerance { get; }

        // title
        string IDS_Optimize_Geometry_Obj_tolerance { get; }
    }
}
