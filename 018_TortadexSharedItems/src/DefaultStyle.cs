using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Zenrilin.Windows.Forms;
using Tortadex.CentaurClient;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tortadex.SharedItems
{
    /// <summary>
    /// Predstavuje komponentu na formy na nastavenie základného štýlu aplikácie.
    /// </summary>
    public class DefaultStyle : Component, ISupportInitialize
    {

        /// <summary>
        /// Inicializuje novú inštanciu komponenty <see cref="DefaultStyle"/>.
        /// </summary>
        public DefaultStyle()
        {
            Form = null;
        }


        /// <summary>
        /// Inicializuje novú inštanciu komponenty <see cref="DefaultStyle"/> 
        /// a pridáva ju do prvku "container".
        /// </summary>
        /// <param name="container">Prvok, do ktorého bude táto komponenta zaradená.</param>
        public DefaultStyle(IContainer container)
        {
            Form = null;
            container.Add(this);

        }

        /// <summary>
        /// Gets or sets a Boolean value indicating whether the skin and palette components
        /// will be automatically loaded.
        /// </summary>
        [DefaultValue(true)]
        [Category("Icarus")]
        public bool AutoSetDefaultStyle
        {
            get { return _AutoSetDefaultStyle; }
            set { _AutoSetDefaultStyle = value; }
        }
        private bool _AutoSetDefaultStyle = true;


        /// <summary>
        /// Gets or sets the form.
        /// </summary>
        /// <value>The form.</value>
        [DefaultValue(null)]
        [Category("Icarus")]
        public ContainerControl Form { get; set; }
        

        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public virtual void BeginInit()
        {
        }

        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public virtual void EndInit()
        {
            // If several BarManager components sit in the container, the last one listed wins.
            BarManager lBarManager = null;
            // A component created without a container has Container null, so only Form can be
            // styled then.
            if (Container != null)
            {
                foreach (IComponent lItem in Container.Components)
                {
                    if (lItem is BarManager)
                        lBarManager = (BarManager)lItem;
                }
            }


            // A BarManager found in the container takes precedence over Form; Form is styled only
            // when no BarManager exists. With neither present, nothing is styled.
            if (AutoSetDefaultStyle)
            {
                if (lBarManager != null)
                {
                   
                    SharedResources.SetDefaultStyle(lBarManager);
                }
                else if (Form != null)
                    SharedResources.SetDefaultStyle(Form);
                
            }

        }


    }


}
