/*
 * Turns PaneViewModel items into Telerik docking panes and places them by the view model's initial
 * position, handing document panes and any other items to the base factory. CreatePaneForItem
 * builds the pane, tags it with its header for layout serialization and instantiates its content.
 * AddPane then puts tool panes into existing groups named leftGroup, rightGroup or bottomGroup, or
 * into a new floating group. RemovePane clears what creation set and then detaches the pane.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Controls.TabControl;
using cymetix.talviza.Helpers;

namespace cymetix.talviza
{
    public class CustomDockingPanesFactory : DockingPanesFactory
    {
        /// <summary>
        /// Document panes and items that aren't PaneViewModels use the base placement; for tool
        /// panes, DockedLeft targets the group named rightGroup and DockedRight the one named
        /// leftGroup.
        /// </summary>
        protected override void AddPane(RadDocking radDocking, RadPane pane)
        {
            var paneViewModel = pane.DataContext as PaneViewModel;

            if (paneViewModel != null)
            {
                if (paneViewModel.IsDocument)
                {
                    // Use default logic for adding document panes.
                    base.AddPane(radDocking, pane);

                    return;
                }

                RadPaneGroup targetPaneGroup = null;

                // Custom logic.
                switch (paneViewModel.InitialPosition)
                {
                    case DockState.DockedLeft:
                        // Looks up the split item by its control name; if none matches, or the
                        // match isn't a RadPaneGroup, the pane isn't added anywhere.
                        targetPaneGroup = radDocking.SplitItems.ToList().FirstOrDefault(i => i.Control.Name == "rightGroup") as RadPaneGroup;
                        if (targetPaneGroup != null)
                        {
                            // Keeps each tab's content alive while another tab is selected, so
                            // switching panes doesn't rebuild it.
                            targetPaneGroup.IsContentPreserved = true;
                            targetPaneGroup.Items.Add(pane);
                        }
                        break;
                    case DockState.DockedBottom:
                        targetPaneGroup = radDocking.SplitItems.ToList().FirstOrDefault(i => i.Control.Name == "bottomGroup") as RadPaneGroup;
                        if (targetPaneGroup != null)
                        {
                            targetPaneGroup.IsContentPreserved = true;
                            targetPaneGroup.Items.Add(pane);
                        }
                        break;

                    case DockState.DockedRight:
                        targetPaneGroup = radDocking.SplitItems.ToList().FirstOrDefault(i => i.Control.Name == "leftGroup") as RadPaneGroup;
                        if (targetPaneGroup != null)
                        {
                            targetPaneGroup.IsContentPreserved = true;
                            targetPaneGroup.Items.Add(pane);
                        }
                        break;
                    case DockState.FloatingDockable:
                        // Floating panes get their own split container and group, added to the
                        // docking before the pane is floated, so the pane already has a parent
                        // inside the docking when MakeFloatingDockable runs.
                        var splitContainer = radDocking.GeneratedItemsFactory.CreateSplitContainer();
                        targetPaneGroup = radDocking.GeneratedItemsFactory.CreatePaneGroup();
                        targetPaneGroup.IsContentPreserved = true;
                        splitContainer.Items.Add(targetPaneGroup);
                        targetPaneGroup.Items.Add(pane);
                        radDocking.Items.Add(splitContainer);
                        pane.MakeFloatingDockable();

                        break;
                    case DockState.FloatingOnly:
                        var splitContainer2 = radDocking.GeneratedItemsFactory.CreateSplitContainer();
                        targetPaneGroup = radDocking.GeneratedItemsFactory.CreatePaneGroup();
                        targetPaneGroup.IsContentPreserved = true;
                        splitContainer2.Items.Add(targetPaneGroup);
                        targetPaneGroup.Items.Add(pane);
                        radDocking.Items.Add(splitContainer2);
                        pane.MakeFloatingOnly();
                        break;

                    case DockState.DockedTop:
                        break;
                }
            }
            else
            {
                base.AddPane(radDocking, pane);
            }
        }

        protected override RadPane CreatePaneForItem(object item)
        {
            PaneViewModel paneMetadata = item as PaneViewModel;

            if (paneMetadata != null)
            {
                // Document items get a RadDocumentPane that the user can't close, whose header
                // template is looked up by resource key and so follows resource changes.
                RadPane pane = paneMetadata.IsDocument ? new RadDocumentPane() : new RadPane();

                if (paneMetadata.IsDocument == true)
                {
                    pane.SetResourceReference(HeaderedContentControl.HeaderTemplateProperty, "HeaderTemplate");
                    pane.Loaded += Pane_Loaded;

                    pane.CanUserClose = false;
                }

                pane.DataContext = item;
                // The header doubles as the serialization tag, so layout save and load match panes
                // by header; two items with the same header get the same tag.
                RadDocking.SetSerializationTag(pane, paneMetadata.Header);

                if (paneMetadata.ContentType != null)
                {
                    // ContentType needs a public parameterless constructor; a new content instance
                    // is created for each pane.
                    pane.Content = System.Activator.CreateInstance(paneMetadata.ContentType);
                }

                return pane;
            }

            return base.CreatePaneForItem(item);
        }

        /// <summary>
        /// Recolors the close button image in the pane's template with the theme-colored close
        /// icon; the image can be found only once the template is applied, hence the Loaded event
        /// rather than creation time.
        /// </summary>
        private void Pane_Loaded(object sender, RoutedEventArgs e)
        {
            RadDocumentPane pane = sender as RadDocumentPane;
            if (pane != null)
            {
                var closeImage = WpfHelper.FindChild<Image>(pane, "closeButtonImage");
                if (closeImage != null)
                {
                    closeImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.Close);
                }
            }
        }
        /// <summary>
        /// Clears the data context, content and serialization tag so the removed pane keeps no
        /// reference to its view model or content, then detaches it without calling the base
        /// implementation.
        /// </summary>
        protected override void RemovePane(RadPane pane)
        {
            pane.DataContext = null;
            pane.Content = null;
            pane.ClearValue(RadDocking.SerializationTagProperty);
            pane.RemoveFromParent();
        }
    }
}
