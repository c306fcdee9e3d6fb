/*
 * Builds the smart-tag panel of the filter editor container: an editor-type picker, option items
 * offered only for some editor types, and a support link. Each property reads or writes the
 * designer's repository item. The panel content is refreshed whenever the editor type changes, so
 * CreateOptions can decide again which options apply. The effective editor type is the user-chosen
 * one when set, and otherwise the type stored in the properties.
 */
using System;
using DevExpress.Utils;
using DevExpress.Utils.Filtering;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Filtering.Repository;
namespace DevExpress.XtraEditors.Filtering.Design {
	public class FilterUIEditorContainerEditActionList : DesignerActionList {
		/// <summary>
		/// Constants prefixed c are category names, d display captions and m member names. The m
		/// values must match the public property names below, because each
		/// DesignerActionPropertyItem is bound to its property by name.
		/// </summary>
		private const string cEditor = "Editor";
		private const string cOptions = "Options";
		private const string dEditorType = "EditorType";
		private const string dOptionsShowSearch = "Show Search";
		private const string dOptionsItemCount = "Item Count";
		private const string dOptionsLightView = "Light View";
		private const string mUserUIEditorType = "UserUIEditorType";
		private const string mDateTimeRangeShowSearchControl = "DateTimeRangeShowSearchControl";
		private const string mDateTimeRangeItemCount = "DateTimeRangeItemCount";
		private const string mLookupLightView = "LookupLightView";
		private const string mLookupShowSearchControl = "LookupShowSearchControl";
		private const string mLookupItemCount = "LookupItemCount";
		FilterUIEditorContainerEditDesigner designer;
		public FilterUIEditorContainerEditActionList(FilterUIEditorContainerEditDesigner designer)
			: base(designer.Component) {
			this.designer = designer;
		}
		public RepositoryItemFilterUIEditorContainerEdit Properties { get { return designer.Properties; } }
		/// <summary>
		/// The converter turns the stored type object into its display text and back, and supplies
		/// the predefined types for the drop-down.
		/// </summary>
		[TypeConverter(typeof(FilterUIEditorTypeConverter))]
		public object UserUIEditorType {
			get { return Properties.UserUIEditorType; }
			set {
				// Choosing the current value again is ignored; when no type is set yet, every
				// assignment goes through.
				if(Properties != null && Properties.UserUIEditorType != null && Properties.UserUIEditorType.Equals(value)) return;
				designer.UpdateUserUIEditorType(value);
				// Refreshing the panel content lets the option items be rebuilt for the newly
				// chosen type.
				BaseDesignerActionListGlyphHelper.RefreshSmartPanelContent(Component, false);
			}
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
			actionItems.Add(new DesignerActionPropertyItem(mUserUIEditorType, dEditorType, cEditor));
			CreateOptions(actionItems);
			actionItems.Add(DXSmartTagsHelper.CreateCustomSupportLink(designer, this, "DevExpress.Utils.v19.2".ToLowerInvariant(), "FilteringUIContext"));
			return actionItems;
		}
		/// <summary>
		/// SortOrder values order the items within the Options category.
		/// </summary>
		[SmartTagProperty(Category = cOptions, DisplayName = dOptionsShowSearch, SortOrder = 0)]
		public DefaultBoolean DateTimeRangeShowSearchControl {
			get { return Properties.DateTimeRangeOptions.ShowSearchControl; }
			set { Properties.DateTimeRangeOptions.ShowSearchControl = value; }
		}
		[SmartTagProperty(Category = cOptions, DisplayName = dOptionsItemCount, SortOrder = 1)]
		public int DateTimeRangeItemCount {
			get { return Properties.DateTimeRangeOptions.ItemCount; }
			set { Properties.DateTimeRangeOptions.ItemCount = value; }
		}
		[SmartTagProperty(Category = cOptions, DisplayName = dOptionsLightView, SortOrder = 0)]
		public DefaultBoolean LookupLightView {
			get { return Properties.LookupOptions.LightView; }
			set { Properties.LookupOptions.LightView = value; }
		}
		[SmartTagProperty(Category = cOptions, DisplayName = dOptionsShowSearch, SortOrder = 1)]
		public DefaultBoolean LookupShowSearchControl {
			get { return Properties.LookupOptions.ShowSearchControl; }
			set { Properties.LookupOptions.ShowSearchControl = value; }
		}
		[SmartTagProperty(Category = cOptions, DisplayName = dOptionsItemCount, SortOrder = 2)]
		public int LookupItemCount {
			get { return Properties.LookupOptions.ItemCount; }
			set { Properties.LookupOptions.ItemCount = value; }
		}
		void CreateOptions(DesignerActionItemCollection actionItems) {
			// Without an editor there is nothing to read, so only the editor-type item and the
			// support link are shown.
			if(Properties == null) return;
			// Date-range options need both a date-range type in the properties and an effective
			// type of Simple or EditorContainer.
			if(Properties.DateTimeRangeUIEditorType.HasValue && IsDateTimeRangeWithOptions(Properties.DateTimeRangeUIEditorType)) {
				actionItems.Add(new DesignerActionPropertyItem(mDateTimeRangeShowSearchControl, dOptionsShowSearch, cOptions));
				actionItems.Add(new DesignerActionPropertyItem(mDateTimeRangeItemCount, dOptionsItemCount, cOptions));
			}
			if(Properties.LookupUIEditorType.HasValue && IsLookupWithOptions(Properties.LookupUIEditorType)) {
				actionItems.Add(new DesignerActionPropertyItem(mLookupLightView, dOptionsLightView, cOptions));
				actionItems.Add(new DesignerActionPropertyItem(mLookupShowSearchControl, dOptionsShowSearch, cOptions));
				actionItems.Add(new DesignerActionPropertyItem(mLookupItemCount, dOptionsItemCount, cOptions));
			}
		}
		/// <summary>
		/// Example: with UserUIEditorType null and property type Simple the result is true. A
		/// user-chosen type overrides the property value whenever it is set.
		/// </summary>
		bool IsDateTimeRangeWithOptions(DateTimeRangeUIEditorType? propertyUIEditorType) {
			DateTimeRangeUIEditorType? type = UserUIEditorType != null ? (DateTimeRangeUIEditorType?)UserUIEditorType : propertyUIEditorType;
			return type.HasValue &&
				(type.Value == DateTimeRangeUIEditorType.Simple || type.Value == DateTimeRangeUIEditorType.EditorContainer);
		}
		/// <summary>
		/// Lookup options are offered only for List and Tree, with the same user-over-property
		/// precedence.
		/// </summary>
		bool IsLookupWithOptions(LookupUIEditorType? propertyUIEditorType) {
			LookupUIEditorType? type = UserUIEditorType != null ? (LookupUIEditorType?)UserUIEditorType : propertyUIEditorType;
			return type.HasValue && (type.Value == LookupUIEditorType.List || type.Value == LookupUIEditorType.Tree);
		}
	}
}
