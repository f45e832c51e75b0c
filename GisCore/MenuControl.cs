using System;
using System.ComponentModel.Composition;
using System.Windows;

namespace GisCore
{
    /// <summary>
    /// A control that a plugin puts into the ribbon, the application menu, a contextual group or
    /// the left slide panel. Subclasses are exported as MenuControl without an Export of their own.
    /// </summary>
    [InheritedExport(typeof(MenuControl))]
    public abstract class MenuControl
    {
        private const char PathSeparator = '/';

        private MenuControlRegistration _registration;
        private FrameworkElement _control;

        /// <summary>
        /// GetRegistration is called once and its result kept.
        /// </summary>
        public MenuControlRegistration Registration
        {
            get { return _registration ?? (_registration = GetRegistration()); }
        }

        /// <summary>
        /// GetRegistrationControl is called once and its result kept, so whatever the subclass
        /// creates there stays bound to the attached control.
        /// </summary>
        public FrameworkElement Control
        {
            get { return _control ?? (_control = GetRegistrationControl()); }
        }

        public static bool IsRooted(string path)
        {
            return path != null && path.Length > 0 && path[0] == PathSeparator;
        }

        public bool IsRooted()
        {
            return IsRooted(Registration.Path);
        }

        /// <summary>
        /// The control names of the path in order, without empty ones.
        /// </summary>
        public static string[] PathElements(string path)
        {
            return (path ?? string.Empty).Split(new[] { PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected abstract MenuControlRegistration GetRegistration();

        protected abstract FrameworkElement GetRegistrationControl();
    }
}
