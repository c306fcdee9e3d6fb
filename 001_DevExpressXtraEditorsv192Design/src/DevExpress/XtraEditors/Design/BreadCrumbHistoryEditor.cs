namespace DevExpress.XtraEditors.Design {
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using DevExpress.Utils;
	using DevExpress.Utils.Design;
	using DevExpress.Data.Filtering;
	using DevExpress.Data.Filtering.Exceptions;
	using DevExpress.Data.Filtering.Helpers;
	using DevExpress.XtraEditors.Design.Filtering;
	using DevExpress.Design.DataAccess;
	using DevExpress.Design.DataAccess.UI;
}
