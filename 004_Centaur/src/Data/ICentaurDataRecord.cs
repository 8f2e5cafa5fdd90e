/*
 * Contract for one data record addressed by field name. It loads, initialises, inserts, updates
 * and deletes itself, and runs named actions and functions with Params. Besides the current value,
 * each field can be read as its Load and LastState versions, and these versions can be compared to
 * test for changes.
 */
using System.Collections;

namespace Centaur.Data
{
	public interface ICentaurDataRecord: IEnumerable
	{
        string DoAction(string aAction);
        string DoAction(string aAction, Params aParams);
        string DoFunction(string aFunction, Params aParams);
        string DoFunction(string aFunction, Params aParams, Params aOutParams);

        bool Load();
		void InitNew();
		void Insert();
		void Update();
		void Delete();

		int FieldsCount {get;}

		// vraci true, pokud se aktualni hodnota fieldu neshoduje s hodnotou, ktera byla ponechana v record tride jako hodnota pri nacteni, nebo pri poslednim zapisu na DB
		bool IsChanged(string aFieldName, QxRecordDataVersion version1, QxRecordDataVersion version2);
		bool IsChangedFromVersionLoad(string aFieldName);
        bool IsChangedFromVersionLastState(string aFieldName);

        object GetVersionLoad(string aFieldName);
		object GetVersionLastState(string aFieldName);

		object this[string aFieldName] { get; set; }
		/// <summary>
		/// Reads a field as held in the given version: current, as loaded, or as last written to
		/// the database.
		/// </summary>
		object this[string aFieldName, QxRecordDataVersion version] { get; }

		Params GetContentAsParams(string[] aFieldNames = null);
		void SetContentFromParams(Params aContent, string[] aFieldNames = null);

		IDataObject FieldByName(string aFieldName);

        object GetNullable(string aFieldName);
        object GetNullable(string aFieldName, bool aMustExists);
		/// <summary>
		/// The struct constraint lets a null field come back as an empty Nullable instead of a
		/// boxed null.
		/// </summary>
		T? GetNullable<T>(string aFieldName) where T: struct;
		T? GetNullable<T>(string aFieldName, bool aMustExists) where T: struct;

		object GetValue(string aFieldName);
		void SetValue(string aFieldName, object aValue);
	}
}
