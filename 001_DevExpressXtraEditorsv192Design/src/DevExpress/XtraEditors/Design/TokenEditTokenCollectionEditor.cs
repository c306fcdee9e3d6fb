/*
 * Edits a token editor's token collection. Each new token gets the first unused value in the
 * sequence Value1, Value2 and so on, and is added straight to the Tokens of the resolved
 * properties. Properties are taken from the context instance, which is either the repository item
 * or a TokenEdit.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.Utils;
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Repository;
    public class TokenEditTokenCollectionEditor : DXCollectionEditor {
        public TokenEditTokenCollectionEditor(Type type) : base(type) { }
        protected override object CreateInstance(Type itemType) {
            RepositoryItemTokenEdit props = GetProperties();
            if(itemType == typeof(TokenEditToken)) {
                TokenEditToken item = CreateNewToken();
                props.Tokens.Add(item);
                return item;
            }
            return base.CreateInstance(itemType);
        }
        /// <summary>
        /// Tries indexes from 1 upward until a value is free. With Value1 and Value2 already
        /// present, the new token gets Value3.
        /// </summary>
        protected TokenEditToken CreateNewToken() {
            object value = null;
            int i = 1;
            do {
                value = CreateTokenValue(i);
                i++;
            }
            while(value == null || IsTokenExists(value));
            return new TokenEditToken(value);
        }
        protected object CreateTokenValue(int i) {
            return string.Format("Value{0}", i.ToString());
        }
        protected virtual RepositoryItemTokenEdit GetProperties() {
            RepositoryItemTokenEdit props = this.Context.Instance as RepositoryItemTokenEdit;
            // When the instance is not a repository item, it is cast to TokenEdit and its
            // Properties are used.
            if(props == null) props = ((TokenEdit)this.Context.Instance).Properties;
            return props;
        }
        protected virtual bool IsTokenExists(object value) {
            RepositoryItemTokenEdit props = GetProperties();
            foreach(TokenEditToken token in props.Tokens) {
                // Tokens with null values are skipped, and matches use Equals, so string values
                // compare by content.
                if(token.Value != null && token.Value.Equals(value)) return true;
            }
            return false;
        }
    }
}
