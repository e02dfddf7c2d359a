using System;

namespace DaldeVex.Model
{
    #region Contexts
    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DaldeVexModel", Name="GlobalUserCategory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class GlobalUserCategory : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GlobalUserCategory object.
        /// </summary>
        /// <param name="userCategoryNo">Initial value of the UserCategoryNo property.</param>
        public static GlobalUserCategory CreateGlobalUserCategory(global::System.Int32 userCategoryNo)
        {
            GlobalUserCategory globalUserCategory = new GlobalUserCategory();
            globalUserCategory.UserCategoryNo = userCategoryNo;
            return globalUserCategory;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserCategoryNo
        {
            get
            {
                return _UserCategoryNo;
            }
            set
            {
                if (_UserCategoryNo != value)
                {
                    OnUserCategoryNoChanging(value);
                    ReportPropertyChanging("UserCategoryNo");
                    _UserCategoryNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "UserCategoryNo");
                    ReportPropertyChanged("UserCategoryNo");
                    OnUserCategoryNoChanged();
                }
            }
        }
        private global::System.Int32 _UserCategoryNo;
        partial void OnUserCategoryNoChanging(global::System.Int32 value);
        partial void OnUserCategoryNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                _CategoryName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CategoryName");
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private global::System.String _CategoryName;
        partial void OnCategoryNameChanging(global::System.String value);
        partial void OnCategoryNameChanged();

        #endregion
    
    }

    #endregion
    
}
