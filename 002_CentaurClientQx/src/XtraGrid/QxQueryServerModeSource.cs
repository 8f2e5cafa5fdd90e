using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Centaur.Data;
using Zenrilin.Data;

namespace Centaur.Client.Qx.XtraGrid;

/// <summary>
/// Data source of grids, lookups and trees that shows the rows of a named server query
/// (<see cref="QueryIdentifierFull"/>, "module:query") as objects of <see cref="ElementType"/>
/// (or of the type emitted from the query's field definition when no type is given). The rows are
/// loaded when a control first asks for them and again on <see cref="Reload"/>; the query's
/// parameters are in <see cref="Params"/>. Rows are found by the query's first key field ("Id"
/// when the query declares none).
/// </summary>
[ToolboxItem(true), DesignerCategory("code")]
public class QxQueryServerModeSource : Component, IListSource, ISupportInitialize, IQxQueryDataSourceComponent
{
    private readonly Params _Params = new Params();
    private readonly RowList _Rows;
    private ICentaurConnection _Connection;
    private string _QueryIdentifierFull;
    private Type _ElementType;
    private bool _Disable;
    private bool _Loaded;
    private int _InitCount;

    public QxQueryServerModeSource(IContainer container)
        : this()
    {
        container.Add(this);
    }

    public QxQueryServerModeSource()
    {
        _Rows = new RowList(this);
    }

    /// <summary>
    /// Parameters sent with the query.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Params Params
    {
        get { return _Params; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ICentaurConnection Connection
    {
        get { return _Connection; }
        set
        {
            if (_Connection == value)
                return;
            _Connection = value;
            Unload();
        }
    }

    /// <summary>
    /// The query, "module:query".
    /// </summary>
    [Category("Centaur")]
    [DefaultValue(null)]
    public string QueryIdentifierFull
    {
        get { return _QueryIdentifierFull; }
        set
        {
            if (_QueryIdentifierFull == value)
                return;
            _QueryIdentifierFull = value;
            Unload();
        }
    }

    /// <summary>
    /// Type of the row objects; its public properties are filled from the query's columns of the
    /// same names. Null takes the type emitted from the query's field definition.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(null)]
    public Type ElementType
    {
        get { return _ElementType; }
        set
        {
            if (_ElementType == value)
                return;
            _ElementType = value;
            Unload();
        }
    }

    /// <summary>
    /// While set, nothing is loaded: the source shows no rows.
    /// </summary>
    [Category("Centaur")]
    [DefaultValue(false)]
    public bool Disable
    {
        get { return _Disable; }
        set { _Disable = value; }
    }

    /// <summary>
    /// Loads the rows again (nothing while <see cref="Disable"/> is set or the query is not given)
    /// and tells the bound controls.
    /// </summary>
    public void Reload()
    {
        LoadRows();
    }

    /// <summary>
    /// Key of the row at the index; null for an index out of the rows.
    /// </summary>
    public object GetRowKey(int index)
    {
        if (index < 0 || index >= _Rows.Count)
            return null;
        PropertyDescriptor keyProperty = GetKeyProperty();
        return keyProperty == null ? null : keyProperty.GetValue(_Rows[index]);
    }

    /// <summary>
    /// Index of the row with the key; -1 when no row has it.
    /// </summary>
    public int GetRowIndexByKey(object key)
    {
        PropertyDescriptor keyProperty = GetKeyProperty();
        if (keyProperty == null)
            return -1;
        for (int i = 0; i < _Rows.Count; i++)
        {
            if (Equals(keyProperty.GetValue(_Rows[i]), key))
                return i;
        }
        return -1;
    }

    #region IListSource

    bool IListSource.ContainsListCollection
    {
        get { return false; }
    }

    IList IListSource.GetList()
    {
        if (!_Loaded)
            LoadRows();
        return _Rows;
    }

    #endregion

    #region ISupportInitialize

    void ISupportInitialize.BeginInit()
    {
        _InitCount++;
    }

    void ISupportInitialize.EndInit()
    {
        if (_InitCount > 0)
            _InitCount--;
    }

    #endregion

    private bool CanLoad
    {
        get
        {
            return !_Disable && _InitCount == 0 && _Connection != null && !string.IsNullOrEmpty(_QueryIdentifierFull)
                   && !DesignMode;
        }
    }

    /// <summary>
    /// Type of the rows: <see cref="ElementType"/>, or the type emitted from the query's fields.
    /// </summary>
    private Type GetRowType()
    {
        if (_ElementType != null)
            return _ElementType;
        if (_Connection == null || string.IsNullOrEmpty(_QueryIdentifierFull))
            return null;
        return _Connection.GetQueryFieldsInfo(_QueryIdentifierFull).EmitedType;
    }

    private PropertyDescriptor GetKeyProperty()
    {
        Type rowType = _Rows.RowType;
        if (rowType == null)
            return null;
        string keyField = null;
        if (_Connection != null && !string.IsNullOrEmpty(_QueryIdentifierFull))
            keyField = _Connection.GetQueryKeyFields(_QueryIdentifierFull).FirstOrDefault();
        if (string.IsNullOrEmpty(keyField))
            keyField = "Id";
        return TypeDescriptor.GetProperties(rowType).Find(keyField, true);
    }

    private void LoadRows()
    {
        if (!CanLoad)
            return;
        Type rowType = GetRowType();
        List<object> rows;
        using (IDataReader reader = _Connection.ExecuteQxQueryWithConditions(_QueryIdentifierFull, null, _Params))
        {
            rows = reader.DataReaderToObjects(rowType).ToList();
        }
        _Loaded = true;
        _Rows.SetRows(rowType, rows);
    }

    /// <summary>
    /// The query changed: the rows are dropped and loaded again when asked for.
    /// </summary>
    private void Unload()
    {
        _Loaded = false;
        if (_Rows.Count > 0)
            _Rows.SetRows(_ElementType, new List<object>());
    }

    /// <summary>
    /// The rows; its item properties are those of the row type, also while it is empty.
    /// </summary>
    private sealed class RowList : BindingList<object>, ITypedList
    {
        private readonly QxQueryServerModeSource _Owner;

        public RowList(QxQueryServerModeSource aOwner)
        {
            _Owner = aOwner;
            AllowNew = false;
            AllowEdit = false;
            AllowRemove = false;
        }

        public Type RowType { get; private set; }

        public void SetRows(Type aRowType, List<object> aRows)
        {
            RowType = aRowType;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                foreach (object row in aRows)
                    Add(row);
            }
            finally
            {
                RaiseListChangedEvents = true;
            }
            ResetBindings();
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            Type rowType = RowType ?? _Owner._ElementType;
            return rowType == null ? new PropertyDescriptorCollection(null) : TypeDescriptor.GetProperties(rowType);
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return _Owner._QueryIdentifierFull ?? string.Empty;
        }
    }
}
