/*
 * Defines the report states as enum values numbered from zero in the order listed.
 */
namespace BradaTo.SDK
{
    /// <summary>
    /// Reportの状態アレのEnum
    /// JSONで返ってきた文字列を変換して使う想定
    /// </summary>
    public enum ReportStatus
    {
        /// <summary>
        /// None has value zero, so an unset or default ReportStatus reads as None.
        /// </summary>
        None,
        Created,
        Uploaded,
        Checked,
        Rejected,
        Downloaded,
        Finished,
        Evaluated,
        Errored
    }
}
