/*
 * Base class that provides INotifyPropertyChanged for DependencyObject-derived types. Handlers are
 * attached through a lock-free add/remove, and changes are announced by name or by a property
 * lambda. SetField assigns a backing field and raises the event only when the value actually
 * differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;

namespace Talrarel.KorDss.Common.Utilities
{
     public class NotifyPropertyChangedBase : DependencyObject, INotifyPropertyChanged
        {
            private PropertyChangedEventHandler _propertyChangedEvent;

            /// <summary>
            /// Each accessor reads the current delegate, builds a combined or reduced copy, and
            /// swaps it in with CompareExchange. If another thread changed the field in the
            /// meantime, the swap fails and the loop retries with the newer value, so concurrent
            /// subscriptions are not lost.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged
            {
                add
                {
                    var currentHandler = _propertyChangedEvent;
                    PropertyChangedEventHandler previousHandler;

                    do
                    {
                        previousHandler = currentHandler;
                        var updatedHandler = (PropertyChangedEventHandler) Delegate.Combine(previousHandler, value);
                        currentHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChangedEvent, updatedHandler, previousHandler);
                    }
                    while ((object)currentHandler != previousHandler);
                }
                remove
                {
                    var currentHandler = _propertyChangedEvent;
                    PropertyChangedEventHandler previousHandler;

                    do
                    {
                        previousHandler = currentHandler;
                        var updatedHandler = (PropertyChangedEventHandler)Delegate.Remove(previousHandler, value);
                        currentHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChangedEvent, updatedHandler, previousHandler);
                    } 
                    while ((object)currentHandler != previousHandler);
                }
            }

            /// <summary>
            /// When true, every raise is suppressed, including those from SetField, although
            /// SetField still assigns the field.
            /// </summary>
            public virtual bool IgnorePropertyChangeEvents { get; set; }

            protected void RaisePropertyChangedEvent(string propertyName)
            {
                if (IgnorePropertyChangeEvents)
                    return;

                // With no subscribers there is nothing to invoke, so no event args are allocated.
                if (_propertyChangedEvent == null)
                    return;

                var args = new PropertyChangedEventArgs(propertyName);
                _propertyChangedEvent(this, args);
            }

            protected void RaisePropertyChangedEvent<TProperty>(Expression<Func<TProperty>> property)
            {
                RaisePropertyChangedEvent(GetPropertyName(property));
            }

            protected string GetPropertyName<TProperty>(Expression<Func<TProperty>> property)
            {
                // The lambda body must be a plain member access: () => Title yields "Title", while
                // any other body shape makes this cast throw InvalidCastException.
                return (((MemberExpression)property.Body).Member).Name;
            }

            protected bool SetField<T, TProperty>(ref T referenceField, T newValue, Expression<Func<TProperty>> property)
            {
                // Uses the type's default equality. If the field holds 5, setting 5 returns false
                // and raises nothing; setting 6 assigns it, raises the event and returns true.
                if (EqualityComparer<T>.Default.Equals(referenceField, newValue))
                    return false;

                referenceField = newValue;
                RaisePropertyChangedEvent(property);

                return true;
            }
        }
}
