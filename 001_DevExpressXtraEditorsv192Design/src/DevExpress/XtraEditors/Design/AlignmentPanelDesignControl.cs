/*
 * Hit-test results for an alignment panel: either nothing or the panel itself.
 */
namespace DevExpress.XtraEditors.Design {
    /// <summary>
    /// None is zero, so an unassigned value means nothing was hit.
    /// </summary>
    public enum AlignmentControlHitTest { None = 0, Panel = 1 };
}
