namespace EasyWeb.Client
{
    using System;
    using System.Windows;

    using Hyperion.Schema;

    /// <summary>
    /// Логика взаимодействия для Resources.xaml
    /// </summary>
    public class XamlResources : HyperResources, System.Windows.Markup.IComponentConnector
    {
        private bool _contentLoaded;

        #region Конструкторы формирования ресурсов

        /// <summary>
        /// Конструктор
        /// </summary>
        public XamlResources()
        {
            InitializeComponent();
        }
        #endregion

        #region Использование IComponenConnector и проблема ресурсов
        /// <summary>
        /// Этот метод следует добавить к каждому *.xaml.cs файлу поставщика, т.к. в момент создания
        /// библиотеки ресурсов происходит ошибка, которую приходится перехватывать. Пообщавшись с 
        /// разработчиком, выяснил, что это связано с особенностями работы компилятора и в других 
        /// проектах так же следует инициализировать ресурсы в проекте-поставщике по приведенному
        /// алгоритму.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute( "PresentationBuildTasks", "4.0.0.0" )]
        public void InitializeComponent()
        {
            if( _contentLoaded )
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri( "/EasyWeb.Client;component/resources.xaml", System.UriKind.Relative );

            System.Windows.Application.LoadComponent( this, resourceLocater );
        }

        /// <summary>
        /// Этот метод следует добавить к каждому *.xaml.cs файлу поставщика, т.к. в момент создания
        /// библиотеки ресурсов происходит ошибка, которую приходится перехватывать. Пообщавшись с 
        /// разработчиком, выяснил, что это связано с особенностями работы компилятора и в других 
        /// проектах так же следует инициализировать ресурсы в проекте-поставщике по приведенному
        /// алгоритму.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute( "PresentationBuildTasks", "4.0.0.0" )]
        [System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never )]
        void System.Windows.Markup.IComponentConnector.Connect( int connectionId, object target )
        {
            _contentLoaded = true;
        }

        #endregion
    }
}
