/*
 * Abstract base for data records that implements the validation, edit-transaction and comparison
 * interfaces with neutral defaults for subclasses to override. BeginEdit, CancelEdit and EndEdit
 * share the IsInEditMode flag, so each hook runs only on a real state change and a repeated
 * BeginEdit keeps the first snapshot.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Cysalix.Proxy.EntityClasses {
    /// <summary>
    /// ORM-Scaffold – Basis-Klasse aller Datensätze
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class EntityBase : IEntity, IDataErrorInfo, IEditableObject, IComparable {
        #region Members

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool IsValid { get; protected set; }
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsNew { get; set; }

        /// <summary>
        /// Holds the shallow snapshot taken at the start of an edit; EndEdit sets it back to null.
        /// </summary>
        protected IEntity _backupCopy;
        #endregion

        #region Indexer
        /// <summary>
        /// Null means no error for any column until a subclass reports one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string this[string columnName] => null;

        /// <summary>
        /// Asks the indexer for the column, so a record sets that column's result as when it is shown.
        /// </summary>
        protected string Validate(string columnName) => this[columnName];
        #endregion

        #region IDataErrorInfo
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string Error => null;
        #endregion

        #region IEditableObject
        /// <summary>
        /// MemberwiseClone copies fields shallowly, so reference-typed members are shared with the
        /// snapshot.
        /// </summary>
        protected virtual void OnBeginEdit() => _backupCopy = this.MemberwiseClone() as IEntity;
        /// <summary>
        /// The base restores nothing; rolling back from the snapshot is left to an override.
        /// </summary>
        protected virtual void OnCancelEdit() { }
        protected virtual void OnEndEdit() => _backupCopy = null;
        protected bool IsInEditMode { get; private set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void BeginEdit() {
            if (!this.IsInEditMode) {
                this.IsInEditMode = true;
                this.OnBeginEdit();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CancelEdit() {
            if (this.IsInEditMode) {
                this.IsInEditMode = false;
                this.OnCancelEdit();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void EndEdit() {
            if (this.IsInEditMode) {
                this.IsInEditMode = false;
                this.OnEndEdit();
            }
        }
        #endregion

        #region IComparable
        /// <summary>
        /// Returning 0 makes every pair of records compare as equal unless a subclass defines an
        /// order.
        /// </summary>
        public virtual int CompareTo(object obj) => 0;
        #endregion
    }
}
