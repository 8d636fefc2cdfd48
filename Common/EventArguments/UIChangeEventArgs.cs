/*
 * Carries a pair of values of any two types as event data: the constructor stores both, and two
 * read-only properties hand them back, so neither value can be replaced after construction.
 */
using System;

namespace EvmeNia.Common.EventArguments
{
    /// <summary>
    /// Provides data that is associated with an event.
    /// </summary>
    public class UIChangeEventArgs<TParameter1, TParameter2> : EventArgs
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// These defaults are always overwritten by the constructor, which is the only way to
        /// create an instance.
        /// </summary>
        private TParameter1 m_TParameter1 = default(TParameter1);
        private TParameter2 m_TParameter2 = default(TParameter2);

        #endregion

        #region CONSTRUCTOR/S

        public UIChangeEventArgs(TParameter1 tParameter1, TParameter2 tParameter2)
        {
            m_TParameter1 = tParameter1;
            m_TParameter2 = tParameter2;
        }

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Returns exactly what was passed as the constructor's first argument, including null for
        /// reference types.
        /// </summary>
        public TParameter1 FirstParamenter
        {
            get { return m_TParameter1; }
        }

        public TParameter2 SecondParamenter
        {
            get { return m_TParameter2; }
        }

        #endregion
    }
}
