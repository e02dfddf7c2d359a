/*
 * Defines an Entity Framework entity for a card format record: bit-range bounds, parity settings,
 * permission flags, optional custom strings, one related CardType and a collection of GlobalUser
 * rows. Each mapped scalar setter runs the same sequence: Changing hook, ReportPropertyChanging,
 * SetValidValue, store, ReportPropertyChanged, then Changed hook; only the key FormatName first
 * checks that the value actually differs. Changed hooks on the First and Last bounds raise
 * PropertyChanged for the matching computed Length property, so bound views refresh when either
 * end of a range moves. A FormatLength change can rewrite the serial-number range when the related
 * CardType has CardSerialNumber set. For user-defined, maskable formats, parity type changes
 * rewrite parity positions and masks. The unmapped members at the end derive lengths and bit
 * positions from the nullable bounds, and a missing bound counts as zero.
 */
using DaldeVex.DatabaseFactory;
using DaldeVex.Language;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DaldeVex.Model
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DaldeVexModel", Name = "CardFormat")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class CardFormat : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CardFormat object.
        /// </summary>
        /// <param name="formatName">Initial value of the FormatName property.</param>
        /// <param name="cardTypeID">Initial value of the CardTypeID property.</param>
        /// <param name="driver">Initial value of the Driver property.</param>
        /// <param name="formatLength">Initial value of the FormatLength property.</param>
        /// <param name="formatNumber">Initial value of the FormatNumber property.</param>
        /// <param name="cardNumberOffset">Initial value of the CardNumberOffset property.</param>
        /// <param name="aLPreEnable">Initial value of the ALPreEnable property.</param>
        /// <param name="aLPreValue">Initial value of the ALPreValue property.</param>
        /// <param name="userDefined">Initial value of the UserDefined property.</param>
        /// <param name="canEdit">Initial value of the CanEdit property.</param>
        /// <param name="canCopy">Initial value of the CanCopy property.</param>
        /// <param name="canDelete">Initial value of the CanDelete property.</param>
        /// <param name="parity">Initial value of the Parity property.</param>
        /// <param name="customParity">Initial value of the CustomParity property.</param>
        /// <param name="bit75FIPS">Initial value of the Bit75FIPS property.</param>
        /// <param name="flags">Initial value of the Flags property.</param>
        /// <param name="isSwipeCardFormat">Initial value of the IsSwipeCardFormat property.</param>
        public static CardFormat CreateCardFormat(global::System.String formatName, global::System.String cardTypeID, global::System.String driver, global::System.Int32 formatLength, global::System.Int32 formatNumber, global::System.Int32 cardNumberOffset, global::System.Boolean aLPreEnable, global::System.Boolean aLPreValue, global::System.Boolean userDefined, global::System.Boolean canEdit, global::System.Boolean canCopy, global::System.Boolean canDelete, global::System.Boolean parity, global::System.Boolean customParity, global::System.Boolean bit75FIPS, global::System.Int32 flags, global::System.Boolean isSwipeCardFormat)
        {
            // Fills exactly the seventeen non-nullable mapped properties; every nullable bound,
            // parity bit, parity position and type, mask, IsMaskable, InputType, DataFormat and
            // custom field keeps its default null until a caller assigns it.
            CardFormat cardFormat = new CardFormat();
            // Assigning through the properties rather than the fields runs validation and the
            // hooks. A null cardTypeID or driver makes SetValidValue throw. A null formatName is
            // skipped by the key setter's equality guard, because the new object's field is
            // already null.
            cardFormat.FormatName = formatName;
            cardFormat.CardTypeID = cardTypeID;
            cardFormat.Driver = driver;
            // This assignment triggers OnFormatLengthChanged, but a freshly constructed object has
            // no related CardType yet, so the factory never fills in the serial-number range.
            cardFormat.FormatLength = formatLength;
            cardFormat.FormatNumber = formatNumber;
            cardFormat.CardNumberOffset = cardNumberOffset;
            cardFormat.ALPreEnable = aLPreEnable;
            cardFormat.ALPreValue = aLPreValue;
            // The parity type hooks read UserDefined and IsMaskable at the moment a type is
            // assigned, so these flags must be set before any parity type if those hooks are to
            // act.
            cardFormat.UserDefined = userDefined;
            cardFormat.CanEdit = canEdit;
            cardFormat.CanCopy = canCopy;
            cardFormat.CanDelete = canDelete;
            cardFormat.Parity = parity;
            cardFormat.CustomParity = customParity;
            cardFormat.Bit75FIPS = bit75FIPS;
            cardFormat.Flags = flags;
            cardFormat.IsSwipeCardFormat = isSwipeCardFormat;
            // The returned entity is not attached to any context; it is tracked only after a
            // caller adds or attaches it.
            return cardFormat;
        }

        #endregion

        #region Primitive Properties

        #region FormatName
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FormatName
        {
            get
            {
                return _FormatName;
            }
            set
            {
                // FormatName is the entity key. The guard means reassigning the current value,
                // including null onto a null field, does nothing: no hook runs, nothing is
                // reported and no validation happens.
                if (_FormatName != value)
                {
                    // The Changing hook runs before anything is reported or stored, so an
                    // implementation sees the old field value and receives the new one as its
                    // argument.
                    OnFormatNameChanging(value);
                    ReportPropertyChanging("FormatName");
                    // Passing false declares the string non-nullable, so a null that differs from
                    // the stored value throws here and leaves the old key in place.
                    _FormatName = StructuralObject.SetValidValue(value, false, "FormatName");
                    // The change is reported only after the new value is stored, so the tracker
                    // and the Changed hook that follows both see the updated key.
                    ReportPropertyChanged("FormatName");
                    OnFormatNameChanged();
                }
            }
        }
        private global::System.String _FormatName;
        /// <summary>
        /// These hooks have no body in this file; under C# partial-method rules, calls to an
        /// unimplemented partial method are omitted, so they do nothing unless another part of this
        /// partial class supplies them.
        /// </summary>
        partial void OnFormatNameChanging(global::System.String value);
        partial void OnFormatNameChanged();

        #endregion

        #region CardTypeID
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CardTypeID
        {
            get
            {
                return _CardTypeID;
            }
            set
            {
                // Unlike the key setter there is no equality check here, so assigning the same
                // string again still runs both hooks and both change reports.
                OnCardTypeIDChanging(value);
                ReportPropertyChanging("CardTypeID");
                // Non-nullable string: null throws rather than being stored. Any other string,
                // whatever its length, is accepted.
                _CardTypeID = StructuralObject.SetValidValue(value, false, "CardTypeID");
                ReportPropertyChanged("CardTypeID");
                OnCardTypeIDChanged();
            }
        }
        private global::System.String _CardTypeID;
        partial void OnCardTypeIDChanging(global::System.String value);
        partial void OnCardTypeIDChanged();

        #endregion

        #region Driver
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Driver
        {
            get
            {
                return _Driver;
            }
            set
            {
                // Same pattern as CardTypeID: every assignment runs the full hook and report
                // sequence, whether or not the value changed.
                OnDriverChanging(value);
                ReportPropertyChanging("Driver");
                // Declared non-nullable, so only null is refused; nothing in this class reads
                // Driver back.
                _Driver = StructuralObject.SetValidValue(value, false, "Driver");
                ReportPropertyChanged("Driver");
                OnDriverChanged();
            }
        }
        private global::System.String _Driver;
        partial void OnDriverChanging(global::System.String value);
        partial void OnDriverChanged();

        #endregion

        #region FormatLength
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FormatLength
        {
            get
            {
                return _FormatLength;
            }
            set
            {
                OnFormatLengthChanging(value);
                ReportPropertyChanging("FormatLength");
                // For a plain Int32, SetValidValue returns the value unchanged, so zero and
                // negative lengths are stored as given.
                _FormatLength = StructuralObject.SetValidValue(value, "FormatLength");
                ReportPropertyChanged("FormatLength");
                // Runs after the new length is stored, so OnFormatLengthChanged copies the updated
                // FormatLength into the serial-number range, not the previous one.
                OnFormatLengthChanged();
            }
        }
        private global::System.Int32 _FormatLength;
        partial void OnFormatLengthChanging(global::System.Int32 value);
        /// <summary>
        /// When the related CardType is present and its CardSerialNumber flag is true, the
        /// serial-number range is made to span the whole format, from position 1 through
        /// FormatLength. For FormatLength 37 that gives First 1, Last 37 and CardSerialNumberLength
        /// 37 - 1 + 1 = 37. With no CardType, or the flag false, nothing changes.
        /// </summary>
        partial void OnFormatLengthChanged()
        {
            // CardType reads the relationship reference and is null when no CardType is attached
            // or loaded; the check stops the flag lookup from dereferencing null.
            if (CardType != null)
            {
                if (CardType.CardSerialNumber)
                {
                    // Both assignments go through the full setters, so the tracker records both
                    // bounds as modified, and each setter's own Changed hook already raises
                    // CardSerialNumberLength.
                    CardSerialNumberFirst = 1;
                    CardSerialNumberLast = FormatLength;
                    // Raised again once both bounds are in place. Between the two assignments
                    // above, the derived length briefly combines the new First with the old Last,
                    // for example First 1 with an old Last of 20 gives 20.
                    OnPropertyChanged("CardSerialNumberLength");
                }
            }
        }

        #endregion

        #region FormatNumber
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FormatNumber
        {
            get
            {
                return _FormatNumber;
            }
            set
            {
                OnFormatNumberChanging(value);
                ReportPropertyChanging("FormatNumber");
                // Stored as given; no member in this class reads FormatNumber, and its Changed
                // hook has no body here.
                _FormatNumber = StructuralObject.SetValidValue(value, "FormatNumber");
                ReportPropertyChanged("FormatNumber");
                OnFormatNumberChanged();
            }
        }
        private global::System.Int32 _FormatNumber;
        partial void OnFormatNumberChanging(global::System.Int32 value);
        partial void OnFormatNumberChanged();

        #endregion

        #region CardNumberOffset
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CardNumberOffset
        {
            get
            {
                return _CardNumberOffset;
            }
            set
            {
                OnCardNumberOffsetChanging(value);
                ReportPropertyChanging("CardNumberOffset");
                // Stored without range checks; no member in this class reads CardNumberOffset
                // back.
                _CardNumberOffset = StructuralObject.SetValidValue(value, "CardNumberOffset");
                ReportPropertyChanged("CardNumberOffset");
                OnCardNumberOffsetChanged();
            }
        }
        private global::System.Int32 _CardNumberOffset;
        partial void OnCardNumberOffsetChanging(global::System.Int32 value);
        partial void OnCardNumberOffsetChanged();

        #endregion

        #region CardCodeFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CardCodeFirst
        {
            get
            {
                return _CardCodeFirst;
            }
            set
            {
                OnCardCodeFirstChanging(value);
                ReportPropertyChanging("CardCodeFirst");
                // Nullable Int32: null is stored as is and makes CardCodeLength, CSN_FstBit and
                // CSN_LastBit report 0.
                _CardCodeFirst = StructuralObject.SetValidValue(value, "CardCodeFirst");
                ReportPropertyChanged("CardCodeFirst");
                OnCardCodeFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _CardCodeFirst;
        partial void OnCardCodeFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// CardCodeLength is computed, not stored, so nothing else would tell bindings it changed;
        /// raising PropertyChanged here keeps a bound length display in step with the first bound.
        /// </summary>
        partial void OnCardCodeFirstChanged()
        {
            OnPropertyChanged("CardCodeLength");
        }

        #endregion

        #region CardCodeLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CardCodeLast
        {
            get
            {
                return _CardCodeLast;
            }
            set
            {
                OnCardCodeLastChanging(value);
                ReportPropertyChanging("CardCodeLast");
                // Every assignment is reported, even one that repeats the current bound.
                _CardCodeLast = StructuralObject.SetValidValue(value, "CardCodeLast");
                ReportPropertyChanged("CardCodeLast");
                OnCardCodeLastChanged();
            }
        }
        private Nullable<global::System.Int32> _CardCodeLast;
        partial void OnCardCodeLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Raised from the other end of the same range: with CardCodeFirst 2, setting CardCodeLast
        /// to 17 moves CardCodeLength to 16.
        /// </summary>
        partial void OnCardCodeLastChanged()
        {
            OnPropertyChanged("CardCodeLength");
        }

        #endregion

        #region FacilityFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FacilityFirst
        {
            get
            {
                return _FacilityFirst;
            }
            set
            {
                OnFacilityFirstChanging(value);
                ReportPropertyChanging("FacilityFirst");
                // A null FacilityFirst makes both FacilityLength and Facility_FstBit read 0.
                _FacilityFirst = StructuralObject.SetValidValue(value, "FacilityFirst");
                ReportPropertyChanged("FacilityFirst");
                OnFacilityFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _FacilityFirst;
        partial void OnFacilityFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Keeps bindings on the computed FacilityLength current when the lower bound moves.
        /// </summary>
        partial void OnFacilityFirstChanged()
        {
            OnPropertyChanged("FacilityLength");
        }

        #endregion

        #region FacilityLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FacilityLast
        {
            get
            {
                return _FacilityLast;
            }
            set
            {
                OnFacilityLastChanging(value);
                ReportPropertyChanging("FacilityLast");
                // A null FacilityLast makes both FacilityLength and Facility_lastBit read 0.
                _FacilityLast = StructuralObject.SetValidValue(value, "FacilityLast");
                ReportPropertyChanged("FacilityLast");
                OnFacilityLastChanged();
            }
        }
        private Nullable<global::System.Int32> _FacilityLast;
        partial void OnFacilityLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With FacilityFirst 9, setting FacilityLast to 24 makes FacilityLength 24 - 9 + 1 = 16,
        /// and this notification tells bound views to read it again.
        /// </summary>
        partial void OnFacilityLastChanged()
        {
            OnPropertyChanged("FacilityLength");
        }

        #endregion

        #region SystemCodeFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SystemCodeFirst
        {
            get
            {
                return _SystemCodeFirst;
            }
            set
            {
                OnSystemCodeFirstChanging(value);
                ReportPropertyChanging("SystemCodeFirst");
                // Null makes SystemCodeLength 0 regardless of the upper bound.
                _SystemCodeFirst = StructuralObject.SetValidValue(value, "SystemCodeFirst");
                ReportPropertyChanged("SystemCodeFirst");
                OnSystemCodeFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _SystemCodeFirst;
        partial void OnSystemCodeFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed SystemCodeLength, which has no stored field of its own.
        /// </summary>
        partial void OnSystemCodeFirstChanged()
        {
            OnPropertyChanged("SystemCodeLength");
        }

        #endregion

        #region SystemCodeLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SystemCodeLast
        {
            get
            {
                return _SystemCodeLast;
            }
            set
            {
                OnSystemCodeLastChanging(value);
                ReportPropertyChanging("SystemCodeLast");
                // Stored through the same validate-and-report sequence as every other nullable
                // bound.
                _SystemCodeLast = StructuralObject.SetValidValue(value, "SystemCodeLast");
                ReportPropertyChanged("SystemCodeLast");
                OnSystemCodeLastChanged();
            }
        }
        private Nullable<global::System.Int32> _SystemCodeLast;
        partial void OnSystemCodeLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With SystemCodeFirst 1, setting SystemCodeLast to 14 makes SystemCodeLength 14; the
        /// notification is what lets bound views pick that up.
        /// </summary>
        partial void OnSystemCodeLastChanged()
        {
            OnPropertyChanged("SystemCodeLength");
        }

        #endregion

        #region AgencyCodeFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AgencyCodeFirst
        {
            get
            {
                return _AgencyCodeFirst;
            }
            set
            {
                OnAgencyCodeFirstChanging(value);
                ReportPropertyChanging("AgencyCodeFirst");
                // Null makes AgencyCodeLength 0 even when AgencyCodeLast has a value.
                _AgencyCodeFirst = StructuralObject.SetValidValue(value, "AgencyCodeFirst");
                ReportPropertyChanged("AgencyCodeFirst");
                OnAgencyCodeFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _AgencyCodeFirst;
        partial void OnAgencyCodeFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed AgencyCodeLength whenever the lower bound is reassigned, changed
        /// or not.
        /// </summary>
        partial void OnAgencyCodeFirstChanged()
        {
            OnPropertyChanged("AgencyCodeLength");
        }

        #endregion

        #region AgencyCodeLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AgencyCodeLast
        {
            get
            {
                return _AgencyCodeLast;
            }
            set
            {
                OnAgencyCodeLastChanging(value);
                ReportPropertyChanging("AgencyCodeLast");
                // The upper bound is inclusive in the derived length, which is why the length
                // formula adds one.
                _AgencyCodeLast = StructuralObject.SetValidValue(value, "AgencyCodeLast");
                ReportPropertyChanged("AgencyCodeLast");
                OnAgencyCodeLastChanged();
            }
        }
        private Nullable<global::System.Int32> _AgencyCodeLast;
        partial void OnAgencyCodeLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With AgencyCodeFirst 2, setting AgencyCodeLast to 15 makes AgencyCodeLength 14.
        /// </summary>
        partial void OnAgencyCodeLastChanged()
        {
            OnPropertyChanged("AgencyCodeLength");
        }

        #endregion

        #region CredentialSeriesFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CredentialSeriesFirst
        {
            get
            {
                return _CredentialSeriesFirst;
            }
            set
            {
                OnCredentialSeriesFirstChanging(value);
                ReportPropertyChanging("CredentialSeriesFirst");
                // Null makes CredentialSeriesLength 0.
                _CredentialSeriesFirst = StructuralObject.SetValidValue(value, "CredentialSeriesFirst");
                ReportPropertyChanged("CredentialSeriesFirst");
                OnCredentialSeriesFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _CredentialSeriesFirst;
        partial void OnCredentialSeriesFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed CredentialSeriesLength so bindings re-read it.
        /// </summary>
        partial void OnCredentialSeriesFirstChanged()
        {
            OnPropertyChanged("CredentialSeriesLength");
        }

        #endregion

        #region CredentialSeriesLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CredentialSeriesLast
        {
            get
            {
                return _CredentialSeriesLast;
            }
            set
            {
                OnCredentialSeriesLastChanging(value);
                ReportPropertyChanging("CredentialSeriesLast");
                // Equal bounds describe a one-position field rather than an empty one.
                _CredentialSeriesLast = StructuralObject.SetValidValue(value, "CredentialSeriesLast");
                ReportPropertyChanged("CredentialSeriesLast");
                OnCredentialSeriesLastChanged();
            }
        }
        private Nullable<global::System.Int32> _CredentialSeriesLast;
        partial void OnCredentialSeriesLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Setting CredentialSeriesLast to 16 while CredentialSeriesFirst is 16 makes
        /// CredentialSeriesLength 16 - 16 + 1 = 1.
        /// </summary>
        partial void OnCredentialSeriesLastChanged()
        {
            OnPropertyChanged("CredentialSeriesLength");
        }

        #endregion

        #region IssueFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IssueFirst
        {
            get
            {
                return _IssueFirst;
            }
            set
            {
                OnIssueFirstChanging(value);
                ReportPropertyChanging("IssueFirst");
                // Feeds both IssueLength and IssueCo_FstBit; null turns both into 0.
                _IssueFirst = StructuralObject.SetValidValue(value, "IssueFirst");
                ReportPropertyChanged("IssueFirst");
                OnIssueFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _IssueFirst;
        partial void OnIssueFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Only IssueLength is notified here; IssueCo_FstBit is also derived from this value but
        /// gets no notification from this hook.
        /// </summary>
        partial void OnIssueFirstChanged()
        {
            OnPropertyChanged("IssueLength");
        }

        #endregion

        #region IssueLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IssueLast
        {
            get
            {
                return _IssueLast;
            }
            set
            {
                OnIssueLastChanging(value);
                ReportPropertyChanging("IssueLast");
                // Feeds IssueLength and IssueCo_LastBit; null makes both read 0.
                _IssueLast = StructuralObject.SetValidValue(value, "IssueLast");
                ReportPropertyChanged("IssueLast");
                OnIssueLastChanged();
            }
        }
        private Nullable<global::System.Int32> _IssueLast;
        partial void OnIssueLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With IssueFirst 17, setting IssueLast to 20 makes IssueLength 4.
        /// </summary>
        partial void OnIssueLastChanged()
        {
            OnPropertyChanged("IssueLength");
        }

        #endregion

        #region PersonIdentifierFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PersonIdentifierFirst
        {
            get
            {
                return _PersonIdentifierFirst;
            }
            set
            {
                OnPersonIdentifierFirstChanging(value);
                ReportPropertyChanging("PersonIdentifierFirst");
                // Null makes PersonIdentifierLength 0.
                _PersonIdentifierFirst = StructuralObject.SetValidValue(value, "PersonIdentifierFirst");
                ReportPropertyChanged("PersonIdentifierFirst");
                OnPersonIdentifierFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _PersonIdentifierFirst;
        partial void OnPersonIdentifierFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed PersonIdentifierLength so bound views refresh when the lower bound
        /// moves.
        /// </summary>
        partial void OnPersonIdentifierFirstChanged()
        {
            OnPropertyChanged("PersonIdentifierLength");
        }

        #endregion

        #region PersonIdentifierLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PersonIdentifierLast
        {
            get
            {
                return _PersonIdentifierLast;
            }
            set
            {
                OnPersonIdentifierLastChanging(value);
                ReportPropertyChanging("PersonIdentifierLast");
                // Any integer is stored; the length getter does no ordering check between this
                // value and the lower bound.
                _PersonIdentifierLast = StructuralObject.SetValidValue(value, "PersonIdentifierLast");
                ReportPropertyChanged("PersonIdentifierLast");
                OnPersonIdentifierLastChanged();
            }
        }
        private Nullable<global::System.Int32> _PersonIdentifierLast;
        partial void OnPersonIdentifierLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With PersonIdentifierFirst 21, setting PersonIdentifierLast to 30 makes
        /// PersonIdentifierLength 10.
        /// </summary>
        partial void OnPersonIdentifierLastChanged()
        {
            OnPropertyChanged("PersonIdentifierLength");
        }

        #endregion

        #region OrganizationCatFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OrganizationCatFirst
        {
            get
            {
                return _OrganizationCatFirst;
            }
            set
            {
                OnOrganizationCatFirstChanging(value);
                ReportPropertyChanging("OrganizationCatFirst");
                // Null makes OrganizationCatLength 0.
                _OrganizationCatFirst = StructuralObject.SetValidValue(value, "OrganizationCatFirst");
                ReportPropertyChanged("OrganizationCatFirst");
                OnOrganizationCatFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _OrganizationCatFirst;
        partial void OnOrganizationCatFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed OrganizationCatLength.
        /// </summary>
        partial void OnOrganizationCatFirstChanged()
        {
            OnPropertyChanged("OrganizationCatLength");
        }

        #endregion

        #region OrganizationCatLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OrganizationCatLast
        {
            get
            {
                return _OrganizationCatLast;
            }
            set
            {
                OnOrganizationCatLastChanging(value);
                ReportPropertyChanging("OrganizationCatLast");
                // Stored through the common validate-and-report sequence.
                _OrganizationCatLast = StructuralObject.SetValidValue(value, "OrganizationCatLast");
                ReportPropertyChanged("OrganizationCatLast");
                OnOrganizationCatLastChanged();
            }
        }
        private Nullable<global::System.Int32> _OrganizationCatLast;
        partial void OnOrganizationCatLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With OrganizationCatFirst 31, setting OrganizationCatLast to 31 gives
        /// OrganizationCatLength 1.
        /// </summary>
        partial void OnOrganizationCatLastChanged()
        {
            OnPropertyChanged("OrganizationCatLength");
        }

        #endregion

        #region OrganizationIdentifierFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OrganizationIdentifierFirst
        {
            get
            {
                return _OrganizationIdentifierFirst;
            }
            set
            {
                OnOrganizationIdentifierFirstChanging(value);
                ReportPropertyChanging("OrganizationIdentifierFirst");
                // Null makes OrganizationIdentifierLength 0.
                _OrganizationIdentifierFirst = StructuralObject.SetValidValue(value, "OrganizationIdentifierFirst");
                ReportPropertyChanged("OrganizationIdentifierFirst");
                OnOrganizationIdentifierFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _OrganizationIdentifierFirst;
        partial void OnOrganizationIdentifierFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed OrganizationIdentifierLength when the lower bound is assigned.
        /// </summary>
        partial void OnOrganizationIdentifierFirstChanged()
        {
            OnPropertyChanged("OrganizationIdentifierLength");
        }

        #endregion

        #region OrganizationIdentifierLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OrganizationIdentifierLast
        {
            get
            {
                return _OrganizationIdentifierLast;
            }
            set
            {
                OnOrganizationIdentifierLastChanging(value);
                ReportPropertyChanging("OrganizationIdentifierLast");
                // Every assignment is reported to the tracker, even one with the current value.
                _OrganizationIdentifierLast = StructuralObject.SetValidValue(value, "OrganizationIdentifierLast");
                ReportPropertyChanged("OrganizationIdentifierLast");
                OnOrganizationIdentifierLastChanged();
            }
        }
        private Nullable<global::System.Int32> _OrganizationIdentifierLast;
        partial void OnOrganizationIdentifierLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With OrganizationIdentifierFirst 32, setting OrganizationIdentifierLast to 35 gives
        /// OrganizationIdentifierLength 4.
        /// </summary>
        partial void OnOrganizationIdentifierLastChanged()
        {
            OnPropertyChanged("OrganizationIdentifierLength");
        }

        #endregion

        #region PerAssociationCatFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PerAssociationCatFirst
        {
            get
            {
                return _PerAssociationCatFirst;
            }
            set
            {
                OnPerAssociationCatFirstChanging(value);
                ReportPropertyChanging("PerAssociationCatFirst");
                // Null makes PerAssociationCatLength 0.
                _PerAssociationCatFirst = StructuralObject.SetValidValue(value, "PerAssociationCatFirst");
                ReportPropertyChanged("PerAssociationCatFirst");
                OnPerAssociationCatFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _PerAssociationCatFirst;
        partial void OnPerAssociationCatFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed PerAssociationCatLength.
        /// </summary>
        partial void OnPerAssociationCatFirstChanged()
        {
            OnPropertyChanged("PerAssociationCatLength");
        }

        #endregion

        #region PerAssociationCatLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PerAssociationCatLast
        {
            get
            {
                return _PerAssociationCatLast;
            }
            set
            {
                OnPerAssociationCatLastChanging(value);
                ReportPropertyChanging("PerAssociationCatLast");
                // Stored as given, with no relation enforced to FormatLength or to the other
                // ranges.
                _PerAssociationCatLast = StructuralObject.SetValidValue(value, "PerAssociationCatLast");
                ReportPropertyChanged("PerAssociationCatLast");
                OnPerAssociationCatLastChanged();
            }
        }
        private Nullable<global::System.Int32> _PerAssociationCatLast;
        partial void OnPerAssociationCatLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With PerAssociationCatFirst 36, setting PerAssociationCatLast to 36 gives
        /// PerAssociationCatLength 1.
        /// </summary>
        partial void OnPerAssociationCatLastChanged()
        {
            OnPropertyChanged("PerAssociationCatLength");
        }

        #endregion

        #region CardSerialNumberFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CardSerialNumberFirst
        {
            get
            {
                return _CardSerialNumberFirst;
            }
            set
            {
                OnCardSerialNumberFirstChanging(value);
                ReportPropertyChanging("CardSerialNumberFirst");
                // Written directly by callers, and also set to 1 by OnFormatLengthChanged when the
                // related CardType has CardSerialNumber set.
                _CardSerialNumberFirst = StructuralObject.SetValidValue(value, "CardSerialNumberFirst");
                ReportPropertyChanged("CardSerialNumberFirst");
                OnCardSerialNumberFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _CardSerialNumberFirst;
        partial void OnCardSerialNumberFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Also runs on the OnFormatLengthChanged path, so that path raises CardSerialNumberLength
        /// from here as well as directly.
        /// </summary>
        partial void OnCardSerialNumberFirstChanged()
        {
            OnPropertyChanged("CardSerialNumberLength");
        }

        #endregion

        #region CardSerialNumberLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CardSerialNumberLast
        {
            get
            {
                return _CardSerialNumberLast;
            }
            set
            {
                OnCardSerialNumberLastChanging(value);
                ReportPropertyChanging("CardSerialNumberLast");
                // OnFormatLengthChanged copies FormatLength into this bound, so a later
                // FormatLength change can overwrite a value a user entered.
                _CardSerialNumberLast = StructuralObject.SetValidValue(value, "CardSerialNumberLast");
                ReportPropertyChanged("CardSerialNumberLast");
                OnCardSerialNumberLastChanged();
            }
        }
        private Nullable<global::System.Int32> _CardSerialNumberLast;
        partial void OnCardSerialNumberLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With CardSerialNumberFirst 1, setting CardSerialNumberLast to 37 gives
        /// CardSerialNumberLength 37.
        /// </summary>
        partial void OnCardSerialNumberLastChanged()
        {
            OnPropertyChanged("CardSerialNumberLength");
        }

        #endregion

        #region OddParityFiledFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OddParityFiledFirst
        {
            get
            {
                return _OddParityFiledFirst;
            }
            set
            {
                OnOddParityFiledFirstChanging(value);
                ReportPropertyChanging("OddParityFiledFirst");
                // Null makes OddParityFiledLength 0.
                _OddParityFiledFirst = StructuralObject.SetValidValue(value, "OddParityFiledFirst");
                ReportPropertyChanged("OddParityFiledFirst");
                OnOddParityFiledFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _OddParityFiledFirst;
        partial void OnOddParityFiledFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed OddParityFiledLength, using the member name exactly as it is
        /// spelled.
        /// </summary>
        partial void OnOddParityFiledFirstChanged()
        {
            OnPropertyChanged("OddParityFiledLength");
        }

        #endregion

        #region OddParityFiledLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OddParityFiledLast
        {
            get
            {
                return _OddParityFiledLast;
            }
            set
            {
                OnOddParityFiledLastChanging(value);
                ReportPropertyChanging("OddParityFiledLast");
                // Stored through the common sequence; the name is used as it stands in every
                // report string.
                _OddParityFiledLast = StructuralObject.SetValidValue(value, "OddParityFiledLast");
                ReportPropertyChanged("OddParityFiledLast");
                OnOddParityFiledLastChanged();
            }
        }
        private Nullable<global::System.Int32> _OddParityFiledLast;
        partial void OnOddParityFiledLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With OddParityFiledFirst 14, setting OddParityFiledLast to 26 gives OddParityFiledLength
        /// 13.
        /// </summary>
        partial void OnOddParityFiledLastChanged()
        {
            OnPropertyChanged("OddParityFiledLength");
        }

        #endregion

        #region EvenParityFiledFirst
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EvenParityFiledFirst
        {
            get
            {
                return _EvenParityFiledFirst;
            }
            set
            {
                OnEvenParityFiledFirstChanging(value);
                ReportPropertyChanging("EvenParityFiledFirst");
                // Null makes EvenParityFiledLength 0.
                _EvenParityFiledFirst = StructuralObject.SetValidValue(value, "EvenParityFiledFirst");
                ReportPropertyChanged("EvenParityFiledFirst");
                OnEvenParityFiledFirstChanged();
            }
        }
        private Nullable<global::System.Int32> _EvenParityFiledFirst;
        partial void OnEvenParityFiledFirstChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// Notifies the computed EvenParityFiledLength.
        /// </summary>
        partial void OnEvenParityFiledFirstChanged()
        {
            OnPropertyChanged("EvenParityFiledLength");
        }

        #endregion

        #region EvenParityFiledLast
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EvenParityFiledLast
        {
            get
            {
                return _EvenParityFiledLast;
            }
            set
            {
                OnEvenParityFiledLastChanging(value);
                ReportPropertyChanging("EvenParityFiledLast");
                // Accepted whatever its relation to the odd-parity range; nothing in this class
                // checks for overlap.
                _EvenParityFiledLast = StructuralObject.SetValidValue(value, "EvenParityFiledLast");
                ReportPropertyChanged("EvenParityFiledLast");
                OnEvenParityFiledLastChanged();
            }
        }
        private Nullable<global::System.Int32> _EvenParityFiledLast;
        partial void OnEvenParityFiledLastChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// With EvenParityFiledFirst 2, setting EvenParityFiledLast to 13 gives
        /// EvenParityFiledLength 12.
        /// </summary>
        partial void OnEvenParityFiledLastChanged()
        {
            OnPropertyChanged("EvenParityFiledLength");
        }

        #endregion

        #region OddParityBit
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OddParityBit
        {
            get
            {
                return _OddParityBit;
            }
            set
            {
                OnOddParityBitChanging(value);
                ReportPropertyChanging("OddParityBit");
                // A single nullable position with no paired bound, so no derived length depends on
                // it, and its Changed hook has no body here.
                _OddParityBit = StructuralObject.SetValidValue(value, "OddParityBit");
                ReportPropertyChanged("OddParityBit");
                OnOddParityBitChanged();
            }
        }
        private Nullable<global::System.Int32> _OddParityBit;
        partial void OnOddParityBitChanging(Nullable<global::System.Int32> value);
        partial void OnOddParityBitChanged();

        #endregion

        #region EvenParityBit
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EvenParityBit
        {
            get
            {
                return _EvenParityBit;
            }
            set
            {
                OnEvenParityBitChanging(value);
                ReportPropertyChanging("EvenParityBit");
                // Stored like OddParityBit: nullable, no derived member and no hook body in this
                // file.
                _EvenParityBit = StructuralObject.SetValidValue(value, "EvenParityBit");
                ReportPropertyChanged("EvenParityBit");
                OnEvenParityBitChanged();
            }
        }
        private Nullable<global::System.Int32> _EvenParityBit;
        partial void OnEvenParityBitChanging(Nullable<global::System.Int32> value);
        partial void OnEvenParityBitChanged();

        #endregion

        #region IsMaskable
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsMaskable
        {
            get
            {
                return _IsMaskable;
            }
            set
            {
                OnIsMaskableChanging(value);
                ReportPropertyChanging("IsMaskable");
                // Nullable Boolean. The parity type hooks test IsMaskable == true, so null behaves
                // like false there and blocks both of their branches.
                _IsMaskable = StructuralObject.SetValidValue(value, "IsMaskable");
                ReportPropertyChanged("IsMaskable");
                OnIsMaskableChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsMaskable;
        partial void OnIsMaskableChanging(Nullable<global::System.Boolean> value);
        partial void OnIsMaskableChanged();

        #endregion

        #region FirstParityBitPosition
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FirstParityBitPosition
        {
            get
            {
                return _FirstParityBitPosition;
            }
            set
            {
                OnFirstParityBitPositionChanging(value);
                ReportPropertyChanging("FirstParityBitPosition");
                // Written both by callers and by OnFirstParityBitTypeChanged, which sets it to 255
                // alongside parity type 255 and clears it to null when the type leaves 255.
                _FirstParityBitPosition = StructuralObject.SetValidValue(value, "FirstParityBitPosition");
                ReportPropertyChanged("FirstParityBitPosition");
                OnFirstParityBitPositionChanged();
            }
        }
        private Nullable<global::System.Int32> _FirstParityBitPosition;
        partial void OnFirstParityBitPositionChanging(Nullable<global::System.Int32> value);
        partial void OnFirstParityBitPositionChanged();

        #endregion

        #region FirstParityBitType
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FirstParityBitType
        {
            get
            {
                return _FirstParityBitType;
            }
            set
            {
                OnFirstParityBitTypeChanging(value);
                ReportPropertyChanging("FirstParityBitType");
                // Setting the type runs OnFirstParityBitTypeChanged afterwards, which may rewrite
                // FirstParityBitPosition and FirstBitMask.
                _FirstParityBitType = StructuralObject.SetValidValue(value, "FirstParityBitType");
                ReportPropertyChanged("FirstParityBitType");
                OnFirstParityBitTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _FirstParityBitType;
        partial void OnFirstParityBitTypeChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// For user-defined formats with IsMaskable true, choosing type 255 forces position 255 and
        /// sets FirstBitMask to the sixteen-F string. Choosing any other type while the position is
        /// still 255 clears the position to null, and the mask is left as it is. Built-in formats,
        /// and maskable values of false or null, just store the type.
        /// </summary>
        partial void OnFirstParityBitTypeChanged()
        {
            // Reads UserDefined as it stands when the type is assigned, so whether UserDefined is
            // set before or after the type decides whether this block runs.
            if (UserDefined)
            {
                // A lifted comparison against a null Int32 is false, so a null type never selects
                // this branch and falls through to the position check.
                if (IsMaskable == true && FirstParityBitType == 255)
                {
                    // Goes through the position setter, so the change is tracked and reported like
                    // a user edit; the position hook has no body here, so the cascade stops there.
                    FirstParityBitPosition = 255;
                    // Written through its setter, so the new mask is tracked and saved with the
                    // entity like any other edit.
                    FirstBitMask = "FFFFFFFFFFFFFFFF";
                }
                else
                if (IsMaskable == true && FirstParityBitPosition == 255)
                {
                    // Reached when the type is anything other than 255, including null, while the
                    // position still holds 255; for example, type 255 sets position 255, then type
                    // 1 sets it back to null.
                    FirstParityBitPosition = null;
                }
            }
        }

        #endregion

        #region SecondParityBitPosition
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SecondParityBitPosition
        {
            get
            {
                return _SecondParityBitPosition;
            }
            set
            {
                OnSecondParityBitPositionChanging(value);
                ReportPropertyChanging("SecondParityBitPosition");
                // Written both by callers and by OnSecondParityBitTypeChanged, where 255 pairs
                // with parity type 255.
                _SecondParityBitPosition = StructuralObject.SetValidValue(value, "SecondParityBitPosition");
                ReportPropertyChanged("SecondParityBitPosition");
                OnSecondParityBitPositionChanged();
            }
        }
        private Nullable<global::System.Int32> _SecondParityBitPosition;
        partial void OnSecondParityBitPositionChanging(Nullable<global::System.Int32> value);
        partial void OnSecondParityBitPositionChanged();

        #endregion

        #region SecondParityBitType
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SecondParityBitType
        {
            get
            {
                return _SecondParityBitType;
            }
            set
            {
                OnSecondParityBitTypeChanging(value);
                ReportPropertyChanging("SecondParityBitType");
                // Assigning the type runs OnSecondParityBitTypeChanged after the value is stored,
                // so that hook compares the new type.
                _SecondParityBitType = StructuralObject.SetValidValue(value, "SecondParityBitType");
                ReportPropertyChanged("SecondParityBitType");
                OnSecondParityBitTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _SecondParityBitType;
        partial void OnSecondParityBitTypeChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// The same rules as for the first parity bit, applied to the second position and
        /// SecondBitMask. With UserDefined true and IsMaskable true: type 255 gives position 255
        /// and the sixteen-F mask; a later type such as 3 clears position 255 to null and keeps the
        /// mask.
        /// </summary>
        partial void OnSecondParityBitTypeChanged()
        {
            if (UserDefined)
            {
                // Both conditions need IsMaskable to be exactly true; false or null skips the
                // rewrite entirely.
                if (IsMaskable == true && SecondParityBitType == 255)
                {
                    // Set through the tracked setter, so saving the entity persists this position
                    // along with the type.
                    SecondParityBitPosition = 255;
                    SecondBitMask = "FFFFFFFFFFFFFFFF";
                }
                else
                if (IsMaskable == true && SecondParityBitPosition == 255)
                {
                    // Only a position of exactly 255 is cleared; any other position a caller chose
                    // survives a type change.
                    SecondParityBitPosition = null;
                }
            }
        }

        #endregion

        #region ThirdParityBitPosition
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThirdParityBitPosition
        {
            get
            {
                return _ThirdParityBitPosition;
            }
            set
            {
                OnThirdParityBitPositionChanging(value);
                ReportPropertyChanging("ThirdParityBitPosition");
                // Written both by callers and by OnThirdParityBitTypeChanged, where 255 pairs with
                // parity type 255.
                _ThirdParityBitPosition = StructuralObject.SetValidValue(value, "ThirdParityBitPosition");
                ReportPropertyChanged("ThirdParityBitPosition");
                OnThirdParityBitPositionChanged();
            }
        }
        private Nullable<global::System.Int32> _ThirdParityBitPosition;
        partial void OnThirdParityBitPositionChanging(Nullable<global::System.Int32> value);
        partial void OnThirdParityBitPositionChanged();

        #endregion

        #region ThirdParityBitType
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThirdParityBitType
        {
            get
            {
                return _ThirdParityBitType;
            }
            set
            {
                OnThirdParityBitTypeChanging(value);
                ReportPropertyChanging("ThirdParityBitType");
                // Assigning the type runs OnThirdParityBitTypeChanged, which can change
                // ThirdBitMask and therefore HasThirdParity.
                _ThirdParityBitType = StructuralObject.SetValidValue(value, "ThirdParityBitType");
                ReportPropertyChanged("ThirdParityBitType");
                OnThirdParityBitTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _ThirdParityBitType;
        partial void OnThirdParityBitTypeChanging(Nullable<global::System.Int32> value);
        /// <summary>
        /// The same rules as for the first parity bit, applied to the third position and
        /// ThirdBitMask. Unlike the other two masks, this mask feeds HasThirdParity, so type 255
        /// here also changes that derived flag.
        /// </summary>
        partial void OnThirdParityBitTypeChanged()
        {
            if (UserDefined)
            {
                // Both branches need IsMaskable to be exactly true; a null IsMaskable leaves the
                // third position and mask untouched.
                if (IsMaskable == true && ThirdParityBitType == 255)
                {
                    // Set through the tracked setter, so the change is reported and saved like a
                    // direct edit.
                    ThirdParityBitPosition = 255;
                    // After this assignment HasThirdParity returns false, because ThirdBitMask now
                    // equals its comparison string. IsThirdParityOptional still returns true,
                    // because this block only runs when UserDefined is true.
                    ThirdBitMask = "FFFFFFFFFFFFFFFF";
                }
                else
                if (IsMaskable == true && ThirdParityBitPosition == 255)
                {
                    // Clears only a leftover 255; the mask set alongside it is not restored, so
                    // HasThirdParity stays false after this branch.
                    ThirdParityBitPosition = null;
                }
            }
        }

        #endregion

        #region FirstBitMask
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstBitMask
        {
            get
            {
                return _FirstBitMask;
            }
            set
            {
                OnFirstBitMaskChanging(value);
                ReportPropertyChanging("FirstBitMask");
                // Passing true allows null. Any string is accepted, with no check on its length or
                // characters.
                _FirstBitMask = StructuralObject.SetValidValue(value, true, "FirstBitMask");
                ReportPropertyChanged("FirstBitMask");
                OnFirstBitMaskChanged();
            }
        }
        private global::System.String _FirstBitMask;
        partial void OnFirstBitMaskChanging(global::System.String value);
        partial void OnFirstBitMaskChanged();

        #endregion

        #region SecondBitMask
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondBitMask
        {
            get
            {
                return _SecondBitMask;
            }
            set
            {
                OnSecondBitMaskChanging(value);
                ReportPropertyChanging("SecondBitMask");
                // Nullable string stored as given; OnSecondParityBitTypeChanged writes the
                // sixteen-F string here for maskable user-defined formats.
                _SecondBitMask = StructuralObject.SetValidValue(value, true, "SecondBitMask");
                ReportPropertyChanged("SecondBitMask");
                OnSecondBitMaskChanged();
            }
        }
        private global::System.String _SecondBitMask;
        partial void OnSecondBitMaskChanging(global::System.String value);
        partial void OnSecondBitMaskChanged();

        #endregion

        #region ThirdBitMask
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThirdBitMask
        {
            get
            {
                return _ThirdBitMask;
            }
            set
            {
                OnThirdBitMaskChanging(value);
                ReportPropertyChanging("ThirdBitMask");
                // Feeds HasThirdParity: null or any text other than the sixteen-F string makes
                // that flag true.
                _ThirdBitMask = StructuralObject.SetValidValue(value, true, "ThirdBitMask");
                ReportPropertyChanged("ThirdBitMask");
                OnThirdBitMaskChanged();
            }
        }
        private global::System.String _ThirdBitMask;
        partial void OnThirdBitMaskChanging(global::System.String value);
        partial void OnThirdBitMaskChanged();

        #endregion

        #region ALPreEnable
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ALPreEnable
        {
            get
            {
                return _ALPreEnable;
            }
            set
            {
                OnALPreEnableChanging(value);
                ReportPropertyChanging("ALPreEnable");
                // Non-nullable Boolean stored as given; no member in this class reads ALPreEnable.
                _ALPreEnable = StructuralObject.SetValidValue(value, "ALPreEnable");
                ReportPropertyChanged("ALPreEnable");
                OnALPreEnableChanged();
            }
        }
        private global::System.Boolean _ALPreEnable;
        partial void OnALPreEnableChanging(global::System.Boolean value);
        partial void OnALPreEnableChanged();

        #endregion

        #region ALPreValue
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ALPreValue
        {
            get
            {
                return _ALPreValue;
            }
            set
            {
                OnALPreValueChanging(value);
                ReportPropertyChanging("ALPreValue");
                // Non-nullable Boolean stored as given; no member in this class reads ALPreValue.
                _ALPreValue = StructuralObject.SetValidValue(value, "ALPreValue");
                ReportPropertyChanged("ALPreValue");
                OnALPreValueChanged();
            }
        }
        private global::System.Boolean _ALPreValue;
        partial void OnALPreValueChanging(global::System.Boolean value);
        partial void OnALPreValueChanged();

        #endregion

        #region UserDefined
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UserDefined
        {
            get
            {
                return _UserDefined;
            }
            set
            {
                OnUserDefinedChanging(value);
                ReportPropertyChanging("UserDefined");
                // Gates all three parity type hooks and is one of the three inputs to
                // IsThirdParityOptional, so true here makes that property true on its own.
                _UserDefined = StructuralObject.SetValidValue(value, "UserDefined");
                ReportPropertyChanged("UserDefined");
                OnUserDefinedChanged();
            }
        }
        private global::System.Boolean _UserDefined;
        partial void OnUserDefinedChanging(global::System.Boolean value);
        partial void OnUserDefinedChanged();

        #endregion

        #region CanEdit
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanEdit
        {
            get
            {
                return _CanEdit;
            }
            set
            {
                OnCanEditChanging(value);
                ReportPropertyChanging("CanEdit");
                // Read by IsThirdParityOptional: true makes it true regardless of the third mask.
                _CanEdit = StructuralObject.SetValidValue(value, "CanEdit");
                ReportPropertyChanged("CanEdit");
                OnCanEditChanged();
            }
        }
        private global::System.Boolean _CanEdit;
        partial void OnCanEditChanging(global::System.Boolean value);
        partial void OnCanEditChanged();

        #endregion

        #region CanCopy
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanCopy
        {
            get
            {
                return _CanCopy;
            }
            set
            {
                OnCanCopyChanging(value);
                ReportPropertyChanging("CanCopy");
                // Stored as given; no member in this class reads CanCopy.
                _CanCopy = StructuralObject.SetValidValue(value, "CanCopy");
                ReportPropertyChanged("CanCopy");
                OnCanCopyChanged();
            }
        }
        private global::System.Boolean _CanCopy;
        partial void OnCanCopyChanging(global::System.Boolean value);
        partial void OnCanCopyChanged();

        #endregion

        #region CanDelete
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanDelete
        {
            get
            {
                return _CanDelete;
            }
            set
            {
                OnCanDeleteChanging(value);
                ReportPropertyChanging("CanDelete");
                // Stored as given; no member in this class reads CanDelete.
                _CanDelete = StructuralObject.SetValidValue(value, "CanDelete");
                ReportPropertyChanged("CanDelete");
                OnCanDeleteChanged();
            }
        }
        private global::System.Boolean _CanDelete;
        partial void OnCanDeleteChanging(global::System.Boolean value);
        partial void OnCanDeleteChanged();

        #endregion

        #region Parity
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Parity
        {
            get
            {
                return _Parity;
            }
            set
            {
                OnParityChanging(value);
                ReportPropertyChanging("Parity");
                // Stored as given; the parity position, type and mask logic in this class does not
                // consult Parity.
                _Parity = StructuralObject.SetValidValue(value, "Parity");
                ReportPropertyChanged("Parity");
                OnParityChanged();
            }
        }
        private global::System.Boolean _Parity;
        partial void OnParityChanging(global::System.Boolean value);
        partial void OnParityChanged();

        #endregion

        #region CustomParity
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CustomParity
        {
            get
            {
                return _CustomParity;
            }
            set
            {
                OnCustomParityChanging(value);
                ReportPropertyChanging("CustomParity");
                // Stored as given; no member in this class reads CustomParity.
                _CustomParity = StructuralObject.SetValidValue(value, "CustomParity");
                ReportPropertyChanged("CustomParity");
                OnCustomParityChanged();
            }
        }
        private global::System.Boolean _CustomParity;
        partial void OnCustomParityChanging(global::System.Boolean value);
        partial void OnCustomParityChanged();

        #endregion

        #region Bit75FIPS
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Bit75FIPS
        {
            get
            {
                return _Bit75FIPS;
            }
            set
            {
                OnBit75FIPSChanging(value);
                ReportPropertyChanging("Bit75FIPS");
                // Stored as given; no member in this class reads Bit75FIPS.
                _Bit75FIPS = StructuralObject.SetValidValue(value, "Bit75FIPS");
                ReportPropertyChanged("Bit75FIPS");
                OnBit75FIPSChanged();
            }
        }
        private global::System.Boolean _Bit75FIPS;
        partial void OnBit75FIPSChanging(global::System.Boolean value);
        partial void OnBit75FIPSChanged();

        #endregion

        #region Flags
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Flags
        {
            get
            {
                return _Flags;
            }
            set
            {
                OnFlagsChanging(value);
                ReportPropertyChanging("Flags");
                // The whole Int32 is stored as given; no member in this class interprets its
                // individual bits.
                _Flags = StructuralObject.SetValidValue(value, "Flags");
                ReportPropertyChanged("Flags");
                OnFlagsChanged();
            }
        }
        private global::System.Int32 _Flags;
        partial void OnFlagsChanging(global::System.Int32 value);
        partial void OnFlagsChanged();

        #endregion

        #region InputType
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String InputType
        {
            get
            {
                return _InputType;
            }
            set
            {
                OnInputTypeChanging(value);
                ReportPropertyChanging("InputType");
                // Optional string: null is accepted, and no member in this class reads InputType.
                _InputType = StructuralObject.SetValidValue(value, true, "InputType");
                ReportPropertyChanged("InputType");
                OnInputTypeChanged();
            }
        }
        private global::System.String _InputType;
        partial void OnInputTypeChanging(global::System.String value);
        partial void OnInputTypeChanged();

        #endregion

        #region DataFormat
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DataFormat
        {
            get
            {
                return _DataFormat;
            }
            set
            {
                OnDataFormatChanging(value);
                ReportPropertyChanging("DataFormat");
                // Optional string: null is accepted, and no member in this class reads DataFormat.
                _DataFormat = StructuralObject.SetValidValue(value, true, "DataFormat");
                ReportPropertyChanged("DataFormat");
                OnDataFormatChanged();
            }
        }
        private global::System.String _DataFormat;
        partial void OnDataFormatChanging(global::System.String value);
        partial void OnDataFormatChanged();

        #endregion

        #region CustomField1
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField1
        {
            get
            {
                return _CustomField1;
            }
            set
            {
                OnCustomField1Changing(value);
                ReportPropertyChanging("CustomField1");
                // CustomField1 through CustomField10 share one shape: optional strings that accept
                // null, with no hook bodies and no derived members in this class.
                _CustomField1 = StructuralObject.SetValidValue(value, true, "CustomField1");
                ReportPropertyChanged("CustomField1");
                OnCustomField1Changed();
            }
        }
        private global::System.String _CustomField1;
        partial void OnCustomField1Changing(global::System.String value);
        partial void OnCustomField1Changed();

        #endregion

        #region CustomField2
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField2
        {
            get
            {
                return _CustomField2;
            }
            set
            {
                OnCustomField2Changing(value);
                ReportPropertyChanging("CustomField2");
                _CustomField2 = StructuralObject.SetValidValue(value, true, "CustomField2");
                ReportPropertyChanged("CustomField2");
                OnCustomField2Changed();
            }
        }
        private global::System.String _CustomField2;
        partial void OnCustomField2Changing(global::System.String value);
        partial void OnCustomField2Changed();

        #endregion

        #region CustomField3
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField3
        {
            get
            {
                return _CustomField3;
            }
            set
            {
                OnCustomField3Changing(value);
                ReportPropertyChanging("CustomField3");
                _CustomField3 = StructuralObject.SetValidValue(value, true, "CustomField3");
                ReportPropertyChanged("CustomField3");
                OnCustomField3Changed();
            }
        }
        private global::System.String _CustomField3;
        partial void OnCustomField3Changing(global::System.String value);
        partial void OnCustomField3Changed();

        #endregion

        #region CustomField4
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField4
        {
            get
            {
                return _CustomField4;
            }
            set
            {
                OnCustomField4Changing(value);
                ReportPropertyChanging("CustomField4");
                _CustomField4 = StructuralObject.SetValidValue(value, true, "CustomField4");
                ReportPropertyChanged("CustomField4");
                OnCustomField4Changed();
            }
        }
        private global::System.String _CustomField4;
        partial void OnCustomField4Changing(global::System.String value);
        partial void OnCustomField4Changed();

        #endregion

        #region CustomField5
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField5
        {
            get
            {
                return _CustomField5;
            }
            set
            {
                OnCustomField5Changing(value);
                ReportPropertyChanging("CustomField5");
                _CustomField5 = StructuralObject.SetValidValue(value, true, "CustomField5");
                ReportPropertyChanged("CustomField5");
                OnCustomField5Changed();
            }
        }
        private global::System.String _CustomField5;
        partial void OnCustomField5Changing(global::System.String value);
        partial void OnCustomField5Changed();

        #endregion

        #region CustomField6
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField6
        {
            get
            {
                return _CustomField6;
            }
            set
            {
                OnCustomField6Changing(value);
                ReportPropertyChanging("CustomField6");
                // Like the other custom fields, every assignment is reported to the tracker, even
                // when the text is unchanged.
                _CustomField6 = StructuralObject.SetValidValue(value, true, "CustomField6");
                ReportPropertyChanged("CustomField6");
                OnCustomField6Changed();
            }
        }
        private global::System.String _CustomField6;
        partial void OnCustomField6Changing(global::System.String value);
        partial void OnCustomField6Changed();

        #endregion

        #region CustomField7
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField7
        {
            get
            {
                return _CustomField7;
            }
            set
            {
                OnCustomField7Changing(value);
                ReportPropertyChanging("CustomField7");
                _CustomField7 = StructuralObject.SetValidValue(value, true, "CustomField7");
                ReportPropertyChanged("CustomField7");
                OnCustomField7Changed();
            }
        }
        private global::System.String _CustomField7;
        partial void OnCustomField7Changing(global::System.String value);
        partial void OnCustomField7Changed();

        #endregion

        #region CustomField8
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField8
        {
            get
            {
                return _CustomField8;
            }
            set
            {
                OnCustomField8Changing(value);
                ReportPropertyChanging("CustomField8");
                _CustomField8 = StructuralObject.SetValidValue(value, true, "CustomField8");
                ReportPropertyChanged("CustomField8");
                OnCustomField8Changed();
            }
        }
        private global::System.String _CustomField8;
        partial void OnCustomField8Changing(global::System.String value);
        partial void OnCustomField8Changed();

        #endregion

        #region CustomField9
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField9
        {
            get
            {
                return _CustomField9;
            }
            set
            {
                OnCustomField9Changing(value);
                ReportPropertyChanging("CustomField9");
                _CustomField9 = StructuralObject.SetValidValue(value, true, "CustomField9");
                ReportPropertyChanged("CustomField9");
                OnCustomField9Changed();
            }
        }
        private global::System.String _CustomField9;
        partial void OnCustomField9Changing(global::System.String value);
        partial void OnCustomField9Changed();

        #endregion

        #region CustomField10
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomField10
        {
            get
            {
                return _CustomField10;
            }
            set
            {
                OnCustomField10Changing(value);
                ReportPropertyChanging("CustomField10");
                // The last custom field follows the same rules; it is mapped and serialized like
                // the others.
                _CustomField10 = StructuralObject.SetValidValue(value, true, "CustomField10");
                ReportPropertyChanged("CustomField10");
                OnCustomField10Changed();
            }
        }
        private global::System.String _CustomField10;
        partial void OnCustomField10Changing(global::System.String value);
        partial void OnCustomField10Changed();

        #endregion

        #region IsSwipeCardFormat

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsSwipeCardFormat
        {
            get
            {
                return _IsSwipeCardFormat;
            }
            set
            {
                OnIsSwipeCardFormatChanging(value);
                ReportPropertyChanging("IsSwipeCardFormat");
                // Non-nullable Boolean passed in by the factory; no member in this class reads
                // IsSwipeCardFormat.
                _IsSwipeCardFormat = StructuralObject.SetValidValue(value, "IsSwipeCardFormat");
                ReportPropertyChanged("IsSwipeCardFormat");
                OnIsSwipeCardFormatChanged();
            }
        }
        private global::System.Boolean _IsSwipeCardFormat;
        partial void OnIsSwipeCardFormatChanging(global::System.Boolean value);
        partial void OnIsSwipeCardFormatChanged();

        #endregion
    
        #endregion

        #region Navigation Properties			
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_CardFormat_CardType", "CardType")]
        public CardType CardType
        {
            get
            {
                // Looks up the reference through the FK_CardFormat_CardType association and its
                // CardType role; Value is null when no related CardType is attached or loaded,
                // which is what OnFormatLengthChanged checks for.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardType>("DaldeVexModel.FK_CardFormat_CardType", "CardType").Value;
            }
            // Assigning through Value changes the relationship on this entity's side, and
            // assigning null removes the related CardType.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardType>("DaldeVexModel.FK_CardFormat_CardType", "CardType").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CardType> CardTypeReference
        {
            get
            {
                // Returns the same EntityReference that the CardType property reads, so callers
                // can check IsLoaded or call Load before reading CardType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CardType>("DaldeVexModel.FK_CardFormat_CardType", "CardType");
            }
            set
            {
                // A null assignment is silently ignored, so this setter cannot clear the
                // relationship; only a non-null reference reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CardType>("DaldeVexModel.FK_CardFormat_CardType", "CardType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DaldeVexModel", "FK_GlobalUser_CardFormat", "GlobalUser")]
        public EntityCollection<GlobalUser> GlobalUsers
        {
            get
            {
                // Returns the related GlobalUser collection through the FK_GlobalUser_CardFormat
                // association; it is empty until related rows are added or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GlobalUser>("DaldeVexModel.FK_GlobalUser_CardFormat", "GlobalUser");
            }
            set
            {
                // Behaves like the CardTypeReference setter: null is ignored and a non-null
                // collection goes to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GlobalUser>("DaldeVexModel.FK_GlobalUser_CardFormat", "GlobalUser", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Unmapped and not a data member, so it is neither saved nor serialized. Returns the
        /// inclusive span, for example First 3 and Last 10 give 8; either bound null gives 0, and
        /// reversed bounds give a negative value such as First 10 and Last 3 giving -6.
        /// </summary>
        public int CardCodeLength
        {
            get { return !CardCodeFirst.HasValue || !CardCodeLast.HasValue ? 0 : CardCodeLast.Value - CardCodeFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the facility range: First 9 and Last 24 give 16, equal bounds give 1,
        /// and a missing bound gives 0.
        /// </summary>
        public int FacilityLength
        {
            get { return !FacilityLast.HasValue || !FacilityFirst.HasValue ? 0 : FacilityLast.Value - FacilityFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the system code range: First 1 and Last 14 give 14; 0 when either
        /// bound is null.
        /// </summary>
        public int SystemCodeLength
        {
            get { return !SystemCodeLast.HasValue || !SystemCodeFirst.HasValue ? 0 : SystemCodeLast.Value - SystemCodeFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the agency code range: First 2 and Last 15 give 14; 0 when either
        /// bound is null.
        /// </summary>
        public int AgencyCodeLength
        {
            get { return !AgencyCodeLast.HasValue || !AgencyCodeFirst.HasValue ? 0 : AgencyCodeLast.Value - AgencyCodeFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the credential series range: First 16 and Last 16 give 1, so 0 only
        /// means at least one bound is missing.
        /// </summary>
        public int CredentialSeriesLength
        {
            get { return !CredentialSeriesLast.HasValue || !CredentialSeriesFirst.HasValue ? 0 : CredentialSeriesLast.Value - CredentialSeriesFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the issue range: First 17 and Last 20 give 4; 0 when either bound is
        /// null.
        /// </summary>
        public int IssueLength
        {
            get { return !IssueLast.HasValue || !IssueFirst.HasValue ? 0 : IssueLast.Value - IssueFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the person identifier range: First 21 and Last 30 give 10; 0 when
        /// either bound is null.
        /// </summary>
        public int PersonIdentifierLength
        {
            get { return !PersonIdentifierLast.HasValue || !PersonIdentifierFirst.HasValue ? 0 : PersonIdentifierLast.Value - PersonIdentifierFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the organization category range: First 31 and Last 31 give 1; 0 when
        /// either bound is null.
        /// </summary>
        public int OrganizationCatLength
        {
            get { return !OrganizationCatLast.HasValue || !OrganizationCatFirst.HasValue ? 0 : OrganizationCatLast.Value - OrganizationCatFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the organization identifier range: First 32 and Last 35 give 4; 0 when
        /// either bound is null.
        /// </summary>
        public int OrganizationIdentifierLength
        {
            get { return !OrganizationIdentifierLast.HasValue || !OrganizationIdentifierFirst.HasValue ? 0 : OrganizationIdentifierLast.Value - OrganizationIdentifierFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the per-association category range: First 36 and Last 36 give 1; 0
        /// when either bound is null.
        /// </summary>
        public int PerAssociationCatLength
        {
            get { return !PerAssociationCatLast.HasValue || !PerAssociationCatFirst.HasValue ? 0 : PerAssociationCatLast.Value - PerAssociationCatFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the serial-number range; after OnFormatLengthChanged fills it, this
        /// equals FormatLength, for example 37 for positions 1 through 37.
        /// </summary>
        public int CardSerialNumberLength
        {
            get { return !CardSerialNumberLast.HasValue || !CardSerialNumberFirst.HasValue ? 0 : CardSerialNumberLast.Value - CardSerialNumberFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the odd-parity range: First 14 and Last 26 give 13; 0 when either
        /// bound is null.
        /// </summary>
        public int OddParityFiledLength
        {
            get { return !OddParityFiledLast.HasValue || !OddParityFiledFirst.HasValue ? 0 : OddParityFiledLast.Value - OddParityFiledFirst.Value + 1; }
        }

        /// <summary>
        /// Inclusive span of the even-parity range: First 2 and Last 13 give 12; 0 when either
        /// bound is null.
        /// </summary>
        public int EvenParityFiledLength
        {
            get { return !EvenParityFiledLast.HasValue || !EvenParityFiledFirst.HasValue ? 0 : EvenParityFiledLast.Value - EvenParityFiledFirst.Value + 1; }
        }

        /// <summary>
        /// True whenever ThirdBitMask is not exactly the sixteen-F string, including when it is
        /// null. String inequality in C# is ordinal and case-sensitive, so a lowercase version of
        /// that string still counts as a different mask.
        /// </summary>
        public bool HasThirdParity { get { return ThirdBitMask != "FFFFFFFFFFFFFFFF"; } }
        /// <summary>
        /// Only a format that is not user-defined, not editable and whose third mask is exactly the
        /// sixteen-F string yields false; any one of the three conditions makes it true.
        /// </summary>
        public bool IsThirdParityOptional
        {
            get
            {
                return HasThirdParity || CanEdit || UserDefined;
            }
            set
            {
                // The assigned value is discarded; assigning anything only raises PropertyChanged,
                // so bindings re-read the computed getter.
                OnPropertyChanged("IsThirdParityOptional");
            }
        }

        /// <summary>
        /// CSN_FstBit and CSN_LastBit read the CardCode bounds, not the CardSerialNumber bounds,
        /// and turn a null bound into 0.
        /// </summary>
        public int CSN_FstBit { get { return !CardCodeFirst.HasValue ? 0 : CardCodeFirst.Value; } }
        public int CSN_LastBit { get { return !CardCodeLast.HasValue ? 0 : CardCodeLast.Value; } }

        /// <summary>
        /// Facility_FstBit and Facility_lastBit expose the facility bounds as plain integers, with
        /// null read as 0, so 0 cannot be told apart from a missing bound.
        /// </summary>
        public int Facility_FstBit { get { return !FacilityFirst.HasValue ? 0 : FacilityFirst.Value; } }
        public int Facility_lastBit { get { return !FacilityLast.HasValue ? 0 : FacilityLast.Value; } }

        /// <summary>
        /// The four sentinel values are plain auto-properties without EDM or DataMember attributes.
        /// They are not mapped or serialized, start at 0 on every new instance and raise no change
        /// notification.
        /// </summary>
        public int StartSentinel_Lo { get; set; }
        public int StartSentinel_Ho { get; set; }
        public int EndSentinel_Lo { get; set; }
        public int EndSentinel_Ho { get; set; }
        /// <summary>
        /// IssueCo_FstBit and IssueCo_LastBit read IssueFirst and IssueLast and turn null into 0;
        /// they are computed and raise no notification of their own.
        /// </summary>
        public int IssueCo_FstBit { get { return !IssueFirst.HasValue ? 0 : IssueFirst.Value; } }
        public int IssueCo_LastBit { get { return !IssueLast.HasValue ? 0 : IssueLast.Value; } }
    }
}
