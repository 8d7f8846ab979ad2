/*
 * Holds a data bank value and compares it either with a serialized local value or with a second
 * data bank's value. Value is fixed at false for every subclass.
 */
using System;
using RenteVio.Internal.DataBank;
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    public abstract class ConditionData<TD, T> : ConditionData where TD : DataBankTyped<T> where T : IComparable<T>
    {
        [SerializeField]
        private TD m_Data;

        [SerializeField]
        private bool m_compareLocal;
        [SerializeField]
        private T m_ComparedLocal;
        [SerializeField]
        private TD m_ComparedData;

        public override void Initialize()
        {
            
        }

        /// <summary>
        /// Follows the IComparable sign: negative when m_Data's value sorts before the comparand,
        /// zero when equal, positive after. m_compareLocal chooses m_ComparedLocal instead of
        /// m_ComparedData.Value.
        /// </summary>
        public int Compare => m_compareLocal ? m_Data.Value.CompareTo(m_ComparedLocal) : m_Data.Value.CompareTo(m_ComparedData.Value);

        public sealed override bool Value => false;
    }
}
