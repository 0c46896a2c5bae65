/*
 * Compares two items of type T by the value of one property, which is read through a
 * PropertyDescriptor, and orders them in a chosen direction. Compare reads both values and hands
 * them to CompareValues, which uses the IComparable of x, then that of y, and otherwise compares
 * their string forms. The result is negated for descending order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LeerlingDossier.Data
{
    class SortComparer<T> : IComparer<T>
    {
        private PropertyDescriptor m_PropDesc;
        private ListSortDirection m_Direction;

        public SortComparer(PropertyDescriptor propDesc, ListSortDirection direction)
        {
            m_PropDesc = propDesc;
            m_Direction = direction;
        }

        #region IComparer<T> Members

        /// <summary>
        /// The descriptor must fit T, since it reads each item's property value before the values
        /// are compared.
        /// </summary>
        int IComparer<T>.Compare(T x, T y)
        {
            object xValue = m_PropDesc.GetValue(x);
            object yValue = m_PropDesc.GetValue(y);

            return CompareValues(xValue, yValue, m_Direction);
        }

        #endregion

        private int CompareValues(object xValue, object yValue, ListSortDirection direction)
        {
            int retValue = 0;

            if (xValue is IComparable)
            {
                retValue = ((IComparable)xValue).CompareTo(yValue);
            }
            else if (yValue is IComparable)
            {
                // y decides, so its result is negated to stay the order of x against y.
                retValue = -((IComparable)yValue).CompareTo(xValue);
            }
            else if (xValue != null && !xValue.Equals(yValue))
            {
                // This is reached only when neither value is IComparable: two unequal values with
                // x non-null compare by ToString, while a null x or equal values leave 0.
                retValue = xValue.ToString().CompareTo(yValue == null ? null : yValue.ToString());
            }

            if (direction == ListSortDirection.Ascending)
            {
                return retValue;
            }
            else
            {
                // For example, x = 3 and y = 5 give a negative CompareTo result, which becomes
                // positive here so that 5 sorts first.
                return retValue * -1;
            }

        }
    }
}
