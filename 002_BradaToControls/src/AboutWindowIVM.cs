/*
 * Read-only view model contract for an about dialog. The IDS_ strings supply captions, and the
 * last four properties supply the values shown beside them.
 */
namespace BradaTo.Controls
{
    public interface AboutWindowIVM
    {
        string IDS_Title { get; }
        string IDS_OK { get; }

        string IDS_Version { get; }
        string IDS_InternalVersion { get; }
        string IDS_LicenseAppliedTo { get; }
        string IDS_Company { get; }
        string IDS_Company_Content { get; }
        string IDS_Copyright { get; }
        string IDS_UseComponents { get; }
        string IDS_ComponentList { get; }
        string SoftwareName { get; }
        string Version { get; }
        string Changeset { get; }
        string LicenseAppliedTo { get; }
    }
}
