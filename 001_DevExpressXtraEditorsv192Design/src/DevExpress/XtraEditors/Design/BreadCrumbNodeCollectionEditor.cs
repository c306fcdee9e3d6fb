namespace DevExpress.XtraEditors.Design {
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Repository;
}
