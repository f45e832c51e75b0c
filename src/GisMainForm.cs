/*
 * Main-form part, exported both under its interface and its own type. Init stores the MEF manager,
 * initializes the control manager and then wires the layout ribbon buttons to the dock manager.
 * Dispose saves plugin properties before it disposes the MEF manager.
 */
using GisCore;
using GisCore.PluginProperties;
using GisCore.WPF;
using GisMainFormCore.MenutItems.Layout;
using System;
using System.ComponentModel.Composition;

namespace GisMainFormCore
{
    [Export(typeof(IGisMainForm))]
    [Export]
    public class GisMainForm : IGisMainForm, IDisposable
    {
        #region Properties

        [Import(typeof(IControlManager))]
        private IControlManager _controlManager;

        [Import(typeof(IPluginPropertiesManager))]
        private IPluginPropertiesManager _pluginPropertiesManager;

        [Import(typeof(IDockManager))]
        private IDockManager _dockManager;

        private IMEFManager _mefManager = null;
        #endregion

        #region Public members

        public IMEFManager MefManager { get { return _mefManager; } }

        /// <summary>
        /// Init must run before Dispose, because Dispose uses the manager stored here.
        /// </summary>
        public void Init(IMEFManager mefManager)
        {
            _mefManager = mefManager;

            _controlManager.Init();

            SetRibbonButtons();
        }

        public void Dispose()
        {
            _pluginPropertiesManager.Save();
            _mefManager.Dispose();
        }
        #endregion

        #region Private members
        /// <summary>
        /// Each button is wired only if it is found. The load item is given UserLayoutExist as its
        /// second delegate, tying loading to a saved user layout existing.
        /// </summary>
        private void SetRibbonButtons()
        {
            var defaultLayout = _controlManager.GetMenuControl(typeof(DefaultLayoutRibbonButton));
            if( defaultLayout != null && defaultLayout.Control is Telerik.Windows.Controls.RadRibbonButton defaultLayoutButton )
                defaultLayoutButton.Command = new RelayCommand((p) => _dockManager.SetDefaultLayout());

            var userLayout = _controlManager.GetMenuControl(typeof(UserLayoutRibbonButton)) as UserLayoutRibbonButton;
            if (userLayout != null)
            {
                userLayout.SaveMenuItem.Command = new RelayCommand((p) => _dockManager.SaveUserLayout());
                userLayout.LoadMenuItem.Command = new RelayCommand((p) => _dockManager.LoadUserLayout(), (p) => _dockManager.UserLayoutExist);                
            }
        }
        #endregion
    }
}
