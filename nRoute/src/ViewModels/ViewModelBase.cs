using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace nRoute.ViewModels
{
    /// <summary>
    /// Base of the view models: tells bindings which property has changed.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region Events (1)

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods (1)

        // Protected Methods (1) 

        /// <summary>
        /// Raises PropertyChanged with the name of the property that the expression selects,
        /// as in <c>NotifyPropertyChanged(() => Title)</c>.
        /// </summary>
        protected void NotifyPropertyChanged<T>(Expression<Func<T>> property)
        {
            string propertyName = ((MemberExpression)property.Body).Member.Name;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods
    }
}
