/*
 * Designs the popup container panel as a group with component smart tags always turned on.
 */
#pragma warning disable 1591

using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Design.Internal;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Design {
    public class PopupContainerControlDesigner : GroupDesigner {
        protected override bool CanUseComponentSmartTags { get { return true; } }
    }
}

#pragma warning restore 1591
