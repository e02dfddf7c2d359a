using System;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Legacy Type class.
    /// </summary>
    public abstract class LegacyType : ModelType
    {
        #region PROPERTY

        #region public

        /// <summary>
        /// Gets or sets that the lock requires a user group code when setting user codes via command.
        /// </summary>
        public bool updateGroup { get; set; }
        /// <summary>
        /// The setter is protected so that only model subclasses, such as Model1, can change the
        /// default rate.
        /// </summary>
        public int baudRate { get; protected set; }

        #endregion public

        #endregion PROPERTY

        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the LegacyType class.
        /// </summary>
        public LegacyType()
        {
            updateGroup = true;
            baudRate = 28800;
        }

        #endregion CONSTRUCTOR
    }
}
