/*
 * Builds the start screen from a dashboard XML string fetched through the Centaur client. Each
 * shortcut_group element becomes a ShortcutGroup in the given StackPanel, and each shortcut
 * element whose group attribute matches that group's name becomes a ShortcutBlock inside it.
 * Groups and shortcuts are both sorted by descending priority. Each shortcut's action is looked up
 * by name, and its icon is turned from a System.Drawing image into a WPF ImageSource through an
 * in-memory PNG.
 */
using System;
using System.Windows.Controls;
using System.Xml.Linq;
using Tortadex.CentaurClient;
using Zenrilin;
using Zenrilin.Xml;
using Tortadex.Application;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Centaur.Client;
namespace Tortadex.SharedItems.StartScreen
{
    public static class StartScreenHelper
    {

        /// <summary>
        /// Parses the priority attribute as an integer. If the conversion throws, for example on
        /// "high", the element sorts as priority 100, so it ranks above one with priority 10 and
        /// below one with 200.
        /// </summary>
        private static Int32 GetPriority(XElement el)
        {
            try
            {
                return Convert.ToInt32(el.GetAttribute("priority"));
            }
            catch
            {
                return 100;
            }
        }

        public static Bitmap BitmapFromImage(System.Drawing.Image image)
        {
            if (image == null)
                return null;

            // An image that already is a Bitmap is returned as the same object, not a copy. Any
            // other image is drawn at its own size onto a new 32-bit ARGB bitmap.
            var imageAsBitmap = image as Bitmap;
            if (imageAsBitmap != null)
                return imageAsBitmap;
            var bmp = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            var graphics = Graphics.FromImage(bmp);
            graphics.DrawImageUnscaled(image, 0, 0);
            return bmp;
        }


        private static ImageSource GetIconImageSource(IPluginActionBase action, NamedParams contextParams)
        {
            if (action != null)
            {
                // Asks the action for the icon nearest to 48 pixels for these context parameters.
                // A null action or a null icon gives a null ImageSource.
                var image = StartScreenHelper.BitmapFromImage(
                    action.GetIconImageOfNearestSize(48, contextParams));

                if (image != null)
                {
                    var imageStream = new MemoryStream();
                    image.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);

                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    // Save leaves the stream positioned after the written PNG, so it is rewound
                    // here; otherwise BitmapImage would start reading at the end and find no data.
                    imageStream.Seek(0, SeekOrigin.Begin);
                    bitmap.StreamSource = imageStream;
                    bitmap.EndInit();

                    return bitmap;
                }
            }

            return null;
        }

        public static void ConstructStartScreenPanels(StackPanel aPanelsPanel)
        {
            // Clearing first makes a repeated call rebuild the panels instead of appending a
            // second copy.
            aPanelsPanel.Children.Clear();

            var dashboardXml = (string)CentaurProvider.Instance.CentaurMod_icarus.ExecuteParams("get_dashboard_xml").
                Params["xml"];
            var xmlDoc = XDocument.Load(new StringReader(dashboardXml));

            foreach (var groupEl in xmlDoc.Elements("objects").Elements("shortcut_group").OrderByDescending(o => GetPriority(o)))
            {
                var groupName = groupEl.GetAttribute("name");
                // Shortcuts are picked from all shortcut elements by their group attribute. One
                // naming no existing group is never shown, and a group with no matching shortcuts
                // gets no panel.
                var panelShortcuts = xmlDoc.Elements("objects").Elements("shortcut")
                        .Where(o => o.GetAttribute("group") == groupName).OrderByDescending(o => GetPriority(o));
                if (panelShortcuts.Any())
                {
                    var shortcutGroup = new ShortcutGroup { Caption = groupEl.GetAttribute("title") };
                    aPanelsPanel.Children.Add(shortcutGroup);
                    foreach (var shortcutEl in panelShortcuts)
                    {
                        var block =
                            new ShortcutBlock();

                        // The action attribute wins; guid_action is read only when action is null
                        // or empty.
                        var actionName = shortcutEl.GetAttribute("action");
                        if (string.IsNullOrEmpty(actionName))
                            actionName = shortcutEl.GetAttribute("guid_action");

                        block.Caption = shortcutEl.GetAttribute("title");

                        foreach (var item in shortcutEl.Elements("value_info"))
                        {
                            block.InfoItems.Add(new ShortcutBlockInfoLine { Title = item.GetAttribute("name"), Value = item.GetAttribute("value") });
                        }

                        var contextEls = shortcutEl.Elements("context_param").ToArray();
                        // ContextParams is set only when at least one context_param exists;
                        // otherwise the block keeps its default value.
                        if (contextEls.Length != 0)
                        {
                            NamedParams prms = new NamedParams();
                            foreach (var contextEl in contextEls)
                            {
                                var pName = contextEl.GetAttribute("name");
                                var pValue = contextEl.GetAttribute("value");
                                prms[pName] = pValue;
                            }
                            block.ContextParams = prms;
                        }

                        if (!String.IsNullOrEmpty(actionName))
                        {
                            // If no action is found by that name, the block is still added, just
                            // without an image.
                            block.Action = TortadexApplication.Actions.FindAction(actionName);

                            if (block.Action != null)
                                block.ImageSource = GetIconImageSource(block.Action, block.ContextParams);
                        }

                        shortcutGroup.ShortcutItems.Add(block);
                    }
                }
            }
        }

    }
}
