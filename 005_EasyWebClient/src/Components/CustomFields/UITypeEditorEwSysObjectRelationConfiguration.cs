/*
 * Provides a modal property editor for the relation configuration of a
 * FieldConfigEwSysObjectRelation. EditValue builds a dialog around the configuration control that
 * the field config supplies. When the user confirms, it returns the configuration taken from the
 * dialog; any other outcome keeps the old value. Failures while building the dialog are shown in a
 * message box and treated as if there were no dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EasyWeb.Client.Components.Configuration;

namespace EasyWeb.Client.Components.CustomFields
{
    internal class UITypeEditorEwSysObjectRelationConfiguration : UITypeEditor
    {
        private IWindowsFormsEditorService _EditorService;

        public override bool IsDropDownResizable
        {
            get { return true; }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// A read-only property, an instance of another type, a missing editor service or a missing
        /// dialog each return the incoming value. A null result is returned as an empty string.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context.PropertyDescriptor.IsReadOnly)
            {
                return value;
            }

            var fieldConfig = (context.Instance as FieldConfigEwSysObjectRelation);
            if (fieldConfig != null)
            {
                _EditorService = provider
                    .GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (_EditorService != null)
                {
                    var container = CreateContainerDialog(fieldConfig);
                    if (container != null &&
                        _EditorService.ShowDialog(container) == DialogResult.OK)
                    {
                        value = container.GetConfiguration();
                    }
                }
            }

            return value ?? string.Empty;
        }

        /// <summary>
        /// The inner catch covers building the dialog from the control and the current
        /// RelationProviderConfiguration. The outer catch covers GetFieldConfigControl itself and
        /// reports it as the provider not being found. Both show the identifier and the exception
        /// text and return null, as a null control also does.
        /// </summary>
        private ConfigurationControlContainerDialog CreateContainerDialog(FieldConfigEwSysObjectRelation fc)
        {
            EasyWeb.Client.Interfaces.ConfigurationControl aConfigurationControl = null;

            try
            {
                aConfigurationControl = fc.GetFieldConfigControl();
                if (aConfigurationControl != null)
                {
                    try
                    {
                        return new ConfigurationControlContainerDialog(aConfigurationControl,
                            fc.RelationProviderConfiguration);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Výjimka při vytváření editoru konfigurace! (identifikátor '" +
                                        fc.RelationProviderIdentifier + "')" +
                                        Environment.NewLine + Environment.NewLine +
                                        (ex.ToString()));
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Výjimka při vytváření editoru konfigurace! (Provider podle identifikátoru '" +
                                fc.RelationProviderIdentifier + "' nebyl nalezen)" +
                                Environment.NewLine + Environment.NewLine +
                                (ex.ToString()));
            }

            return null;
        }
    }
}
