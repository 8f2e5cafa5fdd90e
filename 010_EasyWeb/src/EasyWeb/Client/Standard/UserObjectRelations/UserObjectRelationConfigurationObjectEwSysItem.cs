/*
 * Holds a relation's root item and item types and converts them to and from indented JSON. The
 * string constructor parses its input and sets IsValid, which the provider reads to check saved
 * settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;

using EasyWeb.Client.Interfaces;

namespace EasyWeb.Client.Standard.UserObjectRelations
{
    public class UserObjectRelationConfigurationObjectEwSysItem : IConfigurationObject
    {
        /// <summary>
        /// Set only by Deserialize, and it stays false for empty input or any failure while
        /// parsing.
        /// </summary>
        public bool IsValid
        {
            get;
            private set;
        }

        public Guid? Root
        {
            get;
            set;
        }

        public string[] ItemTypes
        {
            get;
            set;
        }

        public UserObjectRelationConfigurationObjectEwSysItem()
        {

        }

        public UserObjectRelationConfigurationObjectEwSysItem( string configurationString )
            : this()
        {
            this.Deserialize( configurationString );
        }

        /// <summary>
        /// Parses into a temporary instance made with the parameterless constructor, so there is no
        /// recursion, then copies Root and ItemTypes onto this one.
        /// </summary>
        private void Deserialize( string configurationString )
        {
            UserObjectRelationConfigurationObjectEwSysItem configurationObject = new UserObjectRelationConfigurationObjectEwSysItem();
            if ( !String.IsNullOrEmpty( configurationString ) )
            {
                try
                {
                    configurationObject = JsonConvert.DeserializeObject<UserObjectRelationConfigurationObjectEwSysItem>( configurationString );
                
                    // Typy položek ukládáme do konfigurace relace v podobě, kterou lze rozdělit do pole pomocí Split( ',' )

                    if ( ( configurationObject.ItemTypes.Length > 0 ) && configurationObject.ItemTypes.All( s => s.Trim().Length > 0 ) )
                    {
                        this.IsValid = true;
                    }
                }
                catch
                {
                    this.IsValid = false;
                }
            }

            // If deserialization itself threw, the temporary object is still the empty one, so
            // Root and ItemTypes end up null.
            this.Root = configurationObject.Root;
            this.ItemTypes = configurationObject.ItemTypes;
        }

        /// <summary>
        /// IsValid has a public getter, so it is written into the JSON as well.
        /// </summary>
        public string Serialize()
        {
            // Indented - pokud entita neni zobrazena, a je komentovana a musi ji clovek cist
            return JsonConvert.SerializeObject( this, Formatting.Indented );
        }
    }
}
