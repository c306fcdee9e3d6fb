/*
 * Manages the default buttons of button editors at design time. Initialize removes buttons flagged
 * as default unless CreateDefaultButton has already run on this designer. For a new component,
 * OnInitializeNew creates one default button if the editor has none.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;


using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Serializing;
using DevExpress.Design.UI;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Frames;
using DevExpress.Design.DataAccess;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors.Design
{
    public class ButtonEditDesigner : TextEditDesigner
    {
        /// <summary>
        /// Cleared by CreateDefaultButton; while true, Initialize strips the default buttons.
        /// </summary>
        private bool allowRemoveDefaultButtons = true;
        public new ButtonEdit Editor { get { return base.Editor as ButtonEdit; } }
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            if (Editor == null)
                return;
            if (!allowRemoveDefaultButtons)
                return;
            RemoveDefaultButtons();
        }
        protected virtual void RemoveDefaultButtons()
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            Editor.Properties.BeginUpdate();
            try
            {
                // The loop runs backwards so RemoveAt never shifts an unvisited index. With three
                // buttons, removing index 2 leaves indexes 0 and 1 in place.
                for (int i = Editor.Properties.Buttons.Count - 1; i >= 0; i--)
                {
                    EditorButton button = Editor.Properties.Buttons[i];
                    if (IsDefaultButton(button))
                        Editor.Properties.Buttons.RemoveAt(i);
                }
            }
            finally
            {
                // Sits in finally so the update block started by BeginUpdate is always closed.
                // Refresh runs only when a window handle exists to repaint.
                Editor.Properties.CancelUpdate();
                if (Editor.IsHandleCreated)
                    Editor.Refresh();
            }
        }
        protected override void OnInitializeNew(IDictionary defaultValues)
        {
            base.OnInitializeNew(defaultValues);
            this.CreateDefaultButton();
        }
        protected virtual void CreateDefaultButton()
        {
            // The flag is set before the count check, so even an editor that already has buttons
            // blocks later removal.
            allowRemoveDefaultButtons = false;
            // A default button is added only when there are none, so existing buttons never get an
            // extra one.
            if (Editor != null && Editor.Properties.Buttons.Count == 0)
                Editor.Properties.CreateDefaultButton();
        }
        protected virtual bool IsDefaultButton(EditorButton button)
        {
            // The property is read by reflection, including non-public members; a button type
            // without it counts as not default.
            PropertyInfo pi = button.GetType().GetProperty("IsDefaultButton", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
            if (pi != null && ((bool)pi.GetValue(button, null)) == true)
                return true;
            return false;
        }
    }
}
