/*
 * Installs, at startup, a service locator that answers only IEventAggregator, always with the same
 * EventAggregator instance, so every caller shares one set of events.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using CommonServiceLocator;
using Prism.Events;

namespace ZensaLix.CommandPlayer.Theme.Example
{
    /// <summary>
    /// Sets up the service locator that the library's filter controls ask for an IEventAggregator.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            EventAggregatorLocator locator = new EventAggregatorLocator();
            // Set before base.OnStartup so that the locator is already in place when Startup
            // handlers run.
            ServiceLocator.SetLocatorProvider(() => locator);
            base.OnStartup(e);
        }

        /// <summary>
        /// Answers IEventAggregator with the application's one EventAggregator.
        /// </summary>
        private class EventAggregatorLocator : ServiceLocatorImplBase
        {
            /// <summary>
            /// Made once per locator, and the locator is made once, so every request gets this same
            /// instance whatever key it passes.
            /// </summary>
            private readonly IEventAggregator eventAggregator = new EventAggregator();

            protected override object DoGetInstance(Type serviceType, string key)
            {
                if (serviceType == typeof(IEventAggregator))
                {
                    return eventAggregator;
                }
                // Any other service type fails here, while DoGetAllInstances yields an empty
                // sequence for it instead.
                throw new InvalidOperationException("No instance of " + serviceType.Name);
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                if (serviceType == typeof(IEventAggregator))
                {
                    yield return eventAggregator;
                }
            }
        }
    }
}
