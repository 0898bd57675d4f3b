/*
 * Entry kinds with explicit values: _UNKNOWN is -1, Comment 0, up to Estimate 6.
 */
namespace BradaTo.SDK {
    public enum D11FormulaType {
        _UNKNOWN = -1,
        Comment = 0,
        Formula = 1,
        Ansatz_saveOnly = 2,
        Ansatz_summarize = 3,
        Subtotal = 4,
        PositionTotal = 5,
        Estimate = 6
    }
}
