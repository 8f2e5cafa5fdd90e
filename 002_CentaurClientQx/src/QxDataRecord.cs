/*
 * Binds a client-side record to a server record type named "module:recordType" and runs load,
 * create, save, delete and custom calls against it. The field layout comes from server metadata,
 * fetched once per record type and only while a connection is live. Every main operation calls
 * CheckQxModule and InitializeRecordType first. It then copies field values into Params, calls a
 * CentaurHelper operation, and writes the returned data back into the fields by name. Load keeps a
 * snapshot of values keyed by lower-case name. Insert and Update turn "validation" user errors
 * into stored validation info and an event. The fields are exposed to data binding through
 * IListSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Zenrilin;
using Zenrilin.Xml;
using Centaur.Data;
using System.Xml.Linq;
using Centaur.Client.ValidationInfo;

namespace Centaur.Client.Qx
{
    /// <summary>
    /// Holds one record's fields in a QxDataRecordFieldList and tracks whether the last Load
    /// succeeded. It also keeps the values seen at that Load and the validation info from the last
    /// failed save.
    /// </summary>
    public class QxDataRecord : QxRequestComponentBase,
                                               IListSource,
                                               IValidationInfoProvider
    {

        #region Initialization code and external initializers

        /// <summary>
        /// Created by CodeInit in every constructor with a back-reference to this record, so it is
        /// never null after construction.
        /// </summary>
        private QxDataRecordFieldList _Fields;

        public QxDataRecord(System.ComponentModel.IContainer container)
        {
            // Registers the record with the given container before the fields are built.
            container.Add(this);
            CodeInit();
        }

        public QxDataRecord()
        {
            CodeInit();
        }

        public QxDataRecord(QxModuleProvider aModuleProvider, string aRecordType)
        {
            CodeInit();
            // RecordType is assigned last because its setter immediately tries to fetch field
            // metadata, so the provider must already be in place for that fetch.
            QxModuleProvider = aModuleProvider;
            RecordType = aRecordType;
        }

        public QxDataRecord(ICentaurConnection aConnection, string aQxModuleName, string aRecordType)
        {
            CodeInit();
            Connection = aConnection;
            QxModuleName = aQxModuleName;
            RecordType = aRecordType;
        }

        public QxDataRecord(ICentaurConnection aConnection, string aQxObjectFullIdentifier)
        {
            CodeInit();
            Connection = aConnection;
            // Splits at the first colon only: "Sales:Invoice" gives module "Sales" and type
            // "Invoice", while "A:B:C" gives module "A" and type "B:C". An identifier with no
            // colon throws.
            int sepPos = aQxObjectFullIdentifier.IndexOf(':');
            if(sepPos != -1)
            {
                QxModuleName = aQxObjectFullIdentifier.Substring(0, sepPos);
                RecordType = aQxObjectFullIdentifier.Substring(sepPos + 1);
            }
            else
            {
                throw new CentaurClientException("QxObjectFullIdentifier must contain ':' char for separate Module mame and Object identifier");
            }
        }

        private void CodeInit()
        {
            _Fields = new QxDataRecordFieldList(this);
        }


        #endregion

        #region IListSource

        bool IListSource.ContainsListCollection
        {
            get
            {
                // False tells binding clients that GetList returns the field descriptors
                // themselves, not a list of lists.
                return false;
            }
        }

        IList IListSource.GetList()
        {
            // Binding sources see one entry per field through this descriptor collection.
            return (_Fields.QxDataRecordTypeDescriptorCollection);
        }

        #endregion


        #region Accessors

        private bool _RecordLoaded = false;
        private bool _RecordTypeInitialized = false;

        public object this[string index]
        {
            get
            {
                return FieldByName(index).Value;
            }
            set 
            {
                FieldByName(index).Value = value;
            }
        }

        public QxDataRecordFieldList Fields
        {
            get
            {
                return (_Fields);
            }
        }

        /// <summary>
        /// Follows the designer ShouldSerialize naming convention, so Fields is written to designer
        /// code only when it holds at least one field.
        /// </summary>
        private bool ShouldSerializeFields()
        {
            return (_Fields.Count > 0);
        }

        public void NotifyPropertyChanged(string aFieldName)
        {
            _Fields.NotifyPropertyChanged(aFieldName);
        }

        public QxDataRecordField FieldByName(string aFieldName)
        {
           return _Fields.ByName(aFieldName);
        }

        public QxDataRecordField FindFieldByName(string aFieldName)
        {
            return _Fields.FindByName(aFieldName);
        }

        #endregion


        /// <summary>
        /// Reads each fields/field element with its name, key, type and size attributes. A missing
        /// type defaults to "string" and a missing size defaults to -1. An existing field with the
        /// same name and the same data type is reused, so it keeps its value and only takes the
        /// server's name casing. Otherwise a new field is built, and the result replaces the list
        /// through SetFields. A full recreate clears the list first, so nothing is reused.
        /// </summary>
        internal void CreateFieldsFromDataRecordMetadata(XElement aDataRecordFieldsDefinition, bool aFullRecreate = true)
        {
            if (aFullRecreate)
            {
                _Fields.Clear();
            }

            var fieldDefs = new List<QxDataRecordField>();
            foreach (XElement curField in aDataRecordFieldsDefinition.Elements("fields").Elements("field"))
            {
                string fldName = curField.GetAttribute("name", false);
                bool fldKeyField = curField.GetAttributeBoolean("key", false);
                DataType fldType = DataTypeUtils.StringToDataType(curField.GetAttribute("type", "string"));
                int fldSize = curField.GetAttributeInt32("size", -1);

                QxDataRecordField field;
                QxDataRecordField exfield = _Fields.FindByName(fldName);
                if(exfield != null && exfield.DataType == fldType)
                {
                    field = exfield;
                    field.UpdateNameCase(fldName);
                }
                else
                {
                    field = new QxDataRecordField();
                    field.FieldName = fldName;
                    field.DataType = fldType;
                }
                field.KeyField = fldKeyField;
                field.Size = fldSize;
                // Size is enforced only for strings with a positive size: type "string" with size
                // 20 gives true, while a missing size (-1) or a numeric type gives false.
                field.SizeStrict = (field.DataType == DataType.String && field.Size > 0);
                fieldDefs.Add(field);
            }
            _Fields.SetFields(fieldDefs.ToArray());
        }        



        #region Get or set content

        /// <summary>
        /// Null and DBNull are both returned as null, so callers cannot tell a missing field from
        /// an empty one unless aMustExists is true.
        /// </summary>
        public object GetNullable(string aFieldName, bool aMustExists)
        {
            QxDataRecordField field = FieldByName(aFieldName);
            if(aMustExists && field == null)
            {
                throw new CentaurClientException(string.Format("Can't find field with name '{0}'!", aFieldName));
            }
            if(field == null)
            {
                return null;
            }

            object val = field.Value;
            if(val == DBNull.Value || val == null)
            {
                return null;
            }

            return val;
        }

        public object GetNullable(string aFieldName)
        {
            return GetNullable(aFieldName, false);
        }

        /// <summary>
        /// Unboxing needs the exact type: null gives an empty Nullable&lt;T&gt;, but a boxed int
        /// read as GetNullable&lt;long&gt; throws InvalidCastException.
        /// </summary>
        public Nullable<T> GetNullable<T>(string aFieldName) where T: struct
        {
            object val = GetNullable(aFieldName);
            return (Nullable<T>)val;
        }

        public Nullable<T> GetNullable<T>(string aFieldName, bool aMustExists) where T : struct
        {
            object val = GetNullable(aFieldName, aMustExists);
            return (Nullable<T>)val;
        }

        /// <summary>
        /// The value is passed through unchanged; null is not turned into DBNull here.
        /// </summary>
        public void SetNullable(string aFieldName, object aValue)
        {
            SetValue(aFieldName, aValue);
        }

        public object GetValue(string aFieldName)
        {
            object val = null;

            var field = FieldByName(aFieldName);
            if(field != null)
            {
                val = field.Value;
            }

            return val;
        }

        /// <summary>
        /// Unlike GetValue, a name that resolves to no field throws instead of being ignored.
        /// </summary>
        public void SetValue(string aFieldName, object aValue)
        {
            QxDataRecordField field = FieldByName(aFieldName);
            if(field != null)
            {
                field.Value = aValue;
            }
            else
            {
                throw new CentaurClientException(string.Format("Can't find field with name '{0}'!", aFieldName));
            }
        }

        #endregion





        #region (Private) _LoadVersion helpers 

        /// <summary>
        /// Values captured at the end of the last Load, keyed by lower-case field name. Reset
        /// replaces the snapshot with an empty one.
        /// </summary>
        Zenrilin.NamedParams _LoadVersion = new NamedParams();

        public object GetLoadVersionValue(string aFieldName)
        {
            // The name is lower-cased to match the keys written by Load, so the lookup ignores
            // case.
            return _LoadVersion[aFieldName.ToLower()];
        }

        /// <summary>
        /// FieldOptionMatch only recognises the Key option, so any other option yields an empty
        /// array.
        /// </summary>
        internal string[] GetActionFieldsList(QxDataRecordFieldOptions aFieldOptions)
        {
            string[] res = _Fields.Cast<QxDataRecordField>()
                .Where(fld => fld.FieldOptionMatch(aFieldOptions))
                .Select(fld => fld.FieldName)
                .ToArray();

            return res;
        }

        /// <summary>
        /// Lists fields whose Modified flag is set. InitNew uses this to send only the values the
        /// caller changed.
        /// </summary>
        internal string[] GetChangedFieldsList()
        {
            string[] res = _Fields.Cast<QxDataRecordField>()
                .Where(fld => fld.Modified)
                .Select(fld => fld.FieldName)
                .ToArray();

            return res;
        }

        public void ResetModified()
        {
            foreach(QxDataRecordField fld in _Fields)
            {
                fld.ResetModified();
            }
        }

        public void ResetModified(string[] aFields)
        {
            foreach(string curFld in aFields)
            {
                // Each name must resolve through FieldByName.
                FieldByName(curFld).ResetModified();
            }
        }


        /// <summary>
        /// Parameters with no matching field are skipped. A matched field first takes the
        /// parameter's DataType, which also drops its cached property descriptor, before the value
        /// is assigned.
        /// </summary>
        public void SetContentFromParams(Params aParams)
        {
            foreach(Param rp in aParams)
            {
                QxDataRecordField field = FindFieldByName(rp.ParamName);
                if(field != null)
                {
                    field.DataType = rp.DataType;
                    field.AssignValue(rp);
                }
            }
        }

        public void GetContentIntoParams(Params aParams)
        {
            // The names are copied up front so the overload below works on a fixed list.
            string[] fixFieldsList = new string[_Fields.Count];
            for(int i = 0; i < _Fields.Count; i++)
            {
                fixFieldsList[i] = _Fields[i].FieldName;
            }
            GetContentIntoParams(aParams, fixFieldsList);
        }

        public void GetContentIntoParams(Params aParams, string[] aFields)
        {
            foreach(string curFld in aFields)
            {
                var field = FieldByName(curFld);

                // An existing parameter is reused with its type overwritten. A missing one is
                // added with the field's own name casing and a DBNull placeholder, then filled
                // from the field.
                var param = aParams.FindParam(curFld);
                if(param == null)
                {
                    param = aParams.Add(field.FieldName, field.DataType, DBNull.Value);
                    param.AssignValue(field);
                }
                else
                {
                    param.DataType = field.DataType;
                    param.AssignValue(field);
                }
            }
        }

        public Zenrilin.NamedParams GetContentAsNamedParams()
        {
            string[] fixFieldsList = new string[_Fields.Count];
            for(int i = 0; i < _Fields.Count; i++)
            {
                fixFieldsList[i] = _Fields[i].FieldName;
            }
            return GetContentAsNamedParams(fixFieldsList);
        }

        public Zenrilin.NamedParams GetContentAsNamedParams(string[] aFields)
        {
            NamedParams res = new NamedParams();
            foreach(string curFldName in aFields)
            {
                var field = FieldByName(curFldName);
                res.Add(field.FieldName, field.Value);
            }
            return res;
        }

        /// <summary>
        /// Maps the lower-case snapshot keys back to each field's current name casing: key
        /// "customerid" with field "CustomerId" becomes res["CustomerId"]. Keys with no matching
        /// field are dropped.
        /// </summary>
        public Zenrilin.NamedParams GetContentLoadVersionAsNamedParams()
        {
            NamedParams res = new NamedParams();
            foreach(KeyValuePair<string, object> curPair in _LoadVersion)
            {
                var field = FindFieldByName(curPair.Key);
                if(field != null)
                {
                    res[field.ObjectName] = curPair.Value;
                }
            }
            return res;
        }

        #endregion


        /// <summary>
        /// Fetches the field layout at most once per RecordType value. Without a live connection it
        /// leaves the fields as they are and tries again on the next call.
        /// </summary>
        private void InitializeRecordType()
        {
            // The flag is cleared by the RecordType setter, so metadata is fetched again only
            // after the type changes.
            if(_RecordTypeInitialized)
            {
                return;
            }

            ICentaurConnection conn = GetConnection();
            if(conn != null && conn.Connected)
            {
                var recDef = CentaurHelper.GetDataRecordMetaDefinition(conn, RecordTypeFull);
                // A partial recreate keeps field objects whose name and type still match, so
                // values set before the fetch survive.
                CreateFieldsFromDataRecordMetadata(recDef, false);
                _RecordTypeInitialized = true;
            }
        }


        #region Main operation methods




        /// <summary>
        /// Clears the loaded flag and the Load snapshot and sets every field to DBNull. Each
        /// assignment raises the field's change notifications. Modified flags are not reset here.
        /// </summary>
        public void Reset()
        {
            _RecordLoaded = false;
            _LoadVersion = new NamedParams();
            foreach(QxDataRecordField fld in _Fields)
            {
                fld.Value = DBNull.Value;
            }
        }

        public bool RecordLoaded
        {
            get
            {
                return _RecordLoaded;
            }
        }

        private string _RecordType = string.Empty;
        public string RecordType
        {
            get
            {
                return _RecordType;
            }
            set
            {
                _RecordType = value;

                // Clearing the flag before calling InitializeRecordType forces a new metadata
                // fetch for the new type. With no live connection, the fetch is retried on the
                // next operation.
                _RecordTypeInitialized = false;

                InitializeRecordType();
            }
        }

        [System.ComponentModel.Category("Qx Object")]
        public string QxObjectIdentifierFull
        {
            get
            {
                return GetQxModuleName() + ":" + _RecordType;
            }
        }


        public string RecordTypeFull
        {
            get
            {
                return GetQxModuleName() + ":" + _RecordType;
            }
        }

        /// <summary>
        /// Sends only the key fields and copies returned data into the fields on success. The
        /// snapshot and the modified flags are refreshed even when the call fails, so after a
        /// failure the snapshot holds the values already in the fields.
        /// </summary>
        public bool Load(Params aCallParams = null)
        {
            _RecordLoaded = false;
            CheckQxModule();
            InitializeRecordType();

            Params keyParams = new Params();
            // The key values come from the current field contents, so key fields must be set
            // before calling Load.
            GetContentIntoParams(keyParams, GetActionFieldsList(QxDataRecordFieldOptions.Key));

            QxDataRecordCallResponseOperation callRes = CentaurHelper.ExecuteDataRecordOperationLoad(GetConnection(), RecordTypeFull, keyParams, aCallParams);
            _RecordLoaded = callRes.Success;
            if(callRes.Success)
            {
                SetContentFromParams(callRes.Data);
            }

            _LoadVersion.Clear();
            foreach(QxDataRecordField fld in _Fields)
            {
                _LoadVersion[fld.ObjectName.ToLower()] = fld.Value;
            }

            ResetModified();

            return (_RecordLoaded);
        }

        /// <summary>
        /// Sends only the fields the caller modified. Whatever the server returns, such as
        /// defaults, overwrites them, and the record counts as unmodified afterwards. No success
        /// flag is checked.
        /// </summary>
        public void InitNew(Params aCallParams = null)
        {
            CheckQxModule();
            InitializeRecordType();

            Params initNewParams = new Params();
            GetContentIntoParams(initNewParams, GetChangedFieldsList());

            QxDataRecordCallResponseOperation callRes = CentaurHelper.ExecuteDataRecordOperationInitNew(GetConnection(), RecordTypeFull, initNewParams, aCallParams);
            SetContentFromParams(callRes.Data);

            ResetModified();
        }

        /// <summary>
        /// Sends every field. On success the returned data is copied back and modified flags are
        /// cleared. A "validation" user error is stored in the container and the event is raised.
        /// The error then either throws ValidationInfoException, when ThrowValidateException is
        /// true, or makes the method return false. Any other user error is rethrown, and other
        /// exception types pass straight through.
        /// </summary>
        public bool Update(Params aCallParams = null)
        {
            bool res = false;

            // Clearing first, which also raises ValidationInfoChanged, keeps messages from an
            // earlier attempt from surviving a new one.
            ValidationClear();

            CheckQxModule();
            InitializeRecordType();

            Params contentParams = new Params();
            GetContentIntoParams(contentParams);

            try
            {
                QxDataRecordCallResponseOperation callRes = CentaurHelper.ExecuteDataRecordOperationUpdate(GetConnection(), RecordTypeFull, contentParams, aCallParams);
                SetContentFromParams(callRes.Data);
                ResetModified();
                                    
                res = true;

            }
            catch(CentaurRequestUserException exGeneric)
            {
                // Stays true unless the error is a handled validation error; any other user error
                // is rethrown below.
                bool unknownUserError = true;

                if (exGeneric.UserType == "validation" && exGeneric.Params.Contains("validation"))
                {
                    _ValidationInfoContainer.SetValidationDataXml(Convert.ToString(exGeneric.Params["validation"]));

                    // The result records whether any handler was subscribed and is carried into
                    // ValidationInfoException.
                    bool adviseThrown = DoValidationInfoChanged();
                    if (ThrowValidateException)
                    {
                        throw new ValidationInfoException(exGeneric.Message, ValidationInfoUtils.GetValidationEventArgs(Convert.ToString(exGeneric.Params["validation"])), adviseThrown);
                    }
                    else
                    {
                        unknownUserError = false;
                    }
                }

                if (unknownUserError)
                {
                    // A bare throw keeps the original exception and stack trace.
                    throw;
                }
            }

            return res;
        }

        /// <summary>
        /// Same flow as Update but calls the insert operation; see Update for the validation
        /// handling.
        /// </summary>
        public bool Insert(Params aCallParams = null)
        {
            bool res = false;

            ValidationClear();

            CheckQxModule();
            InitializeRecordType();

            Params contentParams = new Params();
            GetContentIntoParams(contentParams);

            try
            {
                QxDataRecordCallResponseOperation callRes = CentaurHelper.ExecuteDataRecordOperationInsert(GetConnection(), RecordTypeFull, contentParams, aCallParams);
                SetContentFromParams(callRes.Data);
                ResetModified();

                res = true;
            }
            catch(CentaurRequestUserException exGeneric)
            {
                bool unknownUserError = true;

                if (exGeneric.UserType == "validation" && exGeneric.Params.Contains("validation"))
                {
                    _ValidationInfoContainer.SetValidationDataXml(Convert.ToString(exGeneric.Params["validation"]));

                    bool adviseThrown = DoValidationInfoChanged();
                    if (ThrowValidateException)
                    {
                        throw new ValidationInfoException(exGeneric.Message, ValidationInfoUtils.GetValidationEventArgs(Convert.ToString(exGeneric.Params["validation"])), adviseThrown);
                    }
                    else
                    {
                        unknownUserError = false;
                    }
                }

                if (unknownUserError)
                {
                    throw;
                }
            }

            return res;
        }

        /// <summary>
        /// Sends only the key fields. The field values stay unchanged after a delete.
        /// </summary>
        public bool Delete(Params aCallParams = null)
        {
            CheckQxModule();
            InitializeRecordType();

            Params keyParams = new Params();
            GetContentIntoParams(keyParams, GetActionFieldsList(QxDataRecordFieldOptions.Key));

            QxDataRecordCallResponseOperation callRes = CentaurHelper.ExecuteDataRecordOperationDelete(GetConnection(), RecordTypeFull, keyParams, aCallParams);
            return (callRes.Success);
        }

        public static bool DeleteRecordDirect(QxModuleProvider aQxModule, string aRecordType, Zenrilin.NamedParams aFields, string[] aKeyFields, Params aCallParams = null)
        {
            return DeleteRecordDirect(aQxModule.Connection, aQxModule.ModuleName, aRecordType, aFields, aKeyFields, aCallParams);
        }

        /// <summary>
        /// Builds key parameters from the named values, leaving out any key whose value is null.
        /// </summary>
        public static bool DeleteRecordDirect(ICentaurConnection aConnection, string aQxModuleName, string aRecordType, Zenrilin.NamedParams aFields, string[] aKeyFields, Centaur.Data.Params aCallParams = null)
        {
            Centaur.Data.Params keyParams = new Params();
            foreach (string curFld in aKeyFields)
            {
                object curVal = aFields[curFld];
                if(curVal != null)
                {
                    keyParams[curFld] = curVal;
                }
            }

            return DeleteRecordDirect(aConnection, aQxModuleName, aRecordType, keyParams, aCallParams);
        }

        public static bool DeleteRecordDirect(QxModuleProvider aQxModule, string aRecordType,  Params aKeyFields, Params aCallParams = null)
        {
            return DeleteRecordDirect(aQxModule.Connection, aQxModule.ModuleName, aRecordType, aKeyFields, aCallParams);
        }

        public static bool DeleteRecordDirect(ICentaurConnection aConnection, string aQxModuleName, string aRecordType, Params aKeyFields, Params aCallParams = null)
        {
            // Builds the same "module:type" identifier that RecordTypeFull produces for an
            // instance.
            QxDataRecordCallResponseOperation callRes = CentaurHelper.ExecuteDataRecordOperationDelete(aConnection, aQxModuleName + ":" + aRecordType, aKeyFields, aCallParams);
            return (callRes.Success);
        }

        public string DoAction(string aActionName, string[] aFieldNamesReturn = null)
        {
            Centaur.Data.Params fnParams = new Params();

            return DoAction(aActionName, fnParams, aFieldNamesReturn);
        }

        /// <summary>
        /// Sends all current field values as key parameters. Fields are requested back when
        /// aFieldNamesReturn is null, meaning all fields, or non-empty, meaning those names. An
        /// empty array asks for none.
        /// </summary>
        public string DoAction(string aActionName, Centaur.Data.Params aActionParams, string[] aFieldNamesReturn = null)
        {
            CheckQxModule();
            InitializeRecordType();

            Params keyParams = new Params();
            GetContentIntoParams(keyParams);
            
            QxDataRecordCallResponseDoAction callRes = CentaurHelper.ExecuteDataRecordAction(GetConnection(), RecordTypeFull, aActionName, aActionParams, keyParams, (aFieldNamesReturn == null || aFieldNamesReturn.Length > 0), aFieldNamesReturn);
            SetContentFromParams(callRes.Data);
            return (callRes.Result);
        }

        /// <summary>
        /// Same call shape as DoAction. aFunctionOutputParams must be non-null whenever the
        /// function returns result parameters, because they are copied into it.
        /// </summary>
        public string DoFunction(string aFunctionName, Centaur.Data.Params aFunctionParams, Centaur.Data.Params aFunctionOutputParams, string[] aFieldNamesReturn = null)
        {
            CheckQxModule();
            InitializeRecordType();

            Params keyParams = new Params();
            GetContentIntoParams(keyParams);

            QxDataRecordCallResponseDoFunction callRes = CentaurHelper.ExecuteDataRecordFunction(GetConnection(), RecordTypeFull, aFunctionName, aFunctionParams, keyParams, (aFieldNamesReturn == null || aFieldNamesReturn.Length > 0), aFieldNamesReturn);
            SetContentFromParams(callRes.Data);
            if(callRes.ResultParams != null && callRes.ResultParams.Count > 0)
            {
                aFunctionOutputParams.AssignFrom(callRes.ResultParams);
            }
            return (callRes.Result);
        }

        #endregion



        #region Client ValidationInfo

        /// <summary>
        /// True by default, so failed validation on Insert or Update throws unless a caller turns
        /// this off.
        /// </summary>
        private bool _ThrowValidateException = true;
        public bool ThrowValidateException
        {
            get
            {
                return (_ThrowValidateException);
            }
            set
            {
                _ThrowValidateException = value;
            }
        }


        readonly Centaur.Client.ValidationInfo.ValidationInfoContainer _ValidationInfoContainer = new ValidationInfoContainer();

        /// <summary>
        /// Raises ValidationInfoChanged when subscribed and reports whether it did.
        /// </summary>
        private bool DoValidationInfoChanged()
        {
            if (ValidationInfoChanged != null)
            {
                ValidationInfoChanged();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports global record validation status.
        /// </summary>
        /// <returns>Record validation status</returns>
        public ValidationStatus ValidationGetStatus()
        {
            return _ValidationInfoContainer.ValidationGetStatus();
        }

        /// <summary>
        /// Reports single field validation status.
        /// </summary>
        /// <param name="aFieldName">Name of requested field.</param>
        /// <returns>Single field validation status</returns>
        public ValidationStatus ValidationGetStatus(string aFieldName)
        {
            return _ValidationInfoContainer.ValidationGetStatus(aFieldName);
        }

        /// <summary>
        /// Occurs when record validation info is changed.
        /// </summary>
        public event ValidationInfoChangedHandler ValidationInfoChanged;

        /// <summary>
        /// Returns global record (all fields) validation messages combined into one string separated by line breaks.
        /// </summary>
        /// <returns></returns>
        public string ValidationGetMessage()
        {
            return _ValidationInfoContainer.ValidationGetMessage();
        }

        /// <summary>
        /// Returns validation messages for single field.
        /// </summary>
        /// <param name="aFieldName">Name of field which messages will be returned.</param>
        /// <returns></returns>
        public string ValidationGetMessage(string aFieldName)
        {
            return _ValidationInfoContainer.ValidationGetMessage(aFieldName);
        }

        /// <summary>
        /// Clears all field (and record) validation messages and statuses.
        /// </summary>
        public void ValidationClear()
        {
            // The event is raised even if nothing was stored before.
            _ValidationInfoContainer.Clear();
            DoValidationInfoChanged();
        }

        /// <summary>
        /// Returns a list (array) of all fields with messages.
        /// </summary>
        /// <returns></returns>
        public string[] ValidationGetFieldsWithMessage()
        {
            return _ValidationInfoContainer.ValidationGetFieldsWithMessage();
        }

        /// <summary>
        /// Returns tuples (array) of all messages for all fields (and record).
        /// </summary>
        /// <returns></returns>
        public ValidationInfoContainer.Item[] ValidationGetAllItems()
        {
            return _ValidationInfoContainer.ValidationGetAllItems();
        }
        #endregion

    }
}
