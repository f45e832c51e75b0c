/*
 * Builds the application's shell UI from MEF-imported parts. Plugin windows go to the dock
 * manager, and menu controls go into the ribbon, the application menu, the contextual groups or
 * the map's left panel. Init sets the order: windows first, then menu controls on the ribbon's
 * dispatcher, then a callback to each plugin. Ribbon menu controls name their parent by a path, so
 * attachment is retried in passes while a pass still places something. This lets a control listed
 * before its parent find it once the parent is in place. A last step moves controls with
 * out-of-range or negative indexes within each parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Controls;
using GisCore;
using GisCore.Extensions.System;
using GisCore.Extensions.LinqExtension;
using GisCore.PluginInterfaces;
using Telerik.Windows.Controls;

namespace GisMainFormCore
{
    [System.ComponentModel.Composition.Export(typeof(IControlManager))]
    public class ControlManager : IControlManager
    {
        #region Static members

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        #region Composed Properties

        [Import(typeof(IDockManager))]
        private IDockManager _dockManager = null;

        [Import(typeof(IMapContainer))]
        private IMapContainer _mapContainer;

        [Import]
        private RibbonControl _ribbonControl = null;

        [ImportMany(AllowRecomposition = true)]
        private IEnumerable<IPluginWindow> _pluginWindows = null;

        [ImportMany(AllowRecomposition = true)]
        private IEnumerable<ISinglePlugin> _plugins = null;

        [ImportMany(AllowRecomposition = true)]
        private IEnumerable<MenuControl> _menuControls = null;

        #endregion

        #region Public Metods

        /// <summary>
        /// Plugins are notified only after windows and menu controls have been registered.
        /// </summary>
        public void Init()
        {
            RegisterWindows();
            RegisterControls();

            foreach (IPlugin plugin in _plugins)
            {
                plugin.Initialized();
            }
        }

        /// <summary>
        /// Matches on the exact runtime type, so a subclass of the requested type is not found.
        /// Returns null when no imported menu control has that type.
        /// </summary>
        public MenuControl GetMenuControl(Type type)
        {
            return _menuControls.FirstOrDefault((mc) => mc.GetType() == type);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Nothing is registered when no dock manager was imported. Map windows get no toggle.
        /// Every other window gets a CheckBox captioned with its title, which is handed to the dock
        /// manager and shown in the ribbon's WindowsList panel.
        /// </summary>
        private void RegisterWindows()
        {
            if (_dockManager != null)
            {
                _dockManager.RegisterRibbon(_ribbonControl);
                if (_pluginWindows != null)
                {
                    foreach (IPluginWindow window in _pluginWindows)
                    {
                        if (window.IsMap)
                            _dockManager.RegisterWindow(window, true, null);
                        else
                        {
                            CheckBox checkToggleButton = new CheckBox
                            {
                                Content = window.Title
                            };
                            _dockManager.RegisterWindow(window, false, checkToggleButton);
                            _ribbonControl.WindowsList.Children.Add(checkToggleButton);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches each control to the parent its registration names and returns the ones that
        /// could not be placed. Ribbon controls whose path does not resolve yet are collected and
        /// retried in a recursive pass, but only if this pass placed at least one control. Each
        /// such pass is shorter than the one before, so the recursion ends. Example: a button whose
        /// path names a group is listed before the control that adds that group. The first pass
        /// defers the button and attaches the group, and the second pass attaches the button.
        /// </summary>
        private IEnumerable<MenuControl> AttacheMenuControl(IEnumerable<MenuControl> list)
        {
            Boolean success = false;
            var noneAttachedMenuControls = new List<MenuControl>();

            foreach (var item in list)
            {
                ItemsControl ribbonParent = null;

                switch (item.Registration.MenuType)
                {
                    case MenuControlType.Ribbon:
                        ribbonParent = GetRibbonParentControl(item);
                        break;
                    case MenuControlType.ApplicationMenu:
                        ribbonParent = _ribbonControl.ApplicationMenu;
                        break;
                    // Contextual groups are added straight to the ribbon and never count as
                    // progress for the retry. A control of this type that is not a
                    // RadRibbonContextualGroup is neither attached nor returned as unattached.
                    case MenuControlType.ContextRibbon:
                        if ( item.Control is RadRibbonContextualGroup contextualGroup)
                        {
                            _ribbonControl.AppRibbon.ContextualGroups.Add(contextualGroup);
                        }
                        continue;
                    // Slide-panel controls go straight into the map container's left panel with no
                    // path lookup.
                    case MenuControlType.SlidePanel:
                        _mapContainer.LeftPanel.Children.Add(item.Control);

                        success = true;
                        continue;
                    // Any other menu type aborts the whole attachment with an
                    // ApplicationException.
                    default:
                        throw new ApplicationException("Unknown MenuType: " + item.Registration.MenuType);
                }

                // An unresolved parent may appear once a later control is attached, so the item is
                // kept for the next pass instead of being reported now.
                if (ribbonParent== null)
                {
                    noneAttachedMenuControls.Add(item);
                    continue;
                }

                // A name already found in the parent's name scope counts as a duplicate. It is
                // logged and skipped, yet still counts as handled, so it is not retried.
                if (ribbonParent.FindName(item.Control.Name) == null)
                {
                    ribbonParent.Items.Add(item.Control);
                }
                else 
                {
                    Logger.Warn(string.Format("The menu cotrol '{0}' is defined more than once", item.Control.Name));
                }

                success = true;
            }

            // Example: with five items where two are deferred and three placed, the two are
            // retried. If a pass places none, those items become the final unattached list.
            return success ? AttacheMenuControl(noneAttachedMenuControls) : noneAttachedMenuControls;
        }

        private ItemsControl GetRibbonParentControl(MenuControl parent)
        {
            parent.ThrowIfNull(() => parent);
            // Accepts the resolved control only if it can hold items; anything else yields null.
            return GetRibbonControl(parent.Registration.Path) as ItemsControl;
        }

        /// <summary>
        /// Walks the path one element at a time. A rooted path starts at the ribbon, and each
        /// element must be a direct item of the one before it. An unrooted path has no start, so
        /// its first element is searched for recursively in the whole ribbon tree, and later
        /// elements only among direct items. The walk stops at the first missing element and yields
        /// null. It also yields null when the last control found is not an ItemsControl.
        /// </summary>
        private Control GetRibbonControl(string path)
        {
            Control parent = null;
            if (MenuControl.IsRooted(path))
            {
                parent = _ribbonControl.AppRibbon;
            }

            foreach (var name in MenuControl.PathElements(path))
            {
                parent = GetControlByName(name, parent, parent == null);
                if (parent == null)
                    break;
            }

            return parent as ItemsControl;
        }

        /// <summary>
        /// Depth-first search by Name among the items of an ItemsControl. Items that are not
        /// Controls are ignored, and the first match wins. A parent that is not an ItemsControl
        /// yields null. With no parent the search starts at the ribbon, which matches itself if it
        /// carries the name.
        /// </summary>
        private Control GetControlByName(string name, Control parent = null, bool recursive = true)
        {
            if( name == null ) return null;

            if (parent == null)
            {
                parent = _ribbonControl.AppRibbon;
                if (parent.Name == name) return parent;
            }

            Control result = null;

            if (parent is ItemsControl itemsControl)
            {
                foreach (var item in itemsControl.Items)
                {
                    if( item is Control control )
                    {
                        if (control.Name == name)
                        {
                            result = control;
                        }
                        else
                        {
                            // Without recursion only the direct items are compared.
                            if (recursive)
                            {
                                result = GetControlByName(name, control, true);
                            }
                        }

                        if (result != null)
                        {
                            break;
                        }
                    }
                }
            }

            return result;
        }

        private void RegisterControls()
        {
            if (_menuControls != null)
            {
                // Dispatcher.Invoke runs this synchronously on the ribbon's UI thread, where the
                // ribbon and the controls being attached must be touched.
                _ribbonControl.Dispatcher.Invoke(new Action(() =>
                    {
                        // Unrooted controls sort first (false before true), then shorter paths, so
                        // parents tend to be attached before their children and fewer retry passes
                        // are needed. Index and name make the order repeatable.
                        var menuControlArray = _menuControls.OrderBy(c => c.IsRooted())
                            .ThenBy(c => c.Registration.Path.Length)
                            .ThenBy(c => c.Registration.Index)
                            .ThenBy(c => c.Control.Name).ToArray();

                        var list = AttacheMenuControl(menuControlArray);
                        // Controls still unplaced after all passes are logged by their type names.
                        var listResult = list as IList<MenuControl> ?? list.ToList();
                        if (listResult.Any())
                        {
                            var moduleNames = string.Join(",", listResult.Select((c) => c.GetType().Name).ToArray());
                            Logger.Warn(string.Format("The next menu control was not atteched: '{0}'", moduleNames));
                        }

                        // Reorders controls within each parent they ended up in. The group size is
                        // the reference, meaning the registered controls sharing that parent
                        // rather than the parent's full item count. Groups whose parent is the
                        // ribbon control itself, or is not an ItemsControl, are left as they are.
                        menuControlArray.GroupBy(m => m.Control.Parent).ForEach(g =>
                        {
                            if (g.Key == _ribbonControl) return;

                            if (g.Key is ItemsControl parent)
                            {
                                //register index greather than group count
                                g.Where(c => c.Registration.Index > g.Count()).OrderBy(c => c.Registration.Index).
                                    ForEach(c =>
                                    {
                                        // Removing and then adding moves the control to the end.
                                        // Example: in a group of 3 with indexes 1, 5 and 9, the
                                        // controls with 5 and 9 end up last, in that order.
                                        parent.Items.Remove(c.Control);
                                        parent.Items.Add(c.Control);
                                    });

                                //register negative index
                                g.Where(c => c.Registration.Index < 0).ForEach(c =>
                                {
                                    parent.Items.Remove(c.Control);
                                    // Counts back from the group size: in a group of 4, an index
                                    // of -1 inserts at position 3. Indexes are expected to be no
                                    // lower than minus the group size, since a lower one gives a
                                    // negative position.
                                    var index = g.Count() + c.Registration.Index;
                                    parent.Items.Insert(index, c.Control);
                                });
                            }
                        });
                    }));
            }
        }
        #endregion
    }
}
