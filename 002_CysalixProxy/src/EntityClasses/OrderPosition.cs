/*
 * Extends the serializable order position with state that is never written to XML: the selected
 * fix value and cut piece, the chosen forest district and section, and the file name. A string
 * indexer validates one column at a time, records the result in a private flag and recomputes
 * IsValid from every flag, so Validate must run all columns before IsValid can become true.
 * Cut-piece queries summarise the positions's pieces, and Cleanup, ReorganizeFixValues and Save
 * change or persist them. Load, Save, Delete and GenerateXmlFileName tie each position to one XML
 * file in a caller-supplied directory. BeginEdit, CancelEdit and EndEdit overrides snapshot and
 * restore fields and collections through the base backup copy.
 */
using Cysalix.Proxy.EntityClasses.Helpers;
using Cysalix.Proxy.Helper.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Cysalix.Proxy.EntityClasses
{
    public partial class OrderPosition : INotifyPropertyChanged, IComparable, IComparable<OrderPosition>
    {
        /// <summary>
        /// Holds only the bare file name, not the directory. Load sets it, and Save and Delete
        /// combine it with the path they are given.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string XmlFileName { get; internal set; }

        /// <summary>
        /// Chosen entry of FixValues. DeleteFixValue removes this one.
        /// </summary>
        [NonSerialized]
        private Fix _selectedFixValue;
        [XmlIgnore]
        public Fix SelectedFixValue
        {
            get { return _selectedFixValue; }
            set
            {
                if (_selectedFixValue != value)
                {
                    _selectedFixValue = value;
                    // Member.GetName builds the property name from the lambda, so renaming the
                    // property keeps the notification in step.
                    OnPropertyChanged(Member.GetName(() => SelectedFixValue));
                }
            }
        }

        /// <summary>
        /// Computed from FixValues, so it raises no change itself. AddFixValue, DeleteFixValue and
        /// ReorganizeFixValues notify it by hand.
        /// </summary>
        [XmlIgnore]
        public bool HasFixValues { get { return FixValues.Any(); } }

        /// <summary>
        /// Divides the stored Min by 100, so a Min of 250 gives 2.5.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal double MinInMeter { get { return (Min / 100.00); } }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal double MaxInMeter { get { return (Max / 100.00); } }

        /// <summary>
        /// One flag per validated column, written by the indexer. All start false, so IsValid stays
        /// false until each column has passed once.
        /// </summary>
        [NonSerialized]
        private bool _hasValidContacts = false;
        [NonSerialized]
        private bool _hasValidBuyer = false;
        [NonSerialized]
        private bool _hasValidForestDistrict = false;
        [NonSerialized]
        private bool _hasValidGoodsGrades = false;
        [NonSerialized]
        private bool _hasValidLumber = false;
        [NonSerialized]
        private bool _hasValidOrderer = false;
        [NonSerialized]
        private bool _hasValidSection = false;
        [NonSerialized]
        private bool _hasValidRescuePoint = false;
        [NonSerialized]
        private bool _hasValidSizeGrade = false;
        [NonSerialized]
        private bool _hasValidMin = false;
        [NonSerialized]
        private bool _hasValidMax = false;

        /// <summary>
        /// Set from outside and not serialized. Only its name reaches the serialized WorkingArea.
        /// </summary>
        [NonSerialized]
        private ForestDistrict _forestDistrict;
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ForestDistrict ForestDistrict
        {
            get { return _forestDistrict; }
            set
            {
                // The name is copied even when the same district is assigned again. A null value
                // leaves WorkingArea.ForestDistrict as it was.
                if (value != null)
                {
                    WorkingArea.ForestDistrict = value.Name;
                }
                if (_forestDistrict != value)
                {
                    _forestDistrict = value;
                    OnPropertyChanged(Member.GetName(() => ForestDistrict));
                }
            }
        }

        [NonSerialized]
        private Section _section;
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Section Section
        {
            get { return _section; }
            set
            {
                if (value != null)
                {
                    WorkingArea.Section = value.Name;
                }
                else if (IsNew || IsInEditMode)
                {
                    WorkingArea.Section = string.Empty;
                }
                if (_section != value)
                {
                    _section = value;
                    OnPropertyChanged(Member.GetName(() => Section));
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string this[string columnName]
        {
            get
            {
                try
                {
                    switch (columnName)
                    {
                        case "ForestDistrict":
                            // District and section checks are delegated to WorkingArea's own
                            // indexer. A null result means valid.
                            string wm = WorkingArea[columnName] as string;
                            _hasValidForestDistrict = wm == null;
                            return wm;
                        case "Section":
                            string wmm = WorkingArea[columnName] as string;
                            _hasValidSection = wmm == null;
                            return wmm;
                        case "Orderer":
                            // A null Orderer returns the rule's error text. A present Orderer with
                            // an empty Name or Abbreviation returns "?", and only both filled
                            // counts as valid.
                            var of = ValidationRules.NotNullValidationRule.Default.Validate(Orderer);
                            if (of.IsValid == false)
                            {
                                string m = of.ErrorContent as string;
                                _hasValidOrderer = false;
                                return m;
                            }
                            else
                            {
                                if (ValidationRules.StringNotEmptyValidationRule.Default.Validate(Orderer.Name).IsValid == false
                                    || ValidationRules.StringNotEmptyValidationRule.Default.Validate(Orderer.Abbreviation).IsValid == false)
                                {
                                    _hasValidOrderer = false;
                                    return "?";
                                }
                                else
                                {
                                    _hasValidOrderer = true;
                                    return null;
                                }
                            }
                        case "Buyer":
                            var b = ValidationRules.NotNullValidationRule.Default.Validate(Buyer);
                            if (b.IsValid == false)
                            {
                                string m = b.ErrorContent as string;
                                _hasValidBuyer = false;
                                return m;
                            }
                            else
                            {
                                if (ValidationRules.StringNotEmptyValidationRule.Default.Validate(Buyer.Name).IsValid == false
                                    || ValidationRules.StringNotEmptyValidationRule.Default.Validate(Buyer.Abbreviation).IsValid == false)
                                {
                                    _hasValidBuyer = false;
                                    return "?";
                                }
                                else
                                {
                                    _hasValidBuyer = true;
                                    return null;
                                }
                            }
                        case "Lumber":
                            var lf = ValidationRules.NotNullValidationRule.Default.Validate(Lumber);
                            if (lf.IsValid == false)
                            {
                                string m = lf.ErrorContent as string;
                                _hasValidLumber = false;
                                return m;
                            }
                            else
                            {
                                if (ValidationRules.StringNotEmptyValidationRule.Default.Validate(Lumber.Name).IsValid == false
                                    || ValidationRules.StringNotEmptyValidationRule.Default.Validate(Lumber.Abbreviation).IsValid == false)
                                {
                                    _hasValidLumber = false;
                                    return "?";
                                }
                                else
                                {
                                    _hasValidLumber = true;
                                    return null;
                                }
                            }
                        case "GoodsGrades":
                            // Validity depends only on the collection count rule applied to
                            // GoodsGrades, not on the items themselves.
                            var e = ValidationRules.CollectionCountValidationRule.Default.Validate(GoodsGrades);
                            if (e.IsValid == false)
                            {
                                string m = e.ErrorContent as string;
                                _hasValidGoodsGrades = false;
                                return m;
                            }
                            else
                            {
                                _hasValidGoodsGrades = true;
                                return null;
                            }
                        case "SizeGrade":
                            var sg = ValidationRules.NotNullValidationRule.Default.Validate(SizeGrade);
                            if (sg.IsValid == false)
                            {
                                string m = sg.ErrorContent as string;
                                _hasValidSizeGrade = false;
                                return m;
                            }
                            else
                            {
                                // Only the abbreviation is required here. A SizeGrade with an
                                // empty name still passes.
                                if (ValidationRules.StringNotEmptyValidationRule.Default.Validate(SizeGrade.Abbreviation).IsValid == false)
                                {
                                    _hasValidSizeGrade = false;
                                    return "?";
                                }
                                else
                                {
                                    _hasValidSizeGrade = true;
                                    return null;
                                }
                            }
                        case "Min":
                        case "Max":
                            // Both columns share one check and set both flags together. With Min
                            // 300 and Max 200 both fail. Equal values pass.
                            if (Min > Max)
                            {
                                _hasValidMin = false;
                                _hasValidMax = false;
                                return "Min muss kleiner oder gleich Max sein.";
                            }
                            else
                            {
                                _hasValidMin = true;
                                _hasValidMax = true;
                                return null;
                            }
                        case "Contacts":
                            var cf = ValidationRules.CollectionCountValidationRule.Default.Validate(Contacts);
                            if (cf.IsValid == false)
                            {
                                string m = cf.ErrorContent as string;
                                _hasValidContacts = false;
                                return m;
                            }
                            else
                            {
                                _hasValidContacts = true;
                                return null;
                            }
                        case "RescuePoint":
                            var rpf = ValidationRules.NotNullValidationRule.Default.Validate(RescuePoint);
                            if (rpf.IsValid == false)
                            {
                                string m = rpf.ErrorContent as string;
                                _hasValidRescuePoint = false;
                                return m;
                            }
                            else
                            {
                                // The rescue point must carry a non-empty Id to count as valid.
                                if (ValidationRules.StringNotEmptyValidationRule.Default.Validate(RescuePoint.Id).IsValid == false)
                                {
                                    _hasValidRescuePoint = false;
                                    return "?";
                                }
                                else
                                {
                                    _hasValidRescuePoint = true;
                                    return null;
                                }
                            }
                        default:
                            // Columns not handled here go to the base indexer. The finally block
                            // still recomputes IsValid from the flags.
                            return base[columnName];
                    }
                }
                finally
                {
                    // Combines all eleven flags. A column that was never queried keeps its initial
                    // false and holds IsValid false.
                    IsValid = _hasValidOrderer
                        && _hasValidBuyer
                        && _hasValidForestDistrict
                        && _hasValidSection
                        && _hasValidLumber
                        && _hasValidGoodsGrades
                        && _hasValidSizeGrade
                        && _hasValidMin
                        && _hasValidMax
                        && _hasValidContacts
                        && _hasValidRescuePoint;
                }
            }
        }

        [NonSerialized]
        private CutPiece _selectedCutPiece;
        [XmlIgnore]
        internal CutPiece SelectedCutPiece
        {
            get { return _selectedCutPiece; }
            set
            {
                if (_selectedCutPiece != value)
                {
                    _selectedCutPiece = value;
                    OnPropertyChanged(Member.GetName(() => SelectedCutPiece));
                }
            }
        }

        // Read only results
        public IEnumerable<CutPiece> CutPiecesDeleted { get { return CutPieces.Where(s => s.Deleted); } }
        /// <summary>
        /// The next three properties split positions into three states. Unused means no cut pieces
        /// at all, used and emptied means every piece is marked deleted, and filled means at least
        /// one piece remains. For example, two pieces with one deleted count as filled.
        /// </summary>
        public IEnumerable<CutPiece> CutPiecesNotDeleted { get { return CutPieces.Where(s => !s.Deleted); } }
        public bool IsUnused { get { return CutPieces.Count == 0; } }
        public bool IsUsedAndEmptied { get { return !IsUnused && !CutPiecesNotDeleted.Any(); } }
        public bool IsFilled { get { return !IsUnused && CutPiecesNotDeleted.Any(); } }
        // Should be public for XmlViewer binding
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanCleanup { get { return CutPiecesDeleted.Any() || CutPieces.Any(cp => (cp.Inputs.Count()) > 1); } }

        // Should be public for XmlViewer binding
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CutPiecesNotDeletedCount { get { return CutPiecesNotDeleted.Count(); } }
        /// <summary>
        /// Adds the Amount of each remaining piece's current input. Deleted pieces are excluded.
        /// </summary>
        public int CutPiecesAmountSum { get { return CutPiecesNotDeleted.Select(c => c.CurrentInput.Amount).Sum(); } }
        public double CutPiecesSolidCubicMeterSum
        {
            get
            {
                // cm³ to m³
                return (Math.PI / 4.00 / 1000000.00) * CutPiecesNotDeleted.Select(c => c.CurrentInput.SolidCubicCentimeterWithoutFactor_PI_BY_4E6).Sum();
            }
        }

        /// <summary>
        /// Queries every validated column through the indexer, so every flag is set and IsValid
        /// reflects the whole position. Min and Max are both queried, though either one sets both
        /// flags.
        /// </summary>
        public void Validate()
        {
            Validate(nameof(Orderer));
            Validate(nameof(Buyer));
            Validate(nameof(ForestDistrict));
            Validate(nameof(Section));
            Validate(nameof(Lumber));
            Validate(nameof(GoodsGrades));
            Validate(nameof(SizeGrade));
            Validate(nameof(Contacts));
            Validate(nameof(RescuePoint));
            Validate(nameof(Min));
            Validate(nameof(Max));
        }

        internal void Cleanup()
        {
            // The deleted pieces are copied into an array first because CutPiecesDeleted is a lazy
            // query over CutPieces. Removing items while enumerating it would fail.
            var cplDeleted = CutPiecesDeleted.ToArray();
            foreach (var cp in cplDeleted)
            {
                CutPieces.Remove(cp);
            }
            foreach (var cp in CutPieces)
            {
                if (cp.Inputs.Count > 1)
                {
                    // The current input is taken before Clear and then re-added, so each piece
                    // keeps only the input it currently uses.
                    var ci = cp.CurrentInput;
                    cp.Inputs.Clear();
                    cp.Inputs.Add(ci);
                }
            }
            // CanCleanup is computed, so its change is announced here after the pieces are
            // altered.
            OnPropertyChanged(Member.GetName(() => CanCleanup));
        }

        internal void AddFixValue()
        {
            FixValues.Add(new Fix());
            OnPropertyChanged(Member.GetName(() => HasFixValues));
        }

        internal void DeleteFixValue()
        {
            if (SelectedFixValue != null)
            {
                FixValues.Remove(SelectedFixValue);
                OnPropertyChanged(Member.GetName(() => HasFixValues));
            }
        }

        /// <summary>
        /// Sets the back-reference on each cut piece to this position. With includeInputs it also
        /// sets the back-reference on every input of every piece.
        /// </summary>
        internal void AssignOwnerOrderPositionToCutPieces(bool includeInputs = false)
        {
            foreach (CutPiece cp in CutPieces)
            {
                cp.OwnerOrderPosition = this;

                if (includeInputs)
                {
                    foreach (Input input in cp.Inputs)
                    {
                        input.OwnerOrderPosition = this;
                    }
                }
            }
        }

        internal OrderPosition CreateClone()
        {
            // An XML round trip yields a separate copy of all serialized state. XmlIgnore state
            // such as ForestDistrict, Section, XmlFileName and the selections is not copied.
            OrderPosition clone = OrderPosition.Deserialize(this.Serialize());
            // The copied pieces and inputs are pointed at the clone instead of at this position.
            clone.AssignOwnerOrderPositionToCutPieces(true);
            return clone;
        }

        internal static OrderPosition CreateNew(ObservableCollection<OrderPosition> ownerCollection)
        {
            // Replaces the constructor's default objects with null so the indexer reports them as
            // missing until chosen. MinValue dates count as unset in CompareTo. Min and Max start
            // at the shared default lengths.
            OrderPosition newOrderPosition = new OrderPosition
            {
                IsNew = true,
                XmlFileName = null,
                DateTimeCreated = DateTime.MinValue,
                DateTimeSent = DateTime.MinValue,
                DateTimeRetrieved = DateTime.MinValue,
                Orderer = null,
                Buyer = null,
                Lumber = null,
                SizeGrade = null,
                RescuePoint = null,
                Min = global::Cysalix.Proxy.EntityClasses.Helpers.StaticValues.MinLength,
                Max = global::Cysalix.Proxy.EntityClasses.Helpers.StaticValues.MaxLength,
            };
            return newOrderPosition;
        }

        internal static string GenerateXmlFileName(string path)
        {
            string fileName;
            // A new GUID name is drawn until no file with that name exists in the directory.
            do
            {
                fileName = Guid.NewGuid().ToString() + ".xml";
            }
            while (File.Exists(Path.Combine(path, fileName)));
            return fileName;
        }

        internal static OrderPosition Load(string fullFileName)
        {
            FileInfo fileInfo = new FileInfo(fullFileName);
            if (fileInfo.Exists)
            {
                // The file is read only when it exists, and a missing file returns null. Only the
                // pieces' owners are set here, not those of their inputs.
                OrderPosition orderPosition = LoadFromFile(fileInfo.FullName);
                orderPosition.XmlFileName = fileInfo.Name;
                orderPosition.AssignOwnerOrderPositionToCutPieces();
                return orderPosition;
            }
            return null;
        }

        internal OrderPosition CreatePartialCopyInMemory(bool keepWoodLogger = false)
        {
            // The copy comes from an XML round trip and is unchecked. WoodLogger is cleared unless
            // the caller asks to keep it.
            OrderPosition orderPositionInMemory = Deserialize(this.Serialize());
            orderPositionInMemory.IsChecked = false;
            if (!keepWoodLogger)
            {
                orderPositionInMemory.WoodLogger = null;
            }
            return orderPositionInMemory;
        }

        /// <summary>
        /// Writes the position to path joined with XmlFileName and returns that full name.
        /// XmlFileName must already be set.
        /// </summary>
        internal string Save(string path, Version version = null)
        {
            if (version != null)
            {
                ManagerVersion = version.ToString();
            }

            // Fix values are normalised before serializing, so the file holds the cleaned list.
            ReorganizeFixValues();

            string fullXmlName = Path.Combine(path, XmlFileName);
            SaveToFile(fullXmlName);

            // The computed cut-piece totals are announced only when there are pieces.
            if (CutPieces.Count > 0)
            {
                OnPropertyChanged(Member.GetName(() => CutPiecesNotDeletedCount));
                OnPropertyChanged(Member.GetName(() => CutPiecesAmountSum));
                OnPropertyChanged(Member.GetName(() => CutPiecesSolidCubicMeterSum));
            }
            return fullXmlName;
        }

        internal void Delete(string path)
        {
            // A position that was never saved has no file name, so nothing is deleted.
            if (XmlFileName != null)
            {
                string fullXmlName = Path.Combine(path, XmlFileName);
                File.Delete(fullXmlName);
            }
        }

        private void ReorganizeFixValues()
        {
            // Keeps only positive values, sorted ascending, with duplicates removed by Fix's own
            // equality. Values 5, 0 and 3 become 3 and 5. The array is built before Clear because
            // the query reads FixValues lazily.
            var newFixValues = FixValues.Where(f => f.Value > 0).OrderBy(f => f.Value).Distinct().ToArray();
            FixValues.Clear();
            foreach (var f in newFixValues)
            {
                FixValues.Add(f);
            }
            OnPropertyChanged(Member.GetName(() => HasFixValues));
        }

        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();
            // The base call prepares _backupCopy. Its collections are then replaced so later
            // changes to this position's lists do not show up in the backup.
            var c = _backupCopy as OrderPosition;

            // WorkingArea runs its own edit session, which CancelEdit and EndEdit below close.
            WorkingArea.BeginEdit();

            // Grade and contact items are shared by reference, so only the membership of these
            // lists is saved.
            c.GoodsGrades = new ObservableCollection<GoodsGrade>();
            foreach (var gg in this.GoodsGrades)
            {
                c.GoodsGrades.Add(gg);
            }

            c.FixValues = new ObservableCollection<Fix>();
            foreach (Fix f in FixValues)
            {
                // Fix entries are copied by value into new objects, so edits to a Fix in place
                // leave the backup unchanged.
                Fix newFix = new Fix { Value = f.Value };
                c.FixValues.Add(newFix);
            }

            c.Contacts = new ObservableCollection<Contact>();
            foreach (var contact in this.Contacts)
            {
                c.Contacts.Add(contact);
            }
        }

        protected override void OnCancelEdit()
        {
            var c = _backupCopy as OrderPosition;

            // Scalar fields are restored through their setters, so change notifications fire for
            // values that differ.
            OrderNumber = c.OrderNumber;
            Treetop = c.Treetop;
            Min = c.Min;
            Max = c.Max;
            Tolerance = c.Tolerance;
            EnduranceGuideline = c.EnduranceGuideline;
            Purpose = c.Purpose;

            WorkingArea.CancelEdit();

            Orderer = c.Orderer;
            Buyer = c.Buyer;
            Lumber = c.Lumber;
            SizeGrade = c.SizeGrade;
            RescuePoint = c.RescuePoint;

            // Collections are refilled in place rather than replaced, so holders of the current
            // collection instances see the restored items.
            GoodsGrades.Clear();
            foreach (var gg in c.GoodsGrades)
            {
                GoodsGrades.Add(gg);
            }

            FixValues.Clear();
            foreach (Fix f in c.FixValues)
            {
                FixValues.Add(f);
            }

            Contacts.Clear();
            foreach (var contact in c.Contacts)
            {
                Contacts.Add(contact);
            }

            // The base cancel runs last, after this position's own fields are restored.
            base.OnCancelEdit();
        }

        protected override void OnEndEdit()
        {
            // Before WorkingArea's session ends it receives the names of the chosen district and
            // section. Both must be set at this point.
            WorkingArea.ForestDistrict = ForestDistrict.Name;
            WorkingArea.Section = Section.Name;
            WorkingArea.EndEdit();

            base.OnEndEdit();
        }

        public override string ToString()
        {
            // Null parts print as empty. A missing order number is shown as "-", for example "- /
            // area / orderer / buyer / lumber".
            return string.Join(" / ",
                OrderNumber ?? "-",
                WorkingArea,
                Orderer,
                Buyer,
                Lumber
            );
        }

        public override bool Equals(Object obj)
        {
            // Equality and hashing stay with the base class. The override here changes nothing.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override int CompareTo(Object obj)
        {
            // Anything that is not an OrderPosition becomes null, which falls through to the base
            // comparison.
            return CompareTo(obj as OrderPosition);
        }

        /// <summary>
        /// Sorting uses the latest stage either position has reached: retrieved, then sent, then
        /// created. That date is compared on both, so an unset date sorts first. A null other, or
        /// two positions with no dates set, fall back to the base comparison.
        /// </summary>
        public int CompareTo(OrderPosition other)
        {
            if (other != null)
            {
                // If either position is retrieved, only the retrieved dates decide. A position
                // retrieved against one that was not retrieved sorts after it.
                if (DateTimeRetrieved > DateTime.MinValue || other.DateTimeRetrieved > DateTime.MinValue) return DateTimeRetrieved.CompareTo(other.DateTimeRetrieved);
                if (DateTimeSent > DateTime.MinValue || other.DateTimeSent > DateTime.MinValue) return DateTimeSent.CompareTo(other.DateTimeSent);
                if (DateTimeCreated > DateTime.MinValue || other.DateTimeCreated > DateTime.MinValue) return DateTimeCreated.CompareTo(other.DateTimeCreated);
            }
            return base.CompareTo(other);
        }
    }
}
