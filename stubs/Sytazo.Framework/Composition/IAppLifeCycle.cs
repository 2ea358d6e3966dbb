// Stand-in for the vendor framework: the application's life-cycle events and state, as the
// App registers itself in the container.
using System;
using System.ComponentModel;
using System.Windows;

namespace Sytazo.Composition
{
    /// <summary>
    /// The application's life cycle.
    /// </summary>
    public interface IAppLifeCycle
    {
        /// <summary>The application became the foreground application.</summary>
        event EventHandler Activated;

        /// <summary>The application stopped being the foreground application.</summary>
        event EventHandler Deactivated;

        /// <summary>The application is exiting.</summary>
        event ExitEventHandler Exit;

        /// <summary>The main window is closing; set Cancel to keep it open.</summary>
        event EventHandler<CancelEventArgs> Closing;

        /// <summary>The main window's content was rendered.</summary>
        event EventHandler UILoaded;

        /// <summary>The application is ready (raised once).</summary>
        event EventHandler Ready;

        /// <summary>A display is starting.</summary>
        event EventHandler DisplayStarting;

        /// <summary>A display has started.</summary>
        event EventHandler DisplayStarted;

        /// <summary>A display is stopping.</summary>
        event EventHandler DisplayStopping;

        /// <summary>A display has stopped.</summary>
        event EventHandler DisplayStopped;

        /// <summary>A user logged in.</summary>
        event EventHandler UserLogined;

        /// <summary>The user logged out.</summary>
        event EventHandler UserLogout;

        /// <summary>Whether <see cref="Ready"/> has been raised.</summary>
        bool IsReady { get; }

        /// <summary>Whether <see cref="UILoaded"/> has been raised.</summary>
        bool IsUILoaded { get; }
    }
}
